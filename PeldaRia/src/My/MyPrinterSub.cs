/*
 * Renders one page of a layout onto a Graphics. GraphicRedraw draws the background, then walks
 * MyClass.PrintNum from last entry to first, handing each entry by Kind to the text, image,
 * barcode, line, grid or chart drawer, and draws SubTotal fixed text in a second pass after
 * CalcShoukeiEnd. Each drawer asks Tyouhyou or Meisi for the page's slot count and first record,
 * then loops over the slots, offsetting each copy by slot index times a margin. pd_PrintPage and
 * pd_PrintPage1 keep the page index in MyPrinter.pub_iRecCnt between calls and signal the end
 * through SendPrintEvent. Drawer failures show a message and return -1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using Microsoft.International.JapaneseTextAlignment;
using PeldaRia;

namespace My
{
    /// <summary>
    /// プリントサブ
    /// </summary>
    public class MyPrinterSub
    {
        /// <summary>
        /// Event set shared with whoever started the print: SendPrintEvent sets the entry indexed
        /// by the end event, waits through WaitOne, and sets entry 6 when the wait returns 1. While
        /// it is null SendPrintEvent signals nothing, but in auto mode it still closes the progress
        /// bar.
        /// </summary>
        public static SubProcessEvent pub_Event;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyPrinterSub()
        {
        }

        /// <summary>
        /// プリント件数を取得する
        /// </summary>
        /// <returns></returns>
        public static int PrintCount()
        {
            // Counts the records a print run covers. Only when KataFlag is 0 and each page holds
            // one record are records whose dbKojinInput.yuko flag is false left out; every other
            // layout counts all AllRecCount records. For example, flags true, false, true, true,
            // false give 3 under that layout and 5 under any other.
            int ii;
            int iTotal = 0;

            if (MyClass.MyProject.KataFlag == 0 &&
                MyClass.MyProject.PageRecordCnt == 1)
            {
                for (ii = 0; ii < MyClass.AllRecCount; ii++)
                {
                    if (MyClass.dbKojinInput.yuko[ii])
                    {
                        iTotal++;
                    }
                }
            }
            else
            {
                iTotal = MyClass.AllRecCount;
            }
            return iTotal;
        }

        /// <summary>
        /// 明細で日数指定しているときにその日に該当するかどうか
        /// </summary>
        /// <returns></returns>
        private static int MeisiYukoMuko(int in_iRec)
        {
            // Returns 0 only when per-record selection (meisiRecChoise) is on and record in_iRec
            // is not marked in meisiYuko; otherwise 1. Callers react to 0 with continue, which
            // still advances both the slot and the record, so the record's cell stays empty rather
            // than being filled by the next record.
            if (MyClass.dbKojinInput.meisiRecChoise)
            {
                if (!MyClass.dbKojinInput.meisiYuko[in_iRec])
                {
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// 文字表示
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_iPat"></param>
        /// <param name="in_iPage"></param>
        /// <param name="in_iDim"></param>
        /// <returns></returns>
        private static int MojiDsp(
            Graphics in_graph, 
            int in_iPat, 
            int in_iPage, 
            int in_iDim)
        {
            // Draws text object in_iDim for page in_iPage. When in_iPat is 0 the text comes per
            // record from dbKojinInput.dbKojinData[p, in_iDim] with settings from objSetDataKojin;
            // any other value uses objSetDataKotei[in_iDim] and its sData. The nested loops run
            // over the rows (jj) and slots (ii) reported by Tyouhyou or Meisi, with p the record
            // shown in the current slot. Returns 0 when finished or stopped early, and -1 after an
            // exception has been shown in a message box.
            int ret = 0;
            int ii, jj, iChar;
            float fX = 0;
            float fY = 0;
            // iWnum is the number of columns for vertical text and, while drawing, the index of
            // the current line; iLfCnt counts newline-separated lines for vertical text and is
            // counted down again as each newline is drawn.
            int iWnum = 1;
            int iLfCnt = 1;
            // Slots per row, number of rows and first record index; Tyouhyou or Meisi overwrite
            // all three, so the 1, 1, 0 defaults only stand when KataFlag is neither 0 nor 1.
            int iHnum = 1;
            int iHensuu = 1;
            int p = 0;
            int Gx = 0;
            int Gy = 0;
            String str = "";
            Point w1;
            Font fontObj;
            Color forColor;
            SolidBrush drawBrush;
            setData g = new setData();
            
            // Per-slot shift distances; they are reassigned from the object or the project before
            // each draw, so the 10 defaults only take effect when KataFlag is neither 0 nor 1.
            double marjinX = 10;
            double marjinY = 10;
            // Set to 1 by Meisi when the page starts at a grid cell other than the origin; the
            // first pass of the slot loop then moves ii and jj to MeisiStartPoint and clears it,
            // so this happens once per call.
            int statusMeisi = 0;
            int iRec;
            bool bAntiAlias = false;
            // First record of the page, used only for the ChkOutPage test; page 2 with
            // PageRecordCnt 4 gives 8.
            iRec = in_iPage * MyClass.MyProject.PageRecordCnt;

            try
            {
                // Vertical-direction format used only to measure single characters of vertical
                // text in the per-character path below.
                StringFormat stringFormat = new StringFormat();
                stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;

                if (in_iPat == 0)               //個人
                {
                    // ChkOutPage returning 0 means this object is not output on this page, so the
                    // method ends with success. The fourth argument tells the drawers apart: 0
                    // here for text, 1 for images, 2 for lines, 3 for grids and 4 for barcodes.
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 0, 0, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return 0;
                    }
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        // With pattern 0 Tyouhyou gives PageRecordCnt slots in a single row
                        // starting at record in_iPage * PageRecordCnt; page 1 with 3 records per
                        // page starts at record 3.
                        Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 0);
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        Meisi(ref iHnum, ref iHensuu, ref p, ref statusMeisi, in_iPage);
                    }
                    // The settings are fetched after the layout call; both branches leave g set
                    // before FontDspInfo reads it.
                    g = MyClass.objSetDataKojin[in_iDim];
                }
                else                            //固定
                {
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 1, 0, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return 0;
                    }
                    g = MyClass.objSetDataKotei[in_iDim];
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        // Fixed text of Kind 5 whose calculation is Record1 or Condition depends
                        // on the record, so it is laid out like per-record text with one slot per
                        // record on the page; every other fixed text gets a single slot showing
                        // record dbNum.
                        if (g.Kind == 5 &&
                            (g.CalcData.Kind == OpeKind.Record1 ||
                             g.CalcData.Kind == OpeKind.Condition))
                        {
                            Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 0);
                        }
                        else
                        {
                            Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                        }
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        // With MeisiOnlyKojin set, fixed text ignores the grid and uses the same
                        // single-slot or per-record layout as in the KataFlag 0 layout; without
                        // it, fixed text repeats in every grid cell like per-record text.
                        if (MyClass.MyProject.MeisiOnlyKojin)
                        {
                            if (g.Kind == 5 &&
                                (g.CalcData.Kind == OpeKind.Record1 ||
                                 g.CalcData.Kind == OpeKind.Condition))
                            {
                                Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 0);
                            }
                            else
                            {
                                Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                            }
                        }
                        else
                        {
                            Meisi(ref iHnum, ref iHensuu, ref p, ref statusMeisi, in_iPage);
                        }
                    }
                }
                // FontDspInfo supplies the font and colour; the colour's alpha is then replaced by
                // the object's Alpha, so 255 draws opaque and 0 draws nothing visible.
                MyClass.FontDspInfo(g, out fontObj, out forColor, 1);

                forColor = Color.FromArgb(g.Alpha, forColor);
                drawBrush = new SolidBrush(forColor);

                // The rendering hint is changed only when the object asks for anti-aliasing, and
                // the finally block resets it only in that case.
                if (g.AntiAlias)
                {
                    bAntiAlias = true;
                    in_graph.TextRenderingHint =
                        System.Drawing.Text.TextRenderingHint.AntiAlias;
                }
                // Because p++ and ii++ sit in the inner loop header, every continue below still
                // moves to the next slot and the next record, so a skipped record leaves its slot
                // empty instead of shifting later records forward.
                for (jj = 0;
                     jj < iHensuu;
                     jj++)
                {
                    for (ii = 0;
                         ii < iHnum;
                         p++, ii++)
                    {
                        // The jump happens before any test, so the first record of a page that
                        // starts mid-grid is drawn at MeisiStartPoint rather than at the grid
                        // origin.
                        if (statusMeisi == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            statusMeisi = 0;
                        }
                        // In the KataFlag 0 layout, and under MeisiOnlyKojin, a SingleDsp object
                        // stops after its first slot. Fixed objects continue past the first slot
                        // only when they are Kind 5 with Record1 or Condition, are not SingleDsp,
                        // and MeisiCondition(p) is not 1; any other fixed object ends after one
                        // copy, since its layout has a single slot anyway.
                        if (MyClass.MyProject.KataFlag == 0 ||
                            (MyClass.MyProject.KataFlag == 1 &&
                             MyClass.MyProject.MeisiOnlyKojin))
                        {
                            //複数表示はしない
                            if (ii > 0 && g.SingleDsp)
                            {
                                return 0;
                            }
                            //帳票の固定はシングルにチェックが付いていれば、１件目のみ
                            if (in_iPat == 1 && ii > 0)
                            {
                                if (g.Kind == 5)
                                {
                                    if (g.CalcData.Kind == OpeKind.Record1 ||
                                        g.CalcData.Kind == OpeKind.Condition)
                                    {
                                        if (g.SingleDsp)
                                        {
                                            return 0;
                                        }
                                        else
                                        {
                                            if (MyGraphics.MeisiCondition(p) == 1)
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                        if (in_iPat == 0)
                        {
                            // Once p reaches AllRecCount there are no records left, so the whole
                            // object stops rather than skipping this slot.
                            if (MyClass.AllRecCount <= p)
                            {
                                return 0;
                            }
                            // In the KataFlag 1 layout, records not selected for the grid are
                            // skipped, leaving their cells empty.
                            if ((MyClass.MyProject.KataFlag == 1) && (MeisiYukoMuko(p) == 0))
                            {
                                continue;
                            }
                            // Records flagged invalid in dbKojinInput.yuko are skipped too; their
                            // slot stays blank.
                            if (!MyClass.dbKojinInput.yuko[p])
                            {
                                continue;
                            }

                            // The value for record p and object in_iDim. With StopRepeatData, a
                            // value equal to the previous record's value is skipped, and the p > 0
                            // test keeps the index in range; for values A, A, B the first and
                            // third slots print and the second stays empty.
                            str = MyClass.dbKojinInput.dbKojinData[p, in_iDim];
                            //反復不要時に１レコード前のデータと同じ場合は処理しない
                            if (p > 0 && g.StopRepeatData && str == MyClass.dbKojinInput.dbKojinData[p - 1, in_iDim])
                            {
                                continue;
                            }

                            // A non-empty NumberFormat reformats values that parse as doubles
                            // under the current culture and leaves other text as it is; with
                            // "#,##0" in an en-US culture, "1234567" becomes "1,234,567".
                            if (g.NumberFormat != "")
                            {
                                double w = 0;
                                if (double.TryParse(str, out w))
                                {
                                    str = w.ToString(g.NumberFormat);
                                }
                            }
                        }
                        else
                        {
                            // Fixed text in the KataFlag 1 layout stops when MeisiCondition(p) is
                            // 1 and skips unselected records, matching the checks made for
                            // per-record text.
                            if (MyClass.MyProject.KataFlag == 1)
                            {
                                if (MyGraphics.MeisiCondition(p) == 1)
                                {
                                    return ret;
                                }
                                if (MeisiYukoMuko(p) == 0)
                                {
                                    continue;
                                }
                            }
                            // Kind 5 with Record1 or Condition depends on the record, so records
                            // flagged invalid are skipped for it as well.
                            if (g.Kind == 5)
                            {
                                if ((g.CalcData.Kind == OpeKind.Record1 ||
                                     g.CalcData.Kind == OpeKind.Condition) &&
                                    !MyClass.dbKojinInput.yuko[p])
                                {
                                    continue;
                                }
                            }
                            //式があればここで計算 ver1.2.1
                            LabelOption.FormulaCalc(g, p);

                            //年月日書式
                            if (g.sYmdFmt == "")
                            {
                                // g.sData is read only after FormulaCalc(g, p) has run for this
                                // record; keep that call ahead of this read.
                                str = g.sData;
                            }
                            else
                            {
                                // A non-empty sYmdFmt prints the current date and time in that
                                // format instead of sData, so the stored text is ignored for such
                                // objects.
                                str = DateTime.Now.ToString(g.sYmdFmt);
                            }
                            //数値指定
                            if (g.NumberFormat != "")
                            {
                                double w = 0;
                                if (double.TryParse(str, out w))
                                {
                                    str = w.ToString(g.NumberFormat);
                                }
                            }
                        }
                        //集計
                        LabelOption.CalcShoukei(in_iPat, in_iDim, p);
  
                        // The totals for this slot have already been accumulated at this point, so
                        // an object switched off through yuko or notDsp still contributes to them.
                        // Either flag ends the whole object, not just this slot.
                        if (g.yuko == false)
                        {
                            return 0;
                        }
                        if (g.notDsp)
                        {
                            return 0;
                        }
                        // A null value becomes empty so the substitution and replacement steps
                        // below always receive a string; empty text is then not drawn.
                        if (str == null)
                        {
                            str = "";
                        }
                        //@[]で記述されたシステム変数を置換 Ver3.0
                        str = SetStringVariable(str, p);

                        //条件を満たす文字置換があれば置き換え
                        if (LabelOption.ExecConditionStrings(g, p) == 1)
                        {
                            // ExecConditionStrings returning 1 replaces the text with g.sData,
                            // reformatted with NumberFormat when it parses as a number; this
                            // overrides the substituted value computed just above.
                            if (g.NumberFormat != "")
                            {
                                double w = 0;
                                if (double.TryParse(g.sData, out w))
                                {
                                    str = w.ToString(g.NumberFormat);
                                }
                                else
                                {
                                    str = g.sData;
                                }
                            }
                            else
                            {
                                str = g.sData;
                            }
                        }

                        // Empty text draws nothing for this slot, while the slot loop carries on
                        // to the next record.
                        if (str != "")
                        {
                            //縦書き半数字を全角にする
                            if (g.Kind == 1)    //文字列のみ
                            {
                                // Vertical plain text (Kind 1) is passed character by character
                                // through HanToZen(c, 1) and rejoined before measuring and
                                // drawing.
                                if (g.TateYoko)
                                {
                                    char[] buff = new char[2];
                                    String sBuff1 = "";
                                    String sBuff2;
                                    for (int i2 = 0; i2 < str.Length; i2++)
                                    {
                                        buff = str.ToCharArray(i2, 1);
                                        sBuff2 = MyClass.HanToZen(buff[0], 1);
                                        sBuff1 += sBuff2;
                                    }
                                    str = sBuff1;
                                }
                            }
                            //チェックデジットの計算Ver3.0.9
                            LabelOption.CalcChkDigit(g, ref str);

                            // The width of one full-width reference character sets the column
                            // pitch used to place the first column of multi-line vertical text;
                            // the per-character loop measures each glyph again.
                            SizeF fStrSize = DraneVio.PageUnits.MeasureText(in_graph, "十", fontObj, null);
                            // The start position is rebuilt for every slot. MojiLengthAdjust is
                            // called with 0 just below and with 1 after drawing, so any change
                            // here must keep those two calls paired around the drawing code.
                            fX = 0;
                            fY = 0;

                            //長さ調
                            MyClass.MojiLengthAdjust(0, str, g);

                            //余白
                            if (MyClass.MyProject.KataFlag == 0)
                            {
                                // In the KataFlag 0 layout each slot shifts by the object's own
                                // RecordMarjinX and RecordMarjinY times the slot index on both
                                // axes; with RecordMarjinX 0 and RecordMarjinY 30, slot 2 is drawn
                                // 60 units below slot 0.
                                marjinX = g.RecordMarjinX;
                                marjinY = g.RecordMarjinY;
                                Gx = ii;
                                Gy = ii;
                            }
                            else if (MyClass.MyProject.KataFlag == 1)
                            {
                                // In the KataFlag 1 layout the project margins apply and
                                // CorrectPoint turns the loop position (ii, jj) into the cell used
                                // for the shift; fixed text under MeisiOnlyKojin uses the slot
                                // index on both axes, as in the KataFlag 0 layout.
                                marjinX = MyClass.MyProject.MarjinX;
                                marjinY = MyClass.MyProject.MarjinY;
                                w1 = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX,MyClass.MyProject.RecordCntY, new Point(ii, jj));
                                Gx = w1.X;
                                Gy = w1.Y;
                                if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin)
                                {
                                    Gx = ii;
                                    Gy = ii;
                                }
                            }

                            if (g.TateYoko)
                            {
                                //縦書き
                                if (g.ManualChg == false &&
                                    g.Angle == 0)
                                {
                                    // Lines are counted only for unrotated text with automatic
                                    // sizing: each newline adds one column to the left of the
                                    // first. For "AB\nCD" iLfCnt goes from 1 to 2, so iWnum
                                    // becomes 2; otherwise iWnum keeps its current value.
                                    int il;
                                    //改行数から行数を求める
                                    iWnum = 1;
                                    for (il = 0; il < str.Length; il++)
                                    {
                                        if (str.Substring(il, 1) == "\n")
                                        {
                                            iLfCnt++;
                                        }
                                    }
                                    iWnum = iLfCnt;

                                }
                                // Vertical text starts in its rightmost column: the start X moves
                                // right by one column pitch, scaled by fontRituX, for every line
                                // after the first. With two lines, a reference width of 4 and
                                // ColRowMarjin 1, fX lies 5 * fontRituX to the right of the slot
                                // origin.
                                fX = (float)(g.pointX + MyClass.AdjustParam.gapAdjustX) +
                                            (float)(Gx * marjinX) +
                                            (((float)fStrSize.Width + (float)g.ColRowMarjin) * (iWnum - 1)) * (float)g.fontRituX;
                                fY = (float)(g.pointY + MyClass.AdjustParam.gapAdjustY) + (float)(Gy * marjinY);
                            }
                            else if (g.TateYoko == false)
                            {
                                // Horizontal text starts at the slot origin: the object point plus
                                // the global gap adjustment plus the slot shift.
                                fX = (float)(g.pointX + MyClass.AdjustParam.gapAdjustX) + (float)(Gx * marjinX);
                                fY = (float)(g.pointY + MyClass.AdjustParam.gapAdjustY) + (float)(Gy * marjinY);
                            }
                            // Built per slot and used both by MojiDspManualChgOk, which may rotate
                            // the coordinate system before drawing, and below to turn that
                            // rotation back.
                            MyRotate w = new MyRotate(
                                                    in_graph,
                                                    in_graph,
                                                    fontObj,
                                                    drawBrush,
                                                    g,
                                                    g.Angle);
                            // When ManualChg is set the whole string is drawn in one call inside
                            // its box and the per-character path is skipped.
                            if (MojiDspManualChgOk(
                                in_graph,
                                g,
                                str,
                                fX,
                                fY,
                                drawBrush,
                                fontObj,
                                w,
                                in_iPat))
                            {
                                iWnum = 1;
                            }

                            else
                            {
                                // Alignment modes 1 and 2 rewrite str through MyClass.TextAlign
                                // before drawing, using MaxLength for mode 1 and MaxLengthB for
                                // mode 2; other modes leave the text unchanged.
                                if (g.TextAlign == 1)
                                {
                                    MyClass.TextAlign(str, out str, g.TextAlign, g.MaxLength);
                                }
                                else if (g.TextAlign == 2)
                                {
                                    MyClass.TextAlign(str, out str, g.TextAlign, g.MaxLengthB);
                                }
                                iWnum = 1;
                                // Draws one character at a time, advancing the pen after each by
                                // the measured size plus fontMargin, scaled by fontRituX for
                                // horizontal text or fontRituY for vertical text.
                                for (iChar = 0; iChar < str.Length; iChar++)
                                {
                                    // Spaces are measured as a digit of matching width, half-width
                                    // or full-width, so a space advances the pen by that digit's
                                    // width.
                                    if (str.Substring(iChar, 1) == " ")   //サイズ分をずらす為
                                    {
                                        fStrSize = DraneVio.PageUnits.MeasureText(in_graph, "3", fontObj, null);
                                    }
                                    else if (str.Substring(iChar, 1) == "　")   //サイズ分をずらす為
                                    {
                                        fStrSize = DraneVio.PageUnits.MeasureText(in_graph, "３", fontObj, null);
                                    }
                                    else if (g.TateYoko)
                                    {
                                        // Vertical glyphs take their width from the vertical
                                        // height of a full-width digit, so every character moves
                                        // sideways by the same amount and the newline step below
                                        // has a fixed column pitch.
                                        fStrSize = DraneVio.PageUnits.MeasureText(in_graph, str.Substring(iChar, 1), fontObj, stringFormat);
                                        SizeF size = DraneVio.PageUnits.MeasureText(in_graph, "３", fontObj, stringFormat);
                                        fStrSize.Width = size.Height;
                                    }
                                    else
                                    {
                                        fStrSize = DraneVio.PageUnits.MeasureText(in_graph, str.Substring(iChar, 1), fontObj, null);
                                    }
                                    // Each character's draw is bracketed by TransformDsp with 1
                                    // before and 0 after, using the same position and size; the
                                    // two calls must stay paired.
                                    MyRotate.TransformDsp(
                                                    in_graph,
                                                    g,
                                                    fX,
                                                    fY,
                                                    fStrSize.Width,
                                                    fStrSize.Height,
                                                    1);
                                    // A newline is not drawn; it moves the pen to the start of the
                                    // next line, placed so that the advance step at the end of
                                    // this pass brings it exactly to that start.
                                    if (str.Substring(iChar, 1) == "\n")
                                    {   //改行
                                        if (g.TateYoko)
                                        {
                                            //縦書き
                                            iLfCnt--;
                                            // Vertical: one column further left, and one character
                                            // height above the top so that the advance lands on
                                            // the top. With three lines, the first newline leaves
                                            // iLfCnt at 2, so the next column sits one pitch right
                                            // of the slot origin and the last column at the
                                            // origin.
                                            fX = (float)(g.pointX + MyClass.AdjustParam.gapAdjustX +
                                                        (Gx * marjinX) +
                                                        (float)((float)(fStrSize.Width) * (float)(iLfCnt - 1) * g.fontRituX + (iLfCnt - 1) * g.ColRowMarjin));
                                            fY = (float)(g.pointY + MyClass.AdjustParam.gapAdjustY + (Gy * marjinY) -
                                                       (fStrSize.Height + g.fontMargin) * g.fontRituY);

                                        }
                                        else if (g.TateYoko == false)
                                        {
                                            // Horizontal: one character width left of the slot
                                            // origin, which the advance cancels, and iWnum line
                                            // heights plus iWnum row gaps down. After the first
                                            // newline, iWnum 1 places the second line one height
                                            // times fontRituY plus one ColRowMarjin below the
                                            // first.
                                            fX = (float)(g.pointX + MyClass.AdjustParam.gapAdjustX +
                                                            (Gx * marjinX) - (fStrSize.Width + g.fontMargin) * g.fontRituX);
                                            fY = (float)(g.pointY + MyClass.AdjustParam.gapAdjustY + (Gy * marjinY) +
                                                            (double)fStrSize.Height * (double)iWnum * g.fontRituY +
                                                                (iWnum * g.ColRowMarjin));
                                        }
                                        iWnum++;
                                    }
                                    else
                                    {
                                        // HemmingLabel objects go through MyGraphics.DrawString
                                        // with a box the size of the measured character.
                                        if (g.HemmingLabel.yuko)
                                        {
                                            RectangleF w5 = new RectangleF(fX, fY, fStrSize.Width, fStrSize.Height);
                                            MyGraphics.DrawString(g, in_graph, str.Substring(iChar, 1), w5, -1d);
                                        }
                                        else
                                        {
                                            // Vertical text is drawn a character at a time, so each
                                            // is drawn upright at its place in the column.
                                            DraneVio.PageUnits.DrawText(in_graph, str.Substring(iChar, 1), fontObj, drawBrush, new RectangleF(fX, fY, 0, 0), null);
                                        }
                                    }
                                    MyRotate.TransformDsp(
                                                    in_graph,
                                                    g,
                                                    fX,
                                                    fY,
                                                    fStrSize.Width,
                                                    fStrSize.Height,
                                                    0);
                                    //２文字目の位置を算出
                                    if (g.TateYoko)
                                    {
                                        //縦書き
                                        fY += (fStrSize.Height + (float)g.fontMargin) * (float)g.fontRituY;
                                    }
                                    else
                                    {
                                        fX += (fStrSize.Width + (float)g.fontMargin) * (float)g.fontRituX;
                                    }
                                }
                            }
                            // ZeroChk(Angle) returning 1 means the coordinate system was rotated
                            // for this slot in MojiDspManualChgOk; it is turned back here. A
                            // failure frees the font and brush and throws, which the catch below
                            // reports, giving -1.
                            if (MyRotate.ZeroChk(g.Angle) == 1)
                            {
                                if (w.Rotate(str, 1, fX, fY) == -1)
                                {
                                    fontObj.Dispose();
                                    drawBrush.Dispose();
                                    throw (new Exception("座標系戻し処理でｴﾗｰ"));
                                }
                            }
                            //長さ調を元に戻す
                            MyClass.MojiLengthAdjust(1, str, g);
                        }
                    }
                }
                fontObj.Dispose();
                drawBrush.Dispose();
            }
            catch (Exception er)
            {
                // The message carries pattern, page and object index so the failing object can be
                // found; the method then returns -1, which makes GraphicRedraw stop drawing the
                // page.
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message + "(" + in_iPat.ToString() + " " + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                    "MyPrinterSub.MojiDsp",
                    "",
                    MessageBoxIcon.Error);
                ret = -1;
            }
            finally
            {
                // Resets to SystemDefault rather than to whatever hint was set before this call.
                if (bAntiAlias)
                {
                    in_graph.TextRenderingHint =
                        System.Drawing.Text.TextRenderingHint.SystemDefault;
                }
            }
            
            return ret;
        }
        /// <summary>
        /// 文字列のマニュアルサイズ指定ができるならする
        /// </summary>
        /// <returns></returns>
        private static bool MojiDspManualChgOk(
            Graphics in_graph,
            setData in_SetData,
            String in_str,
            float in_X,
            float in_Y,
            SolidBrush in_drawBrush,
            Font in_fontObj,
            MyRotate in_myRotate,
            int in_iPat)
        {
            // Returns false without drawing when ManualChg is off, so MojiDsp falls back to its
            // per-character path; otherwise draws the whole string in one call and returns true.
            // The box is the measured string size when LabelSizeChange is set, otherwise LineWidth
            // by LineHeight.
            if (in_SetData.ManualChg == false)
            {
                return in_SetData.ManualChg;
            }

            SizeF strSize;
            if (in_SetData.TateYoko)
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;

                // The whole string is measured in the direction it is drawn; this size becomes the
                // box when LabelSizeChange is set and is passed to the TransformDsp calls.
                strSize = DraneVio.PageUnits.MeasureText(in_graph, in_str, in_fontObj, stringFormat);
            }
            else
            {
                strSize = DraneVio.PageUnits.MeasureText(in_graph, in_str, in_fontObj, null);
            }

            //座標系の回転ナラセットアップ
            if (MyRotate.ZeroChk(in_SetData.Angle) == 1)
            {
                // For a rotated object the coordinate system is rotated with Rotate(str, 0, in_X,
                // in_Y) and left that way when this method returns; MojiDsp turns it back with
                // Rotate(str, 1, ...) after the call.
                if (in_myRotate.Rotate(in_str, 0, in_X, in_Y) == -1)
                {
                    in_fontObj.Dispose();
                    in_drawBrush.Dispose();
                    throw (new Exception("座標系回転処理でエラー1"));
                }
                //座標系を回転するので起点から描画ができる
                if (in_SetData.HemmingLabel.yuko)
                {
                    RectangleF w1;
                    if (in_SetData.ManualChg)
                    {
                        if (in_SetData.LabelSizeChange)
                        {
                            w1 = new RectangleF(in_X, in_Y, strSize.Width, strSize.Height);
                        }
                        else
                        {
                            w1 = new RectangleF(in_X, in_Y, (float)in_SetData.LineWidth, (float)in_SetData.LineHeight);
                        }
                    }
                    else
                    {
                        w1 = new RectangleF(
                                        in_X,
                                        in_Y,
                                        (float)((strSize.Width * in_SetData.lineRituX)),
                                        (float)((strSize.Height * in_SetData.lineRituY)));
                    }
                    // HemmingLabel objects draw through MyGraphics.DrawString into the box; others
                    // draw through MyRotate.DrawString with the same box size.
                    MyGraphics.DrawString(in_SetData, in_graph, in_str, w1, -1d);
                }
                else
                {
                    if (in_SetData.ManualChg)
                    {
                        if (in_SetData.LabelSizeChange)
                        {
                            in_myRotate.DrawString(
                                in_str,
                                in_X,
                                in_Y,
                                strSize.Width,
                                strSize.Height);
                        }
                        else
                        {
                            in_myRotate.DrawString(
                                in_str,
                                in_X,
                                in_Y,
                                in_SetData.LineWidth,
                                in_SetData.LineHeight);
                        }
                    }
                    else
                    {
                        in_myRotate.DrawString(
                            in_str,
                            in_X,
                            in_Y,
                            strSize.Width * in_SetData.lineRituX,
                            strSize.Height * in_SetData.lineRituY);
                    }
                }
                return in_SetData.ManualChg;
            }

            // Unrotated path: alignment and other options come from SetStringFormat, the box is
            // chosen the same way as in the rotated path, and drawing is bracketed by TransformDsp
            // with 1 and 0 using the measured size.
            StringFormat sFormat = MyClass.SetStringFormat(in_SetData);
            double dWidth;
            double dHeight;
            if (in_SetData.ManualChg)
            {
                if (in_SetData.LabelSizeChange)
                {
                    dWidth = strSize.Width;
                    dHeight = strSize.Height;
                }
                else
                {
                    dWidth = in_SetData.LineWidth;
                    dHeight = in_SetData.LineHeight;
                }
            }
            else
            {
                dWidth = strSize.Width * in_SetData.lineRituX;
                dHeight = strSize.Height * in_SetData.lineRituY;
            }
            RectangleF rF = new RectangleF(
                in_X,
                in_Y,
                (float)dWidth,
                (float)dHeight);

            MyRotate.TransformDsp(
                            in_graph,
                            in_SetData,
                            in_X,
                            in_Y,
                            strSize.Width,
                            strSize.Height,
                            1);
            // TextAlign 6 and 7 bypass sFormat and HemmingLabel and draw full-justified text
            // through DrawJapaneseString.
            if (in_SetData.TextAlign == 6 || in_SetData.TextAlign == 7)
            {
                DrawJapaneseString(in_SetData, in_graph, in_str, in_fontObj, in_drawBrush.Color, rF);
            }
            else
            {
                if (in_SetData.HemmingLabel.yuko)
                {
                    MyGraphics.DrawString(in_SetData, in_graph, in_str, rF, -1d);
                }
                else
                {
                    DraneVio.PageUnits.DrawText(in_graph, in_str, in_fontObj, in_drawBrush, rF, sFormat);
                }
            }
            MyRotate.TransformDsp(
                            in_graph,
                            in_SetData,
                            in_X,
                            in_Y,
                            strSize.Width,
                            strSize.Height,
                            0);
            return in_SetData.ManualChg;
        }

        /// <summary>
        /// 日本語の文字列を均等割付で描画する
        /// </summary>
        /// <param name="in_SetData"></param>
        /// <param name="in_graph"></param>
        /// <param name="in_str"></param>
        /// <param name="in_font"></param>
        /// <param name="in_color"></param>
        /// <param name="in_rectF"></param>
        private static void DrawJapaneseString(
            setData in_SetData,
            Graphics in_graph,
            String in_str,
            Font in_font,
            Color in_color,
            RectangleF in_rectF)
        {
            // The float box is truncated to whole units for the Rectangle, so a width of 10.8
            // becomes 10. TextAlign 6 selects FullJustifiedMarginSpaces and 7
            // FullJustifiedLowMarginSpaces; any other value keeps the style object's default.
            Rectangle w = new Rectangle((int)in_rectF.Left, (int)in_rectF.Top, (int)in_rectF.Width, (int)in_rectF.Height);
            TextAlignmentStyleInfo fixStyle = new TextAlignmentStyleInfo();
            if (in_SetData.TextAlign == 6)
            {
                fixStyle.Style = TextAlignmentStyle.FullJustifiedMarginSpaces;
            }
            else if (in_SetData.TextAlign == 7)
            {
                fixStyle.Style = TextAlignmentStyle.FullJustifiedLowMarginSpaces;
            }
            // DeviceText hands the callback a font and rectangle; the callback rounds the
            // rectangle, draws with Utility.DrawJapaneseString in the chosen style, and returns
            // the rectangle's size.
            DraneVio.PageUnits.DeviceText(in_graph, in_font, w, (f, r) => { Utility.DrawJapaneseString(in_graph, in_str, f, in_color, Rectangle.Round(r), fixStyle); return r.Size; });
        }

        /// <summary>
        /// 背景表示
        /// </summary>
        /// <param name="in_graph"></param>
        /// <returns></returns>
        private static int ImageDsp(
            Graphics in_graph)
        {
            // Prepares the page background. With IsPrint set, the file named by imageFile is drawn
            // stretched to the paper size at the gap offset, and a name starting with @ draws
            // nothing. With IsPrint clear, a normal name clears the page to white and an @ name
            // draws whiteBitmap at the gap offset. An empty imageFile makes Substring throw, which
            // is reported and returned as -1.
            int iErr = 0;
            try
            {
                if (MyClass.MyProject.IsPrint)
                {
                    Rectangle r = new Rectangle(
                        (int)(MyClass.AdjustParam.gapAdjustX),
                        (int)(MyClass.AdjustParam.gapAdjustY),
                        (int)(MyClass.AppConfig.PaperSizeX),
                        (int)(MyClass.AppConfig.PaperSizeY));
                    if (MyClass.MyProject.imageFile.Substring(0, 1) != "@")
                    {
                        Image img = Image.FromFile(MyClass.MyProject.imageFile);
                        in_graph.DrawImage(img, r);
                        img.Dispose();
                    }
                }
                else
                {
                    Point pt = new Point(
                        (int)(MyClass.AdjustParam.gapAdjustX),
                        (int)(MyClass.AdjustParam.gapAdjustY));
                    if (MyClass.MyProject.imageFile.Substring(0, 1) != "@")
                    {
                        in_graph.Clear(Color.White);
                    }
                    else
                    {
                        in_graph.DrawImage(MyClass.whiteBitmap, pt);
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message,
                    "MyPrinterSub.ImageDsp",
                    "",
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// 画像表示
        /// </summary>
        /// <param name="in_graph"></param>
        /// <returns></returns>
        private static int ImageDsp1(
            Graphics in_graph,
            int in_iPat,
            int in_iPage,
            int in_iDim)
        {
            // Draws image object in_iDim for page in_iPage with the same slot layout as MojiDsp.
            // Pattern 0 uses the per-record bitmap in BmpArray1 after ColorChange.SetBmpArray(0,
            // p) succeeds; any other pattern uses BmpArray[in_iDim] for every slot. Returns 0, or
            // -1 after an exception has been reported.
            int iErr = 0;
            int p = 0;
            int ii;
            int jj;
            int Gx = 0;
            int Gy = 0;
            double marjinX = 0;
            double marjinY = 0;
            Bitmap iImage;
            int iRec;
            int iHnum = 1;
            int iHensuu = 1;
            // Set by Meisi when the page starts mid-grid; the first loop pass moves ii and jj to
            // MeisiStartPoint and clears it.
            int meisiTotyuuKishuFlag = 0;
            setImage g = new setImage();
            try
            {
                // Same first-record value as in MojiDsp; only the ChkOutPage test uses it.
                iRec = in_iPage * MyClass.MyProject.PageRecordCnt;
                if (in_iPat == 0)   //個人
                {
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 0, 1, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return 0;
                    }
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 0);
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        Meisi(ref iHnum, ref iHensuu, ref p, ref meisiTotyuuKishuFlag, in_iPage);
                    }
                }
                else                //固定
                {
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 1, 1, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return 0;
                    }
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        // Fixed images always use the single-slot Tyouhyou layout in the KataFlag
                        // 0 layout, unlike fixed text of Kind 5, which can repeat per record.
                        Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        if (MyClass.MyProject.MeisiOnlyKojin)
                        {
                            Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                        }
                        else
                        {
                            Meisi(ref iHnum, ref iHensuu, ref p, ref meisiTotyuuKishuFlag, in_iPage);
                        }
                    }
                }

                for (jj = 0;
                     jj < iHensuu;
                     jj++)
                {
                    for (ii = 0;
                         ii < iHnum;
                         p++, ii++)
                    {
                        if (meisiTotyuuKishuFlag == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            meisiTotyuuKishuFlag = 0;
                        }
                        if (in_iPat == 0)
                        {
                            // The per-record image data holds one entry per image object per
                            // record, so its length divided by the object count is the record
                            // count; with 30 entries over 3 objects there are 10 records and the
                            // object stops at p 10.
                            if (MyClass.dbKojinImage.dbKojinData.Length / MyClass.objSetImageKojin.Length <= p)
                            {
                                return 0;
                            }
                            // Per-record images test MeisiCondition and MeisiYukoMuko only in the
                            // KataFlag 1 layout, before the yuko test.
                            if (MyClass.MyProject.KataFlag == 1)
                            {
                                if (MyGraphics.MeisiCondition(p) == 1)
                                {
                                    return 0;
                                }
                                if (MeisiYukoMuko(p) == 0)
                                {
                                    continue;
                                }
                            }
                            if (!MyClass.dbKojinImage.yuko[p])
                            {
                                continue;
                            }
                            // SetBmpArray(0, p) must return 0 before BmpArray1[in_iDim] is read
                            // below; any other result skips this slot and leaves it empty.
                            g = MyClass.objSetImageKojin[in_iDim];
                            //個人画像を設定
                            if (ColorChange.SetBmpArray(0, p) != 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (MyClass.MyProject.KataFlag == 1)
                            {
                                if (MyGraphics.MeisiCondition(p) == 1)
                                {
                                    return 0;
                                }
                                if (MeisiYukoMuko(p) == 0)
                                {
                                    continue;
                                }
                            }
                            g = MyClass.objSetImage[in_iDim];
                        }
                        // notDsp ends the whole object, not just this slot.
                        if (g.notDsp)
                        {
                            return 0;
                        }
                        // KataFlag 0: a SingleDsp image stops after slot 0, and slots shift by the
                        // image's own RecordMarjinX and RecordMarjinY times ii on both axes.
                        if (MyClass.MyProject.KataFlag == 0)
                        {
                            //複数表示はしない
                            if (ii > 0 && g.SingleDsp)
                            {
                                return (iErr);
                            }
                            marjinX = g.RecordMarjinX;
                            marjinY = g.RecordMarjinY;
                            Gx = ii;
                            Gy = ii;
                        }
                        else if (MyClass.MyProject.KataFlag == 1)
                        {
                            // KataFlag 1: project margins and CorrectPoint's cell; fixed images
                            // under MeisiOnlyKojin fall back to ii on both axes.
                            marjinX = MyClass.MyProject.MarjinX;
                            marjinY = MyClass.MyProject.MarjinY;
                            Point w1 = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, new Point(ii, jj));
                            Gx = w1.X;
                            Gy = w1.Y;
                            if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin)
                            {
                                Gx = ii;
                                Gy = ii;
                            }
                        }
                        if (in_iPat == 0)   //個人の場合
                        {
                            iImage = (Bitmap)MyClass.BmpArray1[in_iDim];
                        }
                        else                //固定の場合
                        {
                            iImage = (Bitmap)MyClass.BmpArray[in_iDim];
                        }
                        // The draw box sits at the shifted object point, with its size taken from
                        // the object's own AppConfig paper size, both truncated to integers.
                        Rectangle r = new Rectangle(
                            (int)(g.pointX + MyClass.AdjustParam.gapAdjustX + (double)Gx * marjinX),
                            (int)(g.pointY + MyClass.AdjustParam.gapAdjustY + (double)Gy * marjinY),
                            (int)(g.AppConfig.PaperSizeX),
                            (int)(g.AppConfig.PaperSizeY));
                        // The rotation is set up at the shifted object point before drawing and
                        // turned back with Rotate(1, ...) at the same point afterwards; either
                        // failure throws into the catch.
                        MyRotate w = new MyRotate(
                                                in_graph,
                                                g,
                                                g.Angle);
                        if (MyRotate.ZeroChk(g.Angle) == 1)
                        {
                            if (w.Rotate(
                                    0,
                                    g.pointX + MyClass.AdjustParam.gapAdjustX + (double)Gx * marjinX,
                                    g.pointY + MyClass.AdjustParam.gapAdjustY + (double)Gy * marjinY) == -1)
                            {
                                throw (new Exception("座標系回転処理でエラー"));
                            }
                        }
                        // Effects 0, 4 and 5 draw the image as it is: with ARGB.A 0 and gamma 1
                        // directly, otherwise through the alpha matrix. Effect 1 inverts, 2 tints
                        // sepia and 3 turns grey; any other value draws nothing but still turns
                        // the rotation back.
                        if (g.Effect == 0 || g.Effect == 4 || g.Effect == 5)
                        {
                            if (g.ARGB.A == 0 && g.Gamma == 1f)
                            {
                                if (g.Texture)
                                {
                                    // A texture fill tiles the image across the draw box with
                                    // TextureWrapMode, sampling a source area the size of the
                                    // object's paper size.
                                    TextureBrush tex = new TextureBrush(
                                        iImage,
                                        g.TextureWrapMode,
                                        new RectangleF(0, 0, (float)g.AppConfig.PaperSizeX, (float)g.AppConfig.PaperSizeY));
                                    in_graph.FillRectangle(tex, r);
                                }
                                else
                                {
                                    in_graph.DrawImage(iImage, r);
                                }
                            }
                            else
                            {
                                AttributeImageDspAlpha(g, in_graph, iImage, r);
                            }
                        }
                        else if (g.Effect == 1)
                        {
                            //反転
                            AttributeImageDspRev(g, in_graph, iImage, r);
                        }
                        else if (g.Effect == 2)
                        {
                            //セピア
                            AttributeImageDspSepia(g, in_graph, iImage, r);
                        }
                        else if (g.Effect == 3)
                        {
                            //グレー
                            AttributeImageDspGray(g, in_graph, iImage, r);
                        }
                        if (MyRotate.ZeroChk(g.Angle) == 1)
                        {
                            if (w.Rotate(
                                    1,
                                    g.pointX + MyClass.AdjustParam.gapAdjustX + (double)Gx * marjinX,
                                    g.pointY + MyClass.AdjustParam.gapAdjustY + (double)Gy * marjinY) == -1)
                            {
                                throw (new Exception("座標系戻し処理でエラー"));
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message + "(" + in_iPat.ToString() + " " + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                    "MyPrinterSub.ImageDsp1",
                    "",
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }
        /// <summary>
        /// image属性を変更して表示
        /// </summary>
        /// <returns></returns>
        public static int AttributeImageDspAlpha(setImage in_SetImage, Graphics in_graph, Image in_image, Rectangle in_rec)
        {
            // Scales alpha by (100 - ARGB.A) / 100 and leaves colours unchanged, so ARGB.A works
            // as a transparency percentage: 0 keeps full opacity and 40 gives 0.6. Returns
            // AttributeImageDsp's result, or -1 if building the matrix throws.
            int iErr = 0;
            try
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix00 = 1.0F;
                matrix.Matrix11 = 1.0F;
                matrix.Matrix22 = 1.0F;
                //--- Alpha指定はここで行われている ver2.1 ---//
                matrix.Matrix33 = ((100.0F - (float)in_SetImage.ARGB.A) / 100.0F);
                matrix.Matrix44 = 1.0F;
                iErr = AttributeImageDsp(in_SetImage, in_graph, in_image, in_rec, matrix);
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// image属性を変更して表示
        /// </summary>
        /// <returns></returns>
        public static int AttributeImageDspRev(setImage in_SetImage, Graphics in_graph, Image in_image, Rectangle in_rec)
        {
            // Inverts every colour channel and applies the same transparency factor as the alpha
            // effect: a red value of 0.2 becomes -0.2 + 1 = 0.8, and ARGB.A 25 leaves alpha at
            // 0.75.
            int iErr = 0;
            try
            {
                ColorMatrix matrix = new ColorMatrix();
                // Negating the colour rows and adding 1 in the translation row inverts each channel.
                matrix.Matrix00 = -1.0F;
                matrix.Matrix11 = -1.0F;
                matrix.Matrix22 = -1.0F;
                matrix.Matrix40 = matrix.Matrix41 = matrix.Matrix42 = 1.0F;
                matrix.Matrix33 = ((100.0F - (float)in_SetImage.ARGB.A) / 100.0F);
                iErr = AttributeImageDsp(in_SetImage, in_graph, in_image, in_rec, matrix);
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// image属性を変更して表示
        /// </summary>
        /// <returns></returns>
        public static int AttributeImageDspSepia(setImage in_SetImage, Graphics in_graph, Image in_image, Rectangle in_rec)
        {
            // Each matrix row is an input channel (red, green, blue, alpha, offset) and each
            // column an output channel, so output red is 0.299R + 0.587G + 0.114B. The colour
            // columns sum to 1.0, 0.86 and 0.7, so white becomes (1.0, 0.86, 0.7). The alpha cell
            // is then overwritten with the transparency factor.
            int iErr = 0;
            //セピア
            float[][] arr = new float[5][]{
                new float[]{0.299f, 0.25714f, 0.2093f, 0, 0},
                new float[]{0.587f, 0.50482f, 0.4109f, 0, 0}, 
                new float[]{0.114f, 0.09804f, 0.0798f, 0, 0},
                new float[]{0, 0, 0, 1f, 0}, 
                new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};
            arr[3][3] = ((100.0F - (float)in_SetImage.ARGB.A) / 100.0F);
            ColorMatrix matrix = new ColorMatrix(arr);
            try
            {
                iErr = AttributeImageDsp(in_SetImage, in_graph, in_image, in_rec, matrix);
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// image属性を変更して表示
        /// </summary>
        /// <returns></returns>
        public static int AttributeImageDspGray(setImage in_SetImage, Graphics in_graph, Image in_image, Rectangle in_rec)
        {
            // All three output columns share the same weights, so every pixel becomes a grey with
            // equal red, green and blue; pure red (1, 0, 0) becomes 0.299 on each channel, and
            // white stays white because the weights sum to 1.0.
            int iErr = 0;
            //モノクロ
            float[][] arr = new float[5][]{
                new float[]{0.299f, 0.299f, 0.299f, 0, 0},
                new float[]{0.587f, 0.587f, 0.587f, 0, 0}, 
                new float[]{0.114f, 0.114f, 0.114f, 0, 0},
                new float[]{0, 0, 0, 1f, 0}, 
                new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};
            arr[3][3] = ((100.0F - (float)in_SetImage.ARGB.A) / 100.0F);
            ColorMatrix matrix = new ColorMatrix(arr);
            try
            {
                iErr = AttributeImageDsp(in_SetImage, in_graph, in_image, in_rec, matrix);
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// image属性を変更して表示
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_image"></param>
        /// <param name="in_rec"></param>
        /// <param name="in_cm"></param>
        /// <returns></returns>
        private static int AttributeImageDsp(
            setImage in_SetImage, 
            Graphics in_graph, 
            Image in_image, 
            Rectangle in_rec, 
            ColorMatrix in_cm)
        {
            // Draws in_image into in_rec through ImageAttributes built from in_cm and the object's
            // gamma. A selection area of zero width or height means no trimming, and the whole
            // image is drawn with the attributes. Otherwise the full image is first drawn without
            // them, and the selected part is then drawn again with them over the matching part of
            // the box. Returns 0, or -1 on any exception.
            int iErr = 0;
            try
            {
                ImageAttributes attribute = new ImageAttributes();
                attribute.SetColorMatrix(in_cm);
                // Gamma 1 clears any gamma adjustment; any other value goes to SetGamma as it is.
                if (in_SetImage.Gamma == 1)
                {
                    //--- GammaをClearし補正なし状態にする ver2.1 ---//
                    attribute.ClearGamma();
                }
                else
                {
                    attribute.SetGamma(in_SetImage.Gamma);
                }
                //--- 画像表示領域と画像トリミング領域が0の場合は指定なし見なし ---//
                if (in_SetImage.SelectionAreaPic.Width == 0 || in_SetImage.SelectionAreaPic.Height == 0)
                {
                    if (in_SetImage.Texture)
                    {
                        // The tiled brush samples a source area the size of the object's paper
                        // size, carries the attributes, and takes its wrap mode from
                        // TextureWrapMode.
                        TextureBrush tex = new TextureBrush(
                            in_image,
                            new RectangleF(0, 0, (float)in_SetImage.AppConfig.PaperSizeX, (float)in_SetImage.AppConfig.PaperSizeY),
                            attribute);
                        tex.WrapMode = in_SetImage.TextureWrapMode;
                        in_graph.FillRectangle(tex, in_rec);
                    }
                    else
                    {
                        // The draw runs inside the callback passed to
                        // DraneVio.PageUnits.PageToWorld; the whole source image, in pixels, is
                        // mapped onto in_rec.
                        DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawImage(in_image, in_rec, 0, 0, in_image.Width, in_image.Height, GraphicsUnit.Pixel, attribute));
                    }
                }
                else
                {
                    if (in_SetImage.Texture)
                    {
                        // The textured case fills the whole box with the tiled image, then fills
                        // the mapped selection box again with the same brush.
                        TextureBrush tex = new TextureBrush(
                            in_image,
                            new Rectangle(0, 0, in_image.Width, in_image.Height),
                            attribute);
                        tex.WrapMode = in_SetImage.TextureWrapMode;
                        in_graph.FillRectangle(tex, in_rec);
                        //--- 画像表示領域に合わせて該当領域を座標変換 ver2.1 ---//
                        Rectangle dec = new Rectangle();
                        // The selection is stored in property-panel coordinates and scaled to the
                        // draw box. With ImagePrptyPnlSize.X 200, a box 100 wide, and a selection
                        // starting at 50 and 80 wide, the mapped box starts 25 in and is 40 wide.
                        dec.X = in_rec.X + (int)((double)in_SetImage.SelectionAreaPic.Left * (double)in_rec.Width / in_SetImage.ImagePrptyPnlSize.X);
                        dec.Y = in_rec.Y + (int)((double)in_SetImage.SelectionAreaPic.Top * (double)in_rec.Height / in_SetImage.ImagePrptyPnlSize.Y);
                        dec.Width = (int)((double)in_SetImage.SelectionAreaPic.Width * (double)in_rec.Width / in_SetImage.ImagePrptyPnlSize.X);
                        dec.Height = (int)((double)in_SetImage.SelectionAreaPic.Height * (double)in_rec.Height / in_SetImage.ImagePrptyPnlSize.Y);
                        in_graph.FillRectangle(tex, dec);
                    }
                    else
                    {
                        // The unmodified full image fills the box first, so only the selected part
                        // shows the colour effect.
                        in_graph.DrawImage(in_image, in_rec);
                        //--- 画像表示領域に合わせて該当領域を座標変換 ver2.1 ---//
                        Rectangle dec = new Rectangle();
                        // Same panel-to-box mapping as the textured case; the SelectionAreaImage
                        // rectangle of the source, in pixels, is then drawn into it with the
                        // attributes.
                        dec.X = in_rec.X + (int)((double)in_SetImage.SelectionAreaPic.Left * (double)in_rec.Width / in_SetImage.ImagePrptyPnlSize.X);
                        dec.Y = in_rec.Y + (int)((double)in_SetImage.SelectionAreaPic.Top * (double)in_rec.Height / in_SetImage.ImagePrptyPnlSize.Y);
                        dec.Width = (int)((double)in_SetImage.SelectionAreaPic.Width * (double)in_rec.Width / in_SetImage.ImagePrptyPnlSize.X);
                        dec.Height = (int)((double)in_SetImage.SelectionAreaPic.Height * (double)in_rec.Height / in_SetImage.ImagePrptyPnlSize.Y);
                        DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawImage(in_image, dec, in_SetImage.SelectionAreaImage.Left, in_SetImage.SelectionAreaImage.Top,
                                        in_SetImage.SelectionAreaImage.Width, in_SetImage.SelectionAreaImage.Height, GraphicsUnit.Pixel, attribute));
                    }
                }
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// 体験版の場合に体験版画像が使えるか
        /// </summary>
        public static bool IsImageTaiken()
        {
            //Ver3.0.9
            if (MyClass.bTaiken == false)
            {
                // Without the bTaiken flag printing never depends on the image file.
                return true;
            }

            // With bTaiken set, printing is allowed only if Image\Taiken.gif exists under
            // InstallFolder, and pd_PrintPage ends the job when it does not. The path is joined by
            // plain concatenation, so InstallFolder has to end with a directory separator. Any
            // exception counts as the file being absent.
            try
            {
                return File.Exists(MyClass.InstallFolder + @"Image\Taiken.gif");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 体験版画像表示
        /// </summary>
        /// <param name="in_graph"></param>
        /// <returns></returns>
        public static int ImageDspTaiken(
            Graphics in_graph)
        {
            // Overlays Image\Taiken.gif on the page when bTaiken is set, and returns 0 without
            // drawing otherwise. A load failure is reported and returns -1, which makes
            // pd_PrintPage end the job.
            int iErr = 0;
            //Ver3.0.9
            if (MyClass.bTaiken == false)
            {
                return 0;
            }

            try
            {
                Bitmap w;
                try
                {
                    w = new Bitmap(MyClass.InstallFolder + @"Image\Taiken.gif");
                }
                catch (Exception er)
                {
                    MyClass.ExceptionMessageBox(
                        0,
                        er.Message,
                        "MyPrinterSub.ImageDspTaiken",
                        "",
                        MessageBoxIcon.Error);
                    return -1;
                }
                // White pixels become transparent so the page content shows through the overlay,
                // and ImageInfo.SetResolution is called with 48, 48 before drawing. The image is
                // drawn at the gap offset at its own size, not stretched.
                w.MakeTransparent(Color.White);
                ImageInfo.SetResolution(w, 48, 48);
                Point pt = new Point(
                    (int)(MyClass.AdjustParam.gapAdjustX),
                    (int)(MyClass.AdjustParam.gapAdjustY));
                in_graph.DrawImage(w, pt);
                w.Dispose();
            }
            catch
            {
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// 線描画
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_iPage"></param>
        /// <param name="in_iDim"></param>
        /// <returns></returns>
        private static int lineDsp(Graphics in_graph, int in_iPage, int in_iDim)
        {
            // Draws line object in_iDim on each slot of page in_iPage. Lines are always fixed
            // objects, so ChkOutPage gets pattern 1 and category 2, and the KataFlag 0 layout
            // yields one slot at offset 0. In the KataFlag 1 layout the line repeats in each grid
            // cell, shifted by CorrectPoint's cell times the project margins, unless
            // MeisiOnlyKojin reduces it to one slot. Returns 0, or -1 after reporting an
            // exception.
            setLine g;
            int ii;
            int jj;
            int p = 0;
            int iHnum = 1;
            int iHensuu = 1;
            int Gx = 0;
            int Gy = 0;
            int meisiTotyuuKishuFlag = 0;
            Point w1;
            int iErr = 0;
            int iRec;
            try
            {
                // First record of the page, used only by the ChkOutPage test.
                iRec = in_iPage * MyClass.MyProject.PageRecordCnt;
                if (LabelOption.ChkOutPage(in_iDim, iRec, 1, 2, MyPrinter.pub_iRecCnt) == 0)
                {
                    return iErr;
                }
                if (MyClass.MyProject.KataFlag == 0)     //帳票
                {
                    Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                }
                else if (MyClass.MyProject.KataFlag == 1)//明細
                {
                    if (MyClass.MyProject.MeisiOnlyKojin)
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref p, in_iPage, 1);
                    }
                    else
                    {
                        Meisi(ref iHnum, ref iHensuu, ref p, ref meisiTotyuuKishuFlag, in_iPage);
                    }
                }
                for (jj = 0;
                    jj < iHensuu;
                    jj++)
                {
                    for (ii = 0;
                        ii < iHnum;
                        p++, ii++)
                    {
                        if (meisiTotyuuKishuFlag == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            meisiTotyuuKishuFlag = 0;
                        }
                        if (MyClass.MyProject.KataFlag == 0)     //帳票
                        {
                            Gx = ii;
                            Gy = ii;
                        }
                        else if (MyClass.MyProject.KataFlag == 1)//明細
                        {
                            // MeisiCondition(p) returning 1 ends the object for this page;
                            // unselected records leave their cell empty.
                            if (MyGraphics.MeisiCondition(p) == 1)
                            {
                                return 0;
                            }
                            if (MeisiYukoMuko(p) == 0)
                            {
                                continue;
                            }
                            w1 = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, new Point(ii, jj));
                            Gx = w1.X;
                            Gy = w1.Y;

                            if (MyClass.MyProject.MeisiOnlyKojin)
                            {
                                Gx = ii;
                                Gy = ii;
                            }
                        }
                        g = MyClass.objSetLine[in_iDim];
                        // The shift always uses the project margins; with the single slot of the
                        // KataFlag 0 layout Gx and Gy are 0, so the line stays at its own
                        // position.
                        DrawLine(in_graph, g, g.Checked, Gx * MyClass.MyProject.MarjinX, Gy * MyClass.MyProject.MarjinY);
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message + "(" + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                    "MyPrinterSub.lineDsp",
                    "",
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// 線の描画
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_SetLine"></param>
        /// <param name="in_chk"></param>
        /// <param name="in_shiftX"></param>
        /// <param name="in_shiftY"></param>
        private static void DrawLine(
            System.Drawing.Graphics in_graph,
            setLine in_SetLine,
            bool in_chk,
            double in_shiftX,
            double in_shiftY)
        {
            // Draws one line, rectangle or ellipse from in_SetLine, shifted by in_shiftX and
            // in_shiftY on top of the global gap adjustment. Failures are reported in a message
            // box inside this method, so lineDsp carries on as if it had succeeded.
            Pen w1, gpen;
            Color w2,w4;
            System.Drawing.Drawing2D.LinearGradientMode w3 = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            MyRotate w = new MyRotate(
                                    in_graph,
                                    in_SetLine,
                                    in_SetLine.Angle);
            try
            {
                // Anti-aliasing is switched on only for this object; the finally block then sets
                // None and Default, not the modes in force before.
                if (in_SetLine.AntiAlias)
                {
                    in_graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    in_graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                }
                // Colours are stored as strings and parsed with the Color type converter; the
                // parsed colour's alpha is then replaced by in_SetLine.Alpha.
                w2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGB);
                w2 = Color.FromArgb(in_SetLine.Alpha, w2);
                w1 = new Pen(w2);
                w1.Width = (float)(in_SetLine.Thick);
                w1.Brush = new SolidBrush(w2);
                // DashStyle codes map 0 to Solid, 1 Dash, 2 Dot, 3 DashDot and 4 DashDotDot; other
                // values keep the pen's default style.
                if (in_SetLine.DashStyle == 0)
                {
                    w1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
                else if (in_SetLine.DashStyle == 1)
                {
                    w1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                else if (in_SetLine.DashStyle == 3)
                {
                    w1.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                }
                else if (in_SetLine.DashStyle == 4)
                {
                    w1.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                }
                else if (in_SetLine.DashStyle == 2)
                {
                    w1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
                // Kind 0 draws a straight line from (pointX, pointY) to (pointX_, pointY_); a
                // non-zero Gradiention blends it from the line colour to ARGBFill1 through
                // DrawGradientLine.
                if (in_SetLine.Kind == 0)   //直線
                {
                    if (in_SetLine.Gradiention == 0)
                    {
                        DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawLine(w1,
                            (float)(in_SetLine.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                            (float)(in_SetLine.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY),
                            (float)(in_SetLine.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                            (float)(in_SetLine.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY)));
                    }
                    else
                    {
                        w4 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                        DraneVio.PageUnits.DrawGradientLine(
                            in_graph,
                            w1,
                            new PointF((float)(in_SetLine.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                                    (float)(in_SetLine.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY)),
                            new PointF((float)(in_SetLine.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                                    (float)(in_SetLine.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY)),
                            w2,
                            w4);
                    }
                }
                else if (in_SetLine.Kind == 1 || in_SetLine.Kind == 2)    //区画線（矩形）
                {
                    float sx, sy, fx, fy;
                    // Kinds 1 and 2 draw a rectangle whose size is end minus start, so the gap and
                    // shift cancel out of it; start 10 and end 40 give a width of 30.
                    sx = (float)(in_SetLine.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                    sy = (float)(in_SetLine.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                    fx = (float)(in_SetLine.pointX_ - in_SetLine.pointX);
                    fy = (float)(in_SetLine.pointY_ - in_SetLine.pointY);
                    RectangleF w5 = new RectangleF(sx, sy, fx, fy);
                    // A rotated rectangle rotates the coordinate system with Rotate(0, sx, sy, -1)
                    // before filling and outlining and turns it back with Rotate(1, ...)
                    // afterwards; a failure in either step throws into the catch.
                    if (MyRotate.ZeroChk(in_SetLine.Angle) == 1)
                    {
                        if (w.Rotate(0, sx, sy,-1) == -1)
                        {
                            throw (new Exception("座標系回転処理でエラー"));
                        }
                    }
                    // The fill is drawn before the outline so the border stays on top. A flat fill
                    // uses ARGBFill with the object's Alpha; a gradient runs from that colour to
                    // ARGBFill1 in the direction GetLinearGradientMode gives, across the same
                    // rectangle.
                    if (in_SetLine.Fill)
                    {
                        w2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill);
                        w2 = Color.FromArgb(in_SetLine.Alpha, w2);
                        if (in_SetLine.Gradiention == 0)
                        {
                            gpen = new Pen(w2);
                            if (in_SetLine.LineJoin == 1)
                            {
                                gpen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                            }
                            else if (in_SetLine.LineJoin == 2)
                            {
                                gpen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                            }
                            in_graph.FillRectangle(gpen.Brush, w5);
                            gpen.Dispose();
                        }
                        else
                        {
                            w4 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                            w3 = GetLinearGradientMode(in_SetLine.Gradiention);
                            System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                new System.Drawing.Drawing2D.LinearGradientBrush(
                                    w5,
                                    w2,
                                    w4,
                                    w3);
                            lgb.GammaCorrection = true;
                            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillRectangle(lgb, w5));
                            lgb.Dispose();
                        }
                    }
                    if (in_SetLine.LineJoin == 1)
                    {
                        w1.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                    }
                    else if (in_SetLine.LineJoin == 2)
                    {
                        w1.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    }
                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawRectangle(
                        w1,
                        sx,
                        sy,
                        fx,
                        fy));
                    if (MyRotate.ZeroChk(in_SetLine.Angle) == 1)
                    {
                        if (w.Rotate(1, sx, sy,-1) == -1)
                        {
                            throw (new Exception("座標系戻し処理でエラー"));
                        }
                    }
                }
                else if (in_SetLine.Kind == 3 || in_SetLine.Kind == 4)    //区画線（楕円）
                {
                    // Kinds 3 and 4 draw an ellipse inside the same kind of box, filled first when
                    // Fill is set; only Kind 4 applies the rotation.
                    float sx, sy, fx, fy;
                    sx = (float)(in_SetLine.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                    sy = (float)(in_SetLine.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                    fx = (float)(in_SetLine.pointX_ - in_SetLine.pointX);
                    fy = (float)(in_SetLine.pointY_ - in_SetLine.pointY);
                    RectangleF w5 = new RectangleF(sx, sy, fx, fy);
                    if (in_SetLine.Kind == 4 && MyRotate.ZeroChk(in_SetLine.Angle) == 1)
                    {
                        if (w.Rotate(0, sx, sy, -1) == -1)
                        {
                            throw (new Exception("座標系回転処理でエラー"));
                        }
                    }
                    if (in_SetLine.Fill)
                    {
                        w2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill);
                        w2 = Color.FromArgb(in_SetLine.Alpha, w2);
                        if (in_SetLine.Gradiention == 0)
                        {
                            gpen = new Pen(w2);
                            in_graph.FillEllipse(gpen.Brush, w5);
                            gpen.Dispose();
                        }
                        else
                        {
                            w4 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetLine.ARGBFill1);
                            w3 = GetLinearGradientMode(in_SetLine.Gradiention);
                            System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                new System.Drawing.Drawing2D.LinearGradientBrush(
                                    w5,
                                    w2,
                                    w4,
                                    w3);
                            lgb.GammaCorrection = true;
                            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillEllipse(lgb, w5));
                            lgb.Dispose();
                        }
                    }
                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawEllipse(
                        w1,
                        w5));
                    if (in_SetLine.Kind == 4 && MyRotate.ZeroChk(in_SetLine.Angle) == 1)
                    {
                        if (w.Rotate(1, sx, sy, -1) == -1)
                        {
                            throw (new Exception("座標系戻し処理でエラー"));
                        }
                    }
                }
                w1.Dispose();
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message,
                    "MyPrinterSub.DrawLine",
                    "",
                    MessageBoxIcon.Error);
            }
            finally
            {
                if (in_SetLine.AntiAlias)
                {
                    in_graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    in_graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
                }
            }
        }

        /// <summary>
        /// 格子描画
        /// </summary>
        private static int GridDsp(Graphics in_graph, int in_iPage, int in_iDim)
        {
            // Draws grid object in_iDim on each slot of page in_iPage with the same layout and
            // shift rules as lineDsp, using ChkOutPage category 3 and DrawGrid. Returns 0, or -1
            // after reporting an exception.
            setGrid g;
            int ii;
            int jj;
            int z = 0;
            int iHnum = 1;
            int iHensuu = 1;
            int Gx = 0;
            int Gy = 0;
            int meisiTotyuuKishuFlag = 0;
            Point pt;
            int iErr = 0;
            int iRec;
            try
            {
                // First record of the page, used only by the ChkOutPage test.
                iRec = in_iPage * MyClass.MyProject.PageRecordCnt;
                if (LabelOption.ChkOutPage(in_iDim, iRec, 1, 3, MyPrinter.pub_iRecCnt) == 0)
                {
                    return 0;
                }
                if (MyClass.MyProject.KataFlag == 0)     //帳票
                {
                    Tyouhyou(ref iHnum, ref iHensuu, ref z, in_iPage, 1);
                }
                else if (MyClass.MyProject.KataFlag == 1)//明細
                {
                    if (MyClass.MyProject.MeisiOnlyKojin)
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref z, in_iPage, 1);
                    }
                    else
                    {
                        Meisi(ref iHnum, ref iHensuu, ref z, ref meisiTotyuuKishuFlag, in_iPage);
                    }
                }
                for (jj = 0;
                    jj < iHensuu;
                    jj++)
                {
                    for (ii = 0;
                        ii < iHnum;
                        z++, ii++)
                    {
                        if (meisiTotyuuKishuFlag == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            meisiTotyuuKishuFlag = 0;
                        }
                        if (MyClass.MyProject.KataFlag == 0)     //帳票
                        {
                            Gx = ii;
                            Gy = ii;
                        }
                        else if (MyClass.MyProject.KataFlag == 1)//明細
                        {
                            // MeisiCondition returning 1 ends the grid for this page; unselected
                            // records leave their cell empty.
                            if (MyGraphics.MeisiCondition(z) == 1)
                            {
                                return 0;
                            }
                            if (MeisiYukoMuko(z) == 0)
                            {
                                continue;
                            }
                            pt = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, new Point(ii, jj));
                            Gx = pt.X;
                            Gy = pt.Y;

                            if (MyClass.MyProject.MeisiOnlyKojin)
                            {
                                Gx = ii;
                                Gy = ii;
                            }
                        }
                        g = MyClass.objSetGrid[in_iDim];
                        DrawGrid(in_graph, g, g.Checked, Gx * MyClass.MyProject.MarjinX, Gy * MyClass.MyProject.MarjinY);
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message + "(" + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                    "MyPrinterSub.GridDsp",
                    "",
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// 格子の描画
        /// </summary>
        /// <param name="in_SetLine"></param>
        /// <param name="in_chk"></param>
        /// <param name="in_shiftX"></param>
        /// <param name="in_shiftY"></param>
        private static void DrawGrid(
            System.Drawing.Graphics in_graph,
            setGrid in_SetGrid,
            bool in_chk,
            double in_shiftX,
            double in_shiftY)
        {
            // Draws a grid: background fills first, then the outline and the vertical and
            // horizontal rule lines on top. With Fill set the whole outline is filled; otherwise
            // the strips between horizontal lines are filled according to the MoreTop, Top and
            // Bottom settings. Anti-aliasing is switched on only after the fills, so only the
            // lines are smoothed. Errors are reported here and not returned.
            int ii;
            int start;
            int end;
            int endB;
            double sx;
            double sy;
            double fx;
            double fy;
            Color w2;
            Color clr1 = Color.White;
            Color clr2 = Color.White;
            Color clr5 = Color.White;
            Color clr6 = Color.White;
            Color clr7 = Color.White;
            Color clr8 = Color.White;
            Color w4 = Color.White;
            Pen spen;
            Pen epen;
            Pen pen;
            System.Drawing.Drawing2D.LinearGradientMode w3 = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            try
            {
                // The whole rounded outline is filled with ARGBFill at the object's Alpha, either
                // flat or as a gradient towards ARGBFill1.
                if (in_SetGrid.Fill)
                {
                    w2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGBFill);
                    w2 = Color.FromArgb(in_SetGrid.Alpha, w2);
                    if (in_SetGrid.Gradiention == 0)
                    {
                        spen = new Pen(w2);
                        DrawFillGridPath(
                        in_graph,
                        spen.Brush,
                        in_SetGrid,
                        in_shiftX,
                        in_shiftY,
                       1);
                        spen.Dispose();
                    }
                    else
                    {
                        clr1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGBFill1);
                        // The gradient box starts at the top of the left edge, is as wide as the
                        // bottom edge and as tall as the left edge.
                        RectangleF r = new RectangleF(
                            (float)(in_SetGrid.objSetLine1[0].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                            (float)(in_SetGrid.objSetLine1[0].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY),
                            (float)((in_SetGrid.objSetLine1[1].pointX_ - in_SetGrid.objSetLine1[1].pointX)),
                            (float)((in_SetGrid.objSetLine1[0].pointY_ - in_SetGrid.objSetLine1[0].pointY)));
                        w3 = GetLinearGradientMode(in_SetGrid.Gradiention);
                        System.Drawing.Drawing2D.LinearGradientBrush lgb =
                            new System.Drawing.Drawing2D.LinearGradientBrush(
                                r,
                                w2,
                                clr1,
                                w3);
                        lgb.GammaCorrection = true;
                        DrawFillGridPath(
                            in_graph,
                            lgb,
                            in_SetGrid,
                            in_shiftX,
                            in_shiftY,
                            1);
                        lgb.Dispose();
                    }
                }
                else
                {
                    // MoreTopFill fills the strip from the top edge down to the first horizontal
                    // line, shaped by the bool-argument path builder so its top corners can be
                    // rounded.
                    if (in_SetGrid.MoreTopFill)
                    {
                        clr6 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.MoreTopARGBFill);
                        clr6 = Color.FromArgb(in_SetGrid.Alpha, clr6);
                        if (in_SetGrid.MoreTopGradiention == 0)
                        {
                            epen = new Pen(clr6);
                            DrawFillGridPath(
                            in_graph,
                            epen.Brush,
                            in_SetGrid,
                            in_shiftX,
                            in_shiftY,
                           1,
                           true);
                            epen.Dispose();
                        }
                        else
                        {
                            clr2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.MoreTopARGBFill1);
                            // This gradient box runs from the top-left corner to the right end of
                            // the first horizontal line.
                            RectangleF r = new RectangleF(
                                (float)(in_SetGrid.objSetLine1[0].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                                (float)(in_SetGrid.objSetLine1[0].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY),
                                (float)((in_SetGrid.objSetLine3[0].pointX_ - in_SetGrid.objSetLine1[0].pointX)),
                                (float)((in_SetGrid.objSetLine3[0].pointY_ - in_SetGrid.objSetLine1[0].pointY)));
                            w3 = GetLinearGradientMode(in_SetGrid.MoreTopGradiention);
                            System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                new System.Drawing.Drawing2D.LinearGradientBrush(
                                    r,
                                    clr6,
                                    clr2,
                                    w3);
                            lgb.GammaCorrection = true;
                            DrawFillGridPath(
                                in_graph,
                                lgb,
                                in_SetGrid,
                                in_shiftX,
                                in_shiftY,
                                1,
                                true);
                            lgb.Dispose();
                        }
                    }
                    // The Top and Bottom pens exist only when their fill is on; each is used and
                    // disposed only under the same flag.
                    spen = null;
                    epen = null;
                    if (in_SetGrid.TopFill)
                    {
                        clr5 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.TopARGBFill);
                        clr7 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.TopARGBFill1);
                        clr5 = Color.FromArgb(in_SetGrid.Alpha, clr5);
                        spen = new Pen(clr5);
                    }
                    if (in_SetGrid.BottomFill)
                    {
                        w4 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.BottomARGBFill);
                        clr8 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.BottomARGBFill1);
                        w4 = Color.FromArgb(in_SetGrid.Alpha, w4);
                        epen = new Pen(w4);
                    }
                    //塗りつぶす区画の開始位置
                    if (in_SetGrid.MoreTopFill)
                    {
                        // Strips are numbered from 0 above the first horizontal line to
                        // objSetLine3.Length below the last. Without MoreTopFill, Top fills even
                        // strips and Bottom odd ones; with it, strip 0 is already filled, the loop
                        // starts at 1, Top takes odd strips and Bottom even ones. For three lines
                        // and no MoreTopFill, Top fills 0 and 2 and Bottom fills 1 and 3.
                        start = 1;
                        end = 1;
                        endB = 0;
                    }
                    else
                    {
                        start = 0;
                        end = 0;
                        endB = 1;
                    }
                    for (ii = start;
                        ii < in_SetGrid.objSetLine3.Length + 1;
                        ii++)
                    {
                        // Strip 0 and the last strip have the outline's rounded corners and are
                        // filled as paths; each strip between two horizontal lines is a plain
                        // rectangle from line ii - 1 to line ii.
                        if (in_SetGrid.TopFill && ii % 2 == end)
                        {
                            if (ii == 0)
                            {
                                sx = in_SetGrid.objSetLine1[0].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX;
                                sy = in_SetGrid.objSetLine1[0].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY;
                                fx = in_SetGrid.objSetLine3[ii].pointX_ - in_SetGrid.objSetLine1[0].pointX;
                                fy = in_SetGrid.objSetLine3[ii].pointY_ - in_SetGrid.objSetLine1[0].pointY;
                            }
                            else if (ii == in_SetGrid.objSetLine3.Length)
                            {
                                sx = in_SetGrid.objSetLine3[ii - 1].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX;
                                sy = in_SetGrid.objSetLine3[ii - 1].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY;
                                fx = in_SetGrid.objSetLine1[1].pointX_ - in_SetGrid.objSetLine3[ii - 1].pointX;
                                fy = in_SetGrid.objSetLine1[1].pointY_ - in_SetGrid.objSetLine3[ii - 1].pointY;
                            }
                            else
                            {
                                sx = in_SetGrid.objSetLine3[ii - 1].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX;
                                sy = in_SetGrid.objSetLine3[ii - 1].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY;
                                fx = in_SetGrid.objSetLine3[ii].pointX_ - in_SetGrid.objSetLine3[ii - 1].pointX;
                                fy = in_SetGrid.objSetLine3[ii].pointY_ - in_SetGrid.objSetLine3[ii - 1].pointY;
                            }
                            if (in_SetGrid.TopGradiention == 0)
                            {
                                if (ii == 0)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        spen.Brush,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                       1,
                                       true);
                                }
                                else if (ii == in_SetGrid.objSetLine3.Length)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        spen.Brush,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                       1,
                                       0);
                                }
                                else
                                {
                                    // Middle strips with a flat Top colour are filled directly as
                                    // rectangles.
                                    in_graph.FillRectangle(spen.Brush, (float)sx, (float)sy, (float)fx, (float)fy);
                                }
                            }
                            else
                            {
                                w3 = GetLinearGradientMode(in_SetGrid.TopGradiention);
                                RectangleF r = new RectangleF(
                                    (float)sx,
                                    (float)sy,
                                    (float)fx,
                                    (float)fy);
                                System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(
                                        r,
                                        clr5,
                                        clr7,
                                        w3);
                                lgb.GammaCorrection = true;
                                if (ii == 0)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        lgb,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                        1,
                                        true);
                                }
                                else if (ii == in_SetGrid.objSetLine3.Length)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        lgb,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                       1,
                                       0);
                                }
                                else
                                {
                                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillRectangle(lgb, r));
                                }
                                lgb.Dispose();
                            }
                        }
                        // A Bottom strip never has index 0, because it needs an odd ii or the loop
                        // starts at 1, so reading objSetLine3[ii - 1] stays in range.
                        if (in_SetGrid.BottomFill && ii % 2 == endB)
                        {
                            if (ii == in_SetGrid.objSetLine3.Length)
                            {
                                sx = in_SetGrid.objSetLine3[ii - 1].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX;
                                sy = in_SetGrid.objSetLine3[ii - 1].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY;
                                fx = in_SetGrid.objSetLine1[1].pointX_ - in_SetGrid.objSetLine3[ii - 1].pointX;
                                fy = in_SetGrid.objSetLine1[1].pointY_ - in_SetGrid.objSetLine3[ii - 1].pointY;
                            }
                            else
                            {
                                sx = in_SetGrid.objSetLine3[ii - 1].pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX;
                                sy = in_SetGrid.objSetLine3[ii - 1].pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY;
                                fx = in_SetGrid.objSetLine3[ii].pointX_ - in_SetGrid.objSetLine3[ii - 1].pointX;
                                fy = in_SetGrid.objSetLine3[ii].pointY_ - in_SetGrid.objSetLine3[ii - 1].pointY;
                            }
                            // Bottom strips follow the same split as Top: the last strip as a path
                            // with the outline's bottom corners, the others as rectangles, flat or
                            // with a gradient from BottomARGBFill to BottomARGBFill1.
                            if (in_SetGrid.BottomGradiention == 0)
                            {
                                if (ii == in_SetGrid.objSetLine3.Length)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        epen.Brush,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                       1,
                                       0);
                                }
                                else
                                {
                                    in_graph.FillRectangle(epen.Brush, (float)sx, (float)sy, (float)fx, (float)fy);
                                }
                            }
                            else
                            {
                                w3 = GetLinearGradientMode(in_SetGrid.BottomGradiention);
                                RectangleF r = new RectangleF(
                                    (float)sx,
                                    (float)sy,
                                    (float)fx,
                                    (float)fy);
                                System.Drawing.Drawing2D.LinearGradientBrush lgb =
                                    new System.Drawing.Drawing2D.LinearGradientBrush(
                                        r,
                                        w4,
                                        clr8,
                                        w3);
                                lgb.GammaCorrection = true;
                                if (ii == in_SetGrid.objSetLine3.Length)
                                {
                                    DrawFillGridPath(
                                        in_graph,
                                        lgb,
                                        in_SetGrid,
                                        in_shiftX,
                                        in_shiftY,
                                       1,
                                       0);
                                }
                                else
                                {
                                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillRectangle(lgb, r));
                                }
                                lgb.Dispose();
                            }

                        }
                    }
                    if (in_SetGrid.TopFill)
                    {
                        spen.Dispose();
                    }
                    if (in_SetGrid.BottomFill)
                    {
                        epen.Dispose();
                    }
                }
                if (in_SetGrid.AntiAlias)
                {
                    in_graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    in_graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                }
                // Rule lines use ARGB with the object's Alpha, Thick as pen width, and the same
                // dash codes as DrawLine.
                w2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetGrid.ARGB);
                w2 = Color.FromArgb(in_SetGrid.Alpha, w2);
                pen = new Pen(w2);
                pen.Width = (float)(in_SetGrid.Thick);
                pen.Brush = new SolidBrush(w2);
                if (in_SetGrid.DashStyle == 0)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
                else if (in_SetGrid.DashStyle == 1)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                else if (in_SetGrid.DashStyle == 3)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                }
                else if (in_SetGrid.DashStyle == 4)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                }
                else if (in_SetGrid.DashStyle == 2)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
                // The outline is stroked through the Pen overload, then every vertical line in
                // objSetLine2 and every horizontal line in objSetLine3 is drawn, each moved by the
                // gap adjustment and the slot shift.
                DrawFillGridPath(
                    in_graph,
                    pen,
                    in_SetGrid,
                    in_shiftX,
                    in_shiftY,
                    1);
                //縦線
                for (ii = 0; ii < in_SetGrid.objSetLine2.Length; ii++)
                {
                    // w1 is declared inside the loop, so each callback captures the line it was
                    // created for.
                    setLine w1 = in_SetGrid.objSetLine2[ii];
                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawLine(
                        pen,
                        (float)(w1.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                        (float)(w1.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY),
                        (float)(w1.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                        (float)(w1.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY)));
                }
                //横線
                for (ii = 0; ii < in_SetGrid.objSetLine3.Length; ii++)
                {
                    setLine w1 = in_SetGrid.objSetLine3[ii];
                    DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawLine(
                        pen,
                        (float)(w1.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                        (float)(w1.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY),
                        (float)(w1.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX),
                        (float)(w1.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY)));
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message,
                    "MyPrinterSub.DrawGrid",
                    "",
                    MessageBoxIcon.Error);
            }
            finally
            {
                if (in_SetGrid.AntiAlias)
                {
                    in_graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    in_graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
                }
            }
        }

        /// <summary>
        /// Maps gradient codes to directions: 1 Horizontal, 2 Vertical, 3 ForwardDiagonal, 4
        /// BackwardDiagonal; any other code, including 0, yields Vertical.
        /// </summary>
        public static System.Drawing.Drawing2D.LinearGradientMode GetLinearGradientMode(int in_Gradiention)
        {
            System.Drawing.Drawing2D.LinearGradientMode w3 = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            if (in_Gradiention == 1)
            {
                w3 = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            }
            else if (in_Gradiention == 2)
            {
                w3 = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            }
            else if (in_Gradiention == 3)
            {
                w3 = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            }
            else if (in_Gradiention == 4)
            {
                w3 = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            }
            return w3;
        }

        /// <summary>
        /// The overloads build the grid path and differ in how they paint it: the Pen overload
        /// strokes it, Brush overloads fill it directly, and LinearGradientBrush overloads fill it
        /// inside PageToWorld. C# picks the overload from the static type, so a gradient brush
        /// passed as a plain Brush is filled without PageToWorld. The extra bool or int argument
        /// selects the path builder by its type: bool for the top strip, int for the bottom strip.
        /// </summary>
        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Pen in_pen,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Strokes the whole rounded outline with in_pen inside PageToWorld.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat);
            //--- 輪郭線で描画
            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.DrawPath(in_pen, thisPath));
            thisPath.Dispose();
        }

        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Brush in_brush,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills the whole rounded outline directly, without PageToWorld.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat);
            //--- 塗りつぶしで描画
            in_graph.FillPath(in_brush, thisPath);
            thisPath.Dispose();
        }

        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Brush in_brush,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           bool in_Dummy)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills only the top strip, built by the bool-argument path builder.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat,
               in_Dummy);
            //--- 塗りつぶしで描画
            in_graph.FillPath(in_brush, thisPath);
            thisPath.Dispose();
        }
        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Brush in_brush,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           int in_Dummy)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills only the bottom strip, built by the int-argument path builder.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat,
               in_Dummy);
            //--- 塗りつぶしで描画
            in_graph.FillPath(in_brush, thisPath);
            thisPath.Dispose();
        }

        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.LinearGradientBrush in_lgb,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills the whole outline with the gradient brush inside PageToWorld.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
                in_pat);
            //--- 塗りつぶしで描画
            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillPath(in_lgb, thisPath));
            thisPath.Dispose();
        }
        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.LinearGradientBrush in_lgb,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           int in_Dummy)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills the bottom strip with the gradient brush inside PageToWorld.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat,
               in_Dummy);
            //--- 塗りつぶしで描画
            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillPath(in_lgb, thisPath));
            thisPath.Dispose();
        }

        public static void DrawFillGridPath(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.LinearGradientBrush in_lgb,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           bool in_Dummy)
        {
            //------ 布石
            System.Drawing.Drawing2D.GraphicsPath thisPath = new System.Drawing.Drawing2D.GraphicsPath();
            //------ 重要：こうすることで始点と終点を結ばなくて済みます。
            thisPath.StartFigure();
            // Fills the top strip with the gradient brush inside PageToWorld.
            DrawFillGridPathSub(
                in_graph,
                thisPath,
                in_SetGrid,
                in_shiftX,
                in_shiftY,
               in_pat,
               in_Dummy);
            //--- 塗りつぶしで描画
            DraneVio.PageUnits.PageToWorld(in_graph, (kx, ky) => in_graph.FillPath(in_lgb, thisPath));
            thisPath.Dispose();
        }

        private static void DrawFillGridPathSub(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.GraphicsPath in_path,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat)
        {
            // Appends the full outline to in_path from objSetLine1: entry 0 is the left edge
            // walked down, 1 the bottom walked right, 2 the right edge walked up, 3 the top walked
            // left. Each corner flagged in objArc becomes a quarter arc of radius ArcX by ArcY,
            // and the two edges meeting there are shortened by that radius.
            float SX, SY, EX, EY,X1,Y1,X2,Y2,X3,Y3,X4,Y4;
            float sx, sy, ex, ey;
            float ArcX;
            float ArcY;
            float aaX;
            float aaY;
            // Pattern 0 uses the lines' dot coordinates and converts the arc radii with MmToDotX
            // and MmToDotY; any other pattern uses page positions plus gap and shift with the
            // radii as stored. Every caller in this class passes 1.
            if (in_pat == 0)
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X1 = (float)(w2.pointX_dot);
                Y1 = (float)(w2.pointY_dot);
                X2 = (float)(w2.pointX_dot_);
                Y2 = (float)(w2.pointY_dot_);
                setLine w3 = in_SetGrid.objSetLine1[1];
                SX = (float)(w3.pointX_dot);
                SY = (float)(w3.pointY_dot);
                EX = (float)(w3.pointX_dot_);
                EY = (float)(w3.pointY_dot_);
                setLine w4 = in_SetGrid.objSetLine1[2];
                X3 = (float)(w4.pointX_dot);
                Y3 = (float)(w4.pointY_dot);
                X4 = (float)(w4.pointX_dot_);
                Y4 = (float)(w4.pointY_dot_);
                setLine w1 = in_SetGrid.objSetLine1[3];
                sx = (float)(w1.pointX_dot);
                sy = (float)(w1.pointY_dot);
                ex = (float)(w1.pointX_dot_);
                ey = (float)(w1.pointY_dot_);
                ArcX = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_SetGrid.objArc.ArcX));
                ArcY = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_SetGrid.objArc.ArcY));
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            else
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X1 = (float)(w2.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y1 = (float)(w2.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                X2 = (float)(w2.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y2 = (float)(w2.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w3 = in_SetGrid.objSetLine1[1];
                SX = (float)(w3.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                SY = (float)(w3.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                EX = (float)(w3.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                EY = (float)(w3.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w4 = in_SetGrid.objSetLine1[2];
                X3 = (float)(w4.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y3 = (float)(w4.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                X4 = (float)(w4.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y4 = (float)(w4.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w1 = in_SetGrid.objSetLine1[3];
                sx = (float)(w1.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                sy = (float)(w1.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                ex = (float)(w1.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                ey = (float)(w1.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                ArcX = (float)(in_SetGrid.objArc.ArcX);
                ArcY = (float)(in_SetGrid.objArc.ArcY);
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            if (in_SetGrid.objArc.LTChecked)
            {
                // The top-left arc's box is twice the radius, so the sweep from 270 back to 180
                // degrees runs from (X1 + ArcX, Y1) to (X1, Y1 + ArcY); with radius 5 at (0, 0)
                // that is (5, 0) to (0, 5), where the left edge then starts.
                in_path.AddArc(X1, Y1, aaX, aaY, 270, -90);
                if (in_SetGrid.objArc.LBChecked)
                {
                    in_path.AddLine(X1, Y1 + ArcY, X2, Y2 - ArcY);
                }
                else
                {
                    in_path.AddLine(X1, Y1 + ArcY, X2, Y2);
                }
            }
            else
            {
                if (in_SetGrid.objArc.LBChecked)
                {
                    in_path.AddLine(X1, Y1, X2, Y2 - ArcY);
                }
                else
                {
                    in_path.AddLine(X1, Y1, X2, Y2);
                }
            }
            if (in_SetGrid.objArc.LBChecked)
            {
                // The bottom-left arc sits in a box ending at the bottom edge's start and sweeps
                // from 180 to 90 degrees, ending at (SX + ArcX, SY), where the bottom edge begins.
                in_path.AddArc(SX, SY - aaY, aaX, aaY, 180, -90);
                if (in_SetGrid.objArc.RBChecked)
                {
                    in_path.AddLine(SX + ArcX, SY, EX - ArcX, EY);
                }
                else
                {
                    in_path.AddLine(SX + ArcX, SY, EX, EY);
                }
            }
            else
            {
                if (in_SetGrid.objArc.RBChecked)
                {
                    in_path.AddLine(SX, SY, EX - ArcX, EY);
                }
                else
                {
                    in_path.AddLine(SX, SY, EX, EY);
                }
            }
            if (in_SetGrid.objArc.RBChecked)
            {
                // The bottom-right arc sweeps from 90 to 0 degrees and ends on the right edge one
                // radius above its lower end, where the upward right edge starts.
                in_path.AddArc(EX - aaX, EY - aaY, aaX, aaY, 90, -90);
                if (in_SetGrid.objArc.RTChecked)
                {
                    in_path.AddLine(X4, Y4 - ArcY, X3, Y3 + ArcY);
                }
                else
                {
                    in_path.AddLine(X4, Y4 - ArcY, X3, Y3);
                }
            }
            else
            {
                if (in_SetGrid.objArc.RTChecked)
                {
                    in_path.AddLine(X4, Y4, X3, Y3 + ArcY);
                }
                else
                {
                    in_path.AddLine(X4, Y4, X3, Y3);
                }
            }
            if (in_SetGrid.objArc.RTChecked)
            {
                // The top-right arc sweeps from 0 to -90 degrees and ends one radius left of the
                // top edge's right end, from where the top edge runs back towards the start.
                in_path.AddArc(ex - aaX, ey, aaX, aaY, 0, -90);
                if (in_SetGrid.objArc.LTChecked)
                {
                    in_path.AddLine(ex - ArcX, ey, sx + ArcX, sy);
                }
                else
                {
                    in_path.AddLine(ex - ArcX, ey, sx, sy);
                }
            }
            else
            {
                if (in_SetGrid.objArc.LTChecked)
                {
                    in_path.AddLine(ex, ey, sx + ArcX , sy);
                }
                else
                {
                    in_path.AddLine(ex, ey, sx, sy);
                }
            }
        }
        private static void DrawFillGridPathSub(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.GraphicsPath in_path,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           bool in_Dummy)
        {
            // Appends only the top strip: down the left edge to the first horizontal line, along
            // that line, up the right edge, and back along the top edge. Only the top-left and
            // top-right corners can be rounded.
            float SX, SY, EX, EY, X1, Y1, X3, Y3;
            float sx, sy, ex, ey;
            float ArcX;
            float ArcY;
            float aaX;
            float aaY;
            if (in_pat == 0)
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X1 = (float)(w2.pointX_dot);
                Y1 = (float)(w2.pointY_dot);
                setLine w3 = in_SetGrid.objSetLine3[0];
                SX = (float)(w3.pointX_dot);
                SY = (float)(w3.pointY_dot);
                EX = (float)(w3.pointX_dot_);
                EY = (float)(w3.pointY_dot_);
                setLine w4 = in_SetGrid.objSetLine1[2];
                X3 = (float)(w4.pointX_dot);
                Y3 = (float)(w4.pointY_dot);
                setLine w1 = in_SetGrid.objSetLine1[3];
                sx = (float)(w1.pointX_dot);
                sy = (float)(w1.pointY_dot);
                ex = (float)(w1.pointX_dot_);
                ey = (float)(w1.pointY_dot_);
                ArcX = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_SetGrid.objArc.ArcX));
                ArcY = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_SetGrid.objArc.ArcY));
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            else
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X1 = (float)(w2.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y1 = (float)(w2.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w3 = in_SetGrid.objSetLine3[0];
                SX = (float)(w3.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                SY = (float)(w3.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                EX = (float)(w3.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                EY = (float)(w3.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w4 = in_SetGrid.objSetLine1[2];
                X3 = (float)(w4.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y3 = (float)(w4.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                setLine w1 = in_SetGrid.objSetLine1[3];
                sx = (float)(w1.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                sy = (float)(w1.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                ex = (float)(w1.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                ey = (float)(w1.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                ArcX = (float)(in_SetGrid.objArc.ArcX);
                ArcY = (float)(in_SetGrid.objArc.ArcY);
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            if (in_SetGrid.objArc.LTChecked)
            {
                in_path.AddArc(X1, Y1, aaX, aaY, 270, -90);
                in_path.AddLine(X1, Y1 + ArcY, SX, SY);
            }
            else
            {
                in_path.AddLine(X1, Y1 + ArcY, SX, SY);
            }
            in_path.AddLine(SX, SY, EX, EY);
            if (in_SetGrid.objArc.RTChecked)
            {
                in_path.AddLine(EX, EY, X3, Y3 + ArcY);
            }
            else
            {
                in_path.AddLine(EX, EY, X3, Y3);
            }
            if (in_SetGrid.objArc.RTChecked)
            {
                in_path.AddArc(ex - aaX, ey, aaX, aaY, 0, -90);
                if (in_SetGrid.objArc.LTChecked)
                {
                    in_path.AddLine(ex - ArcX, ey, sx + ArcX, sy);
                }
                else
                {
                    in_path.AddLine(ex - ArcX, ey, sx, sy);
                }
            }
            else
            {
                if (in_SetGrid.objArc.LTChecked)
                {
                    in_path.AddLine(ex, ey, sx + ArcX, sy);
                }
                else
                {
                    in_path.AddLine(ex, ey, sx, sy);
                }
            }
        }

        private static void DrawFillGridPathSub(
            System.Drawing.Graphics in_graph,
            System.Drawing.Drawing2D.GraphicsPath in_path,
            setGrid in_SetGrid,
            double in_shiftX,
            double in_shiftY,
           int in_pat,
           int in_Dummy)
        {
            // Appends only the bottom strip: from the left end of the last horizontal line down
            // the left edge, along the bottom edge, up the right edge to that line's right end,
            // and back along it. Only the bottom-left and bottom-right corners can be rounded.
            float SX, SY, EX, EY, X2, Y2, X4, Y4;
            float sx, sy, ex, ey;
            float ArcX;
            float ArcY;
            float aaX;
            float aaY;
            if (in_pat == 0)
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X2 = (float)(w2.pointX_dot_);
                Y2 = (float)(w2.pointY_dot_);

                setLine w3 = in_SetGrid.objSetLine1[1];
                SX = (float)(w3.pointX_dot);
                SY = (float)(w3.pointY_dot);
                EX = (float)(w3.pointX_dot_);
                EY = (float)(w3.pointY_dot_);

                setLine w4 = in_SetGrid.objSetLine1[2];
                X4 = (float)(w4.pointX_dot_);
                Y4 = (float)(w4.pointY_dot_);

                setLine w1 = in_SetGrid.objSetLine3[in_SetGrid.objSetLine3.Length - 1];
                sx = (float)(w1.pointX_dot);
                sy = (float)(w1.pointY_dot);
                ex = (float)(w1.pointX_dot_);
                ey = (float)(w1.pointY_dot_);

                ArcX = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_SetGrid.objArc.ArcX));
                ArcY = (float)(MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_SetGrid.objArc.ArcY));
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            else
            {
                setLine w2 = in_SetGrid.objSetLine1[0];
                X2 = (float)(w2.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y2 = (float)(w2.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);

                setLine w3 = in_SetGrid.objSetLine1[1];
                SX = (float)(w3.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                SY = (float)(w3.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                EX = (float)(w3.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                EY = (float)(w3.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);

                setLine w4 = in_SetGrid.objSetLine1[2];
                X4 = (float)(w4.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                Y4 = (float)(w4.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);

                setLine w1 = in_SetGrid.objSetLine3[in_SetGrid.objSetLine3.Length - 1];
                sx = (float)(w1.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                sy = (float)(w1.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
                ex = (float)(w1.pointX_ + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                ey = (float)(w1.pointY_ + MyClass.AdjustParam.gapAdjustY + in_shiftY);

                ArcX = (float)(in_SetGrid.objArc.ArcX);
                ArcY = (float)(in_SetGrid.objArc.ArcY);
                aaX = ArcX * 2;
                aaY = ArcY * 2;
            }
            if (in_SetGrid.objArc.LBChecked)
            {
                in_path.AddLine(sx, sy, X2, Y2 - ArcY);
            }
            else
            {
                in_path.AddLine(sx, sy, X2, Y2);
            }
            if (in_SetGrid.objArc.LBChecked)
            {
                in_path.AddArc(SX, SY - aaY, aaX, aaY, 180, -90);
                if (in_SetGrid.objArc.RBChecked)
                {
                    in_path.AddLine(SX + ArcX, SY, EX - ArcX, EY);
                }
                else
                {
                    in_path.AddLine(SX + ArcX, SY, EX, EY);
                }
            }
            else
            {
                if (in_SetGrid.objArc.RBChecked)
                {
                    in_path.AddLine(SX, SY, EX - ArcX, EY);
                }
                else
                {
                    in_path.AddLine(SX, SY, EX, EY);
                }
            }
            if (in_SetGrid.objArc.RBChecked)
            {
                in_path.AddArc(EX - aaX, EY - aaY, aaX, aaY, 90, -90);
                in_path.AddLine(X4, Y4 - ArcY, ex, ey);
            }
            else
            {
                in_path.AddLine(X4, Y4, ex, ey);
            }
            in_path.AddLine(ex, ey, sx, sy);

        }

        /// <summary>
        /// チャート描画
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_iPage"></param>
        /// <param name="in_iDim"></param>
        /// <returns></returns>
        private static int ChartDsp(Graphics in_graph, int in_iPage, int in_iDim)
        {
            // Draws chart object in_iDim once per slot from the picture named by its str plus .jpg
            // in TempFolder, stretched into the object's own position and size; every slot uses
            // the same box, and no ChkOutPage test is made. In the KataFlag 0 layout
            // MeisiCondition(pPos) returning 1 ends the object. Returns 0, or -1 after reporting
            // an exception.
            int ii;
            int jj;
            int iErr = 0;
            int pPos = 0;
            int iHnum = 1;
            int iHensuu = 1;
            int meisiTotyuuKishuFlag = 0;
            Point pt;
            try
            {
                if (MyClass.MyProject.KataFlag == 0)     //帳票
                {
                    Tyouhyou(ref iHnum, ref iHensuu, ref pPos, in_iPage, 1);
                }
                else if (MyClass.MyProject.KataFlag == 1)//明細
                {
                    if (MyClass.MyProject.MeisiOnlyKojin)
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref pPos, in_iPage, 1);
                    }
                    else
                    {
                        Meisi(ref iHnum, ref iHensuu, ref pPos, ref meisiTotyuuKishuFlag, in_iPage);
                    }
                }
                for (jj = 0;
                    jj < iHensuu;
                    jj++)
                {
                    for (ii = 0;
                        ii < iHnum;
                        ii++)
                    {
                        if (meisiTotyuuKishuFlag == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            meisiTotyuuKishuFlag = 0;
                        }
                        if (MyClass.MyProject.KataFlag == 0)   //帳票
                        {
                            if (MyGraphics.MeisiCondition(pPos) == 1)
                            {
                                return 0;
                            }
                            pt = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, new Point(ii, jj));
                        }
                        setChart w = MyClass.objSetChart[in_iDim];
                        // The picture is loaded from disk for every slot and disposed right after
                        // drawing; a missing file throws into the catch and gives -1.
                        Bitmap iBitmap = new Bitmap(MyClass.TempFolder + w.str + ".jpg");
                        in_graph.DrawImage(
                           iBitmap,
                           new RectangleF((float)w.pointX, (float)w.pointY, (float)w.sizeX, (float)w.sizeY));
                        iBitmap.Dispose();
                        // pPos advances at the end of the body rather than in the loop header; the
                        // body has no continue, so each slot still moves to the next record.
                        pPos++;
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    1,
                    er.Message + "( " + in_iDim.ToString() + ")",
                    "MyPrinterSub.ChartDsp",
                    er.Message,
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }

        /// <summary>
        /// バーコード描画
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_iPat"></param>
        /// <param name="in_iPage"></param>
        /// <param name="in_iDim"></param>
        /// <returns></returns>
        private static int BarcodeDsp(
            Graphics in_graph,
            int in_iPat,
            int in_iPage,
            int in_iDim)
        {
            // Draws barcode object in_iDim on each slot of page in_iPage with the same layout
            // rules as MojiDsp, using ChkOutPage category 4. Each slot has its own try, so a
            // failure in one slot is reported and the result becomes -1. Returns 0 when nothing
            // failed.
            int iErr = 0;
            setBarcode w;
            int ii;
            int jj;
            int pPos = 0;
            int iHnum = 1;
            int iHensuu = 1;
            int Gx = 0;
            int Gy = 0;
            int meisiTotyuuKishuFlag = 0;
            Point pt;
            double marjinX = 0;
            double marjinY = 0;
            double fX;
            double fY;
            String sBuff;
            int iRec;
            try
            {
                iRec = in_iPage * MyClass.MyProject.PageRecordCnt;
                if (in_iPat == 0)   //個人
                {
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 0, 4, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return 0;
                    }
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref pPos, in_iPage, 0);
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        Meisi(ref iHnum, ref iHensuu, ref pPos, ref meisiTotyuuKishuFlag, in_iPage);
                    }
                }
                else                //固定
                {
                    if (LabelOption.ChkOutPage(in_iDim, iRec, 1, 4, MyPrinter.pub_iRecCnt) == 0)
                    {
                        return iErr;
                    }
                    if (MyClass.MyProject.KataFlag == 0)     //帳票
                    {
                        Tyouhyou(ref iHnum, ref iHensuu, ref pPos, in_iPage, 1);
                    }
                    else if (MyClass.MyProject.KataFlag == 1)//明細
                    {
                        if (MyClass.MyProject.MeisiOnlyKojin)
                        {
                            Tyouhyou(ref iHnum, ref iHensuu, ref pPos, in_iPage, 1);
                        }
                        else
                        {
                            Meisi(ref iHnum, ref iHensuu, ref pPos, ref meisiTotyuuKishuFlag, in_iPage);
                        }
                    }
                }

                for (jj = 0;
                     jj < iHensuu;
                     jj++)
                {
                    for (ii = 0;
                         ii < iHnum;
                         pPos++, ii++)
                    {
                        if (meisiTotyuuKishuFlag == 1)
                        {
                            ii = MyClass.MeisiStartPoint.X;
                            jj = MyClass.MeisiStartPoint.Y;
                            meisiTotyuuKishuFlag = 0;
                        }
                        try
                        {
                            if (in_iPat == 0)
                            {
                                // The per-record barcode data holds one entry per object per
                                // record, so its length divided by the object count is the record
                                // count; reaching it ends the object.
                                if (MyClass.dbKojinBarcode.dbKojinData.Length / MyClass.objSetBarcodeKojin.Length <= pPos)
                                {
                                    return 0;
                                }
                                if (!MyClass.dbKojinBarcode.yuko[pPos])
                                {
                                    continue;
                                }
                                // MeisiYukoMuko is tested in both layouts here; it only skips when
                                // per-record selection is on.
                                if (MeisiYukoMuko(pPos) == 0)
                                {
                                    continue;
                                }

                                // SetKojinBarcodeBarText runs for pPos before the settings are
                                // fetched and their BarText read below.
                                MyClass.SetKojinBarcodeBarText(pPos);  //Ver3.0.8へ

                                w = MyClass.objSetBarcodeKojin[in_iDim];
                            }
                            else
                            {
                                if (MyClass.MyProject.KataFlag == 1)
                                {
                                    if (MyGraphics.MeisiCondition(pPos) == 1)
                                    {
                                        return iErr;
                                    }
                                    if (MeisiYukoMuko(pPos) == 0)
                                    {
                                        continue;
                                    }
                                }
                                w = MyClass.objSetBarcode[in_iDim];
                            }
                            if (w.notDsp)
                            {
                                return 0;
                            }
                            if (MyClass.MyProject.KataFlag == 0)
                            {
                                //複数表示はしない
                                if (ii > 0 && w.SingleDsp)
                                {
                                    return (iErr);
                                }
                                // Slot shift rules match MojiDsp: KataFlag 0 uses the barcode's
                                // own margins times ii on both axes, KataFlag 1 the project
                                // margins and CorrectPoint's cell.
                                marjinX = w.RecordMarjinX;
                                marjinY = w.RecordMarjinY;
                                Gx = ii;
                                Gy = ii;
                            }
                            else if (MyClass.MyProject.KataFlag == 1)
                            {
                                marjinX = MyClass.MyProject.MarjinX;
                                marjinY = MyClass.MyProject.MarjinY;
                                pt = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, new Point(ii, jj));
                                Gx = pt.X;
                                Gy = pt.Y;
                                if (in_iPat == 1 && MyClass.MyProject.MeisiOnlyKojin)
                                {
                                    Gx = ii;
                                    Gy = ii;
                                }
                            }
                            // Only the slot shift is computed here; barDsp adds the object point
                            // and the gap adjustment.
                            fX = Gx * marjinX;
                            fY = Gy * marjinY;

                            //@[]で記述されたシステム変数を置換 Ver3.0
                            sBuff = w.BarText;
                            // BarText holds the substituted text only while drawing and is put
                            // back afterwards, so the stored text keeps its @[ ] markers for the
                            // next slot and the next page.
                            w.BarText = SetStringVariable(sBuff, pPos);
                            // Kind picks the symbology: 0 the custom barcode drawn from GetZipAdr,
                            // 1 JAN, 2 Code 39, 3 Code 128, 4 NW-7, 5 ITF, 6 QR; other kinds draw
                            // nothing.
                            if (w.Kind == 0)
                            {
                                DraneVio.CustomBarcode m = new DraneVio.CustomBarcode(in_graph);
                                barDsp(m, w, in_iPage, fX, fY);
                            }
                            else if (w.Kind == 1)
                            {
                                DraneVio.JanBarcode m = new DraneVio.JanBarcode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            else if (w.Kind == 2)
                            {
                                DraneVio.Code39Barcode m = new DraneVio.Code39Barcode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            else if (w.Kind == 3)
                            {
                                DraneVio.Code128Barcode m = new DraneVio.Code128Barcode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            else if (w.Kind == 4)
                            {
                                DraneVio.Nw7Barcode m = new DraneVio.Nw7Barcode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            else if (w.Kind == 5)
                            {
                                DraneVio.ItfBarcode m = new DraneVio.ItfBarcode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            else if (w.Kind == 6)
                            {
                                DraneVio.QRCode m = new DraneVio.QRCode(in_graph);
                                barDsp(m, w, fX, fY);
                            }
                            w.BarText = sBuff;
                        }
                        catch (Exception er)
                        {
                            MyClass.ExceptionMessageBox(
                                0,
                                er.Message + "(" + in_iPat.ToString() + " " + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                                "MyPrinterSub.BarcodeDsp-0",
                                "",
                                MessageBoxIcon.Error);
                            iErr = -1;
                            // break leaves only the slot loop, so the next row is still attempted.
                            break;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message + "(" + in_iPat.ToString() + " " + in_iPage.ToString() + " " + in_iDim.ToString() + ")",
                    "MyPrinterSub.BarcodeDsp-1",
                    "",
                    MessageBoxIcon.Error);
                iErr = -1;
            }
            return iErr;
        }

        private static void barDsp(DraneVio.CustomBarcode in_cb, setBarcode in_SetBarcode, int in_iPage, double in_shiftX, double in_shiftY)
        {
            // Places the barcode at the object point plus gap and shift. Landscape 0 to 3 map to
            // Horizontal, HorizontalReverse, VerticalUp and VerticalDown; other values leave
            // Direction as it was. The drawn data is the pair of strings GetZipAdr returns from
            // the setting and in_iPage.
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            String stZip;
            String stAdr;
            MyClass.GetZipAdr(in_SetBarcode, out stZip, out stAdr, in_iPage);
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            in_cb.DrawBarcode(stZip, stAdr);
        }

        private static void barDsp(DraneVio.JanBarcode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            // TextFlg comes from DspOcr and Length from the text's length; when SetCode returns
            // false nothing is drawn and no error is raised.
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            if (in_cb.SetCode(in_SetBarcode.BarText))
            {
                in_cb.DrawBarcode();
            }
        }

        /// <summary>
        /// Code 39 also sets CharacterGap, ElementRatio and QuietZone. QuietZone is cast to int
        /// first, so a fractional setting is truncated, 2.7 becoming 2.
        /// </summary>
        private static void barDsp(DraneVio.Code39Barcode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)(int)in_SetBarcode.QuietZone;

            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            if (in_cb.SetCode(in_SetBarcode.BarText))
            {
                in_cb.DrawBarcode();
            }
        }

        /// <summary>
        /// Code 128 applies the same settings in the same order as Code 39, including the truncated
        /// QuietZone.
        /// </summary>
        private static void barDsp(DraneVio.Code128Barcode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)(int)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            if (in_cb.SetCode(in_SetBarcode.BarText))
            {
                in_cb.DrawBarcode();
            }
        }

        /// <summary>
        /// NW-7 applies the same settings as Code 39, including the truncated QuietZone.
        /// </summary>
        private static void barDsp(DraneVio.Nw7Barcode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)(int)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            if (in_cb.SetCode(in_SetBarcode.BarText))
            {
                in_cb.DrawBarcode();
            }
        }

        /// <summary>
        /// ITF applies the same settings as Code 39; nothing is drawn when SetCode rejects the
        /// text.
        /// </summary>
        private static void barDsp(DraneVio.ItfBarcode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.BarHeight = (float)in_SetBarcode.barHeight;
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            in_cb.CharacterGap = (float)in_SetBarcode.CharacterGap;
            in_cb.ElementRatio = (float)in_SetBarcode.ElementRatio;
            in_cb.QuietZone = (float)(int)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.TextFlg = in_SetBarcode.DspOcr;
            in_cb.Length = in_SetBarcode.BarText.Length;
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            if (in_cb.SetCode(in_SetBarcode.BarText))
            {
                in_cb.DrawBarcode();
            }
        }

        private static void barDsp(DraneVio.QRCode in_cb, setBarcode in_SetBarcode, double in_shiftX, double in_shiftY)
        {
            // QR: QuietZone is passed without the int cast used by the linear codes, so 2.7 stays
            // 2.7. With MaxSplit 1 one symbol is drawn at the object point; otherwise the text is
            // set once and pieces are drawn across a QRRow by QRCol grid, QRMarjinX apart within a
            // row and QRMarjinY between rows, until SplitCount pieces are drawn.
            in_cb.ModuleWidth = (float)in_SetBarcode.ModuleWidth;
            in_cb.QuietZone = (float)in_SetBarcode.QuietZone;
            if (in_SetBarcode.Landscape == 0)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.Horizontal;
            }
            else if (in_SetBarcode.Landscape == 1)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.HorizontalReverse;
            }
            else if (in_SetBarcode.Landscape == 2)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalUp;
            }
            else if (in_SetBarcode.Landscape == 3)
            {
                in_cb.Direction = DraneVio.BarcodeDirection.VerticalDown;
            }
            in_cb.Color = (Color)
                          TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_SetBarcode.color);
            in_cb.AntiBlur = (float)in_SetBarcode.AntiBlur;
            in_cb.Level = in_SetBarcode.Level;
            in_cb.Mask = in_SetBarcode.Mask;
            float X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
            float Y = (float)(in_SetBarcode.pointY + MyClass.AdjustParam.gapAdjustY + in_shiftY);
            in_cb.Location = new PointF(X, Y);
            in_cb.MaxSplit = in_SetBarcode.MaxSplit;
            in_cb.Version = in_SetBarcode.Version;
            if (in_cb.MaxSplit == 1)
            {
                if (in_cb.SetCode(in_SetBarcode.BarText))
                {
                    in_cb.DrawBarcode();
                }
            }
            else
            {
                if (in_cb.SetCode(in_SetBarcode.BarText))
                {
                    int ii, jj;
                    int cnt = 0;
                    for (ii = 0;
                        ii < in_SetBarcode.QRRow;
                        ii++)
                    {
                        for (jj = 0;
                            jj < in_SetBarcode.QRCol;
                            jj++)
                        {
                            // With SplitCount 3 and QRCol 2, pieces 0 and 1 fill the first row,
                            // piece 2 starts the second and the method returns; a grid with fewer
                            // cells than SplitCount leaves the remaining pieces undrawn.
                            in_cb.DrawBarcode(cnt);
                            X = X + (float)in_SetBarcode.QRMarjinX;
                            in_cb.Location = new PointF(X, Y);
                            cnt++;
                            if (cnt == in_cb.SplitCount)
                            {
                                return;
                            }
                        }
                        // Each new row starts again at the object's X.
                        X = (float)(in_SetBarcode.pointX + MyClass.AdjustParam.gapAdjustX + in_shiftX);
                        Y = Y + (float)in_SetBarcode.QRMarjinY;
                        in_cb.Location = new PointF(X, Y);
                    }
                }
            }
        }


        /// <summary>
        /// @[]で記述されたシステム変数があるなら置換する
        /// </summary>
        public static String SetStringVariable(String in_str, int in_dbNum)
        {
            // Replaces markers of the form @[0name] and @[1name]. Kind 0 takes record in_dbNum's
            // value of the first per-record text object whose str equals name; kind 1 takes the
            // sData of the first fixed text object with that str. Unknown names or kinds stay as
            // written. With Lineup 0 the text is returned untouched.
            String rtn = in_str;
            if (MyClass.Lineup == 0)
            {
                return rtn;
            }
            String buff;
            String compStr;
            char iKind;
            int pos;
            int ii = 0;
            while (true)
            {
                // Scanning runs over the original in_str while replacements go into rtn, so
                // inserted values are never scanned for further markers. For "No.@[0Code]" and a
                // record value A12 under object Code, the result is "No.A12".
                ii = in_str.IndexOf("@[", ii);
                if (ii == -1)
                {
                    return rtn;
                }
                iKind = in_str[ii + 2];
                ii += 3;
                pos = ii;
                for (; ii < in_str.Length; ii++)
                {
                    if (in_str[ii] == ']')
                    {
                        break;
                    }
                }
                // A marker without a closing bracket ends the scan and returns the replacements
                // made so far.
                if (ii == in_str.Length)
                {
                    return rtn;
                }
                buff = in_str.Substring(pos, ii - pos);
                if (iKind == '0')
                {
                    for (pos = 0; pos < MyClass.objSetDataKojin.Length; pos++)
                    {
                        if (MyClass.objSetDataKojin[pos].str == buff)
                        {
                            compStr = "@[0" + buff + "]";
                            // Replace changes every copy of the marker at once, so a repeated
                            // marker is fully handled at its first occurrence.
                            rtn = rtn.Replace(compStr, MyClass.dbKojinInput.dbKojinData[in_dbNum, pos]);
                            break;
                        }
                    }
                }
                else if (iKind == '1')
                {
                    for (pos = 0; pos < MyClass.objSetDataKotei.Length; pos++)
                    {
                        if (MyClass.objSetDataKotei[pos].str == buff)
                        {
                            compStr = "@[1" + buff + "]";
                            rtn = rtn.Replace(compStr, MyClass.objSetDataKotei[pos].sData);
                            break;
                        }
                    }
                }
                ii++;
            }
        }


        /// <summary>
        /// Ｘ行Ｙ列取得
        /// </summary>
        private static void Meisi(ref int in_iRecCnt, ref int in_iRecCnt1, ref int in_iRec, ref int in_TotyuuFlag, int in_iPage)
        {
            // Gives the KataFlag 1 grid of RecordCntX slots by RecordCntY rows and the first
            // record of the page. kishu is the number of cells before MeisiStartPoint, taken off
            // every page after the first. For a 3 by 4 grid starting at (1, 2), kishu is 7: page 0
            // starts at record 0 from cell 7, and page 1 at 12 - 7 = 5.
            in_iRecCnt = MyClass.MyProject.RecordCntX;
            in_iRecCnt1 = MyClass.MyProject.RecordCntY;
            int kishu = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
            in_iRec = in_iPage * in_iRecCnt * in_iRecCnt1;
            if (in_iRec >= kishu)
            {
                in_iRec = in_iRec - kishu;
            }
            // The flag tells the caller's first loop pass to jump to MeisiStartPoint; it is set
            // only when the page starts at record 0 and the start point is not the origin.
            if (MyClass.MeisiStartPoint.X != 0 || MyClass.MeisiStartPoint.Y != 0)
            {
                if (in_iRec == 0)
                {
                    in_TotyuuFlag = 1;
                }
            }
        }

        /// <summary>
        /// 帳票取得
        /// </summary>
        private static void Tyouhyou(ref int in_iRecCnt, ref int in_iRecCnt1, ref int in_iRec, int in_iPage, int in_iPat)
        {
            // Pattern 0 lays out PageRecordCnt slots in one row from record in_iPage *
            // PageRecordCnt, so page 3 with 2 per page starts at 6. Any other pattern gives one
            // slot at record dbNum; dividing and multiplying by 1 leaves dbNum unchanged.
            if (in_iPat == 0)  //個人
            {
                in_iRecCnt = MyClass.MyProject.PageRecordCnt;
                in_iRecCnt1 = 1;
                in_iRec = in_iPage * in_iRecCnt;
            }
            else
            {
                in_iRecCnt = 1;
                in_iRecCnt1 = 1;
                in_iRec = MyClass.dbNum / in_iRecCnt * in_iRecCnt;
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="in_graph"></param>
        /// <param name="in_iPage"></param>
        public static int GraphicRedraw(Graphics in_graph, int in_iPage)
        {
            //データ描画
            in_graph.PageUnit = GraphicsUnit.Millimeter;
            // The page unit has just been set to millimetres, so every coordinate drawn below is
            // in millimetres. A failing background or drawer returns -1 at once and leaves the
            // rest of the page undrawn; otherwise the result is 0.
            if (ImageDsp(in_graph) != 0)
            {
                return -1;
            }
            // Label options are computed from the page's first record: pub_iRecCnt holds the page
            // index, so page 3 with 4 records per page gives 12.
            LabelOption.CalcLabelOption(MyPrinter.pub_iRecCnt * MyClass.MyProject.PageRecordCnt);
            LabelOption.SetPagePrint();
            // PrintNum is walked from its last entry back to the first, so entries nearer the
            // front are drawn later and end up on top.
            int ii = MyClass.ObjectTotalNumber() - 1;

            //集計クリア
            LabelOption.CalcShoukeiClear();
            for (; ii >= 0; ii--)
            {
                // Kind picks the drawer: 0 and 1 text, 2 and 3 images, 4 and 5 barcodes, with even
                // kinds using pattern 0 and odd kinds pattern 1; 6 lines, 7 grids, 8 charts. Other
                // kinds draw nothing.
                int cnt = MyClass.PrintNum[ii].Index;
                if (MyClass.PrintNum[ii].Kind == 0)
                {
                    if (MojiDsp(in_graph, 0, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 1)
                {
                    setData w = MyClass.objSetDataKotei[cnt];
                    if (w.Kind == 5)
                    {
                        // Fixed SubTotal text is skipped in this pass so it is drawn after every
                        // other object has added to the totals.
                        if (w.CalcData.Kind == OpeKind.SubTotal)
                        {
                            //合計系は後で表示 ver3.2.3
                            continue;
                        }
                    }
                    if (MojiDsp(in_graph, 1, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 2)
                {
                    if (ImageDsp1(in_graph, 0, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 3)
                {
                    if (ImageDsp1(in_graph, 1, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 4)
                {
                    if (BarcodeDsp(in_graph, 0, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 5)
                {
                    if (BarcodeDsp(in_graph, 1, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 6)
                {
                    if (lineDsp(in_graph, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 7)
                {
                    if (GridDsp(in_graph, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
                else if (MyClass.PrintNum[ii].Kind == 8)
                {
                    if (ChartDsp(in_graph, in_iPage, cnt) != 0)
                    {
                        return -1;
                    }
                }
            }
            // Totals are closed only after the first pass; the second pass draws just the SubTotal
            // fixed text, and its failures do not change the result.
            LabelOption.CalcShoukeiEnd();
           
            ii = MyClass.ObjectTotalNumber() - 1;
            for (; ii >= 0; ii--)
            {
                int cnt = MyClass.PrintNum[ii].Index;
                if (MyClass.PrintNum[ii].Kind == 1)
                {
                    setData w = MyClass.objSetDataKotei[cnt];
                    if (w.Kind == 5)
                    {
                        if (w.CalcData.Kind == OpeKind.SubTotal)
                        {
                            MojiDsp(in_graph, 1, in_iPage, cnt);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 終了イベント発生
        /// </summary>
        /// <param name="ev"></param>
        public static void SendPrintEvent(SubProcessEndEvents in_ev, SubProcessEndEvents1 in_ev1)
        {

            // Acts only in auto mode: sets the event at index in_ev, waits on in_ev1, sets event 6
            // when the wait returns 1, then closes the progress bar. Outside auto mode neither the
            // events nor the progress bar are touched here.
            if (MyClass.spParameter.AutoMode == 1)
            {
                if (pub_Event != null)
                {
                    pub_Event.Event[(int)in_ev].Set();
                    if (pub_Event.WaitOne(in_ev1) == 1)
                    {
                        pub_Event.Event[6].Set();//始めに戻す
                    }
                }
                ClosePBar();
            }
        }

        /// <summary>
        /// プログレスバー作成
        /// </summary>
        public static void SetPBar()
        {
            // Creates the progress form and runs frmPBar.TheradPBar on a new thread with the form
            // as its argument; PBarDsp and ClosePBar reach the form through Invoke.
            if (MyClass.spParameter.PBar)
            {
                MyPrinter.pri_FrmPBar = new frmPBar();
                MyPrinter.pri_Thread = new System.Threading.Thread(frmPBar.TheradPBar);
                MyPrinter.pri_Thread.Start(MyPrinter.pri_FrmPBar);
            }
        }

        /// <summary>
        /// プログレスバーの表示
        /// </summary>
        public static void PBarDsp()
        {
            // Advances the bar and its count label on the form's own thread through Invoke;
            // skipped unless auto mode and PBar are on and the form exists and is not disposed.
            if (MyClass.spParameter.AutoMode == 1 &&
                MyClass.spParameter.PBar &&
                MyPrinter.pri_FrmPBar != null &&
                !MyPrinter.pri_FrmPBar.IsDisposed)
            {
                MyPrinter.pri_FrmPBar.Invoke(new MyDelegate(MyPrinter.pri_FrmPBar.AddPBar));
                MyPrinter.pri_FrmPBar.Invoke(new MyDelegate(MyPrinter.pri_FrmPBar.DspLblKensu));
            }
        }

        /// <summary>
        /// プログレスバーをクローズする
        /// </summary>
        public static void ClosePBar()
        {
            // Closes the form on its own thread and drops the reference, so later calls do nothing
            // until SetPBar creates a new form.
            if (MyPrinter.pri_FrmPBar != null &&
                MyClass.spParameter.PBar)
            {
                MyPrinter.pri_FrmPBar.Invoke(new MyDelegate(MyPrinter.pri_FrmPBar.Close));
                MyPrinter.pri_FrmPBar = null;
            }
        }

        /// <summary>
        /// 印刷ページイベント
        /// </summary>
        /// <param name="e"></param>
        public static void pd_PrintPage(
            object sender,
            PrintPageEventArgs ev)
        {
            // Handles one PrintPage event; MyPrinter.pub_iRecCnt is the page index carried between
            // events. It checks the bTaiken image, skips invalid records, draws the page, adds the
            // bTaiken overlay, then sets HasMorePages and moves the index on. Every ending path
            // sends the end event, and the normal endings also reset the index to 0 for the next
            // job.
            int ii;

            int pLen = 0;
            try
            {
                if (IsImageTaiken() == false)
                {
                    ev.HasMorePages = false;
                    SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    return;
                }
                // With one record per page in the KataFlag 0 layout the page index equals the
                // record index, so an invalid current record moves the index to the next valid
                // one. With yuko flags true, false, false, true and index 1, printing continues at
                // 3; if none is left the job ends.
                if (MyPrinter.pub_iDataCnt > 0 && 
                    MyClass.MyProject.KataFlag == 0 &&
                    MyClass.MyProject.PageRecordCnt == 1 && 
                    !MyClass.dbKojinInput.yuko[MyPrinter.pub_iRecCnt])
                {
                    //すすめられた所で表示可のﾃﾞｰﾀがなければﾎﾟｲﾝﾄｱｳﾄ
                    for (ii = MyPrinter.pub_iRecCnt; ii < MyClass.AllRecCount; ii++)
                    {
                        if (MyClass.dbKojinInput.yuko[ii])
                        {
                            MyPrinter.pub_iRecCnt = ii;
                            break;
                        }
                    }
                    if (ii == MyClass.AllRecCount)
                    {
                        ev.HasMorePages = false;
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                        return;
                    }
                }
                PBarDsp();
                // DraneVio.PageUnits gets the printer's Graphics for real printing and null for a
                // preview.
                DraneVio.PageUnits.PrinterPage = ((PrintDocument)sender).PrintController.IsPreview ? null : ev.Graphics;
                if (GraphicRedraw(ev.Graphics, MyPrinter.pub_iRecCnt) != 0)
                {
                    ev.HasMorePages = false;
                    ClosePBar();
                    SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    return;
                }

                if (ImageDspTaiken(ev.Graphics) != 0)
                {
                    ev.HasMorePages = false;
                    ClosePBar();
                    SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    return;
                }

                // For a page range, printing stops at page ToPage - 1 (counted from zero) or at
                // the last page with data, (AllRecCount - 1) / PageRecordCnt; with 10 records at 4
                // per page the last page index is 2.
                if (ev.PageSettings.PrinterSettings.PrintRange !=
                    PrintRange.AllPages)
                {
                    //指定ページだった場合の抜け条件
                    if (MyPrinter.pub_iRecCnt ==
                        ev.PageSettings.PrinterSettings.ToPage - 1)
                    {
                        ev.HasMorePages = false;
                        MyPrinter.pub_iRecCnt = 0;
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    }
                    else
                    {
                        //データ枚数が以上だったら停止
                        if ((MyClass.AllRecCount - 1) / MyClass.MyProject.PageRecordCnt ==
                            MyPrinter.pub_iRecCnt)
                        {
                            ev.HasMorePages = false;
                            MyPrinter.pub_iRecCnt = 0;
                            SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                        }
                        else
                        {
                            ev.HasMorePages = true;
                            MyPrinter.pub_iRecCnt++;
                        }
                    }
                }
                else
                {
                    // For all pages the index moves on first and is then compared: printing stops
                    // once the pages printed since FromPage hold at least pub_iDataCnt records
                    // plus pLen. With 10 records, 4 per page and FromPage 1, the check after page
                    // 2 gives 12 >= 10 and stops.
                    MyPrinter.pub_iRecCnt++;
                    if (MyClass.MyProject.KataFlag == 1)
                    {
                        // In the KataFlag 1 layout the empty cells before MeisiStartPoint count as
                        // used slots; a start at (1, 2) in a 3-wide grid adds 7.
                        pLen = MyClass.MeisiStartPoint.X +
                               MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                    }
                    //全ページだった場合の抜け条件
                    if (MyPrinter.pub_iDataCnt + pLen <=
                        (MyPrinter.pub_iRecCnt - (ev.PageSettings.PrinterSettings.FromPage - 1)) *
                        MyClass.MyProject.PageRecordCnt)
                    {
                        ev.HasMorePages = false;
                        MyPrinter.pub_iRecCnt = 0;
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    }
                    else
                    {
                        ev.HasMorePages = true;
                    }
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message,
                    "MyPrinterSub.pd_PrintPage",
                    "",
                    MessageBoxIcon.Error);
                ev.HasMorePages = false;
                SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
            }
            // ev.Graphics is the print controller's: Mono ends the page on it after this handler.
        }

        /// <summary>
        /// 印刷ページイベントを直接処理
        /// </summary>
        /// <param name="in_pr"></param>
        /// <param name="in_FromPage"></param>
        /// <param name="in_ToPage"></param>
        /// <returns></returns>
        public static int pd_PrintPage1(
            PrintRange in_pr,
            int in_FromPage,
            int in_ToPage)
        {
            // Runs the same page logic as pd_PrintPage without a PrintDocument, drawing onto the
            // Graphics of a 1 by 1 bitmap, so nothing visible results. Returns 1 when the job has
            // ended, -1 on failure and otherwise 0; calling it again handles the next page.
            int ii;

            int pLen = 0;
            System.Drawing.Graphics newG = System.Drawing.Graphics.FromImage(new Bitmap(1, 1));
            int res = 0;
            try
            {
                // Same skip over invalid records as in pd_PrintPage, ending the job with 1 when no
                // valid record is left.
                if (MyPrinter.pub_iDataCnt > 0 &&
                    MyClass.MyProject.KataFlag == 0 &&
                    MyClass.MyProject.PageRecordCnt == 1 &&
                    !MyClass.dbKojinInput.yuko[MyPrinter.pub_iRecCnt])
                {
                    //すすめられた所で表示可のﾃﾞｰﾀがなければﾎﾟｲﾝﾄｱｳﾄ
                    for (ii = MyPrinter.pub_iRecCnt; ii < MyClass.AllRecCount; ii++)
                    {
                        if (MyClass.dbKojinInput.yuko[ii])
                        {
                            MyPrinter.pub_iRecCnt = ii;
                            break;
                        }
                    }
                    if (ii == MyClass.AllRecCount)
                    {
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                        return 1;
                    }
                }
                // The full GraphicRedraw pass runs even though its output is thrown away.
                if (GraphicRedraw(newG, MyPrinter.pub_iRecCnt) != 0)
                {
                    SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    return -1;
                }

                // The range and all-pages tests mirror pd_PrintPage, with in_FromPage and
                // in_ToPage in place of the printer settings.
                if (in_pr != PrintRange.AllPages)
                {
                    //指定ページだった場合の抜け条件
                    if (MyPrinter.pub_iRecCnt == in_ToPage - 1)
                    {
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                    }
                    else
                    {
                        //データ枚数が以上だったら停止
                        if ((MyClass.AllRecCount - 1) / MyClass.MyProject.PageRecordCnt ==
                            MyPrinter.pub_iRecCnt)
                        {
                            SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                            return 1;
                        }
                        MyPrinter.pub_iRecCnt++;
                    }
                }
                else
                {
                    MyPrinter.pub_iRecCnt++;
                    if (MyClass.MyProject.KataFlag == 1)
                    {
                        pLen = MyClass.MeisiStartPoint.X +
                               MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                    }
                    //全ページだった場合の抜け条件
                    if (MyPrinter.pub_iDataCnt + pLen <=
                        (MyPrinter.pub_iRecCnt - (in_FromPage - 1)) *
                        MyClass.MyProject.PageRecordCnt)
                    {
                        SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                        return 1;
                    }
                }
                // On every tenth page index (10, 20, ...) Application.DoEvents lets the window
                // process pending messages during a long run.
                if (MyPrinter.pub_iRecCnt % 10 == 0)
                {
                    //10件おきにｺﾝﾄﾛｰﾙを渡す
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception er)
            {
                MyClass.ExceptionMessageBox(
                    0,
                    er.Message,
                    "MyPrinterSub.pd_PrintPage1",
                    "",
                    MessageBoxIcon.Error);
                SendPrintEvent(SubProcessEndEvents.PeldaRiaGetPrintEnd, SubProcessEndEvents1.PeldaRiaGetPrintEnd1);
                res = -1;
            }
            finally
            {
                // The bitmap's Graphics is released on every path, including the early returns.
                newG.Dispose();
            }
            return res;
        }

        /// <summary>
        /// Parameterless delegate used with Control.Invoke to run the progress form's methods on
        /// its own thread.
        /// </summary>
        private delegate void MyDelegate();
    }
}
