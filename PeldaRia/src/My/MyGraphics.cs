/*
 * Composes a print layout of text, images, barcodes, lines, grids and charts into one bitmap. In
 * screen mode the bitmap is drawn onto the caller's Graphics; in file mode it is saved as a BMP
 * file. GraphicRedraw walks MyClass.PrintNum in reverse and hands each entry to a per-kind
 * routine, holding subtotal text back for a second pass after the running totals are closed. Each
 * routine asks Tyouhyou or Meisi for a repeat grid (columns, rows, first record) and draws the
 * object once per cell. It turns millimetre layout values into pixels with MmToDotX/MmToDotY and
 * writes the resulting pixel bounds back into the shared MyClass setting objects. When the grid
 * has several cells, the first cell's bounds are copied back afterwards. All layout and record
 * state lives in static MyClass members; an instance holds only the mode, the target size and the
 * output path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;
using PeldaRia;

namespace My {
    /// <summary>
    /// Responsible for all graphic rendering: character(文字), barcode(バーコード),
    /// image(画像), line(罫線), grid(表) and chart(グラフ) output.
    /// pri_iFlag == 0  →  draw onto the design <c>PictureBox</c> / form.
    /// pri_iFlag == 1  →  draw into an off-screen <c>Bitmap</c> and save as file.
    /// </summary>
    public class MyGraphics {
        /// <summary>
        /// Mode switch set by the constructors: 0 from the two-argument one, 1 from the file one.
        /// Almost every method branches on it. In mode 0, conversions scale to the design picture
        /// box and the design overlays are drawn. In mode 1, conversions scale to
        /// pri_iWidth/pri_iHeight, overlays are skipped and GraphicRedraw saves the bitmap to
        /// pri_sFile.
        /// </summary>
        private int pri_iFlag;
        /// <summary>
        /// Pixel size of the bitmap GraphicRedraw composes. In mode 1 it is also the scale base for
        /// MmToDotX/Y. DotToMmX/Y divide by it in both modes.
        /// </summary>
        private int pri_iWidth;
        private int pri_iHeight;
        /// <summary>
        /// Output path written by GraphicRedraw in mode 1; it stays null in mode 0 because only the
        /// file constructor assigns it.
        /// </summary>
        private string pri_sFile;

        // ------------------------------------------------------------------ ctors
        public MyGraphics(int in_iWidth, int in_iHeight) {
            // Screen mode: the width and height here size the composed bitmap, but the mm-to-dot
            // conversions use the design picture box size instead.
            this.pri_iFlag = 0;
            this.pri_iWidth = in_iWidth;
            this.pri_iHeight = in_iHeight;
        }

        public MyGraphics(int in_iWidth, int in_iHeight, string in_sFile) {
            // File mode: the bitmap size is also the scale base for every mm-to-dot conversion,
            // and the finished bitmap is written to in_sFile.
            this.pri_iFlag = 1;
            this.pri_iWidth = in_iWidth;
            this.pri_iHeight = in_iHeight;
            this.pri_sFile = in_sFile;
        }

        // ================================================================
        // Public helpers
        // ================================================================

        public void setGrid(bool in_bSet) {
            // The grid flag is a static MyClass member, so setting it here switches the grid for
            // every MyGraphics instance; DrawGridLine reads it back through IsGrid on the next
            // redraw.
            MyClass.GridDspFlag = in_bSet;
        }

        /// <summary>
        /// Only the stored size changes; nothing is redrawn until GraphicRedraw is called again,
        /// and in file mode every later MmToDotX/Y and DotToMmX/Y result scales to the new size.
        /// </summary>
        public void setBmpSize(int in_iWidth, int in_iHeight) {
            this.pri_iWidth = in_iWidth;
            this.pri_iHeight = in_iHeight;
        }

        public bool IsGrid() {
            return MyClass.GridDspFlag;
        }

        // ================================================================
        // Main rendering entry point
        // ================================================================
        public void GraphicRedraw(Graphics in_graph) {
            // Builds the whole page into a fresh bitmap before it touches in_graph, so the caller
            // sees one finished image; any exception from the steps below ends up in the single
            // message box at the bottom.
            try {
                // In screen mode a LabelDrawTiming of -1 suppresses drawing entirely; file mode
                // ignores this setting and always renders.
                if (this.pri_iFlag == 0 && MyClass.LabelDrawTiming == -1) {
                    return;
                }

                Bitmap localBitmap;
                // Picks the background. An imageFile starting with "@" gives the white bitmap
                // scaled to the target size. Otherwise, screen mode starts from an empty 32bpp
                // ARGB bitmap and file mode loads imageFile as the background stretched to size.
                // Substring(0, 1) needs imageFile to hold at least one character, or it throws
                // into the catch below.
                if (MyClass.MyProject.imageFile.Substring(0, 1) == "@") {
                    localBitmap = new Bitmap(MyClass.whiteBitmap, this.pri_iWidth, this.pri_iHeight);
                } else if (this.pri_iFlag == 0) {
                    localBitmap = new Bitmap(this.pri_iWidth, this.pri_iHeight);
                } else {
                    localBitmap = new Bitmap(Image.FromFile(MyClass.MyProject.imageFile),
                                             this.pri_iWidth, this.pri_iHeight);
                }

                // Two Graphics objects over the same bitmap; MojiDsp receives both and chooses one
                // per character or box from MyRotate.TransformDsp, and either way the pixels land
                // in the same bitmap.
                Graphics graph = Graphics.FromImage(localBitmap);
                // Pixel page units make the coordinates produced by MmToDotX/Y map one to one onto
                // bitmap pixels.
                graph.PageUnit = GraphicsUnit.Pixel;
                Graphics graph2 = Graphics.FromImage(localBitmap);
                graph2.PageUnit = GraphicsUnit.Pixel;

                // Walks PrintNum from the last entry to the first, so entry 0 is painted last and
                // ends up on top of everything drawn before it.
                int objectCount = MyClass.ObjectTotalNumber();
                // CalcShoukeiClear here and CalcShoukeiEnd after the loop bracket the CalcShoukei
                // calls that MojiDsp makes for each cell; subtotal fields read the totals only
                // after End, in the second loop.
                LabelOption.CalcShoukeiClear();
                for (int i = objectCount - 1; i >= 0; i--) {
                    // Index points into the per-kind array and Kind picks the routine. 0 is
                    // individual text and 1 is fixed text. 2/3 are individual/fixed images and 4/5
                    // are individual/fixed barcodes. 6 is a line, 7 a grid and 8 a chart. Kind
                    // values outside 0..8 are skipped without drawing.
                    int index = MyClass.PrintNum[i].Index;
                    int kind = MyClass.PrintNum[i].Kind;
                    if (kind == 0) {
                        this.MojiDsp(graph, graph2, localBitmap, 0, index);
                    } else if (kind == 1) {
                        setData kotei = MyClass.objSetDataKotei[index];
                        // Fixed text of Kind 5 whose calculation is SubTotal is held back here;
                        // drawing it now would read totals before every other field has added to
                        // them.
                        if (kotei.Kind == 5 && kotei.CalcData.Kind == OpeKind.SubTotal) {
                            continue;
                        }
                        this.MojiDsp(graph, graph2, localBitmap, 1, index);
                    } else if (kind == 2) {
                        this.imageDsp(graph, 0, index);
                    } else if (kind == 3) {
                        this.imageDsp(graph, 1, index);
                    } else if (kind == 4) {
                        this.barcodeDsp(graph, 0, index);
                    } else if (kind == 5) {
                        this.barcodeDsp(graph, 1, index);
                    } else if (kind == 6) {
                        this.lineDsp(graph, index);
                    } else if (kind == 7) {
                        this.GridDsp(graph, index);
                    } else if (kind == 8) {
                        this.ChartDsp(graph, index);
                    }
                    // Lets queued window messages run between objects, which keeps the UI
                    // responsive during a long redraw but means event handlers can run while the
                    // page is half built.
                    Application.DoEvents();
                }

                LabelOption.CalcShoukeiEnd();

                // Second pass over the same reverse order, drawing only the SubTotal fixed text
                // skipped in the first loop, now that CalcShoukeiEnd has closed the totals.
                objectCount = MyClass.ObjectTotalNumber();
                for (int j = objectCount - 1; j >= 0; j--) {
                    int subIndex = MyClass.PrintNum[j].Index;
                    if (MyClass.PrintNum[j].Kind == 1) {
                        setData subData = MyClass.objSetDataKotei[subIndex];
                        if (subData.Kind == 5 && subData.CalcData.Kind == OpeKind.SubTotal) {
                            this.MojiDsp(graph, graph2, localBitmap, 1, subIndex);
                        }
                    }
                }

                // Both overlays are drawn last so they sit above every object: the dotted
                // range-selection rectangle and the grid lines; each returns at once in file mode.
                this.DrawRectangleDesign(graph);
                this.DrawGridLine(graph);
                graph.Dispose();
                graph2.Dispose();

                // Screen mode refreshes the picture box unless the white background is in use,
                // then blits the bitmap at (0,0). It disposes in_graph here as well, so the caller
                // must not draw on that Graphics after this call.
                if (this.pri_iFlag == 0) {
                    if (MyClass.MyProject.imageFile.Substring(0, 1) != "@") {
                        MyClass.FrmDesignObj.pic.Refresh();
                    }
                    in_graph.DrawImage(localBitmap, 0, 0);
                    localBitmap.Dispose();
                    in_graph.Dispose();
                } else {
                    // File mode always writes BMP format to pri_sFile, whatever extension the path
                    // carries.
                    localBitmap.Save(this.pri_sFile, System.Drawing.Imaging.ImageFormat.Bmp);
                    localBitmap.Dispose();
                }
            } catch (Exception ex) {
                // Errors are reported with the same text as both message and detail, tagged with
                // this method's name; nothing is rethrown, so the caller gets no signal beyond the
                // message box.
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.GraphicRedraw",
                                            ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Text rendering
        // ================================================================
        private void MojiDsp(Graphics in_graph, Graphics in_graph1, Bitmap in_bitmap,
                             int in_iPat, int in_iDim) {
            // Draws one text object: in_iPat 0 reads objSetDataKojin[in_iDim] with record data,
            // otherwise objSetDataKotei[in_iDim] with fixed or calculated data. For each grid cell
            // it resolves the string, computes the pixel start, and draws either as one box via
            // MojiDspManualChgOk or character by character. While drawing it records the bounding
            // box in the object's pointX_dot/pointY_dot fields; with several cells, the first
            // cell's box is put back in finally.
            int j, col, row;
            int kx = 0, k = 0;
            // Number of lines drawn so far in the per-character loop; it feeds the final box
            // height (horizontal) or width (vertical).
            int mLine = 1;
            // Column counter for vertical text: starts at 1 and grows by one per newline, then
            // counts down as each newline is drawn so later columns step leftwards.
            int mChar = 1;
            int dspTarget = 0;
            int pageNo = 0;
            // Grid size handed back by Tyouhyou or Meisi: recCntX columns and recCntY rows of
            // repeated copies of this object.
            int recCntX = 1;
            int recCntY = 1;
            int recordNo = 0;
            string str = "";
            float posX, posY, marginX, marginY;
            double recMarjinX = 10.0;
            double recMarjinY = 10.0;
            double ratio;
            // First cell's box, captured at 500 and written back in finally so the object's stored
            // bounds describe that cell rather than the last one drawn.
            double saveX = 0.0, saveX_ = 0.0, saveY = 0.0, saveY_ = 0.0;
            double maxDot = 0.0;
            // Set to 1 by Meisi when a card page starts part-way in; the first iteration then
            // jumps col/row to MeisiStartPoint, and the flag is cleared after that cell.
            int totyuuFlag = 0;
            // Becomes 1 once a first-cell box has been saved; finally restores bounds only in that
            // case.
            int needsSave = 0;
            bool antiAlias = false;
            Point point;
            Font fontObj;
            Color tempColor;
            setData dspData;
            SolidBrush drawBrush;
            SizeF sizeF;

            try {
                // Used to measure each character of vertical text (TateYoko); each is drawn upright.
                StringFormat vertFormat = new StringFormat();
                vertFormat.FormatFlags = StringFormatFlags.DirectionVertical;

                // ChkOutPage returning 0 means this object is not output on the current page, so
                // nothing is drawn. Report layout (KataFlag 0) gets PageRecordCnt columns in one
                // row starting at the page's first record. Card layout (KataFlag 1) gets the
                // RecordCntX × RecordCntY grid from Meisi.
                if (in_iPat == 0) {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 0, 0, MyClass.nowPage) == 0)
                        return;
                    if (MyClass.MyProject.KataFlag == 0) {
                        this.Tyouhyou(ref recCntX, ref recCntY, ref pageNo, 0);
                    } else if (MyClass.MyProject.KataFlag == 1) {
                        this.Meisi(ref recCntX, ref recCntY, ref pageNo, ref totyuuFlag);
                    }
                    dspData = MyClass.objSetDataKojin[in_iDim];
                } else {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 1, 0, MyClass.nowPage) == 0)
                        return;
                    dspData = MyClass.objSetDataKotei[in_iDim];

                    if (MyClass.MyProject.KataFlag == 0) {
                        // Fixed text of Kind 5 with Record1 or Condition calculation varies per
                        // record, so it takes the per-record grid (pattern 0). Any other fixed
                        // text is a single cell (pattern 1).
                        if (dspData.Kind == 5 &&
                            (dspData.CalcData.Kind == OpeKind.Record1 || dspData.CalcData.Kind == OpeKind.Condition)) {
                            this.Tyouhyou(ref recCntX, ref recCntY, ref pageNo, 0);
                        } else {
                            this.Tyouhyou(ref recCntX, ref recCntY, ref pageNo, 1);
                        }
                    } else if (MyClass.MyProject.KataFlag == 1) {
                        // With MeisiOnlyKojin, fixed objects in a card layout use the report-style
                        // grid instead of the card grid, so they are not repeated on every card.
                        if (MyClass.MyProject.MeisiOnlyKojin) {
                            if (dspData.Kind == 5 &&
                                (dspData.CalcData.Kind == OpeKind.Record1 || dspData.CalcData.Kind == OpeKind.Condition)) {
                                this.Tyouhyou(ref recCntX, ref recCntY, ref pageNo, 0);
                            } else {
                                this.Tyouhyou(ref recCntX, ref recCntY, ref pageNo, 1);
                            }
                        } else {
                            this.Meisi(ref recCntX, ref recCntY, ref pageNo, ref totyuuFlag);
                        }
                    }
                }

                // The display ratio goes into FontDspInfo, which hands back the font and colour
                // used for every character drawn below.
                ratio = this.GetDsplayRatio();
                MyClass.FontDspInfo(dspData, out fontObj, out tempColor, ratio);
                // The object's own Alpha replaces whatever alpha the font colour carried.
                tempColor = Color.FromArgb(dspData.Alpha, tempColor);
                drawBrush = new SolidBrush(tempColor);

                for (row = 0; row < recCntY; row++) {
                    // The increment clause moves recordNo and pageNo along with col, including on
                    // every continue, so a skipped record still uses up its cell. Example:
                    // PageRecordCnt 3 and dbNum 7 give a first record of 6, so cells 0, 1 and 2
                    // show records 6, 7 and 8.
                    for (col = 0; col < recCntX; recordNo++, pageNo++, col++) {
                        // Anti-aliasing is switched on for both Graphics when the object asks for
                        // it; in_graph is reset after each cell and both are reset in finally.
                        if (dspData.AntiAlias) {
                            antiAlias = true;
                            in_graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            in_graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        }
                        // First cell of a card page that starts part-way in: col and row jump to
                        // MeisiStartPoint and recordNo becomes the row-major cell index. With
                        // RecordCntX 3 and start (1,2), recordNo is 3 × 2 + 1 = 7.
                        if (totyuuFlag == 1) {
                            col = MyClass.MeisiStartPoint.X;
                            row = MyClass.MeisiStartPoint.Y;
                            recordNo = MyClass.MyProject.RecordCntX * row + col;
                        }
                        // Report-style repeats (report layout, or card layout with
                        // MeisiOnlyKojin): a SingleDsp object draws only its first column. Fixed
                        // text past the first column is drawn only when it is a per-record Kind 5,
                        // is not SingleDsp and MeisiCondition still finds a record at pageNo.
                        if (MyClass.MyProject.KataFlag == 0 ||
                            (MyClass.MyProject.KataFlag == 1 && MyClass.MyProject.MeisiOnlyKojin)) {
                            if (col > 0 && dspData.SingleDsp)
                                return;
                            if (in_iPat == 1 && col > 0) {
                                if (!(dspData.Kind == 5 &&
                                      (dspData.CalcData.Kind == OpeKind.Record1 || dspData.CalcData.Kind == OpeKind.Condition)))
                                    return;
                                if (dspData.SingleDsp)
                                    return;
                                if (MeisiCondition(pageNo) == 1)
                                    return;
                            }
                        }

                        // Individual data stops the whole method at the first cell past the last
                        // record rather than leaving blank cells.
                        if (in_iPat == 0) {
                            if (MyClass.AllRecCount <= pageNo)
                                return;
                            // In card layout with record choice enabled, McCheck receives each
                            // cell's corrected position and validity before the validity check, so
                            // excluded records still get their marker.
                            if (MyClass.MyProject.KataFlag == 1 && MyClass.dbKojinInput.meisiRecChoise) {
                                Point cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                                MyClass.MyProject.RecordCntY,
                                                                new Point(col, row));
                                MyClass.McCheck.SetLocation(cp.X, cp.Y, recordNo, MyClass.dbKojinInput.yuko[pageNo]);
                            }
                            // A record with yuko false is left blank but keeps its cell;
                            // totyuuFlag is cleared because the start-point jump has already been
                            // used.
                            if (!MyClass.dbKojinInput.yuko[pageNo]) {
                                totyuuFlag = 0;
                                continue;
                            }

                            // With StopRepeatData, a value equal to the same field in the previous
                            // record is not drawn: "A", "A", "B" prints A, blank, B. The
                            // comparison uses record pageNo − 1 even when that record sits on the
                            // previous page.
                            str = MyClass.dbKojinInput.dbKojinData[pageNo, in_iDim];
                            if (pageNo > 0 && dspData.StopRepeatData && str == MyClass.dbKojinInput.dbKojinData[pageNo - 1, in_iDim]) {
                                totyuuFlag = 0;
                                continue;
                            }
                            // NumberFormat applies only when the text parses as a double; for
                            // example "1234" with "#,##0" becomes "1,234" in a culture that groups
                            // with commas, while "abc" passes through unchanged.
                            if (dspData.NumberFormat != "" && double.TryParse(str, out double parsed1)) {
                                str = parsed1.ToString(dspData.NumberFormat);
                            }
                        } else {
                            if (MyClass.MyProject.KataFlag == 1 && MeisiCondition(pageNo) == 1)
                                return;
                            // Per-record fixed text skips records marked invalid, the same way
                            // individual data does.
                            if (dspData.Kind == 5 &&
                                (dspData.CalcData.Kind == OpeKind.Record1 || dspData.CalcData.Kind == OpeKind.Condition) &&
                                !MyClass.dbKojinInput.yuko[pageNo]) {
                                totyuuFlag = 0;
                                continue;
                            }

                            // FormulaCalc runs for record pageNo and sData is then read as the
                            // value. A non-empty sYmdFmt instead prints the current date in that
                            // format, and that string can still be reformatted as a number below.
                            LabelOption.FormulaCalc(dspData, pageNo);
                            if (dspData.sYmdFmt == "") {
                                str = dspData.sData;
                            } else {
                                str = DateTime.Now.ToString(dspData.sYmdFmt);
                            }
                            if (dspData.NumberFormat != "" && double.TryParse(str, out double parsed2)) {
                                str = parsed2.ToString(dspData.NumberFormat);
                            }
                        }

                        // The subtotal step runs before the yuko and notDsp checks, so hidden or
                        // disabled fields still add to the running totals.
                        LabelOption.CalcShoukei(in_iPat, in_iDim, pageNo);

                        // These checks return from the whole method, not just the cell, so a
                        // disabled or hidden object draws nothing for any remaining cell either.
                        if (!dspData.yuko) return;
                        if (dspData.notDsp) return;

                        if (str == null) str = "";

                        // Variable placeholders are replaced against record pageNo after
                        // formatting, so a format string cannot change them.
                        str = MyPrinterSub.SetStringVariable(str, pageNo);

                        // A condition string result of 1 replaces the value with sData,
                        // number-formatted when it parses and taken as-is when it does not.
                        if (LabelOption.ExecConditionStrings(dspData, pageNo) == 1) {
                            if (dspData.NumberFormat != "") {
                                if (double.TryParse(dspData.sData, out double parsed3)) {
                                    str = parsed3.ToString(dspData.NumberFormat);
                                } else {
                                    str = dspData.sData;
                                }
                            } else {
                                str = dspData.sData;
                            }
                        }

                        // Kind 1 vertical text converts each character on its own through
                        // HanToZen(c, 1) before measuring, so the widths below are measured on the
                        // converted characters.
                        if (dspData.Kind == 1 && dspData.TateYoko) {
                            char[] chars = new char[2];
                            string str2 = "";
                            for (j = 0; j < str.Length; j++) {
                                chars = str.ToCharArray(j, 1);
                                str2 += MyClass.HanToZen(chars[0], 1);
                            }
                            str = str2;
                        }

                        // May change str by reference, so the check-digit form is what gets
                        // measured and drawn.
                        LabelOption.CalcChkDigit(dspData, ref str);

                        // The width of this glyph sets the column step in the vertical
                        // start-position formula, before any real character has been measured.
                        sizeF = in_graph.MeasureString("十", fontObj);
                        posX = 0.0f;
                        posY = 0.0f;

                        // Called with 0 before drawing and with 1 after the cell is finished
                        // (512); the two calls bracket each cell.
                        MyClass.MojiLengthAdjust(0, str, dspData);

                        // Report layout uses the object's own record margins and sets both offsets
                        // to col, so each repeat moves diagonally: col 2 with 30 mm across and 0
                        // mm down lands 60 mm to the right. Card layout uses the project margins
                        // and the cell position from CorrectPoint.
                        if (MyClass.MyProject.KataFlag == 0) {
                            recMarjinX = dspData.RecordMarjinX;
                            recMarjinY = dspData.RecordMarjinY;
                            kx = col; k = col;
                        } else if (MyClass.MyProject.KataFlag == 1) {
                            recMarjinX = MyClass.MyProject.MarjinX;
                            recMarjinY = MyClass.MyProject.MarjinY;
                            point = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                         MyClass.MyProject.RecordCntY,
                                                         new Point(col, row));
                            kx = point.X; k = point.Y;
                            // Fixed text under MeisiOnlyKojin uses the report-style diagonal
                            // stepping even inside a card layout, matching the grid Tyouhyou gave
                            // it.
                            if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin) {
                                kx = col; k = col;
                            }
                        }

                        // Vertical text with automatic sizing counts its lines first. mChar starts
                        // at 1 and adds one per "\n", so "AB\nC" gives 2. The start X is pushed
                        // (mLine − 1) column widths to the right so that columns then fill from
                        // right to left.
                        if (dspData.TateYoko) {
                            if (!dspData.ManualChg && dspData.Angle == 0.0) {
                                j = 0; mLine = 1;
                                for (; j < str.Length; j++) {
                                    if (str.Substring(j, 1) == "\n") mChar++;
                                }
                                mLine = mChar;
                            }
                            // Start X = mm position plus cell offset plus (reference width +
                            // ColRowMarjin) × (lines − 1) × fontRituX. With 2 lines, width 20 px,
                            // a 4 px gap and ratio 1, that adds 24 px.
                            posX = (float)(this.MmToDotX(dspData.pointX) + kx * this.MmToDotX(recMarjinX) +
                                           (sizeF.Width + this.MmToDotX(dspData.ColRowMarjin)) * (mLine - 1) * dspData.fontRituX);
                            posY = (float)(this.MmToDotY(dspData.pointY) + k * this.MmToDotY(recMarjinY));
                        } else if (!dspData.TateYoko) {
                            posX = (float)(this.MmToDotX(dspData.pointX) + kx * this.MmToDotX(recMarjinX));
                            posY = (float)(this.MmToDotY(dspData.pointY) + k * this.MmToDotY(recMarjinY));
                        }

                        // fontMargin is added after every character on the advancing axis and is
                        // trimmed from the final box edge below.
                        marginX = (float)this.MmToDotX(dspData.fontMargin);
                        marginY = (float)this.MmToDotY(dspData.fontMargin);

                        dspData.pointX_dot = posX;
                        dspData.pointY_dot = posY;

                        // An empty string still gets a 20 × 20 px box, which DrawRectangleDesign
                        // fills light blue so the empty field stays visible in the design view.
                        if (str.Length == 0) {
                            dspData.pointX_dot_ = posX + 20.0;
                            dspData.pointY_dot_ = posY + 20.0;
                        } else {
                            dspData.pointX_dot_ = posX;
                            dspData.pointY_dot_ = posY;
                        }

                        // Created for every cell; the manual-size path uses it to rotate and draw,
                        // and the restore call at 486 uses it after drawing.
                        MyRotate rotate = new MyRotate(in_graph, in_graph1, fontObj, drawBrush, dspData, dspData.Angle);

                        // ManualChg objects are drawn as one box by MojiDspManualChgOk, which also
                        // sets the bounds; everything else goes through the per-character loop.
                        if (this.MojiDspManualChgOk(in_graph, in_graph1, dspData, str, drawBrush, fontObj, rotate, in_iPat)) {
                            mLine = 1;
                        } else {
                            // TextAlign 1 and 2 rewrite the string through MyClass.TextAlign
                            // against MaxLength or MaxLengthB before the characters are laid out.
                            if (dspData.TextAlign == 1) {
                                MyClass.TextAlign(str, out string aligned1, dspData.TextAlign, dspData.MaxLength);
                                str = aligned1;
                            } else if (dspData.TextAlign == 2) {
                                MyClass.TextAlign(str, out string aligned2, dspData.TextAlign, dspData.MaxLengthB);
                                str = aligned2;
                            }

                            // Per-character layout: every character is measured, drawn at
                            // posX/posY and then the pen advances; maxDot collects the longest
                            // line's far edge.
                            maxDot = 0.0; j = 0; mLine = 1;
                            for (; j < str.Length; j++) {
                                // A half-width space is given the width of "3" and a full-width
                                // space that of "３", rather than whatever a lone space measures.
                                if (str.Substring(j, 1) == " ") {
                                    sizeF = in_graph.MeasureString("3", fontObj);
                                } else if (str.Substring(j, 1) == "　") {
                                    sizeF = in_graph.MeasureString("３", fontObj);
                                } else if (dspData.TateYoko) {
                                    // Vertical characters are measured with the vertical format,
                                    // and each width is replaced by the height of a vertical "３"
                                    // so every column has the same width.
                                    sizeF = in_graph.MeasureString(str.Substring(j, 1), fontObj, 10000, vertFormat);
                                    SizeF tsz = in_graph.MeasureString("３", fontObj, 10000, vertFormat);
                                    sizeF.Width = tsz.Height;
                                } else {
                                    sizeF = in_graph.MeasureString(str.Substring(j, 1), fontObj);
                                }

                                // TransformDsp decides per character which Graphics receives it: 1
                                // sends it to in_graph1, any other result to in_graph.
                                dspTarget = MyRotate.TransformDsp(in_graph1, dspData, posX, posY, sizeF.Width, sizeF.Height, 1);

                                // A newline is not drawn. It moves the pen to the next line's
                                // start, placed one advance short on the advancing axis, because
                                // the common advance step at 434–443 adds that advance back and
                                // lands exactly on the line start.
                                if (str.Substring(j, 1) == "\n") {
                                    if (dspData.TateYoko) {
                                        mChar--;
                                        // Vertical: mChar drops by one so the next column sits one
                                        // column further left, and Y is set one step above the top
                                        // so the advance brings it back to the top.
                                        posX = (float)(this.MmToDotX(dspData.pointX) + kx * this.MmToDotX(recMarjinX) +
                                                       (sizeF.Width + this.MmToDotX(dspData.ColRowMarjin)) * (mChar - 1) * dspData.fontRituX);
                                        posY = (float)(this.MmToDotY(dspData.pointY) + k * this.MmToDotY(recMarjinY) - (sizeF.Height + marginY) * dspData.fontRituY);
                                    } else {
                                        // Horizontal: X is set one advance left of the start and Y
                                        // moves down mLine lines (height plus ColRowMarjin each).
                                        posX = (float)(this.MmToDotX(dspData.pointX) + kx * this.MmToDotX(recMarjinX) - (sizeF.Width + marginX) * dspData.fontRituX);
                                        posY = (float)(this.MmToDotY(dspData.pointY) + k * this.MmToDotY(recMarjinY) + (sizeF.Height + this.MmToDotY(dspData.ColRowMarjin)) * mLine * dspData.fontRituY);
                                    }
                                    mLine++;
                                } else if (dspTarget == 1) {
                                    // Hemming text is drawn as an outlined path inside the
                                    // character's measured cell; otherwise plain DrawString with
                                    // the object's font and brush.
                                    if (dspData.HemmingLabel.yuko) {
                                        RectangleF charRect = new RectangleF(posX, posY, sizeF.Width, sizeF.Height);
                                        DrawString(dspData, in_graph1, str.Substring(j, 1), charRect, this.GetDsplayRatio());
                                    } else {
                                        in_graph1.DrawString(str.Substring(j, 1), fontObj, drawBrush, posX, posY);
                                    }
                                } else {
                                    if (dspData.HemmingLabel.yuko) {
                                        RectangleF charRect = new RectangleF(posX, posY, sizeF.Width, sizeF.Height);
                                        DrawString(dspData, in_graph, str.Substring(j, 1), charRect, this.GetDsplayRatio());
                                    } else {
                                        in_graph.DrawString(str.Substring(j, 1), fontObj, drawBrush, posX, posY);
                                    }
                                }

                                // The far edge of the current line is tracked in
                                // pointX_dot_/pointY_dot_. At each newline it is folded into
                                // maxDot and reset to the start, so the widest line wins.
                                if (dspData.TateYoko) {
                                    posY += (sizeF.Height + marginY) * (float)dspData.fontRituY;
                                    dspData.pointY_dot_ += (sizeF.Height + marginY) * (float)dspData.fontRituY;
                                    if (str.Substring(j, 1) == "\n") {
                                        if (maxDot < dspData.pointY_dot_) maxDot = dspData.pointY_dot_;
                                        dspData.pointY_dot_ = dspData.pointY_dot;
                                    }
                                } else {
                                    posX += (sizeF.Width + marginX) * (float)dspData.fontRituX;
                                    dspData.pointX_dot_ += (sizeF.Width + marginX) * (float)dspData.fontRituX;
                                    if (str.Substring(j, 1) == "\n") {
                                        if (maxDot < dspData.pointX_dot_) maxDot = dspData.pointX_dot_;
                                        dspData.pointX_dot_ = dspData.pointX_dot;
                                    }
                                }
                            }

                            // maxDot is non-zero only when a newline was seen; the final line is
                            // compared too, so for "ABC\nD" the extent comes from the ABC line.
                            if (maxDot > 0.0) {
                                if (dspData.TateYoko) {
                                    if (maxDot < dspData.pointY_dot_) maxDot = dspData.pointY_dot_;
                                    dspData.pointY_dot_ = maxDot;
                                } else {
                                    if (maxDot < dspData.pointX_dot_) maxDot = dspData.pointX_dot_;
                                    dspData.pointX_dot_ = maxDot;
                                }
                            }

                            // The final box is rebuilt from the line count: vertical width = mLine
                            // columns plus (mLine − 1) gaps, horizontal height = mLine lines plus
                            // gaps. The trailing fontMargin is removed on the advancing axis.
                            if (dspData.TateYoko) {
                                dspData.pointX_dot = this.MmToDotX(dspData.pointX) + kx * this.MmToDotX(recMarjinX);
                                dspData.pointX_dot_ = dspData.pointX_dot + (double)sizeF.Width * (double)mLine * dspData.fontRituX + ((double)mLine - 1.0) * this.MmToDotX(dspData.ColRowMarjin) * dspData.fontRituX;
                                dspData.pointY_dot_ -= marginY;
                            } else {
                                dspData.pointX_dot_ -= marginX;
                                // Example: 2 lines of 20 px height, a 4 px ColRowMarjin and
                                // fontRituY 1 give a box 2 × 20 + 1 × 4 = 44 px tall.
                                dspData.pointY_dot_ = dspData.pointY_dot + (double)sizeF.Height * (double)mLine * dspData.fontRituY + ((double)mLine - 1.0) * this.MmToDotY(dspData.ColRowMarjin) * dspData.fontRituY;
                            }
                        }

                        // Only in_graph is reset here after each cell; in_graph1 keeps the hint
                        // until finally.
                        if (antiAlias) {
                            in_graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                            in_graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
                        }

                        // When ZeroChk reports 1 for the angle, the design rectangle is drawn
                        // first and rotate.Rotate(…, 1) follows. A -1 result disposes the font and
                        // brush and throws, which ends every remaining cell through the catch.
                        if (MyRotate.ZeroChk((double)dspData.Angle) == 1) {
                            Pen pen = new Pen(
                                (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.ObjColor),
                                1f);
                            this.DrawRectangleDesign(in_graph, dspData, pen, str, in_iDim, pageNo);

                            // An empty string is passed as "0" so Rotate gets a non-empty text, as
                            // MojiDspManualChgOk does when measuring.
                            string rotateStr = str;
                            if (str.Length == 0) {
                                rotateStr = "0";
                            }
                            if (rotate.Rotate(rotateStr, 1) == -1) {
                                fontObj.Dispose();
                                drawBrush.Dispose();
                                throw new Exception("座標系戻し処理でｴﾗｰ");
                            }
                        } else {
                            Pen pen = new Pen(
                                (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.ObjColor),
                                1f);
                            this.DrawRectangleDesign(in_graph, dspData, pen, str, in_iDim, pageNo);
                        }

                        // Only multi-cell grids save a box: the first cell's, or the start-point
                        // cell's in a part-filled card page.
                        if (recCntX > 1 || recCntY > 1) {
                            if ((col == 0 && row == 0) || totyuuFlag == 1) {
                                saveX = dspData.pointX_dot;
                                saveX_ = dspData.pointX_dot_;
                                saveY = dspData.pointY_dot;
                                saveY_ = dspData.pointY_dot_;
                                needsSave = 1;
                            }
                        }

                        // Cleared after the first cell so the remaining cells iterate from their
                        // own col and row.
                        if (totyuuFlag == 1) {
                            totyuuFlag = 0;
                        }

                        MyClass.MojiLengthAdjust(1, str, dspData);
                    }

                    if (totyuuFlag == 1) {
                        totyuuFlag = 0;
                    }
                }

                // Font and brush are released here when all cells finish; the catch path and the
                // early returns skip these lines.
                fontObj.Dispose();
                drawBrush.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message + "(" + in_iPat.ToString() + " " + in_iDim.ToString() + ")",
                                            "MyGraphics.MojiDsp", ex.Message, MessageBoxIcon.Hand);
            } finally {
                // finally also runs after the early returns, so the saved first-cell box is
                // restored on those paths too, into whichever array matches in_iPat.
                if (needsSave == 1) {
                    if ((recCntX > 1 || recCntY > 1) && in_iPat == 0) {
                        dspData = MyClass.objSetDataKojin[in_iDim];
                        dspData.pointX_dot = saveX;
                        dspData.pointX_dot_ = saveX_;
                        dspData.pointY_dot = saveY;
                        dspData.pointY_dot_ = saveY_;
                    } else if ((recCntX > 1 || recCntY > 1) && in_iPat != 0) {
                        dspData = MyClass.objSetDataKotei[in_iDim];
                        dspData.pointX_dot = saveX;
                        dspData.pointX_dot_ = saveX_;
                        dspData.pointY_dot = saveY;
                        dspData.pointY_dot_ = saveY_;
                    }
                }
                // Both Graphics are put back to the system default hint, whatever hint they
                // carried before.
                if (antiAlias) {
                    in_graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                    in_graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                }
            }
        }

        // ================================================================
        // Manual character-position change helpers
        // ================================================================
        private bool MojiDspManualChgOk(Graphics in_graph, Graphics in_graph1, setData in_SetData,
                                        string in_str, SolidBrush in_drawBrush, Font in_fontObj,
                                        MyRotate in_myRotate, int in_iPat) {
            // Draws a ManualChg text object as one box. When ManualChg is false it returns false
            // at once without drawing, and the caller falls back to per-character layout.
            // Otherwise it measures the string, sizes the box, draws through the rotation,
            // Japanese-alignment, hemming or plain path, rescales the stored box and returns true.
            int target;
            SizeF size;
            StringFormat format;
            string measureStr = "";
            RectangleF rect;

            if (!in_SetData.ManualChg)
                return in_SetData.ManualChg;

            // A trailing newline gets "0" appended so the empty last line still counts in the
            // measured height, and an empty string is measured as "0" so the box is not
            // zero-sized.
            if (in_str.EndsWith("\n")) {
                measureStr = in_str + "0";
            } else if (in_str.Length == 0) {
                measureStr = "0";
            } else {
                measureStr = in_str;
            }

            // Vertical text is measured with DirectionVertical and a 10000-pixel layout width,
            // which is wide enough that the measured string is not cut short.
            if (in_SetData.TateYoko) {
                format = new StringFormat();
                format.FormatFlags = StringFormatFlags.DirectionVertical;
                size = in_graph.MeasureString(measureStr, in_fontObj, 10000, format);
            } else {
                size = in_graph.MeasureString(measureStr, in_fontObj);
            }

            // Rotated branch: Rotate(measureStr, 0) runs before drawing, and a -1 result disposes
            // the font and brush and throws. MojiDsp makes the matching Rotate(…, 1) call after
            // this method returns.
            if (MyRotate.ZeroChk(in_SetData.Angle) == 1) {
                if (in_myRotate.Rotate(measureStr, 0) == -1) {
                    in_fontObj.Dispose();
                    in_drawBrush.Dispose();
                    throw new Exception("座標系回転処理でエラー1");
                }
                // Before drawing, the box comes from the measured size when LabelSizeChange is
                // set, otherwise from the stored LineWidth_dot/LineHeight_dot.
                if (in_SetData.ManualChg) {
                    if (in_SetData.LabelSizeChange) {
                        in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width;
                        in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height;
                    } else {
                        in_SetData.pointX_dot_ = in_SetData.pointX_dot + in_SetData.LineWidth_dot;
                        in_SetData.pointY_dot_ = in_SetData.pointY_dot + in_SetData.LineHeight_dot;
                    }
                } else {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.lineRituX;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.lineRituY;
                }
                if (in_SetData.HemmingLabel.yuko) {
                    rect = new RectangleF((float)in_SetData.pointX_dot, (float)in_SetData.pointY_dot,
                                          (float)(in_SetData.pointX_dot_ - in_SetData.pointX_dot),
                                          (float)(in_SetData.pointY_dot_ - in_SetData.pointY_dot));
                    DrawString(in_SetData, in_graph, in_str, rect, this.GetDsplayRatio());
                } else {
                    in_myRotate.DrawString(in_str);
                }
                // After drawing, the stored box is scaled: the measured size by lineRitu, or the
                // stored size by fontRitu, in which case LineWidth and LineHeight are written back
                // in mm through DotToMmX.
                if (in_SetData.ManualChg) {
                    if (in_SetData.LabelSizeChange) {
                        in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.lineRituX;
                        in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.lineRituY;
                    } else {
                        in_SetData.pointX_dot_ = in_SetData.pointX_dot + in_SetData.LineWidth_dot * in_SetData.fontRituX;
                        in_SetData.pointY_dot_ = in_SetData.pointY_dot + in_SetData.LineHeight_dot * in_SetData.fontRituY;
                        in_SetData.LineWidth = this.DotToMmX(in_SetData.LineWidth_dot);
                        in_SetData.LineHeight = this.DotToMmX(in_SetData.LineHeight_dot);
                    }
                } else {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.lineRituX * in_SetData.fontRituX;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.lineRituY * in_SetData.fontRituY;
                }
                return in_SetData.ManualChg;
            }

            // Unrotated branch: the StringFormat comes from the object settings and the box is
            // built the same way, then TransformDsp on the whole box picks the target Graphics.
            format = MyClass.SetStringFormat(in_SetData);
            if (in_SetData.ManualChg) {
                if (in_SetData.LabelSizeChange) {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height;
                } else {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + in_SetData.LineWidth_dot;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + in_SetData.LineHeight_dot;
                }
            } else {
                in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.fontRituX;
                in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.fontRituY;
            }
            rect = new RectangleF((float)in_SetData.pointX_dot, (float)in_SetData.pointY_dot,
                                  (float)(in_SetData.pointX_dot_ - in_SetData.pointX_dot),
                                  (float)(in_SetData.pointY_dot_ - in_SetData.pointY_dot));
            // The whole box is tested once, so every character of a manual-size string lands on
            // the same Graphics.
            target = MyRotate.TransformDsp(in_graph1, in_SetData,
                                           (float)in_SetData.pointX_dot, (float)in_SetData.pointY_dot,
                                           size.Width, size.Height, 1);
            // TextAlign 6 and 7 go through Japanese text alignment, then hemming, then plain
            // DrawText with the object's StringFormat.
            if (target == 1) {
                if (in_SetData.TextAlign == 6 || in_SetData.TextAlign == 7) {
                    DrawJapaneseString(in_SetData, in_graph1, in_str, in_fontObj, in_drawBrush.Color);
                } else if (in_SetData.HemmingLabel.yuko) {
                    DrawString(in_SetData, in_graph1, in_str, rect, this.GetDsplayRatio());
                } else {
                    DraneVio.PageUnits.DrawText(in_graph1, in_str, in_fontObj, in_drawBrush, rect, format);
                }
            } else if (in_SetData.TextAlign == 6 || in_SetData.TextAlign == 7) {
                DrawJapaneseString(in_SetData, in_graph, in_str, in_fontObj, in_drawBrush.Color);
            } else if (in_SetData.HemmingLabel.yuko) {
                DrawString(in_SetData, in_graph, in_str, rect, this.GetDsplayRatio());
            } else {
                DraneVio.PageUnits.DrawText(in_graph, in_str, in_fontObj, in_drawBrush, rect, format);
            }
            // Final stored box after drawing. Example: LineWidth_dot 100 and fontRituX 1.5 give a
            // box 150 px wide.
            if (in_SetData.ManualChg) {
                if (in_SetData.LabelSizeChange) {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.lineRituX;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.lineRituY;
                } else {
                    in_SetData.pointX_dot_ = in_SetData.pointX_dot + in_SetData.LineWidth_dot * in_SetData.fontRituX;
                    in_SetData.pointY_dot_ = in_SetData.pointY_dot + in_SetData.LineHeight_dot * in_SetData.fontRituY;
                    in_SetData.LineWidth = this.DotToMmX(in_SetData.LineWidth_dot);
                    in_SetData.LineHeight = this.DotToMmX(in_SetData.LineHeight_dot);
                }
            } else {
                in_SetData.pointX_dot_ = in_SetData.pointX_dot + size.Width * in_SetData.fontRituX;
                in_SetData.pointY_dot_ = in_SetData.pointY_dot + size.Height * in_SetData.fontRituY;
            }
            return in_SetData.ManualChg;
        }

        // ================================================================
        // Japanese string rendering helper
        // ================================================================
        public static void DrawJapaneseString(setData in_SetData, Graphics in_graph, string in_str,
                                              Font in_font, Color in_color) {
            // The box is truncated to whole pixels, so 10.7 becomes 10, before it is passed to the
            // alignment library.
            Rectangle localRect = new Rectangle((int)in_SetData.pointX_dot, (int)in_SetData.pointY_dot,
                                                (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot),
                                                (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot));
            Microsoft.International.JapaneseTextAlignment.TextAlignmentStyleInfo localStyle = new Microsoft.International.JapaneseTextAlignment.TextAlignmentStyleInfo();
            // TextAlign 6 selects the Mincho alignment style and 7 the Gothic style; the callers
            // in this class call it only for those two values.
            if (in_SetData.TextAlign == 6) {
                localStyle.Style = Microsoft.International.JapaneseTextAlignment.TextAlignmentStyle.Mincho;
            } else if (in_SetData.TextAlign == 7) {
                localStyle.Style = Microsoft.International.JapaneseTextAlignment.TextAlignmentStyle.Gothic;
            }
            Microsoft.International.JapaneseTextAlignment.Utility.DrawJapaneseString(in_graph, in_str, in_font, in_color, localRect, localStyle);
        }

        // ================================================================
        // Generic document string drawing (with hemming)
        // ================================================================
        public static void DrawString(setData in_SetData, Graphics in_graph, string in_str,
                                      RectangleF in_recF, double in_ritu) {
            // Draws in_str as a filled and outlined text path inside in_recF, with optional
            // stacked shadows first. The boolean named FontStyle maps to Underline, and Bold and
            // Italic add their own flags.
            FontStyle fontStyle = FontStyle.Regular;
            if (in_SetData.FontStyle) fontStyle |= FontStyle.Underline;
            if (in_SetData.Bold) fontStyle |= FontStyle.Bold;
            if (in_SetData.Italic) fontStyle |= FontStyle.Italic;

            Pen pen;
            double emSize;
            // The -1 ratio gives the em size in millimetres: fontSize × 0.352777778 (25.4 / 72),
            // so 10 pt becomes about 3.53. Any other ratio gives pixels: fontSize / ratio × DpiX /
            // 72, so 12 pt at 96 DPI with ratio 1 becomes 16 px.
            if (in_ritu == -1.0) {
                emSize = in_SetData.fontSize * 0.352777778;
            } else {
                emSize = in_SetData.fontSize / in_ritu * (double)in_graph.DpiX / 72.0;
            }

            // Draw shadow
            if (in_SetData.HemmingLabel.IsShadow) {
                GraphicsPath shadowPath = new GraphicsPath();
                int shCount;
                float distance;
                if (in_ritu == -1.0) {
                    distance = (float)in_SetData.HemmingLabel.ShadowDistance;
                } else {
                    // Outside the -1 ratio the shadow distance scales from mm to the design
                    // picture box width.
                    distance = (float)(in_SetData.HemmingLabel.ShadowDistance / MyClass.AppConfig.PaperSizeX * MyClass.FrmDesignObj.pic.Width);
                }
                pen = new Pen((Color)TypeDescriptor.GetConverter(typeof(Color))
                                  .ConvertFromString(in_SetData.HemmingLabel.ShadowColor));
                // Each pass adds its copy to the same path and fills the whole path, so earlier
                // copies are painted again with each later brush.
                for (shCount = 0; shCount < in_SetData.HemmingLabel.ShadowCount; shCount++) {
                    RectangleF targetRect = new RectangleF(
                        in_recF.Left + distance * (shCount + 1),
                        in_recF.Top + distance * (shCount + 1),
                        in_recF.Width, in_recF.Height);
                    shadowPath.AddString(in_str, new FontFamily(in_SetData.fontName), (int)fontStyle,
                                         (float)(emSize * (1.0 - in_SetData.HemmingLabel.ShadowFontDecrement * shCount)),
                                         targetRect,
                                         MyClass.SetStringFormat(in_SetData));
                    // ShadowColorDecrement × (ShadowCount − 1) must stay within 0..1, because
                    // Color.FromArgb throws for an alpha outside 0..255.
                    pen.Brush = new SolidBrush(Color.FromArgb(
                        (int)(255.0 * (1.0 - in_SetData.HemmingLabel.ShadowColorDecrement * shCount)),
                        (Color)TypeDescriptor.GetConverter(typeof(Color))
                            .ConvertFromString(in_SetData.HemmingLabel.ShadowColor)));
                    in_graph.FillPath(pen.Brush, shadowPath);
                }
                pen.Dispose();
                shadowPath.Dispose();
            }

            // Main path
            GraphicsPath path = new GraphicsPath();
            // The main path uses the unshrunk em size and the caller's rectangle, laid out with
            // the same StringFormat builder as the shadows.
            path.AddString(in_str, new FontFamily(in_SetData.fontName), (int)fontStyle, (float)emSize,
                           in_recF, MyClass.SetStringFormat(in_SetData));

            // inKind selects the interior. 0 is solid inColor and 1 a linear gradient from inColor
            // to inColor1 across in_recF. 2 is a hatch pattern using inHs and 3 a tiled texture
            // from inFile. Any other value leaves the text interior unfilled and only the outline
            // below is drawn.
            if (in_SetData.HemmingLabel.inKind == 0) {
                Color inColor = Color.FromArgb(in_SetData.Alpha,
                                               (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                   .ConvertFromString(in_SetData.HemmingLabel.inColor));
                pen = new Pen(inColor);
                pen.Brush = new SolidBrush(inColor);
                in_graph.FillPath(pen.Brush, path);
                pen.Dispose();
            } else if (in_SetData.HemmingLabel.inKind == 1) {
                // The Vertical default is overwritten by whatever mode GetLinearGradientMode
                // returns for inGradiention.
                LinearGradientMode mode = LinearGradientMode.Vertical;
                mode = MyPrinterSub.GetLinearGradientMode(in_SetData.HemmingLabel.inGradiention);
                Color color1 = Color.FromArgb(in_SetData.Alpha,
                                              (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                  .ConvertFromString(in_SetData.HemmingLabel.inColor));
                Color color2 = Color.FromArgb(in_SetData.Alpha,
                                              (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                  .ConvertFromString(in_SetData.HemmingLabel.inColor1));
                LinearGradientBrush brush = new LinearGradientBrush(in_recF, color1, color2, mode);
                in_graph.FillPath(brush, path);
                brush.Dispose();
            } else if (in_SetData.HemmingLabel.inKind == 2) {
                Color color1 = Color.FromArgb(in_SetData.Alpha,
                                              (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                  .ConvertFromString(in_SetData.HemmingLabel.inColor));
                Color color2 = Color.FromArgb(in_SetData.Alpha,
                                              (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                  .ConvertFromString(in_SetData.HemmingLabel.inColor1));
                HatchBrush brush = new HatchBrush(in_SetData.HemmingLabel.inHs, color1, color2);
                in_graph.FillPath(brush, path);
                brush.Dispose();
            } else if (in_SetData.HemmingLabel.inKind == 3) {
                // The colour matrix keeps RGB and sets the texture opacity to Alpha / 255, so an
                // Alpha of 128 draws the image at about half opacity.
                System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
                matrix.Matrix00 = 1f; matrix.Matrix11 = 1f; matrix.Matrix22 = 1f;
                matrix.Matrix33 = (float)in_SetData.Alpha / 255f;
                matrix.Matrix44 = 1f;
                System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
                attr.SetColorMatrix(matrix);
                Image image = Image.FromFile(in_SetData.HemmingLabel.inFile);
                RectangleF srcRect = new Rectangle(0, 0, image.Width, image.Height);
                TextureBrush tb = new TextureBrush(image, srcRect, attr);
                tb.WrapMode = WrapMode.Tile;
                in_graph.FillPath(tb, path);
                tb.Dispose();
            }

            double localOutThick;
            // Outline width is outThick × 1 for the -1 ratio, otherwise × 72 / 25.4 (points per
            // mm), so an outThick of 0.5 becomes about 1.42.
            if (in_ritu == -1.0) localOutThick = 1.0; else localOutThick = 2.8346456692913384;
            Color localOutColor = Color.FromArgb(in_SetData.Alpha,
                                                 (Color)TypeDescriptor.GetConverter(typeof(Color))
                                                     .ConvertFromString(in_SetData.HemmingLabel.outColor));
            Pen outPen = new Pen(localOutColor, (float)(in_SetData.HemmingLabel.outThick * localOutThick));
            // The outline stroke is issued inside PageUnits.PageToWorld's callback; the two
            // callback arguments are not used.
            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawPath(outPen, path));
            outPen.Dispose();
            path.Dispose();
        }

        // ================================================================
        // Image rendering
        // ================================================================
        private void imageDsp(Graphics in_graph, int in_iPat, int in_iDim) {
            // Draws one image object per grid cell. in_iPat 0 is individual, using
            // objSetImageKojin and BmpArray1, which ColorChange.SetBmpArray loads per record.
            // Otherwise the object is fixed and uses objSetImage and BmpArray. It sets the
            // object's pixel box for each cell and restores the first cell's box in finally.
            int localX, localY;
            int recordNo = 0;
            int repeat = 1;
            int selectNum = 1;
            int selectCol = 0;
            int selectRow = 0;
            Point cp;
            double marjinX = 0.0;
            double marjinY = 0.0;
            double pageX = 0.0;
            double pageW = 0.0;
            double pageY = 0.0;
            double pageH = 0.0;
            double dispW = 0.0;
            double dispH = 0.0;
            int totyuuFlag = 0;
            int ngFlag = 0;
            Rectangle drawRect;
            setImage imageData;
            int needsSave = 0;

            try {
                // Same grid choice as MojiDsp, except fixed images always use pattern 1, so they
                // get a single cell in report layout.
                if (in_iPat == 0) {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 0, 1, MyClass.nowPage) == 0)
                        return;
                    if (MyClass.MyProject.KataFlag == 0)
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 0);
                    else if (MyClass.MyProject.KataFlag == 1)
                        this.Meisi(ref repeat, ref selectNum, ref recordNo, ref totyuuFlag);
                } else {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 1, 1, MyClass.nowPage) == 0)
                        return;
                    if (MyClass.MyProject.KataFlag == 0)
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                    else if (MyClass.MyProject.KataFlag == 1) {
                        if (MyClass.MyProject.MeisiOnlyKojin)
                            this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                        else
                            this.Meisi(ref repeat, ref selectNum, ref recordNo, ref totyuuFlag);
                    }
                }

                // The increment clause advances recordNo with localX, so skipped records still use
                // up their cell.
                for (localY = 0; localY < selectNum; localY++) {
                    for (localX = 0; localX < repeat; recordNo++, localX++) {
                        if (totyuuFlag == 1) {
                            localX = MyClass.MeisiStartPoint.X;
                            localY = MyClass.MeisiStartPoint.Y;
                        }

                        if (in_iPat == 0) {
                            // The record count is the length of dbKojinImage.dbKojinData divided
                            // by the number of individual image objects: 12 entries over 3 objects
                            // gives 4 records, so recordNo 4 ends the method.
                            if (MyClass.dbKojinImage.dbKojinData.Length / MyClass.objSetImageKojin.Length <= recordNo)
                                return;
                            if (MyClass.MyProject.KataFlag == 1 && MeisiCondition(recordNo) == 1)
                                return;
                            if (!MyClass.dbKojinImage.yuko[recordNo]) {
                                totyuuFlag = 0;
                                continue;
                            }

                            imageData = MyClass.objSetImageKojin[in_iDim];
                            // A non-zero SetBmpArray result for this record leaves the cell blank;
                            // otherwise BmpArray1 now holds this record's bitmaps.
                            if (ColorChange.SetBmpArray(0, recordNo) != 0) {
                                totyuuFlag = 0;
                                continue;
                            }
                        } else {
                            if (MyClass.MyProject.KataFlag == 1 && MeisiCondition(recordNo) == 1)
                                return;
                            imageData = MyClass.objSetImage[in_iDim];
                        }

                        // notDsp ends the whole method, not just this cell.
                        if (imageData.notDsp) return;

                        // Report layout moves each repeat diagonally by the object's record
                        // margins; a SingleDsp image stops after the first column.
                        if (MyClass.MyProject.KataFlag == 0) {
                            if (localX > 0 && imageData.SingleDsp) return;
                            marjinX = imageData.RecordMarjinX;
                            marjinY = imageData.RecordMarjinY;
                            selectCol = localX; selectRow = localX;
                        } else if (MyClass.MyProject.KataFlag == 1) {
                            marjinX = MyClass.MyProject.MarjinX;
                            marjinY = MyClass.MyProject.MarjinY;
                            cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                      MyClass.MyProject.RecordCntY,
                                                      new Point(localX, localY));
                            selectCol = cp.X; selectRow = cp.Y;
                            if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin) {
                                selectCol = localX; selectRow = localX;
                            }
                        }

                        // Screen mode: imagePointKosin resets the box from the mm position each
                        // cell, so adding the cell offset here never accumulates across cells.
                        if (this.pri_iFlag == 0) {
                            imagePointKosin(imageData);
                            drawRect = new Rectangle(
                                (int)imageData.pointX_dot + (int)(selectCol * this.MmToDotX(marjinX)),
                                (int)imageData.pointY_dot + (int)(selectRow * this.MmToDotY(marjinY)),
                                (int)(imageData.pointX_dot_ - imageData.pointX_dot),
                                (int)(imageData.pointY_dot_ - imageData.pointY_dot));
                            imageData.pointX_dot += selectCol * this.MmToDotX(marjinX);
                            imageData.pointY_dot += selectRow * this.MmToDotY(marjinY);
                            imageData.pointX_dot_ += selectCol * this.MmToDotX(marjinX);
                            imageData.pointY_dot_ += selectRow * this.MmToDotY(marjinY);
                        } else {
                            // File mode: the position scales from paper mm to bitmap pixels, and
                            // the size is the bitmap scaled by the image's paper size over the
                            // project's. An image paper of 50 mm on a 100 mm project with a 1000
                            // px bitmap draws 500 px wide.
                            drawRect = new Rectangle(
                                (int)((imageData.pointX + selectCol * marjinX) / MyClass.AppConfig.PaperSizeX * this.pri_iWidth),
                                (int)((imageData.pointY + selectRow * marjinY) / MyClass.AppConfig.PaperSizeY * this.pri_iHeight),
                                (int)((double)this.pri_iWidth * (imageData.AppConfig.PaperSizeX / MyClass.AppConfig.PaperSizeX)),
                                (int)((double)this.pri_iHeight * (imageData.AppConfig.PaperSizeY / MyClass.AppConfig.PaperSizeY)));
                            imageData.pointX_dot = (imageData.pointX + selectCol * marjinX) / MyClass.AppConfig.PaperSizeX * (double)this.pri_iWidth;
                            imageData.pointY_dot = (imageData.pointY + selectRow * marjinY) / MyClass.AppConfig.PaperSizeY * (double)this.pri_iHeight;
                            // The stored box in file mode extends a full bitmap width and height
                            // past its start, whatever drawRect's size is.
                            imageData.pointWidth = this.pri_iWidth;
                            imageData.pointHeight = this.pri_iHeight;
                            imageData.pointX_dot_ = imageData.pointX_dot + (double)this.pri_iWidth;
                            imageData.pointY_dot_ = imageData.pointY_dot + (double)this.pri_iHeight;
                        }

                        Bitmap bmp;
                        if (in_iPat == 0) {
                            // A missing bitmap ends the method for all remaining cells.
                            if (MyClass.BmpArray1[in_iDim] == null) return;
                            bmp = (Bitmap)MyClass.BmpArray1[in_iDim];
                        } else {
                            if (MyClass.BmpArray[in_iDim] == null) return;
                            bmp = (Bitmap)MyClass.BmpArray[in_iDim];
                        }

                        // When ZeroChk reports 1 for the angle, Rotate(0) runs before drawing and
                        // Rotate(1) after; a -1 from either throws into the catch.
                        MyRotate rotate = new MyRotate(in_graph, imageData, imageData.Angle);
                        if (MyRotate.ZeroChk((double)imageData.Angle) == 1 && rotate.Rotate(0) == -1) {
                            throw new Exception("座標系回転処理でエラー");
                        }

                        // Effects 0, 4 and 5 draw normally. With ARGB.A 0 and Gamma 1 the image is
                        // tiled as a texture over the box or stretched into drawRect; any other
                        // alpha or gamma goes through the alpha helper. Effects 1–3 use the Rev,
                        // Sepia and Gray helpers, and other values draw no image but still get the
                        // design frame.
                        if (imageData.Effect == 0 || imageData.Effect == 4 || imageData.Effect == 5) {
                            if (imageData.ARGB.A == 0 && imageData.Gamma == 1f) {
                                if (imageData.Texture) {
                                    TextureBrush texture = new TextureBrush(bmp, imageData.TextureWrapMode,
                                                                            new Rectangle(0, 0,
                                                                                          (int)((double)this.pri_iWidth * (imageData.AppConfig.PaperSizeX / MyClass.AppConfig.PaperSizeX)),
                                                                                          (int)((double)this.pri_iHeight * (imageData.AppConfig.PaperSizeY / MyClass.AppConfig.PaperSizeY))));
                                    in_graph.FillRectangle(texture,
                                                           (float)imageData.pointX_dot, (float)imageData.pointY_dot,
                                                           (float)(imageData.pointX_dot_ - imageData.pointX_dot),
                                                           (float)(imageData.pointY_dot_ - imageData.pointY_dot));
                                } else {
                                    in_graph.DrawImage(bmp, drawRect);
                                }
                            } else {
                                MyPrinterSub.AttributeImageDspAlpha(imageData, in_graph, bmp, drawRect);
                            }
                        } else {
                            switch (imageData.Effect) {
                                case 1: MyPrinterSub.AttributeImageDspRev(imageData, in_graph, bmp, drawRect); break;
                                case 2: MyPrinterSub.AttributeImageDspSepia(imageData, in_graph, bmp, drawRect); break;
                                case 3: MyPrinterSub.AttributeImageDspGray(imageData, in_graph, bmp, drawRect); break;
                            }
                        }

                        this.DrawRectangleDesign(in_graph, imageData,
                                                 new Pen((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.ObjColor), 1f));

                        if (MyRotate.ZeroChk((double)imageData.Angle) == 1 && rotate.Rotate(1) == -1) {
                            throw new Exception("座標系戻し処理でエラー");
                        }

                        // && binds tighter than ||, so this reads (multi-cell and (first cell or
                        // start-point cell)) or ngFlag == 0. ngFlag is 0 only until the end of the
                        // first cell drawn, so that cell's box is always captured.
                        if ((repeat > 1 || selectNum > 1) && ((localX == 0 && localY == 0) || totyuuFlag == 1) || ngFlag == 0) {
                            pageX = imageData.pointX_dot;
                            pageW = imageData.pointX_dot_;
                            pageY = imageData.pointY_dot;
                            pageH = imageData.pointY_dot_;
                            dispW = (double)imageData.pointWidth;
                            dispH = (double)imageData.pointHeight;
                            needsSave = 1;
                        }

                        if (totyuuFlag == 1) totyuuFlag = 0;
                        // Set after the first drawn cell so later cells are captured only by the
                        // first-cell or start-point test.
                        if (ngFlag == 0) ngFlag = 1;
                    }
                }
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message + "(" + in_iPat.ToString() + " " + in_iDim.ToString() + ")",
                                            "MyGraphics.imageDsp", ex.Message, MessageBoxIcon.Hand);
            } finally {
                // The captured box is written back only for multi-cell grids, into the individual
                // or fixed array according to in_iPat.
                if (needsSave == 1) {
                    if ((repeat > 1 || selectNum > 1) && in_iPat == 0) {
                        setImage kojinImage = MyClass.objSetImageKojin[in_iDim];
                        kojinImage.pointX_dot = pageX; kojinImage.pointX_dot_ = pageW;
                        kojinImage.pointY_dot = pageY; kojinImage.pointY_dot_ = pageH;
                        kojinImage.pointWidth = dispW; kojinImage.pointHeight = dispH;
                    } else if ((repeat > 1 || selectNum > 1) && in_iPat != 0) {
                        setImage koteiImage = MyClass.objSetImage[in_iDim];
                        koteiImage.pointX_dot = pageX; koteiImage.pointX_dot_ = pageW;
                        koteiImage.pointY_dot = pageY; koteiImage.pointY_dot_ = pageH;
                        koteiImage.pointWidth = dispW; koteiImage.pointHeight = dispH;
                    }
                }
            }
        }

        // ================================================================
        // Image point correction
        // ================================================================
        public static int imagePointKosin(setImage in_SetImage) {
            // Sets an image's design-view box from its mm position. The start is pointX / paper
            // width × picture box width, so 20 mm on 200 mm paper in an 800 px box gives 80 px.
            // The size is the picture box scaled by the image's paper size over the project's, so
            // 100 / 200 × 800 gives 400 px. Returns 0, or -1 after showing the error.
            int returnVal = 0;
            try {
                double dispWidth;
                // A zero project paper width makes the display width 0 instead of dividing by
                // zero.
                if (MyClass.AppConfig.PaperSizeX == 0.0) {
                    dispWidth = 0.0;
                } else {
                    double ratioX = in_SetImage.AppConfig.PaperSizeX / MyClass.AppConfig.PaperSizeX;
                    dispWidth = ratioX * (double)MyClass.FrmDesignObj.pic.Width;
                }

                double dispHeight;
                if (MyClass.AppConfig.PaperSizeY == 0.0) {
                    dispHeight = 0.0;
                } else {
                    double ratioY = in_SetImage.AppConfig.PaperSizeY / MyClass.AppConfig.PaperSizeY;
                    dispHeight = ratioY * (double)MyClass.FrmDesignObj.pic.Height;
                }

                // With a zero paper width the position is divided by 1, so it becomes the mm value
                // times the picture box size.
                if (MyClass.AppConfig.PaperSizeX == 0.0) {
                    in_SetImage.pointX_dot = in_SetImage.pointX / 1.0 * (double)MyClass.FrmDesignObj.pic.Width;
                } else {
                    in_SetImage.pointX_dot = in_SetImage.pointX / MyClass.AppConfig.PaperSizeX * (double)MyClass.FrmDesignObj.pic.Width;
                }
                if (MyClass.AppConfig.PaperSizeX == 0.0) {
                    in_SetImage.pointY_dot = in_SetImage.pointY / 1.0 * (double)MyClass.FrmDesignObj.pic.Height;
                } else {
                    in_SetImage.pointY_dot = in_SetImage.pointY / MyClass.AppConfig.PaperSizeY * (double)MyClass.FrmDesignObj.pic.Height;
                }
                // The end corner and the pointWidth/pointHeight fields all come from the same
                // display size computed above.
                in_SetImage.pointX_dot_ = in_SetImage.pointX_dot + dispWidth;
                in_SetImage.pointY_dot_ = in_SetImage.pointY_dot + dispHeight;
                in_SetImage.pointWidth = dispWidth;
                in_SetImage.pointHeight = dispHeight;
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.imagePointKosin", ex.Message, MessageBoxIcon.Hand);
                returnVal = -1;
            }
            return returnVal;
        }

        // ================================================================
        // Line rendering
        // ================================================================
        private void lineDsp(Graphics in_graph, int in_iDim) {
            // Draws a line object once per grid cell, offsetting both endpoints by the cell
            // position times the project margins. Lines are always fixed objects, so the page
            // check uses pattern 1. With several cells, the first cell's endpoints are written
            // back at the end.
            setLine lineData;
            int localX, localY;
            int selectCol = 0;
            int selectRow = 0;
            int selectNum = 1;
            int repeat = 1;
            int recordNo = 0;
            Point cp;
            double pageX = 0.0, pageW = 0.0, pageY = 0.0, pageH = 0.0;
            int needsSave = 0;
            int mode = 0;

            try {
                // ChkOutPage returning 0 means the line is not output on the current page.
                if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 1, 2, MyClass.nowPage) == 0)
                    return;

                if (MyClass.MyProject.KataFlag == 0) {
                    this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                } else if (MyClass.MyProject.KataFlag == 1) {
                    if (MyClass.MyProject.MeisiOnlyKojin) {
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                    } else {
                        this.Meisi(ref repeat, ref selectNum, ref recordNo, ref mode);
                    }
                }

                // Unlike the text and image loops, recordNo advances at the end of the body, so a
                // break skips that increment.
                for (localY = 0; localY < selectNum; localY++) {
                    for (localX = 0; localX < repeat; localX++) {
                        if (mode == 1) {
                            localX = MyClass.MeisiStartPoint.X;
                            localY = MyClass.MeisiStartPoint.Y;
                        }

                        if (MyClass.MyProject.KataFlag == 0) {
                            selectCol = localX; selectRow = localX;
                        } else if (MyClass.MyProject.KataFlag == 1) {
                            // Past the last record the inner loop ends for this row. Later rows
                            // break on their first cell, because recordNo no longer advances.
                            if (MeisiCondition(recordNo) == 1) break;

                            cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                      MyClass.MyProject.RecordCntY,
                                                      new Point(localX, localY));
                            selectCol = cp.X; selectRow = cp.Y;
                            if (MyClass.MyProject.MeisiOnlyKojin) {
                                selectCol = localX; selectRow = localX;
                            }
                        }

                        lineData = MyClass.objSetLine[in_iDim];
                        // Endpoints are rebuilt from the mm values every cell, so the offsets
                        // never accumulate.
                        lineData.pointX_dot = this.MmToDotX(lineData.pointX) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                        lineData.pointX_dot_ = this.MmToDotX(lineData.pointX_) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                        lineData.pointY_dot = this.MmToDotY(lineData.pointY) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                        lineData.pointY_dot_ = this.MmToDotY(lineData.pointY_) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);

                        // Checked is passed as the marker flag, so a selected line gets endpoint
                        // markers in screen mode.
                        this.DrawLine(in_graph, lineData, lineData.Checked);

                        // Only the first cell (or the start-point cell) is saved, so the stored
                        // endpoints describe that copy.
                        if (repeat > 1 || selectNum > 1) {
                            if ((localX == 0 && localY == 0) || mode == 1) {
                                pageX = lineData.pointX_dot;
                                pageW = lineData.pointX_dot_;
                                pageY = lineData.pointY_dot;
                                pageH = lineData.pointY_dot_;
                                needsSave = 1;
                            }
                        }

                        if (mode == 1) mode = 0;
                        // Counts the cell just drawn so MeisiCondition checks the next record.
                        recordNo++;
                    }
                }

                // The saved endpoints are written back only for multi-cell grids.
                if (needsSave == 1) {
                    if (repeat > 1 || selectNum > 1) {
                        setLine saveLine = MyClass.objSetLine[in_iDim];
                        saveLine.pointX_dot = pageX; saveLine.pointX_dot_ = pageW;
                        saveLine.pointY_dot = pageY; saveLine.pointY_dot_ = pageH;
                    }
                }
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message + "(" + in_iDim.ToString() + ")",
                                            "MyGraphics.lineDsp", ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Grid rendering
        // ================================================================
        private void GridDsp(Graphics in_graph, int in_iDim) {
            // Draws a grid (table) object per cell, shifting its anchor and every line in
            // objSetLine1, objSetLine2 and objSetLine3 by the cell offset. It then keeps a copy of
            // the first cell's coordinates and writes them back after the loop.
            setGrid gridData;
            setGrid saveGrid;
            int localX, localY;
            int selectCol = 0;
            int selectRow = 0;
            int selectNum = 1;
            int repeat = 1;
            int recordNo = 0;
            Point cp;
            int mode = 0;

            try {
                // ChkOutPage returning 0 means the grid is not output on the current page.
                if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 1, 3, MyClass.nowPage) == 0)
                    return;

                if (MyClass.MyProject.KataFlag == 0) {
                    this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                } else if (MyClass.MyProject.KataFlag == 1) {
                    if (MyClass.MyProject.MeisiOnlyKojin) {
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                    } else {
                        this.Meisi(ref repeat, ref selectNum, ref recordNo, ref mode);
                    }
                }

                // Holds new setLine copies of the first cell's coordinates, because gridData is
                // overwritten on every cell.
                saveGrid = new setGrid();

                for (localY = 0; localY < selectNum; localY++) {
                    for (localX = 0; localX < repeat; localX++) {
                        if (mode == 1) {
                            localX = MyClass.MeisiStartPoint.X;
                            localY = MyClass.MeisiStartPoint.Y;
                        }

                        if (MyClass.MyProject.KataFlag == 0) {
                            selectCol = localX; selectRow = localX;
                        } else if (MyClass.MyProject.KataFlag == 1) {
                            if (MeisiCondition(recordNo) == 1) break;

                            cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                      MyClass.MyProject.RecordCntY,
                                                      new Point(localX, localY));
                            selectCol = cp.X; selectRow = cp.Y;
                            if (MyClass.MyProject.MeisiOnlyKojin) {
                                selectCol = localX; selectRow = localX;
                            }
                        }

                        // The anchor is rebuilt from mm each cell, and the same happens for all
                        // three line arrays below.
                        gridData = MyClass.objSetGrid[in_iDim];
                        gridData.pointX_dot = this.MmToDotX(gridData.pointX) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                        gridData.pointY_dot = this.MmToDotY(gridData.pointY) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);

                        int k;
                        for (k = 0; k < gridData.objSetLine1.Length; k++) {
                            gridData.objSetLine1[k].pointX_dot = this.MmToDotX(gridData.objSetLine1[k].pointX) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine1[k].pointX_dot_ = this.MmToDotX(gridData.objSetLine1[k].pointX_) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine1[k].pointY_dot = this.MmToDotY(gridData.objSetLine1[k].pointY) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                            gridData.objSetLine1[k].pointY_dot_ = this.MmToDotY(gridData.objSetLine1[k].pointY_) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                        }
                        for (k = 0; k < gridData.objSetLine2.Length; k++) {
                            gridData.objSetLine2[k].pointX_dot = this.MmToDotX(gridData.objSetLine2[k].pointX) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine2[k].pointX_dot_ = this.MmToDotX(gridData.objSetLine2[k].pointX_) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine2[k].pointY_dot = this.MmToDotY(gridData.objSetLine2[k].pointY) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                            gridData.objSetLine2[k].pointY_dot_ = this.MmToDotY(gridData.objSetLine2[k].pointY_) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                        }
                        for (k = 0; k < gridData.objSetLine3.Length; k++) {
                            gridData.objSetLine3[k].pointX_dot = this.MmToDotX(gridData.objSetLine3[k].pointX) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine3[k].pointX_dot_ = this.MmToDotX(gridData.objSetLine3[k].pointX_) + selectCol * this.MmToDotX(MyClass.MyProject.MarjinX);
                            gridData.objSetLine3[k].pointY_dot = this.MmToDotY(gridData.objSetLine3[k].pointY) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                            gridData.objSetLine3[k].pointY_dot_ = this.MmToDotY(gridData.objSetLine3[k].pointY_) + selectRow * this.MmToDotY(MyClass.MyProject.MarjinY);
                        }

                        // Checked draws the anchor marker in screen mode.
                        this.DrawGrid(in_graph, gridData, gridData.Checked);

                        if (repeat > 1 || selectNum > 1) {
                            if ((localX == 0 && localY == 0) || mode == 1) {
                                saveGrid.pointX_dot = gridData.pointX_dot;
                                saveGrid.pointY_dot = gridData.pointY_dot;
                                // New arrays of the same lengths, so the write-back at 1242 can
                                // walk localFinal's arrays index by index.
                                saveGrid.objSetLine1 = new setLine[gridData.objSetLine1.Length];
                                for (k = 0; k < gridData.objSetLine1.Length; k++) {
                                    saveGrid.objSetLine1[k] = new setLine();
                                    saveGrid.objSetLine1[k].pointX_dot = gridData.objSetLine1[k].pointX_dot;
                                    saveGrid.objSetLine1[k].pointX_dot_ = gridData.objSetLine1[k].pointX_dot_;
                                    saveGrid.objSetLine1[k].pointY_dot = gridData.objSetLine1[k].pointY_dot;
                                    saveGrid.objSetLine1[k].pointY_dot_ = gridData.objSetLine1[k].pointY_dot_;
                                }
                                saveGrid.objSetLine2 = new setLine[gridData.objSetLine2.Length];
                                for (k = 0; k < gridData.objSetLine2.Length; k++) {
                                    saveGrid.objSetLine2[k] = new setLine();
                                    saveGrid.objSetLine2[k].pointX_dot = gridData.objSetLine2[k].pointX_dot;
                                    saveGrid.objSetLine2[k].pointX_dot_ = gridData.objSetLine2[k].pointX_dot_;
                                    saveGrid.objSetLine2[k].pointY_dot = gridData.objSetLine2[k].pointY_dot;
                                    saveGrid.objSetLine2[k].pointY_dot_ = gridData.objSetLine2[k].pointY_dot_;
                                }
                                saveGrid.objSetLine3 = new setLine[gridData.objSetLine3.Length];
                                for (k = 0; k < gridData.objSetLine3.Length; k++) {
                                    saveGrid.objSetLine3[k] = new setLine();
                                    saveGrid.objSetLine3[k].pointX_dot = gridData.objSetLine3[k].pointX_dot;
                                    saveGrid.objSetLine3[k].pointX_dot_ = gridData.objSetLine3[k].pointX_dot_;
                                    saveGrid.objSetLine3[k].pointY_dot = gridData.objSetLine3[k].pointY_dot;
                                    saveGrid.objSetLine3[k].pointY_dot_ = gridData.objSetLine3[k].pointY_dot_;
                                }
                            }
                        }

                        if (mode == 1) mode = 0;
                        recordNo++;
                    }
                }

                // For multi-cell grids the saved first-cell coordinates are copied back into the
                // shared grid object, array by array.
                if (repeat > 1 || selectNum > 1) {
                    setGrid localFinal = MyClass.objSetGrid[in_iDim];
                    localFinal.pointX_dot = saveGrid.pointX_dot;
                    localFinal.pointY_dot = saveGrid.pointY_dot;
                    int k;
                    for (k = 0; k < localFinal.objSetLine1.Length; k++) {
                        localFinal.objSetLine1[k].pointX_dot = saveGrid.objSetLine1[k].pointX_dot;
                        localFinal.objSetLine1[k].pointX_dot_ = saveGrid.objSetLine1[k].pointX_dot_;
                        localFinal.objSetLine1[k].pointY_dot = saveGrid.objSetLine1[k].pointY_dot;
                        localFinal.objSetLine1[k].pointY_dot_ = saveGrid.objSetLine1[k].pointY_dot_;
                    }
                    for (k = 0; k < localFinal.objSetLine2.Length; k++) {
                        localFinal.objSetLine2[k].pointX_dot = saveGrid.objSetLine2[k].pointX_dot;
                        localFinal.objSetLine2[k].pointX_dot_ = saveGrid.objSetLine2[k].pointX_dot_;
                        localFinal.objSetLine2[k].pointY_dot = saveGrid.objSetLine2[k].pointY_dot;
                        localFinal.objSetLine2[k].pointY_dot_ = saveGrid.objSetLine2[k].pointY_dot_;
                    }
                    for (k = 0; k < localFinal.objSetLine3.Length; k++) {
                        localFinal.objSetLine3[k].pointX_dot = saveGrid.objSetLine3[k].pointX_dot;
                        localFinal.objSetLine3[k].pointX_dot_ = saveGrid.objSetLine3[k].pointX_dot_;
                        localFinal.objSetLine3[k].pointY_dot = saveGrid.objSetLine3[k].pointY_dot;
                        localFinal.objSetLine3[k].pointY_dot_ = saveGrid.objSetLine3[k].pointY_dot_;
                    }
                }
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message + "(" + in_iDim.ToString() + ")",
                                            "MyGraphics.GridDsp", ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Chart rendering
        // ================================================================
        private void ChartDsp(Graphics in_graph, int in_iDim) {
            // Draws a chart per grid cell through DrawChart, adds the design frame and restores
            // the first cell's box for multi-cell grids. This routine makes no ChkOutPage call.
            int localX, localY;
            int selectCol = 0;
            int selectRow = 0;
            int selectNum = 1;
            int repeat = 1;
            int recordNo = 0;
            Point cp;
            double pageX = 0.0, pageW = 0.0, pageY = 0.0, pageH = 0.0;
            int needsSave = 0;
            int mode = 0;

            try {
                // Charts follow the fixed-object grid choice: one cell in report layout, the card
                // grid unless MeisiOnlyKojin.
                if (MyClass.MyProject.KataFlag == 0) {
                    this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                } else if (MyClass.MyProject.KataFlag == 1) {
                    if (MyClass.MyProject.MeisiOnlyKojin) {
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                    } else {
                        this.Meisi(ref repeat, ref selectNum, ref recordNo, ref mode);
                    }
                }

                for (localY = 0; localY < selectNum; localY++) {
                    for (localX = 0; localX < repeat; localX++) {
                        if (mode == 1) {
                            localX = MyClass.MeisiStartPoint.X;
                            localY = MyClass.MeisiStartPoint.Y;
                        }

                        if (MyClass.MyProject.KataFlag == 0) {
                            selectCol = localX; selectRow = localX;
                        }

                        if (MyClass.MyProject.KataFlag == 1) {
                            // Past the last record the row ends, and later rows end at once
                            // because recordNo does not advance past the break.
                            if (MeisiCondition(recordNo) == 1) break;
                            cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                      MyClass.MyProject.RecordCntY,
                                                      new Point(localX, localY));
                            selectCol = cp.X; selectRow = cp.Y;
                            if (MyClass.MyProject.MeisiOnlyKojin) {
                                selectCol = localX; selectRow = localX;
                            }
                        }

                        setChart chartData = MyClass.objSetChart[in_iDim];
                        // DrawChart turns the cell indices into pixel offsets with the project
                        // margins and stores the box that the frame then outlines.
                        this.DrawChart(in_graph, chartData, selectCol, selectRow);
                        this.DrawRectangleDesign(in_graph, chartData,
                                                 new Pen((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.ObjColor), 1f));

                        if (repeat > 1 || selectNum > 1) {
                            if ((localX == 0 && localY == 0) || mode == 1) {
                                pageX = chartData.pointX_dot;
                                pageW = chartData.pointX_dot_;
                                pageY = chartData.pointY_dot;
                                pageH = chartData.pointY_dot_;
                                needsSave = 1;
                            }
                        }

                        if (mode == 1) mode = 0;
                        recordNo++;
                    }
                }

                if (needsSave == 1) {
                    if (repeat > 1 || selectNum > 1) {
                        setChart saveChart = MyClass.objSetChart[in_iDim];
                        saveChart.pointX_dot = pageX; saveChart.pointX_dot_ = pageW;
                        saveChart.pointY_dot = pageY; saveChart.pointY_dot_ = pageH;
                    }
                }
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message + "( " + in_iDim.ToString() + ")",
                                            "MyGraphics.ChartDsp", ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Barcode rendering
        // ================================================================
        private void barcodeDsp(Graphics in_graph, int in_iPat, int in_iDim) {
            // Draws one barcode object per grid cell. in_iPat 0 takes the individual
            // objSetBarcodeKojin with per-record text; otherwise it is the fixed objSetBarcode.
            // Each cell has its own try, so a failing barcode shows a message and the loop moves
            // on; the outer finally restores the first cell's box.
            setBarcode barData;
            int localX, localY;
            int selectCol = 0;
            int selectRow = 0;
            int selectNum = 1;
            int repeat = 1;
            int recordNo = 0;
            Point cp;
            double marjinX = 0.0, marjinY = 0.0;
            double pageX = 0.0, pageW = 0.0, pageY = 0.0, pageH = 0.0;
            int needsSave = 0;
            int mode = 0;

            try {
                if (in_iPat == 0) {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 0, 4, MyClass.nowPage) == 0)
                        return;
                    if (MyClass.MyProject.KataFlag == 0)
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 0);
                    else if (MyClass.MyProject.KataFlag == 1)
                        this.Meisi(ref repeat, ref selectNum, ref recordNo, ref mode);
                } else {
                    if (LabelOption.ChkOutPage(in_iDim, MyClass.dbNum, 1, 4, MyClass.nowPage) == 0)
                        return;
                    if (MyClass.MyProject.KataFlag == 0)
                        this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                    else if (MyClass.MyProject.KataFlag == 1) {
                        if (MyClass.MyProject.MeisiOnlyKojin)
                            this.Tyouhyou(ref repeat, ref selectNum, ref recordNo, 1);
                        else
                            this.Meisi(ref repeat, ref selectNum, ref recordNo, ref mode);
                    }
                }

                // recordNo advances in the increment clause, so skipped invalid records still use
                // up their cell.
                for (localY = 0; localY < selectNum; localY++) {
                    for (localX = 0; localX < repeat; recordNo++, localX++) {
                        if (mode == 1) {
                            localX = MyClass.MeisiStartPoint.X;
                            localY = MyClass.MeisiStartPoint.Y;
                        }

                        // Per-cell try: an exception shows a message and the loop continues to the
                        // next cell instead of ending the method.
                        try {
                            if (in_iPat == 0) {
                                // The record count is the length of dbKojinBarcode.dbKojinData
                                // divided by the number of individual barcode objects; a return
                                // here still runs the outer finally.
                                if (MyClass.dbKojinBarcode.dbKojinData.Length / MyClass.objSetBarcodeKojin.Length <= recordNo) return;
                                if (!MyClass.dbKojinBarcode.yuko[recordNo]) { mode = 0; continue; }
                                // Loads this record's text into the individual barcode objects
                                // before barData is read.
                                MyClass.SetKojinBarcodeBarText(recordNo);
                                barData = MyClass.objSetBarcodeKojin[in_iDim];
                            } else {
                                if (MyClass.MyProject.KataFlag == 1 && MeisiCondition(recordNo) == 1) break;
                                barData = MyClass.objSetBarcode[in_iDim];
                            }

                            // notDsp ends the whole method; the outer finally still runs.
                            if (barData.notDsp) return;

                            if (MyClass.MyProject.KataFlag == 0) {
                                if (localX > 0 && barData.SingleDsp) return;
                                marjinX = barData.RecordMarjinX;
                                marjinY = barData.RecordMarjinY;
                                selectCol = localX; selectRow = localX;
                            } else if (MyClass.MyProject.KataFlag == 1) {
                                marjinX = MyClass.MyProject.MarjinX;
                                marjinY = MyClass.MyProject.MarjinY;
                                cp = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,
                                                          MyClass.MyProject.RecordCntY,
                                                          new Point(localX, localY));
                                selectCol = cp.X; selectRow = cp.Y;
                                if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin) {
                                    selectCol = localX; selectRow = localX;
                                }
                            }

                            // The cell offset is converted to pixels once here and added by barDsp
                            // to the mm position.
                            double localShiftX = selectCol * this.MmToDotX(marjinX);
                            double localShiftY = selectRow * this.MmToDotY(marjinY);

                            // BarText is replaced with its variable-substituted form only while
                            // drawing and put back at 1458, so the stored text keeps its
                            // placeholders for later records.
                            string barcodeText = barData.BarText;
                            barData.BarText = MyPrinterSub.SetStringVariable(barcodeText, recordNo);

                            // Kind picks the encoder: 0 custom, 1 JAN, 2 Code 39, 3 Code 128, 4
                            // NW-7, 5 ITF, 6 QR. Any other kind draws no barcode but still gets
                            // the design frame.
                            if (barData.Kind == 0) {
                                // CustomBarcode
                                DraneVio.CustomBarcode barCode = new DraneVio.CustomBarcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 1) {
                                DraneVio.JanBarcode barCode = new DraneVio.JanBarcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 2) {
                                DraneVio.Code39Barcode barCode = new DraneVio.Code39Barcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 3) {
                                DraneVio.Code128Barcode barCode = new DraneVio.Code128Barcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 4) {
                                DraneVio.Nw7Barcode barCode = new DraneVio.Nw7Barcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 5) {
                                DraneVio.ItfBarcode barCode = new DraneVio.ItfBarcode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            } else if (barData.Kind == 6) {
                                DraneVio.QRCode barCode = new DraneVio.QRCode(in_graph);
                                this.barDsp(barCode, barData, localShiftX, localShiftY);
                            }

                            // Restores the stored text now that drawing is done.
                            barData.BarText = barcodeText;
                            this.DrawRectangleDesign(in_graph, barData,
                                                     new Pen((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.ObjColor), 1f));

                            if (repeat > 1 || selectNum > 1) {
                                if ((localX == 0 && localY == 0) || mode == 1) {
                                    pageX = barData.pointX_dot;
                                    pageW = barData.pointX_dot_;
                                    pageY = barData.pointY_dot;
                                    pageH = barData.pointY_dot_;
                                    needsSave = 1;
                                }
                            }
                        } catch (Exception ex) {
                            MyClass.ExceptionMessageBox(1,
                                                        ex.Message + "(" + in_iPat.ToString() + " " + in_iDim.ToString() + ")",
                                                        "MyGraphics.barcodeDsp", ex.Message, MessageBoxIcon.Hand);
                        }

                        if (mode == 1) mode = 0;
                    }
                }
            } finally {
                // The outer finally restores the first cell's box after normal completion and
                // after any early return.
                if (needsSave == 1) {
                    if ((repeat > 1 || selectNum > 1) && in_iPat == 0) {
                        barData = MyClass.objSetBarcodeKojin[in_iDim];
                        barData.pointX_dot = pageX; barData.pointX_dot_ = pageW;
                        barData.pointY_dot = pageY; barData.pointY_dot_ = pageH;
                    } else if ((repeat > 1 || selectNum > 1) && in_iPat != 0) {
                        barData = MyClass.objSetBarcode[in_iDim];
                        barData.pointX_dot = pageX; barData.pointX_dot_ = pageW;
                        barData.pointY_dot = pageY; barData.pointY_dot_ = pageH;
                    }
                }
            }
        }

        // ================================================================
        // Per-barcode-type draw helpers
        // ================================================================
        private void barDsp(DraneVio.CustomBarcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            // Each barDsp overload converts the mm position, adds the cell shift, sets the symbol
            // properties and copies the barcode's resulting RectangleF into the object's pixel box
            // and Width/Height.
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            // Module width and bar height are both converted with the vertical scale, MmToDotY.
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            // Landscape 0–3 maps to the four directions; any other value leaves Direction at
            // whatever the barcode object already holds.
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            MyClass.GetZipAdr(in_SetBarcode, out string localZip, out string localAdr, MyClass.dbNum);
            // The custom barcode takes its zip and address text from GetZipAdr for record dbNum
            // rather than from BarText.
            in_cb.DrawBarcode(localZip, localAdr);
            // The stored box comes from the barcode's own RectangleF after drawing, so it follows
            // the encoder's real size.
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.JanBarcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            // TextFlg follows DspOcr, and Length is the text length after variable substitution.
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            // If SetCode rejects the text nothing is drawn, but the box is still copied from
            // whatever RectangleF the barcode reports.
            if (in_cb.SetCode(in_SetBarcode.BarText)) {
                in_cb.DrawBarcode();
            }
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.Code39Barcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            // Code 39 takes CharacterGap, ElementRatio and QuietZone as stored, without mm
            // conversion.
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            if (in_cb.SetCode(in_SetBarcode.BarText)) {
                in_cb.DrawBarcode();
            }
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.Code128Barcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            // Code 128 converts CharacterGap with MmToDotY, while ElementRatio and QuietZone are
            // passed as stored.
            in_cb.CharacterGap = (float)this.MmToDotY(in_SetBarcode.CharacterGap);
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            if (in_cb.SetCode(in_SetBarcode.BarText)) {
                in_cb.DrawBarcode();
            }
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.Nw7Barcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            if (in_cb.SetCode(in_SetBarcode.BarText)) {
                in_cb.DrawBarcode();
            }
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.ItfBarcode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            float locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.BarHeight = (float)this.MmToDotY(in_SetBarcode.barHeight);
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            in_cb.CharacterGap = (float)this.MmToDotY(in_SetBarcode.CharacterGap);
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            if (in_cb.SetCode(in_SetBarcode.BarText)) {
                in_cb.DrawBarcode();
            }
            in_SetBarcode.pointX_dot = in_cb.RectangleF.Left;
            in_SetBarcode.pointY_dot = in_cb.RectangleF.Top;
            in_SetBarcode.pointX_dot_ = in_cb.RectangleF.Left + in_cb.RectangleF.Size.Width;
            in_SetBarcode.pointY_dot_ = in_cb.RectangleF.Top + in_cb.RectangleF.Size.Height;
            in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
            in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
        }

        private void barDsp(DraneVio.QRCode in_cb, setBarcode in_SetBarcode,
                            double in_shiftX, double in_shiftY) {
            float locX;
            float locY;
            float localLeft = 0.0f;
            float localTop = 0.0f;
            bool codeOk;
            int qrRow, qrCol, splitNo;

            // With QRNonDsp set nothing is drawn and the object's stored box is left as it was.
            if (in_SetBarcode.QRNonDsp) return;
            in_cb.ModuleWidth = (float)this.MmToDotY(in_SetBarcode.ModuleWidth);
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0) in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            else if (in_SetBarcode.Landscape == 1) in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            else if (in_SetBarcode.Landscape == 2) in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            else if (in_SetBarcode.Landscape == 3) in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            in_cb.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            in_cb.Level = in_SetBarcode.Level;
            in_cb.Mask = in_SetBarcode.Mask;
            in_cb.Version = in_SetBarcode.Version;
            locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
            locY = (float)this.MmToDotY(in_SetBarcode.pointY) + (float)in_shiftY;
            in_cb.Location = new PointF(locX, locY);
            in_cb.MaxSplit = in_SetBarcode.MaxSplit;
            // MaxSplit 1 draws one symbol; larger values split the data and draw each part in a
            // grid.
            if (in_cb.MaxSplit == 1) {
                codeOk = in_cb.SetCode(in_SetBarcode.BarText);
                if (codeOk) { in_cb.DrawBarcode(); }
                localLeft = in_cb.RectangleF.Left;
                localTop = in_cb.RectangleF.Top;
            } else {
                // Split symbols are laid out QRCol across and QRRow down, stepping QRMarjinX and
                // QRMarjinY. With SplitCount 3 and QRCol 2, parts go to (0,0), (1,0) and (0,1);
                // drawing stops after the last part even if grid cells remain.
                codeOk = in_cb.SetCode(in_SetBarcode.BarText);
                if (codeOk) {
                    localLeft = in_cb.RectangleF.Left;
                    localTop = in_cb.RectangleF.Top;
                    splitNo = 0;
                    for (qrRow = 0; qrRow < in_SetBarcode.QRRow; qrRow++) {
                        for (qrCol = 0; qrCol < in_SetBarcode.QRCol; qrCol++) {
                            in_cb.DrawBarcode(splitNo);
                            locX += (float)this.MmToDotX(in_SetBarcode.QRMarjinX);
                            in_cb.Location = new PointF(locX, locY);
                            splitNo++;
                            // Both breaks stop at SplitCount, so spare grid cells stay empty.
                            if (splitNo == in_cb.SplitCount) break;
                        }
                        if (splitNo == in_cb.SplitCount) break;
                        // Each new row restarts at the symbol's left edge plus the cell shift.
                        locX = (float)this.MmToDotX(in_SetBarcode.pointX) + (float)in_shiftX;
                        locY += (float)this.MmToDotY(in_SetBarcode.QRMarjinY);
                        in_cb.Location = new PointF(locX, locY);
                    }
                }
            }

            // The box uses the first symbol's top-left with the size of the last RectangleF; it is
            // stored only when SetCode accepted the text.
            if (codeOk) {
                in_SetBarcode.pointX_dot = localLeft;
                in_SetBarcode.pointY_dot = localTop;
                in_SetBarcode.pointX_dot_ = localLeft + in_cb.RectangleF.Size.Width;
                in_SetBarcode.pointY_dot_ = localTop + in_cb.RectangleF.Size.Height;
                in_SetBarcode.Width = in_cb.RectangleF.Size.Width;
                in_SetBarcode.Height = in_cb.RectangleF.Size.Height;
            }
        }

        // ================================================================
        // Meisi / Tyouhyou calculation
        // ================================================================
        public void Meisi(ref int in_iRecCnt, ref int in_iRecCnt1, ref int in_iRec, ref int in_TotyuuFlag) {
            // Card layout grid: RecordCntX columns by RecordCntY rows. in_iRec becomes the first
            // record of the page holding dbNum, counting the cells before MeisiStartPoint as used
            // on the first page.
            in_iRecCnt = MyClass.MyProject.RecordCntX;
            in_iRecCnt1 = MyClass.MyProject.RecordCntY;
            // Cells before the start point in row-major order: start (1,1) on a 2-column grid
            // skips 1 + 1 × 2 = 3 cells.
            int skippedCells = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
            // With a 2 × 3 grid and 3 skipped cells: dbNum 0 gives (0 + 3) / 6 × 6 = 0, while
            // dbNum 4 gives (4 + 3) / 6 × 6 = 6, reduced to 3 by the next step. The second page
            // therefore starts at record 3 after the first page's three cells. A zero RecordCntX
            // or RecordCntY throws DivideByZeroException.
            in_iRec = (MyClass.dbNum + skippedCells) / (in_iRecCnt * in_iRecCnt1) * in_iRecCnt * in_iRecCnt1;
            if (in_iRec >= skippedCells) {
                in_iRec = in_iRec - skippedCells;
            }
            // Only the first page of a layout with a non-zero start point sets the flag, which
            // makes callers jump to MeisiStartPoint on their first cell.
            if (MyClass.MeisiStartPoint.X != 0 || MyClass.MeisiStartPoint.Y != 0) {
                if (in_iRec == 0) {
                    in_TotyuuFlag = 1;
                }
            }
        }

        public void Tyouhyou(ref int in_iRecCnt, ref int in_iRecCnt1, ref int in_iRec, int in_iPat) {
            // Report layout grid: pattern 0 gives PageRecordCnt columns in one row, starting at
            // dbNum rounded down to a page boundary (dbNum 7 with 3 per page gives 6). A
            // PageRecordCnt of 0 throws DivideByZeroException.
            if (in_iPat == 0) {
                in_iRecCnt = MyClass.MyProject.PageRecordCnt;
                in_iRecCnt1 = 1;
                in_iRec = MyClass.dbNum / in_iRecCnt * in_iRecCnt;
            } else {
                // Pattern 1 is a single cell whose record is dbNum itself, since dividing and
                // multiplying by 1 leaves it unchanged.
                in_iRecCnt = 1;
                in_iRecCnt1 = 1;
                in_iRec = MyClass.dbNum / in_iRecCnt * in_iRecCnt;
            }
        }

        public static int MeisiCondition(int in_iRec) {
            // With no individual data rows at all this returns 0, so layouts without data are
            // never cut short by the record count.
            if (MyClass.dbKojinInput.dbKojinData.Length == 0) return 0;
            // Returns 1 once in_iRec reaches AllRecCount; callers stop or skip at that point.
            if (MyClass.AllRecCount <= in_iRec) return 1;
            return 0;
        }

        public static int MeisiMakeDummyData(int in_maisu) {
            int i;
            int ok_rval = 0;
            try {
                // Only acts in card layout with no individual text objects. It builds in_maisu
                // empty records of one field each, all valid, so a card sheet can be laid out
                // without data. Otherwise nothing changes and 0 is returned.
                if (MyClass.MyProject.KataFlag == 1 && MyClass.objSetDataKojin.Length == 0) {
                    MyClass.dbKojinInput.dbKojinData = new string[in_maisu, 1];
                    MyClass.dbKojinInput.yuko = new bool[in_maisu];
                    // meisiYuko is allocated at the same size but its entries are left false.
                    MyClass.dbKojinInput.meisiYuko = new bool[in_maisu];
                    i = 0;
                    for (; i < in_maisu; i++) {
                        MyClass.dbKojinInput.dbKojinData[i, 0] = "";
                        MyClass.dbKojinInput.yuko[i] = true;
                    }
                    // Resets to the first record and page, sets both record counts to in_maisu,
                    // then reloads the record-dependent images and barcode text for record 0.
                    MyClass.dbNum = 0;
                    MyClass.nowPage = 0;
                    MyClass.AllRecCount = in_maisu;
                    MyClass.RealRecCount = in_maisu;
                    ColorChange.SetBmpArray(0, MyClass.dbNum);
                    MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
                }
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.MeisiMakeDummyData", ex.Message, MessageBoxIcon.Hand);
                ok_rval = -1;
            }
            return ok_rval;
        }

        // ================================================================
        // Debug helpers
        // ================================================================
        private void DebugPrint(string in_str) {
            // Each call adds another console listener to Debug.Listeners, and the text itself goes
            // straight to Console.WriteLine.
            Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
            Debug.AutoFlush = true;
            Console.WriteLine(in_str);
        }

        // ================================================================
        // Unit conversion
        // ================================================================
        /// <summary>Converts millimetres to dots horizontally.</summary>
        public double MmToDotX(double in_dblData) {
            // A zero paper width returns 0, so every X coordinate collapses to the left edge
            // instead of dividing by zero.
            if (MyClass.AppConfig.PaperSizeX == 0.0) return 0.0;
            double w;
            if (this.pri_iFlag == 0) {
                w = MyClass.FrmDesignObj.pic.Width;
            } else {
                w = this.pri_iWidth;
            }
            // dot = mm / paper width × target width: 50 mm on 200 mm paper with an 800 px picture
            // box gives 200 px. The target is the picture box in screen mode and pri_iWidth in
            // file mode.
            double dot = in_dblData / MyClass.AppConfig.PaperSizeX * w;
            // The result passes through MyClass.RoundingOff(ref dot, 2, 0) before it is returned.
            MyClass.RoundingOff(ref dot, 2, 0);
            return dot;
        }

        /// <summary>Converts millimetres to dots vertically.</summary>
        public double MmToDotY(double in_dblData) {
            // Same as MmToDotX on the vertical axis, returning 0 for a zero paper height.
            if (MyClass.AppConfig.PaperSizeY == 0.0) return 0.0;
            double h;
            if (this.pri_iFlag == 0) {
                h = MyClass.FrmDesignObj.pic.Height;
            } else {
                h = this.pri_iHeight;
            }
            double dot = in_dblData / MyClass.AppConfig.PaperSizeY * h;
            MyClass.RoundingOff(ref dot, 2, 0);
            return dot;
        }

        // ================================================================
        // Dot ↔ mm conversions for design screen display
        // ================================================================
        public void AdjustDot(Size in_Size) {
            // Recomputes every individual and fixed text object's pixel box for in_Size from its
            // mm fields. The start comes from pointX/pointY, the extent from LineWidth/LineHeight,
            // and the end corner is start plus extent. A zero paper size gives Infinity or NaN
            // here, since double division does not throw.
            int j = 0;
            setData data;

            for (; j < MyClass.objSetDataKojin.Length; j++) {
                data = MyClass.objSetDataKojin[j];
                // Example: pointX 30 mm on 210 mm paper with an 840 px width gives 120 px.
                data.pointX_dot = data.pointX / MyClass.AppConfig.PaperSizeX * in_Size.Width;
                data.pointY_dot = data.pointY / MyClass.AppConfig.PaperSizeY * in_Size.Height;
                data.LineWidth_dot = data.LineWidth / MyClass.AppConfig.PaperSizeX * in_Size.Width;
                data.LineHeight_dot = data.LineHeight / MyClass.AppConfig.PaperSizeY * in_Size.Height;
                data.pointX_dot_ = data.pointX_dot + data.LineWidth_dot;
                data.pointY_dot_ = data.pointY_dot + data.LineHeight_dot;
            }

            j = 0;
            for (; j < MyClass.objSetDataKotei.Length; j++) {
                data = MyClass.objSetDataKotei[j];
                data.pointX_dot = data.pointX / MyClass.AppConfig.PaperSizeX * in_Size.Width;
                data.pointY_dot = data.pointY / MyClass.AppConfig.PaperSizeY * in_Size.Height;
                data.LineWidth_dot = data.LineWidth / MyClass.AppConfig.PaperSizeX * in_Size.Width;
                data.LineHeight_dot = data.LineHeight / MyClass.AppConfig.PaperSizeY * in_Size.Height;
                data.pointX_dot_ = data.pointX_dot + data.LineWidth_dot;
                data.pointY_dot_ = data.pointY_dot + data.LineHeight_dot;
            }
        }

        public double DotToMmX(double in_dblData) {
            // Inverse of MmToDotX, but it always divides by pri_iWidth, also in screen mode: 200
            // px / 800 × 200 mm gives 50 mm.
            return in_dblData / this.pri_iWidth * MyClass.AppConfig.PaperSizeX;
        }

        public double DotToMmY(double in_dblData) {
            // Vertical inverse, always scaled by pri_iHeight.
            return in_dblData / this.pri_iHeight * MyClass.AppConfig.PaperSizeY;
        }

        // ================================================================
        // Display resolution helpers
        // ================================================================
        public double GetDsplayRatio() {
            // Returns 1.0 in screen mode without a design form, or when WinReso is 0, so font
            // sizes are left unscaled in those cases.
            if (this.pri_iFlag == 0 && MyClass.FrmDesignObj == null)
                return 1.0;
            if (MyClass.AdjustParam.WinReso == 0.0)
                return 1.0;
            if (this.pri_iFlag == 0) {
                // Paper width in mm divided by the width the target would span at WinReso dots per
                // inch (pixels / WinReso × 25.4). With 210 mm paper, a 794 px box and 96 DPI: 794
                // / 96 × 25.4 ≈ 210 mm, so the ratio is about 1.0. Font sizes are divided by it.
                return MyClass.AppConfig.PaperSizeX / ((double)MyClass.FrmDesignObj.pic.Width / MyClass.AdjustParam.WinReso * 2.54 * 10.0);
            } else {
                return MyClass.AppConfig.PaperSizeX / ((double)this.pri_iWidth / MyClass.AdjustParam.WinReso * 2.54 * 10.0);
            }
        }

        private double GetDisplayResolution() {
            // Primary screen pixel width divided by ScreenWidth / 25.4 gives pixels per inch: 1920
            // px over 508 gives 20 inches, so 96. A ScreenWidth of 0 returns 1.0.
            if (MyClass.AdjustParam.ScreenWidth == 0.0) return 1.0;
            return (double)Screen.PrimaryScreen.Bounds.Width / (MyClass.AdjustParam.ScreenWidth / 2.54 / 10.0);
        }

        // ================================================================
        // Design overlay / rectangle drawing
        // ================================================================
        private void DrawRectangleDesign(Graphics in_graph, setData in_SetData, Pen in_pen,
                                          string in_sStr, int in_iDim, int in_iRec) {
            // Design-only overlay for a text object; file mode returns at once. The box comes from
            // the stored pixel bounds.
            if (this.pri_iFlag == 1) return;
            try {
                Rectangle locRect = new Rectangle(
                    (int)in_SetData.pointX_dot,
                    (int)in_SetData.pointY_dot,
                    (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot),
                    (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot));

                // An empty string fills its box light blue so the field stays visible; this
                // happens whether or not it is selected.
                if (in_sStr == "") {
                    SolidBrush localBrush = new SolidBrush(Color.LightBlue);
                    Pen localPen = new Pen(localBrush);
                    in_graph.FillRectangle(localPen.Brush, locRect);
                }
                // Only selected objects get an outline; the caller's pen is disposed here only
                // when it is drawn with.
                if (!in_SetData.Checked) return;
                in_graph.DrawRectangle(in_pen, locRect);
                in_pen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawRectangleDesign", ex.Message, MessageBoxIcon.Hand);
            }
        }

        public void DrawRectangleDesign(Graphics in_graph, setImage in_SetData, Pen in_pen) {
            if (this.pri_iFlag == 1) return;
            if (!in_SetData.Checked) return;
            try {
                // These overloads grow the box by one pixel on the top and left: bounds
                // (10,10)–(50,30) become x 9, y 9, width 41, height 21.
                Rectangle locRect = new Rectangle(
                    (int)in_SetData.pointX_dot - 1,
                    (int)in_SetData.pointY_dot - 1,
                    (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot + 1.0),
                    (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot + 1.0));
                in_graph.DrawRectangle(in_pen, locRect);
                in_pen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawRectangleDesign-1", ex.Message, MessageBoxIcon.Hand);
            }
        }

        private void DrawRectangleDesign(Graphics in_graph, setBarcode in_SetData, Pen in_pen) {
            if (this.pri_iFlag == 1) return;
            if (!in_SetData.Checked) return;
            try {
                Rectangle locRect = new Rectangle(
                    (int)in_SetData.pointX_dot - 1,
                    (int)in_SetData.pointY_dot - 1,
                    (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot + 1.0),
                    (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot + 1.0));
                in_graph.DrawRectangle(in_pen, locRect);
                in_pen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawRectangleDesign-2", ex.Message, MessageBoxIcon.Hand);
            }
        }

        private void DrawRectangleDesign(Graphics in_graph, setChart in_SetData, Pen in_pen) {
            if (this.pri_iFlag == 1) return;
            if (!in_SetData.Checked) return;
            try {
                Rectangle locRect = new Rectangle(
                    (int)in_SetData.pointX_dot - 1,
                    (int)in_SetData.pointY_dot - 1,
                    (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot + 1.0),
                    (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot + 1.0));
                in_graph.DrawRectangle(in_pen, locRect);
                in_pen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawRectangleDesign-3", ex.Message, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Draws the range-selection rectangle while a selection is in progress, as a black dotted
        /// outline around RangeChoice.rect.
        /// </summary>
        public void DrawRectangleDesign(Graphics in_graph) {
            if (this.pri_iFlag == 1) return;
            if (!MyClass.RangeChoice.Choicing) return;
            try {
                Pen localPen;
                Color localColor = Color.FromArgb(0xFF, 0, 0, 0);
                localPen = new Pen(localColor);
                // The 0.25 mm pen width is converted through the label form's own MyGraphics
                // instance, not through this one.
                localPen.Width = (float)MyClass.FrmLabelObj.pub_myGraph.MmToDotX(0.25);
                localPen.Brush = new SolidBrush(localColor);
                localPen.DashStyle = DashStyle.Dot;
                in_graph.DrawRectangle(localPen, MyClass.RangeChoice.rect);
                localPen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawRectangleDesign-3", ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Line drawing
        // ================================================================
        private void DrawLine(Graphics in_graph, setLine in_SetLine, bool in_chk) {
            // Draws a line-type object: Kind 0 a straight line, 1 and 2 a rectangle, 3 and 4 an
            // ellipse. Kinds 1, 2 and 4 are rotated by their Angle, and finally undoes that
            // rotation. With in_chk in screen mode, endpoint markers and a dotted guide are added.
            Color localColor1 = Color.Empty, localColor2 = Color.Empty;
            MyRotate localRotate;
            LinearGradientMode localMode = LinearGradientMode.Vertical;
            // The rotation helper is created up front so the finally block can undo the rotation
            // for the same object.
            localRotate = new MyRotate(in_graph, in_SetLine, in_SetLine.Angle);

            try {
                // Anti-aliasing applies to this object only; finally sets the modes to
                // None/Default.
                if (in_SetLine.AntiAlias) {
                    in_graph.SmoothingMode = SmoothingMode.AntiAlias;
                    in_graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                }
                localColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGB);
                    localColor1 = Color.FromArgb(in_SetLine.Alpha, localColor1);
                    Pen localPen = new Pen(localColor1);
                    // Thickness in mm is converted with the horizontal scale for both
                    // orientations.
                    localPen.Width = (float)this.MmToDotX(in_SetLine.Thick);
                    localPen.Brush = new SolidBrush(localColor1);

                    // DashStyle codes: 0 solid, 1 dash, 2 dot, 3 dash-dot, 4 dash-dot-dot; any
                    // other value keeps the pen's default solid style.
                    if (in_SetLine.DashStyle == 0) localPen.DashStyle = DashStyle.Solid;
                    else if (in_SetLine.DashStyle == 1) localPen.DashStyle = DashStyle.Dash;
                    else if (in_SetLine.DashStyle == 3) localPen.DashStyle = DashStyle.DashDot;
                    else if (in_SetLine.DashStyle == 4) localPen.DashStyle = DashStyle.DashDotDot;
                    else if (in_SetLine.DashStyle == 2) localPen.DashStyle = DashStyle.Dot;

                    // Selected lines get round anchor caps on both ends.
                    if (in_chk) {
                        localPen.StartCap = LineCap.RoundAnchor;
                        localPen.EndCap = LineCap.RoundAnchor;
                    }

                    // A Kind 0 line with a gradient is stroked by a pen whose brush runs from ARGB
                    // at the start point to ARGBFill1 at the end point, keeping the chosen dash
                    // style.
                    if (in_SetLine.Kind == 0) {
                        if (in_SetLine.Gradiention == 0) {
                            in_graph.DrawLine(localPen, (float)in_SetLine.pointX_dot, (float)in_SetLine.pointY_dot,
                                              (float)in_SetLine.pointX_dot_, (float)in_SetLine.pointY_dot_);
                        } else {
                            localColor2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                            LinearGradientBrush brush = new LinearGradientBrush(
                                new PointF((float)in_SetLine.pointX_dot, (float)in_SetLine.pointY_dot),
                                new PointF((float)in_SetLine.pointX_dot_, (float)in_SetLine.pointY_dot_),
                                localColor1, localColor2);
                            brush.GammaCorrection = true;
                            Pen g = new Pen(brush, localPen.Width);
                            g.DashStyle = localPen.DashStyle;
                            in_graph.DrawLine(g, (float)in_SetLine.pointX_dot, (float)in_SetLine.pointY_dot,
                                              (float)in_SetLine.pointX_dot_, (float)in_SetLine.pointY_dot_);
                            brush.Dispose();
                            g.Dispose();
                        }
                    } else if ((in_SetLine.Kind == 1 || in_SetLine.Kind == 2) || (in_SetLine.Kind == 3 || in_SetLine.Kind == 4)) {
                        RectangleF drawRect;
                        // Rectangles rotate before the fill and the outline so both turn together;
                        // a -1 from Rotate throws into the catch.
                        if (in_SetLine.Kind == 1 || in_SetLine.Kind == 2) {
                            float h1 = (float)in_SetLine.pointX_dot;
                            float h2 = (float)in_SetLine.pointY_dot;
                            float w1 = (float)(in_SetLine.pointX_dot_ - in_SetLine.pointX_dot);
                            float w2 = (float)(in_SetLine.pointY_dot_ - in_SetLine.pointY_dot);
                            drawRect = new RectangleF(h1, h2, w1, w2);
                            if (MyRotate.ZeroChk((double)in_SetLine.Angle) == 1 && localRotate.Rotate(0, -1) == -1) {
                                throw new Exception("座標系回転処理でエラー");
                            }
                            // The fill uses ARGBFill with the object's alpha: solid, or a gradient
                            // to ARGBFill1 in the mode given by Gradiention.
                            if (in_SetLine.Fill) {
                                localColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill);
                                localColor1 = Color.FromArgb(in_SetLine.Alpha, localColor1);
                                if (in_SetLine.Gradiention == 0) {
                                    Pen localPen2 = new Pen(localColor1);
                                    if (in_SetLine.LineJoin == 1) localPen2.LineJoin = LineJoin.Bevel;
                                    else if (in_SetLine.LineJoin == 2) localPen2.LineJoin = LineJoin.Round;
                                    in_graph.FillRectangle(localPen2.Brush, drawRect);
                                    localPen2.Dispose();
                                } else {
                                    localColor2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                                    localMode = MyPrinterSub.GetLinearGradientMode(in_SetLine.Gradiention);
                                    LinearGradientBrush brush = new LinearGradientBrush(drawRect, localColor1, localColor2, localMode);
                                    brush.GammaCorrection = true;
                                    in_graph.FillRectangle(brush, drawRect);
                                    brush.Dispose();
                                }
                            }
                            // LineJoin 1 bevels and 2 rounds the outline corners; other values
                            // keep the pen default.
                            if (in_SetLine.LineJoin == 1) localPen.LineJoin = LineJoin.Bevel;
                            else if (in_SetLine.LineJoin == 2) localPen.LineJoin = LineJoin.Round;
                            in_graph.DrawRectangle(localPen, h1, h2, w1, w2);
                        } else {
                            drawRect = new RectangleF(
                                (float)in_SetLine.pointX_dot, (float)in_SetLine.pointY_dot,
                                (float)(in_SetLine.pointX_dot_ - in_SetLine.pointX_dot),
                                (float)(in_SetLine.pointY_dot_ - in_SetLine.pointY_dot));
                            // Only Kind 4 ellipses are rotated; Kind 3 is drawn unrotated.
                            if (in_SetLine.Kind == 4 && MyRotate.ZeroChk((double)in_SetLine.Angle) == 1 && localRotate.Rotate(0, -1) == -1) {
                                throw new Exception("座標系回転処理でエラー");
                            }
                            if (in_SetLine.Fill) {
                                localColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill);
                                localColor1 = Color.FromArgb(in_SetLine.Alpha, localColor1);
                                if (in_SetLine.Gradiention == 0) {
                                    Pen localPen2 = new Pen(localColor1);
                                    in_graph.FillEllipse(localPen2.Brush, drawRect);
                                    localPen2.Dispose();
                                } else {
                                    localColor2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                                    localMode = MyPrinterSub.GetLinearGradientMode(in_SetLine.Gradiention);
                                    LinearGradientBrush brush = new LinearGradientBrush(drawRect, localColor1, localColor2, localMode);
                                    brush.GammaCorrection = true;
                                    in_graph.FillEllipse(brush, drawRect);
                                    brush.Dispose();
                                }
                            }
                            // The outline is drawn after the fill so the border stays on top.
                            in_graph.DrawEllipse(localPen, drawRect);
                        }
                    }

                    // File mode returns before the selection markers; the finally block still
                    // runs.
                    if (this.pri_iFlag == 1) {
                        localPen.Dispose();
                        return;
                    }

                    // Selection markers: 6 px dots centred on both endpoints and a dotted line
                    // between them, drawn with the same pen.
                    if (in_chk) {
                        in_graph.FillEllipse(localPen.Brush,
                                             (float)in_SetLine.pointX_dot - 3f, (float)in_SetLine.pointY_dot - 3f,
                                             6f, 6f);
                        in_graph.FillEllipse(localPen.Brush,
                                             (float)in_SetLine.pointX_dot_ - 3f, (float)in_SetLine.pointY_dot_ - 3f,
                                             6f, 6f);
                        localPen.DashStyle = DashStyle.Dot;
                        in_graph.DrawLine(localPen,
                                          (float)in_SetLine.pointX_dot, (float)in_SetLine.pointY_dot,
                                          (float)in_SetLine.pointX_dot_, (float)in_SetLine.pointY_dot_);
                    }

                    localPen.Dispose();
                } catch (Exception ex) {
                    MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawLine", ex.Message, MessageBoxIcon.Hand);
                }
                finally {
                    // The rotation is undone with Rotate(1, -1) for the same kinds that were
                    // rotated; a -1 result throws from the finally block.
                    if (in_SetLine.Kind == 1 || in_SetLine.Kind == 2 || in_SetLine.Kind == 4) {
                        if (MyRotate.ZeroChk((double)in_SetLine.Angle) == 1 && localRotate.Rotate(1, -1) == -1) {
                            throw new Exception("座標系戻し処理でエラー");
                        }
                    }
                    // Resets to None and Default rather than to the modes the Graphics had before.
                    if (in_SetLine.AntiAlias) {
                        in_graph.SmoothingMode = SmoothingMode.None;
                        in_graph.PixelOffsetMode = PixelOffsetMode.Default;
                    }
                }
        }

        // ================================================================
        // Grid drawing
        // ================================================================
        private void DrawGrid(Graphics in_graph, setGrid in_SetGrid, bool in_chk) {
            // Draws a grid (table) object in two stages: an interior fill, then the outline and
            // inner lines. The fill is either the whole table, or header and alternating row bands
            // bounded by the objSetLine3 lines. Corners come from objSetLine1[0] (start) and
            // objSetLine1[1] (far end).
            int idx, startIdx, topMod, bottomMod, endIdx;
            double rectX, rectY, rectW, rectH;
            Pen pen;
            Color fillColor;
            Color fillColor1;
            Color topColor = Color.White, topColor1 = Color.White;
            Color bottomColor = Color.White, bottomColor1 = Color.White;
            LinearGradientMode gradMode = LinearGradientMode.Vertical;

            try {
                // Fill paints the whole grid shape through DrawFillGridPath. A gradient runs over
                // a rectangle from objSetLine1[0]'s start, as wide as objSetLine1[1] and as tall
                // as objSetLine1[0].
                if (in_SetGrid.Fill) {
                    fillColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGBFill);
                    fillColor = Color.FromArgb(in_SetGrid.Alpha, fillColor);
                    if (in_SetGrid.Gradiention == 0) {
                        pen = new Pen(fillColor);
                        MyPrinterSub.DrawFillGridPath(in_graph, pen.Brush, in_SetGrid, 0.0, 0.0, 0);
                        pen.Dispose();
                    } else {
                        fillColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGBFill1);
                        // The gradient rectangle reads objSetLine1[0] and [1], so a filled
                        // gradient grid needs at least two entries there.
                        RectangleF localRect1 = new RectangleF(
                            (float)in_SetGrid.objSetLine1[0].pointX_dot,
                            (float)in_SetGrid.objSetLine1[0].pointY_dot,
                            (float)(in_SetGrid.objSetLine1[1].pointX_dot_ - in_SetGrid.objSetLine1[1].pointX_dot),
                            (float)(in_SetGrid.objSetLine1[0].pointY_dot_ - in_SetGrid.objSetLine1[0].pointY_dot));
                        gradMode = MyPrinterSub.GetLinearGradientMode(in_SetGrid.Gradiention);
                        LinearGradientBrush brush = new LinearGradientBrush(localRect1, fillColor, fillColor1, gradMode);
                        MyPrinterSub.DrawFillGridPath(in_graph, brush, in_SetGrid, 0.0, 0.0, 0);
                        brush.Dispose();
                    }
                } else {
                    // The header band, from the grid top to the first objSetLine3 line, is filled
                    // through DrawFillGridPath with the extra true argument; it needs at least one
                    // row line.
                    if (in_SetGrid.MoreTopFill && in_SetGrid.objSetLine3.Length > 0) {
                        fillColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.MoreTopARGBFill);
                        fillColor = Color.FromArgb(in_SetGrid.Alpha, fillColor);
                        if (in_SetGrid.MoreTopGradiention == 0) {
                            pen = new Pen(fillColor);
                            MyPrinterSub.DrawFillGridPath(in_graph, pen.Brush, in_SetGrid, 0.0, 0.0, 0, true);
                            pen.Dispose();
                        } else {
                            fillColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.MoreTopARGBFill1);
                            RectangleF localRect1 = new RectangleF(
                                (float)in_SetGrid.objSetLine1[0].pointX_dot,
                                (float)in_SetGrid.objSetLine1[0].pointY_dot,
                                (float)(in_SetGrid.objSetLine3[0].pointX_dot_ - in_SetGrid.objSetLine1[0].pointX_dot),
                                (float)(in_SetGrid.objSetLine3[0].pointY_dot_ - in_SetGrid.objSetLine1[0].pointY_dot));
                            gradMode = MyPrinterSub.GetLinearGradientMode(in_SetGrid.MoreTopGradiention);
                            LinearGradientBrush brush = new LinearGradientBrush(localRect1, fillColor, fillColor1, gradMode);
                            MyPrinterSub.DrawFillGridPath(in_graph, brush, in_SetGrid, 0.0, 0.0, 0, true);
                            brush.Dispose();
                        }
                    }

                    // Pens are created only for the band kinds that are on, and disposed under the
                    // same flags at 2270.
                    Pen topPen = null, bottomPen = null;
                    if (in_SetGrid.TopFill) {
                        topColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.TopARGBFill);
                        topColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.TopARGBFill1);
                        topColor = Color.FromArgb(in_SetGrid.Alpha, topColor);
                        topPen = new Pen(topColor);
                    }
                    if (in_SetGrid.BottomFill) {
                        bottomColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.BottomARGBFill);
                        bottomColor1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.BottomARGBFill1);
                        bottomColor = Color.FromArgb(in_SetGrid.Alpha, bottomColor);
                        bottomPen = new Pen(bottomColor);
                    }

                    // Band idx 0 runs from the top to objSetLine3[0], band i from line i−1 to line
                    // i, and the last band (idx == Length) to the grid's far corner. Without
                    // MoreTopFill, TopFill paints even bands and BottomFill odd ones: with 3 row
                    // lines, TopFill paints 0 and 2, BottomFill 1 and 3. MoreTopFill starts at
                    // band 1 and swaps the parity.
                    if (in_SetGrid.MoreTopFill) {
                        startIdx = 1; topMod = 1; bottomMod = 0;
                        if (in_SetGrid.TopFill || in_SetGrid.BottomFill) {
                            if (in_SetGrid.objSetLine3.Length < 2) endIdx = 0;
                            else endIdx = in_SetGrid.objSetLine3.Length + 1;
                        } else endIdx = in_SetGrid.objSetLine3.Length + 1;
                    } else {
                        startIdx = 0; topMod = 0; bottomMod = 1;
                        if (in_SetGrid.TopFill || in_SetGrid.BottomFill) {
                            if (in_SetGrid.objSetLine3.Length < 1) endIdx = 0;
                            else endIdx = in_SetGrid.objSetLine3.Length + 1;
                        } else endIdx = in_SetGrid.objSetLine3.Length + 1;
                    }

                    // endIdx is Length + 1 so the last band is included; it is 0 (no bands) when
                    // band fills are on but there are fewer than 1 row line (2 with MoreTopFill).
                    idx = startIdx;
                    for (; idx < endIdx; idx++) {
                        // The first band is filled with DrawFillGridPath(…, true) and the last
                        // with DrawFillGridPath(…, 0); middle bands are plain rectangles between
                        // consecutive row lines.
                        if (in_SetGrid.TopFill && idx % 2 == topMod) {
                            if (idx == 0) {
                                rectX = in_SetGrid.objSetLine1[0].pointX_dot;
                                rectY = in_SetGrid.objSetLine1[0].pointY_dot;
                                rectW = in_SetGrid.objSetLine3[idx].pointX_dot_ - in_SetGrid.objSetLine1[0].pointX_dot;
                                rectH = in_SetGrid.objSetLine3[idx].pointY_dot_ - in_SetGrid.objSetLine1[0].pointY_dot;
                            } else if (idx == in_SetGrid.objSetLine3.Length) {
                                rectX = in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectY = in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                                rectW = in_SetGrid.objSetLine1[1].pointX_dot_ - in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectH = in_SetGrid.objSetLine1[1].pointY_dot_ - in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                            } else {
                                rectX = in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectY = in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                                rectW = in_SetGrid.objSetLine3[idx].pointX_dot_ - in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectH = in_SetGrid.objSetLine3[idx].pointY_dot_ - in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                            }
                            // TopGradiention 0 fills solid; otherwise a gradient from topColor to
                            // topColor1 over the band rectangle.
                            if (in_SetGrid.TopGradiention == 0) {
                                if (idx == 0) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, topPen.Brush, in_SetGrid, 0.0, 0.0, 0, true);
                                } else if (idx == in_SetGrid.objSetLine3.Length) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, topPen.Brush, in_SetGrid, 0.0, 0.0, 0, 0);
                                } else {
                                    in_graph.FillRectangle(topPen.Brush, (float)rectX, (float)rectY, (float)rectW, (float)rectH);
                                }
                            } else {
                                gradMode = MyPrinterSub.GetLinearGradientMode(in_SetGrid.TopGradiention);
                                RectangleF localRect1 = new RectangleF((float)rectX, (float)rectY, (float)rectW, (float)rectH);
                                LinearGradientBrush localBrush = new LinearGradientBrush(localRect1, topColor, topColor1, gradMode);
                                if (idx == 0) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, localBrush, in_SetGrid, 0.0, 0.0, 0, true);
                                } else if (idx == in_SetGrid.objSetLine3.Length) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, localBrush, in_SetGrid, 0.0, 0.0, 0, 0);
                                } else {
                                    in_graph.FillRectangle(localBrush, localRect1);
                                }
                                localBrush.Dispose();
                            }
                        }
                        // BottomFill never reaches band 0, because bottomMod is 1 when the loop
                        // starts at 0, and the loop starts at 1 when bottomMod is 0; so idx − 1 is
                        // never negative here.
                        if (in_SetGrid.BottomFill && idx % 2 == bottomMod) {
                            if (idx == in_SetGrid.objSetLine3.Length) {
                                rectX = in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectY = in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                                rectW = in_SetGrid.objSetLine1[1].pointX_dot_ - in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectH = in_SetGrid.objSetLine1[1].pointY_dot_ - in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                            } else {
                                rectX = in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectY = in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                                rectW = in_SetGrid.objSetLine3[idx].pointX_dot_ - in_SetGrid.objSetLine3[idx - 1].pointX_dot;
                                rectH = in_SetGrid.objSetLine3[idx].pointY_dot_ - in_SetGrid.objSetLine3[idx - 1].pointY_dot;
                            }
                            if (in_SetGrid.BottomGradiention == 0) {
                                if (idx == in_SetGrid.objSetLine3.Length) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, bottomPen.Brush, in_SetGrid, 0.0, 0.0, 0, 0);
                                } else {
                                    in_graph.FillRectangle(bottomPen.Brush, (float)rectX, (float)rectY, (float)rectW, (float)rectH);
                                }
                            } else {
                                gradMode = MyPrinterSub.GetLinearGradientMode(in_SetGrid.BottomGradiention);
                                RectangleF localRect1 = new RectangleF((float)rectX, (float)rectY, (float)rectW, (float)rectH);
                                LinearGradientBrush localBrush = new LinearGradientBrush(localRect1, bottomColor, bottomColor1, gradMode);
                                if (idx == in_SetGrid.objSetLine3.Length) {
                                    MyPrinterSub.DrawFillGridPath(in_graph, localBrush, in_SetGrid, 0.0, 0.0, 0, 0);
                                } else {
                                    in_graph.FillRectangle(localBrush, localRect1);
                                }
                                localBrush.Dispose();
                            }
                        }
                    }

                    // Disposed under the same flags that created them, so a pen left null is never
                    // touched.
                    if (in_SetGrid.TopFill) topPen.Dispose();
                    if (in_SetGrid.BottomFill) bottomPen.Dispose();
                }

                // Outline
                if (in_SetGrid.AntiAlias) {
                    in_graph.SmoothingMode = SmoothingMode.AntiAlias;
                    in_graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                }
                // The outline colour is ARGB with the object's alpha, and the pen width is Thick
                // converted to dots.
                fillColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGB);
                    fillColor = Color.FromArgb(in_SetGrid.Alpha, fillColor);
                    Pen gridPen = new Pen(fillColor);
                    gridPen.Width = (float)this.MmToDotX(in_SetGrid.Thick);
                    gridPen.Brush = new SolidBrush(fillColor);
                    if (in_SetGrid.DashStyle == 0) gridPen.DashStyle = DashStyle.Solid;
                    else if (in_SetGrid.DashStyle == 1) gridPen.DashStyle = DashStyle.Dash;
                    else if (in_SetGrid.DashStyle == 3) gridPen.DashStyle = DashStyle.DashDot;
                    else if (in_SetGrid.DashStyle == 4) gridPen.DashStyle = DashStyle.DashDotDot;
                    else if (in_SetGrid.DashStyle == 2) gridPen.DashStyle = DashStyle.Dot;

                    // The outer shape is stroked through DrawFillGridPath with the pen, then every
                    // objSetLine2 and objSetLine3 line is drawn as a straight segment.
                    MyPrinterSub.DrawFillGridPath(in_graph, gridPen, in_SetGrid, 0.0, 0.0, 0);

                    setLine line;
                    for (idx = 0; idx < in_SetGrid.objSetLine2.Length; idx++) {
                        line = in_SetGrid.objSetLine2[idx];
                        in_graph.DrawLine(gridPen, (float)line.pointX_dot, (float)line.pointY_dot,
                                          (float)line.pointX_dot_, (float)line.pointY_dot_);
                    }
                    for (idx = 0; idx < in_SetGrid.objSetLine3.Length; idx++) {
                        line = in_SetGrid.objSetLine3[idx];
                        in_graph.DrawLine(gridPen, (float)line.pointX_dot, (float)line.pointY_dot,
                                          (float)line.pointX_dot_, (float)line.pointY_dot_);
                    }
                    // File mode returns before the selection marker; finally still resets the
                    // smoothing modes.
                    if (this.pri_iFlag == 1) {
                        gridPen.Dispose();
                        return;
                    }
                    // A selected grid gets a 13 px filled circle placed 10 px up and left of its
                    // anchor.
                    if (in_chk) {
                        in_graph.FillEllipse(gridPen.Brush,
                                             (float)in_SetGrid.pointX_dot - 10f, (float)in_SetGrid.pointY_dot - 10f,
                                             13f, 13f);
                    }
                    gridPen.Dispose();
                } catch (Exception ex) {
                    MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawGrid", ex.Message, MessageBoxIcon.Hand);
                }
                finally {
                    if (in_SetGrid.AntiAlias) {
                        in_graph.SmoothingMode = SmoothingMode.None;
                        in_graph.PixelOffsetMode = PixelOffsetMode.Default;
                    }
                }
        }

        /// <summary>
        /// Design-only background grid, drawn when the grid flag is on. Every tenth line is solid
        /// and the rest are dotted, so a 1 mm interval gives a solid line every 10 mm.
        /// </summary>
        private void DrawGridLine(Graphics in_graph) {
            try {
                if (this.pri_iFlag == 1) return;
                if (!this.IsGrid()) return;
                double localSp;
                // GridKind true reads GridInterval as mm and converts it; otherwise it is taken as
                // a pixel spacing.
                if (MyClass.AdjustParam.GridKind) {
                    localSp = this.MmToDotX(MyClass.AdjustParam.GridInterval);
                } else {
                    localSp = MyClass.AdjustParam.GridInterval;
                }
                Pen localPen = new Pen((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.GridColor), 1f);
                localPen.Brush = new SolidBrush((Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.AdjustParam.GridColor));

                // The localSp > 0 guard keeps a zero or negative interval from looping forever;
                // lines run from 0 up to and including the picture box width.
                double localX = 0.0;
                int i = 0;
                while (localSp > 0.0 && localX <= (double)MyClass.FrmDesignObj.pic.Width) {
                    if (i % 10 == 0) {
                        localPen.DashStyle = DashStyle.Solid;
                    } else {
                        localPen.DashStyle = DashStyle.Dot;
                    }
                    in_graph.DrawLine(localPen, (float)localX, 0f, (float)localX, (float)MyClass.FrmDesignObj.pic.Height);
                    localX += localSp;
                    i++;
                }
                // The horizontal lines repeat the same steps down the height, with their own
                // spacing from MmToDotY.
                if (MyClass.AdjustParam.GridKind) {
                    localSp = this.MmToDotY(MyClass.AdjustParam.GridInterval);
                } else {
                    localSp = MyClass.AdjustParam.GridInterval;
                }
                localX = 0.0;
                i = 0;
                while (localSp > 0.0 && localX <= (double)MyClass.FrmDesignObj.pic.Height) {
                    if (i % 10 == 0) {
                        localPen.DashStyle = DashStyle.Solid;
                    } else {
                        localPen.DashStyle = DashStyle.Dot;
                    }
                    in_graph.DrawLine(localPen, 0f, (float)localX, (float)MyClass.FrmDesignObj.pic.Width, (float)localX);
                    localX += localSp;
                    i++;
                }
                localPen.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawGridLine", ex.Message, MessageBoxIcon.Hand);
            }
        }

        // ================================================================
        // Chart drawing
        // ================================================================
        private void DrawChart(Graphics in_graph, setChart in_SetChart, int in_nX, int in_nY) {
            // Renders a chart object by building an off-screen chart control. The control is saved
            // as a JPEG in TempFolder under the object's str name, then loaded back and drawn into
            // the object's pixel box. in_nX and in_nY are cell indices, multiplied by the project
            // margins.
            int j, k;
            int seriesCount = 0;
            try {
                Chart chart;
                FontStyle fs;
                float localRatio = (float)this.GetDsplayRatio();

                // The box is the mm position plus the cell offset, extended by sizeX/sizeY; the
                // chart control takes this box's whole-pixel size.
                in_SetChart.pointX_dot = this.MmToDotX(in_SetChart.pointX) + in_nX * this.MmToDotX(MyClass.MyProject.MarjinX);
                in_SetChart.pointX_dot_ = in_SetChart.pointX_dot + this.MmToDotX(in_SetChart.sizeX);
                in_SetChart.pointY_dot = this.MmToDotY(in_SetChart.pointY) + in_nY * this.MmToDotY(MyClass.MyProject.MarjinY);
                in_SetChart.pointY_dot_ = in_SetChart.pointY_dot + this.MmToDotY(in_SetChart.sizeY);

                // Chart, area, title and legend colours all come from the colour-name strings
                // through the TypeDescriptor converter.
                chart = new Chart();
                chart.Location = new Point((int)in_SetChart.pointX_dot, (int)in_SetChart.pointY_dot);
                chart.Size = new Size((int)(in_SetChart.pointX_dot_ - in_SetChart.pointX_dot), (int)(in_SetChart.pointY_dot_ - in_SetChart.pointY_dot));
                chart.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.ChartOutBackColor);
                ChartArea localChartArea = new ChartArea();
                localChartArea.Name = "ca1";
                localChartArea.Position.Auto = true;
                localChartArea.Area3DStyle.Enable3D = in_SetChart.Is3D;
                localChartArea.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.ChartInBackColor);
                chart.ChartAreas.Add(localChartArea);

                if (in_SetChart.IsTitle) {
                    Title chartTitle = new Title();
                    chartTitle.Name = "t1";
                    chartTitle.DockedToChartArea = "NotSet";
                    chartTitle.Docking = in_SetChart.TitlePoint;
                    chartTitle.DockingOffset = (int)in_SetChart.TitleOffSet;
                    chartTitle.Text = in_SetChart.TitleName;
                    chartTitle.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.TitleBackColor);
                    chartTitle.ForeColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.TitleForeColor);
                    fs = FontStyle.Regular;
                    if (in_SetChart.TitleFont.Bold) fs |= FontStyle.Bold;
                    if (in_SetChart.TitleFont.Italic) fs |= FontStyle.Italic;
                    // Font sizes are divided by the display ratio, as with the label text, so the
                    // chart text follows the same screen scaling.
                    chartTitle.Font = new Font(in_SetChart.TitleFont.FontName, in_SetChart.TitleFont.FontSize / localRatio, fs, GraphicsUnit.Point, 0x80);
                    chartTitle.TextStyle = in_SetChart.TitleTextStyle;
                    chart.Titles.Add(chartTitle);
                }

                // The legend always docks on the right; its shadow offset is converted from mm.
                if (in_SetChart.IsLegend) {
                    Legend chartLegend = new Legend();
                    chartLegend.Name = "l1";
                    chartLegend.Docking = Docking.Right;
                    chartLegend.ShadowOffset = (int)this.MmToDotX(in_SetChart.LegendShadowOffSet);
                    chartLegend.Title = in_SetChart.LegendName;
                    chartLegend.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.LegendBackColor);
                    chartLegend.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.LegendBorderColor);
                    chartLegend.TitleSeparator = LegendSeparatorStyle.DotLine;
                    chartLegend.TitleSeparatorColor = chartLegend.BorderColor;
                    chartLegend.MaximumAutoSize = 20f;
                    fs = FontStyle.Regular;
                    if (in_SetChart.LegendTitleFont.Bold) fs |= FontStyle.Bold;
                    if (in_SetChart.LegendTitleFont.Italic) fs |= FontStyle.Italic;
                    chartLegend.TitleFont = new Font(in_SetChart.LegendTitleFont.FontName, in_SetChart.LegendTitleFont.FontSize / localRatio, fs, GraphicsUnit.Point, 0x80);
                    fs = FontStyle.Regular;
                    if (in_SetChart.LegendFont.Bold) fs |= FontStyle.Bold;
                    if (in_SetChart.LegendFont.Italic) fs |= FontStyle.Italic;
                    chartLegend.Font = new Font(in_SetChart.LegendFont.FontName, in_SetChart.LegendFont.FontSize / localRatio, fs, GraphicsUnit.Point, 0x80);
                    chart.Legends.Add(chartLegend);
                }

                // Candlestick charts get no series, so they render as an empty chart area.
                if (in_SetChart.SeriesChartType != SeriesChartType.Candlestick) {
                    // With ExcelFile "NOT" there is a single series. Otherwise there is one series
                    // per valid record among the PageRecordCnt records from dbNum: validity T, F,
                    // T gives two series, from records dbNum + 0 and dbNum + 2.
                    if (MyClass.MyProject.ExcelFile == "NOT") {
                        seriesCount = 1;
                    } else {
                        j = 0;
                        for (; j < MyClass.MyProject.PageRecordCnt; j++) {
                            if (MyClass.dbKojinInput.yuko[MyClass.dbNum + j]) seriesCount++;
                        }
                    }
                    // recIdx skips invalid records so each series reads the next valid one.
                    j = 0;
                    int recIdx = 0;
                    for (; j < seriesCount; j++) {
                        if (MyClass.MyProject.ExcelFile != "NOT") {
                            while (!MyClass.dbKojinInput.yuko[MyClass.dbNum + recIdx]) recIdx++;
                        }
                        Series series = new Series();
                        series.Name = "[" + j.ToString() + "]";
                        series.ChartType = in_SetChart.SeriesChartType;
                        // SeriesChartDspKind selects the chart's point-label keyword: value, X
                        // value, percent, average, total, maximum or minimum.
                        if ((int)in_SetChart.SeriesChartDspKind == 0) {
                            series.Label = "#VALY";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.XAxisData) {
                            series.Label = "#VALX";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.Percent) {
                            series.Label = "#PERCENT";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.Avg) {
                            series.Label = "#AVG";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.Total) {
                            series.Label = "#TOTAL";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.Max) {
                            series.Label = "#MAX";
                        } else if (in_SetChart.SeriesChartDspKind == ChartDspKinds.Min) {
                            series.Label = "#MIN";
                        }
                        series.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.SeriesChartBackColor);
                        series.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetChart.SeriesChartBorderColor);
                        fs = FontStyle.Regular;
                        if (in_SetChart.SeriesChartFont.Bold) fs |= FontStyle.Bold;
                        if (in_SetChart.SeriesChartFont.Italic) fs |= FontStyle.Italic;
                        series.Font = new Font(in_SetChart.SeriesChartFont.FontName, in_SetChart.SeriesChartFont.FontSize / localRatio, fs, GraphicsUnit.Point, 0x80);

                        // One data point per SeriesChartData entry. SetKindIndex is 1-based; 0
                        // gives dataIndex −1, which adds a zero-valued point with no axis label.
                        for (k = 0; k < in_SetChart.SeriesChartData.Length; k++) {
                            setChartData point = in_SetChart.SeriesChartData[k];
                            int dataIndex = point.SetKindIndex - 1;
                            if (point.SetKind == 0) {
                                if (dataIndex < 0) {
                                    DataPoint dp = series.Points.Add(new double[] { 0.0 });
                                    if (!in_SetChart.SeriesUseBaseColor) {
                                        dp.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BackColor);
                                        dp.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BorderColor);
                                    }
                                } else {
                                    // SetKind 0 reads the record's individual field dataIndex and
                                    // labels the axis with that field's str.
                                    string text = MyClass.dbKojinInput.dbKojinData[recIdx + MyClass.dbNum, dataIndex];
                                    // long.TryParse leaves 0 for text that is not a whole number,
                                    // so "12.5" or "" plots as 0.
                                    long.TryParse(text, out long value);
                                    DataPoint dp = series.Points.Add(new double[] { value });
                                    dp.AxisLabel = MyClass.objSetDataKojin[dataIndex].str;
                                    if (!in_SetChart.SeriesUseBaseColor) {
                                        dp.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BackColor);
                                        dp.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BorderColor);
                                    }
                                }
                            } else {
                                if (dataIndex < 0) {
                                    DataPoint dp = series.Points.Add(new double[] { 0.0 });
                                    if (!in_SetChart.SeriesUseBaseColor) {
                                        dp.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BackColor);
                                        dp.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BorderColor);
                                    }
                                } else {
                                    // Other SetKind values read the fixed text's current sData, so
                                    // the value follows the latest formula result.
                                    string text = MyClass.objSetDataKotei[dataIndex].sData;
                                    long.TryParse(text, out long value);
                                    DataPoint dp = series.Points.Add(new double[] { value });
                                    dp.AxisLabel = MyClass.objSetDataKotei[dataIndex].str;
                                    if (!in_SetChart.SeriesUseBaseColor) {
                                        dp.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BackColor);
                                        dp.BorderColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(point.BorderColor);
                                    }
                                }
                            }
                        }
                        chart.Series.Add(series);
                        recIdx++;
                    }
                }

                // Save to temp jpg
                FileStream stream = new FileStream(MyClass.TempFolder + in_SetChart.str + ".jpg", FileMode.Create);
                // Each draw overwrites the JPEG named after str, so two charts with the same str
                // share one file; the image is read back from disk before it is drawn.
                chart.SaveImage(stream, ChartImageFormat.Jpeg);
                stream.Close();
                // The loaded bitmap is stretched into the pixel box and disposed right after
                // drawing.
                Bitmap localBmp = new Bitmap(MyClass.TempFolder + in_SetChart.str + ".jpg");
                in_graph.DrawImage(localBmp, new RectangleF(
                    (float)in_SetChart.pointX_dot, (float)in_SetChart.pointY_dot,
                    (float)(in_SetChart.pointX_dot_ - in_SetChart.pointX_dot),
                    (float)(in_SetChart.pointY_dot_ - in_SetChart.pointY_dot)));
                localBmp.Dispose();

                // Series are disposed only when some were added; legend and title are disposed
                // under the same flags that created them.
                if (seriesCount > 0) { chart.Series.Dispose(); }
                if (in_SetChart.IsLegend) { chart.Legends.Dispose(); }
                if (in_SetChart.IsTitle) { chart.Titles.Dispose(); }
                chart.ChartAreas.Dispose();
                chart.Dispose();
            } catch (Exception ex) {
                MyClass.ExceptionMessageBox(1, ex.Message, "MyGraphics.DrawChart", ex.Message, MessageBoxIcon.Hand);
            }
        }
    }
}
