/*
 * Copies the settings of one label-layout object into another object of the same kind, for text
 * labels, images, lines, grids, barcodes and charts. Each public copier takes a source, a
 * destination that already exists, and a pattern number. The pattern decides how position,
 * selection (Checked) and PrintNum are carried over. The remaining fields are then copied one by
 * one, with nested settings handed to helper copiers or rebuilt as new arrays. For labels and
 * barcodes one pattern also picks a numbered name not yet used in the shared MyClass arrays, and
 * the grid copiers convert positions to dots through the shared label form when
 * MyClass.spParameter.AutoMode is 0.
 */
using PeldaRia;

namespace My
{
    /// <summary>
    /// Holds only static copy methods. Nothing here keeps state between calls, though several
    /// methods read the shared MyClass arrays and settings. Destinations are filled in place, so
    /// every nested object a method writes into must already exist on the destination.
    /// </summary>
    class CopyObject
    {
        #region ラベル位置の初期化
        /// <summary>
        /// Copies a setData label into in_SetData1. Pattern 0 keeps the source's name and position
        /// but clears Checked and PrintNum. Pattern 1 makes an offset copy with a newly numbered
        /// name. Pattern 2 copies name, position, Checked and PrintNum exactly. Any other value
        /// returns before anything is written. After the pattern branch, patterns 0, 1 and 2 all
        /// copy the same block of style, data and layout fields.
        /// </summary>
        public static void CopyLabelObj(
            setData     in_SetData,
            setData     in_SetData1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                // The name is reused as is, so the destination ends up with the same str as the
                // source.
                in_SetData1.str = in_SetData.str;
                in_SetData1.pointX = in_SetData.pointX;
                in_SetData1.pointY = in_SetData.pointY;
                in_SetData1.Checked = false;
                in_SetData1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                // index1 is the step added to the candidate number. Each pass of the while loop
                // tries one candidate name and stops at the first one that no compared entry
                // already uses.
                int index1 = 0;
                while (true)
                {
                    int index2;
                    // The scan compares entries 0 to Length-2 of MyClass.objSetDataKotei, so the
                    // last entry is not checked. The candidate is written into in_SetData1.str on
                    // every pass. Example: with Length 5 the first candidate is "lbl4". If any of
                    // entries 0 to 3 already has str "lbl4", the for loop breaks early, index1
                    // becomes 1, and "lbl5" is tried next.
                    for (index2 = 0; index2 < MyClass.objSetDataKotei.Length - 1; index2++)
                    {
                        in_SetData1.str = "lbl" + (MyClass.objSetDataKotei.Length + index1 - 1).ToString();
                        if (in_SetData1.str == MyClass.objSetDataKotei[index2].str)
                        {
                            break;
                        }
                    }
                    // index2 reaching Length-1 means the for loop ran to the end without a break.
                    // No compared entry holds the candidate, so the name already stored in
                    // in_SetData1.str is kept.
                    if (index2 == MyClass.objSetDataKotei.Length - 1)
                    {
                        break;
                    }
                    index1++;
                }
                // The copy is placed 10 units right of and below the source, and starts unselected
                // with PrintNum 0.
                in_SetData1.pointX = in_SetData.pointX + 10;
                in_SetData1.pointY = in_SetData.pointY + 10;
                in_SetData1.Checked = false;
                in_SetData1.PrintNum = 0;
            }
            else if (in_pat == 2)
            {
                // Exact copy: the name, position, selection and print count all match the source.
                in_SetData1.str = in_SetData.str;
                in_SetData1.pointX = in_SetData.pointX;
                in_SetData1.pointY = in_SetData.pointY;
                in_SetData1.Checked = in_SetData.Checked;
                in_SetData1.PrintNum = in_SetData.PrintNum;
            }
            else
            {
                return;
            }

            // The fields from here on are copied for patterns 0, 1 and 2 alike. The dot-position
            // fields are taken from the source unchanged and are not recomputed from pointX and
            // pointY.
            in_SetData1.yuko = in_SetData.yuko;
            in_SetData1.notDsp = in_SetData.notDsp;
            in_SetData1.kata = in_SetData.kata;
            in_SetData1.pointX_dot = in_SetData.pointX_dot;
            in_SetData1.pointX_dot_ = in_SetData.pointX_dot_;
            in_SetData1.pointY_dot = in_SetData.pointY_dot;
            in_SetData1.pointY_dot_ = in_SetData.pointY_dot_;
            in_SetData1.LineWidth = in_SetData.LineWidth;
            in_SetData1.LineHeight = in_SetData.LineHeight;
            in_SetData1.LineWidth_dot = in_SetData.LineWidth_dot;
            in_SetData1.LineHeight_dot = in_SetData.LineHeight_dot;
            in_SetData1.fontMargin = in_SetData.fontMargin;
            in_SetData1.TateYoko = in_SetData.TateYoko;
            in_SetData1.fontRituX = in_SetData.fontRituX;
            in_SetData1.fontRituY = in_SetData.fontRituY;
            in_SetData1.fontSize = in_SetData.fontSize;
            in_SetData1.fontName = in_SetData.fontName;
            in_SetData1.FontStyle = in_SetData.FontStyle;
            in_SetData1.Bold = in_SetData.Bold;
            in_SetData1.Italic = in_SetData.Italic;
            in_SetData1.ColorName = in_SetData.ColorName;
            in_SetData1.Alpha = in_SetData.Alpha;
            in_SetData1.AntiAlias = in_SetData.AntiAlias;
            in_SetData1.sData = in_SetData.sData;
            in_SetData1.sYmdFmt = in_SetData.sYmdFmt;
            in_SetData1.Angle = in_SetData.Angle;
            in_SetData1.AnglePat = in_SetData.AnglePat;
            in_SetData1.dspAngle = in_SetData.dspAngle;
            in_SetData1.ColRowMarjin = in_SetData.ColRowMarjin;
            in_SetData1.RecordMarjinY = in_SetData.RecordMarjinY;
            in_SetData1.RecordMarjinX = in_SetData.RecordMarjinX;
            in_SetData1.SingleDsp = in_SetData.SingleDsp;
            in_SetData1.StopRepeatData = in_SetData.StopRepeatData;
            in_SetData1.TextAlign = in_SetData.TextAlign;
            in_SetData1.MaxLength = in_SetData.MaxLength;
            in_SetData1.FontAdjust = in_SetData.FontAdjust;
            in_SetData1.MaxLengthB = in_SetData.MaxLengthB;
            in_SetData1.ManualChg = in_SetData.ManualChg;
            in_SetData1.Kind = in_SetData.Kind;
            in_SetData1.NumberFormat = in_SetData.NumberFormat;
            in_SetData1.LineAlign = in_SetData.LineAlign;
            in_SetData1.lineRituX = in_SetData.lineRituX;
            in_SetData1.lineRituY = in_SetData.lineRituY;
            in_SetData1.LabelSizeChange = in_SetData.LabelSizeChange;
            in_SetData1.LabelRatioUniform = in_SetData.LabelRatioUniform;
            in_SetData1.LabelLapel = in_SetData.LabelLapel;

            // Hemming, calculation and sequence settings are written into the destination's own
            // nested objects instead of assigning the source's references. For that reason
            // in_SetData1.HemmingLabel, CalcData and MakeSeqNo must already be non-null.
            CopyHemmingLabelObj(in_SetData.HemmingLabel, in_SetData1.HemmingLabel);
            in_SetData1.ChkDigitKind = in_SetData.ChkDigitKind;
            in_SetData1.ChkDigitKeta = in_SetData.ChkDigitKeta;

            CopyCalcObj(in_SetData.CalcData, in_SetData1.CalcData);
            CopyMakeSequenceNoObj(in_SetData.MakeSeqNo, in_SetData1.MakeSeqNo);
            in_SetData1.OutPage = in_SetData.OutPage;
            in_SetData1.GroupCol = in_SetData.GroupCol;
        }
        /// <summary>
        /// Copies a frmCalc.Calc into an existing one. The destination gets a new OpeAnal array
        /// with a new OperatorAnaly for each entry, so the destination does not share the source's
        /// array. ConStr is copied through frmCalc.ConStrObjectDeepCopy.
        /// </summary>
        public static void CopyCalcObj(
            frmCalc.Calc    in_Calc,
            frmCalc.Calc    in_Calc1
        )
        {
            in_Calc1.Kind = in_Calc.Kind;
            in_Calc1.Compile = in_Calc.Compile;
            // A one-element array holding null is treated as an empty operator list. The
            // destination gets a new one-element array whose single entry stays null. A
            // zero-length source array goes to the else branch and yields a zero-length
            // destination array.
            if (in_Calc.OpeAnal.Length == 1 && in_Calc.OpeAnal[0] == null)
            {
                in_Calc1.OpeAnal = new frmCalc.OperatorAnaly[1];
            }
            else
            {
                // The destination's previous OpeAnal array is replaced rather than written into,
                // so its old length does not matter.
                in_Calc1.OpeAnal = new frmCalc.OperatorAnaly[in_Calc.OpeAnal.Length];
                for (int iCnt = 0; iCnt < in_Calc.OpeAnal.Length; iCnt++)
                {
                    in_Calc1.OpeAnal[iCnt] = new frmCalc.OperatorAnaly();
                    in_Calc1.OpeAnal[iCnt].Checked = in_Calc.OpeAnal[iCnt].Checked;
                    in_Calc1.OpeAnal[iCnt].Operator = in_Calc.OpeAnal[iCnt].Operator;
                    in_Calc1.OpeAnal[iCnt].OpeKind = in_Calc.OpeAnal[iCnt].OpeKind;
                    in_Calc1.OpeAnal[iCnt].StartPoint = in_Calc.OpeAnal[iCnt].StartPoint;
                    in_Calc1.OpeAnal[iCnt].Length = in_Calc.OpeAnal[iCnt].Length;
                    in_Calc1.OpeAnal[iCnt].ObjKind = in_Calc.OpeAnal[iCnt].ObjKind;
                    in_Calc1.OpeAnal[iCnt].Index = in_Calc.OpeAnal[iCnt].Index;
                    in_Calc1.OpeAnal[iCnt].FuncString = in_Calc.OpeAnal[iCnt].FuncString;
                    in_Calc1.OpeAnal[iCnt].Data = in_Calc.OpeAnal[iCnt].Data;
                }
            }
            in_Calc1.DecimalLength = in_Calc.DecimalLength;
            in_Calc1.Method = in_Calc.Method;
            in_Calc1.Formula = in_Calc.Formula;
            // ConStr is passed as an out argument, so the destination's ConStr is replaced by
            // whatever ConStrObjectDeepCopy produces.
            frmCalc.ConStrObjectDeepCopy(in_Calc.ConStr, out in_Calc1.ConStr);
        }
        /// <summary>
        /// Copies every sequence-number setting field by field into an existing MakeSequenceNo. It
        /// takes no pattern, and CopyLabelObj calls it the same way for patterns 0, 1 and 2.
        /// </summary>
        public static void CopyMakeSequenceNoObj(
            MakeSequenceNo  in_Seq,
            MakeSequenceNo  in_Seq1
        )
        {
            in_Seq1.Checked = in_Seq.Checked;
            in_Seq1.StartNo = in_Seq.StartNo;
            in_Seq1.AddBeforeAfter = in_Seq.AddBeforeAfter;
            in_Seq1.AddStrIndex = in_Seq.AddStrIndex;
            in_Seq1.Kotei = in_Seq.Kotei;
            in_Seq1.Keta = in_Seq.Keta;
            in_Seq1.AddTextKind = in_Seq.AddTextKind;
            in_Seq1.Text = in_Seq.Text;
            in_Seq1.Format = in_Seq.Format;
            in_Seq1.Zenkaku = in_Seq.Zenkaku;
            in_Seq1.GroupCol = in_Seq.GroupCol;
            in_Seq1.OutPage = in_Seq.OutPage;
            in_Seq1.StartNoGroup = in_Seq.StartNoGroup;
        }
        /// <summary>
        /// Copies the fill, outline and shadow settings of a hemmingLabel into an existing one,
        /// field by field, without resetting any value.
        /// </summary>
        public static void CopyHemmingLabelObj(
            hemmingLabel    in_Hem,
            hemmingLabel    in_Hem1
        )
        {
            in_Hem1.yuko = in_Hem.yuko;
            in_Hem1.inKind = in_Hem.inKind;
            in_Hem1.inColor = in_Hem.inColor;
            in_Hem1.inColor1 = in_Hem.inColor1;
            in_Hem1.inGradiention = in_Hem.inGradiention;
            in_Hem1.inHs = in_Hem.inHs;
            in_Hem1.inFile = in_Hem.inFile;
            in_Hem1.outColor = in_Hem.outColor;
            in_Hem1.outThick = in_Hem.outThick;
            in_Hem1.IsShadow = in_Hem.IsShadow;
            in_Hem1.ShadowCount = in_Hem.ShadowCount;
            in_Hem1.ShadowColor = in_Hem.ShadowColor;
            in_Hem1.ShadowDistance = in_Hem.ShadowDistance;
            in_Hem1.ShadowFontDecrement = in_Hem.ShadowFontDecrement;
            in_Hem1.ShadowColorDecrement = in_Hem.ShadowColorDecrement;
        }
        #endregion

        #region 画像位置の初期化
        /// <summary>
        /// Copies a setImage using the same pattern numbers as CopyLabelObj. Pattern 0 keeps the
        /// position and clears Checked and PrintNum, pattern 1 shifts by 10 and clears them, and
        /// pattern 2 copies exactly. Any other value returns without writing. Unlike labels,
        /// pattern 1 picks no new name: str is copied from the source with the rest of the fields.
        /// </summary>
        public static void CopyImageObj(
            setImage    in_SetImage,
            setImage    in_SetImage1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                in_SetImage1.pointX = in_SetImage.pointX;
                in_SetImage1.pointY = in_SetImage.pointY;
                in_SetImage1.Checked = false;
                in_SetImage1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                // Example: a source at pointX 40, pointY 25 gives a copy at 50, 35, while the dot
                // fields copied below keep the source's values.
                in_SetImage1.pointX = in_SetImage.pointX + 10;
                in_SetImage1.pointY = in_SetImage.pointY + 10;
                in_SetImage1.Checked = false;
                in_SetImage1.PrintNum = 0;
            }
            else if (in_pat == 2)
            {
                in_SetImage1.pointX = in_SetImage.pointX;
                in_SetImage1.pointY = in_SetImage.pointY;
                in_SetImage1.Checked = in_SetImage.Checked;
                in_SetImage1.PrintNum = in_SetImage.PrintNum;
            }
            else
            {
                return;
            }

            in_SetImage1.ImageFile = in_SetImage.ImageFile;
            in_SetImage1.str = in_SetImage.str;
            in_SetImage1.notDsp = in_SetImage.notDsp;
            in_SetImage1.pointX_dot = in_SetImage.pointX_dot;
            in_SetImage1.pointX_dot_ = in_SetImage.pointX_dot_;
            in_SetImage1.pointY_dot = in_SetImage.pointY_dot;
            in_SetImage1.pointY_dot_ = in_SetImage.pointY_dot_;
            in_SetImage1.AppConfig = in_SetImage.AppConfig;
            in_SetImage1.pointWidth = in_SetImage.pointWidth;
            in_SetImage1.pointHeight = in_SetImage.pointHeight;
            in_SetImage1.Angle = in_SetImage.Angle;
            in_SetImage1.AnglePat = in_SetImage.AnglePat;
            in_SetImage1.dspAngle = in_SetImage.dspAngle;
            // Colour components are written into the destination's existing ARGB, HSI, CMYK and
            // CONT values one member at a time rather than by assigning whole values.
            in_SetImage1.ARGB.A = in_SetImage.ARGB.A;
            in_SetImage1.ARGB.R = in_SetImage.ARGB.R;
            in_SetImage1.ARGB.G = in_SetImage.ARGB.G;
            in_SetImage1.ARGB.B = in_SetImage.ARGB.B;
            in_SetImage1.HSI.H = in_SetImage.HSI.H;
            in_SetImage1.HSI.I = in_SetImage.HSI.I;
            in_SetImage1.HSI.S = in_SetImage.HSI.S;
            in_SetImage1.GRAY = in_SetImage.GRAY;
            in_SetImage1.CMYK.C = in_SetImage.CMYK.C;
            in_SetImage1.CMYK.M = in_SetImage.CMYK.M;
            in_SetImage1.CMYK.Y = in_SetImage.CMYK.Y;
            in_SetImage1.CMYK.K = in_SetImage.CMYK.K;
            in_SetImage1.CONT.C = in_SetImage.CONT.C;
            in_SetImage1.CONT.I = in_SetImage.CONT.I;

            in_SetImage1.ArgbCmyk = in_SetImage.ArgbCmyk;
            in_SetImage1.Effect = in_SetImage.Effect;
            in_SetImage1.Gamma = in_SetImage.Gamma;
            // Sizes and selection rectangles are rebuilt from their X/Y or Left/Top/Width/Height
            // parts. This gives the destination new System.Drawing values equal to the source's.
            in_SetImage1.ImageSize = new System.Drawing.Point(in_SetImage.ImageSize.X,
                                                              in_SetImage.ImageSize.Y);
            in_SetImage1.ImagePrptyPnlSize = new System.Drawing.Point(in_SetImage.ImagePrptyPnlSize.X,
                                                                      in_SetImage.ImagePrptyPnlSize.Y);
            in_SetImage1.SelectionAreaPic = new System.Drawing.Rectangle(in_SetImage.SelectionAreaPic.Left,
                                                                         in_SetImage.SelectionAreaPic.Top,
                                                                         in_SetImage.SelectionAreaPic.Width,
                                                                         in_SetImage.SelectionAreaPic.Height);
            in_SetImage1.SelectionAreaImage = new System.Drawing.Rectangle(in_SetImage.SelectionAreaImage.Left,
                                                                           in_SetImage.SelectionAreaImage.Top,
                                                                           in_SetImage.SelectionAreaImage.Width,
                                                                           in_SetImage.SelectionAreaImage.Height);
            in_SetImage1.RecordMarjinY = in_SetImage.RecordMarjinY;
            in_SetImage1.RecordMarjinX = in_SetImage.RecordMarjinX;
            in_SetImage1.SingleDsp = in_SetImage.SingleDsp;

            in_SetImage1.KojinCom = in_SetImage.KojinCom;
            in_SetImage1.nowRatioX = in_SetImage.nowRatioX;
            in_SetImage1.nowRatioY = in_SetImage.nowRatioY;
            in_SetImage1.ImageRatioUniform = in_SetImage.ImageRatioUniform;

            in_SetImage1.Texture = in_SetImage.Texture;
            in_SetImage1.TextureWrapMode = in_SetImage.TextureWrapMode;

            
            in_SetImage1.OutPage = in_SetImage.OutPage;
            in_SetImage1.GroupCol = in_SetImage.GroupCol;
        }
        #endregion

        #region 直線位置の初期化
        /// <summary>
        /// Copies a setLine, with pattern numbers that differ from labels and images. Pattern 0 is
        /// the offset copy: both endpoints (pointX/pointY and pointX_/pointY_) shift by 10, and
        /// Checked and PrintNum are cleared. Pattern 1 is the exact copy. There is no pattern 2, so
        /// 2 or any other value returns without writing anything.
        /// </summary>
        public static void CopyLineObj(
            setLine     in_SetLine,
            setLine     in_SetLine1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                // All four coordinates move by the same 10, so the line keeps its length and
                // direction. For example, a line from (10,10) to (50,10) becomes (20,20) to
                // (60,20).
                in_SetLine1.pointX = in_SetLine.pointX + 10;
                in_SetLine1.pointY = in_SetLine.pointY + 10;
                in_SetLine1.pointX_ = in_SetLine.pointX_ + 10;
                in_SetLine1.pointY_ = in_SetLine.pointY_ + 10;
                in_SetLine1.Checked = false;
                in_SetLine1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                in_SetLine1.pointX = in_SetLine.pointX;
                in_SetLine1.pointY = in_SetLine.pointY;
                in_SetLine1.pointX_ = in_SetLine.pointX_;
                in_SetLine1.pointY_ = in_SetLine.pointY_;
                in_SetLine1.Checked = in_SetLine.Checked;
                in_SetLine1.PrintNum = in_SetLine.PrintNum;
            }
            else
            {
                return;
            }
            in_SetLine1.ARGB = in_SetLine.ARGB;
            in_SetLine1.Alpha = in_SetLine.Alpha;
            in_SetLine1.DashStyle = in_SetLine.DashStyle;
            in_SetLine1.Thick = in_SetLine.Thick;

            // Dot positions are copied from the source as they are, not recomputed from the
            // shifted coordinates.
            in_SetLine1.pointX_dot = in_SetLine.pointX_dot;
            in_SetLine1.pointX_dot_ = in_SetLine.pointX_dot_;
            in_SetLine1.pointY_dot = in_SetLine.pointY_dot;
            in_SetLine1.pointY_dot_ = in_SetLine.pointY_dot_;

            in_SetLine1.Kind = in_SetLine.Kind;
            in_SetLine1.Angle = in_SetLine.Angle;
            in_SetLine1.AnglePat = in_SetLine.AnglePat;
            in_SetLine1.dspAngle = in_SetLine.dspAngle;
            in_SetLine1.Fill = in_SetLine.Fill;
            in_SetLine1.TYRatioFix = in_SetLine.TYRatioFix;
            in_SetLine1.TYRatio = in_SetLine.TYRatio;
            in_SetLine1.ARGBFill = in_SetLine.ARGBFill;
            in_SetLine1.ARGBFill1 = in_SetLine.ARGBFill1;
            in_SetLine1.Gradiention = in_SetLine.Gradiention;
            in_SetLine1.AntiAlias = in_SetLine.AntiAlias;

            in_SetLine1.OutPage = in_SetLine.OutPage;
            in_SetLine1.GroupCol = in_SetLine.GroupCol;
        }

        /// <summary>
        /// Copies a setGrid. Pattern 0 shifts it by 10 with PrintNum 0, pattern 1 copies exactly,
        /// and any other value returns. Checked is copied from the source in both patterns. The
        /// three line arrays are rebuilt with new setLine objects through CopyLineObj_Grid using
        /// the same pattern. The corner arc settings are copied into the destination's existing
        /// objArc.
        /// </summary>
        public static void CopyGridObj(
            setGrid     in_SetGrid,
            setGrid     in_SetGrid1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                in_SetGrid1.pointX = in_SetGrid.pointX + 10;
                in_SetGrid1.pointY = in_SetGrid.pointY + 10;
                in_SetGrid1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                in_SetGrid1.pointX = in_SetGrid.pointX;
                in_SetGrid1.pointY = in_SetGrid.pointY;
                in_SetGrid1.PrintNum = in_SetGrid.PrintNum;
            }
            else
            {
                return;
            }

            // ﾄﾞｯﾄ位置設定
            if (MyClass.spParameter.AutoMode == 0)
            {
                // When AutoMode is 0, the dot position is recalculated from the destination's
                // pointX and pointY set just above, which is why this step must follow the pattern
                // branch. Otherwise pointX_dot and pointY_dot are neither recomputed nor copied
                // and keep whatever the destination held.
                in_SetGrid1.pointX_dot = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_SetGrid1.pointX);
                in_SetGrid1.pointY_dot = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_SetGrid1.pointY);
            }


            in_SetGrid1.Thick = in_SetGrid.Thick;
            in_SetGrid1.sizeWH = in_SetGrid.sizeWH;
            in_SetGrid1.AdjustCol = in_SetGrid.AdjustCol;
            in_SetGrid1.AdjustRow = in_SetGrid.AdjustRow;
            // Checked comes from the source here for both patterns, so an offset grid copy keeps
            // the source's selection state.
            in_SetGrid1.Checked = in_SetGrid.Checked;
            in_SetGrid1.ARGB = in_SetGrid.ARGB;
            in_SetGrid1.DashStyle = in_SetGrid.DashStyle;
            in_SetGrid1.Fill = in_SetGrid.Fill;
            in_SetGrid1.ARGBFill = in_SetGrid.ARGBFill;
            in_SetGrid1.ARGBFill1 = in_SetGrid.ARGBFill1;
            in_SetGrid1.Alpha = in_SetGrid.Alpha;
            in_SetGrid1.Gradiention = in_SetGrid.Gradiention;

            in_SetGrid1.MoreTopFill = in_SetGrid.MoreTopFill;
            in_SetGrid1.MoreTopARGBFill = in_SetGrid.MoreTopARGBFill;
            in_SetGrid1.MoreTopARGBFill1 = in_SetGrid.MoreTopARGBFill1;
            in_SetGrid1.MoreTopGradiention = in_SetGrid.MoreTopGradiention;
            in_SetGrid1.TopFill = in_SetGrid.TopFill;
            in_SetGrid1.TopARGBFill = in_SetGrid.TopARGBFill;
            in_SetGrid1.TopARGBFill1 = in_SetGrid.TopARGBFill1;
            in_SetGrid1.TopGradiention = in_SetGrid.TopGradiention;
            in_SetGrid1.BottomFill = in_SetGrid.BottomFill;
            in_SetGrid1.BottomARGBFill = in_SetGrid.BottomARGBFill;
            in_SetGrid1.BottomARGBFill1 = in_SetGrid.BottomARGBFill1;
            in_SetGrid1.BottomGradiention = in_SetGrid.BottomGradiention;
            in_SetGrid1.Gradiention = in_SetGrid.Gradiention;
            in_SetGrid1.AntiAlias = in_SetGrid.AntiAlias;

            // Each line array is replaced with a new array of the source's length, so the
            // destination's line objects are never shared with the source. A zero-length source
            // array gives a zero-length destination array.
            in_SetGrid1.objSetLine1 = new setLine[in_SetGrid.objSetLine1.Length];
            for( int i = 0; i < in_SetGrid.objSetLine1.Length; i++ )
            {
                // The new setLine must be created before the helper runs, because CopyLineObj_Grid
                // writes into an existing destination.
                in_SetGrid1.objSetLine1[i] = new setLine();
                CopyLineObj_Grid(
                    in_SetGrid.objSetLine1[i],
                    in_SetGrid1.objSetLine1[i],
                    in_pat
                );
            }
            // Arcs take no pattern, so corner flags and radii are copied unchanged whether or not
            // the grid is shifted.
            CopyArcObj_Grid(in_SetGrid.objArc, in_SetGrid1.objArc);

            in_SetGrid1.objSetLine2 = new setLine[in_SetGrid.objSetLine2.Length];
            for( int i = 0; i < in_SetGrid.objSetLine2.Length; i++ )
            {
                in_SetGrid1.objSetLine2[i] = new setLine();
                CopyLineObj_Grid(
                    in_SetGrid.objSetLine2[i],
                    in_SetGrid1.objSetLine2[i],
                    in_pat
                );
            }
        
            in_SetGrid1.objSetLine3 = new setLine[in_SetGrid.objSetLine3.Length];
            for( int i = 0; i < in_SetGrid.objSetLine3.Length; i++ )
            {
                in_SetGrid1.objSetLine3[i] = new setLine();
                CopyLineObj_Grid(
                    in_SetGrid.objSetLine3[i],
                    in_SetGrid1.objSetLine3[i],
                    in_pat
                );
            }

            in_SetGrid1.OutPage = in_SetGrid.OutPage;
            in_SetGrid1.GroupCol = in_SetGrid.GroupCol;
        }

        /// <summary>
        /// Copies one line inside a grid, using the same pattern numbers as CopyLineObj. Pattern 0
        /// shifts both endpoints by 10 and clears Checked, pattern 1 copies endpoints and Checked,
        /// and any other value returns. Unlike CopyLineObj, PrintNum ends at 0 for both patterns,
        /// and dot positions are recomputed when AutoMode is 0 instead of being copied.
        /// </summary>
        private static void CopyLineObj_Grid(setLine in_src, setLine in_dest, int in_pat)
        {
            if (in_pat == 0)
            {
                in_dest.pointX = in_src.pointX + 10;
                in_dest.pointY = in_src.pointY + 10;
                in_dest.pointX_ = in_src.pointX_ + 10;
                in_dest.pointY_ = in_src.pointY_ + 10;
                in_dest.Checked = false;
            }
            else if (in_pat == 1)
            {
                in_dest.pointX = in_src.pointX;
                in_dest.pointY = in_src.pointY;
                in_dest.pointX_ = in_src.pointX_;
                in_dest.pointY_ = in_src.pointY_;
                in_dest.Checked = in_src.Checked;
            }
            else
            {
                return;
            }

            in_dest.ARGB = in_src.ARGB;
            in_dest.Alpha = in_src.Alpha;
            in_dest.DashStyle = in_src.DashStyle;
            in_dest.Thick = in_src.Thick;

            // ﾄﾞｯﾄ位置設定
            if( MyClass.spParameter.AutoMode == 0 )
            {
                // Both endpoints are converted from the destination's coordinates set above, so
                // for pattern 0 they reflect the shift. For example, a source pointX of 20 becomes
                // pointX 30 and pointX_dot = MmToDotX(30).
                in_dest.pointX_dot  = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_dest.pointX);
                in_dest.pointX_dot_ = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(in_dest.pointX_);
                in_dest.pointY_dot  = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_dest.pointY);
                in_dest.pointY_dot_ = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(in_dest.pointY_);
            }

            in_dest.Kind = in_src.Kind;
            in_dest.Angle = in_src.Angle;
            in_dest.AnglePat = in_src.AnglePat;
            in_dest.dspAngle = in_src.dspAngle;
            in_dest.Fill = in_src.Fill;
            in_dest.TYRatioFix = in_src.TYRatioFix;
            in_dest.TYRatio = in_src.TYRatio;
            in_dest.ARGBFill = in_src.ARGBFill;
            in_dest.ARGBFill1 = in_src.ARGBFill1;
            in_dest.Gradiention = in_src.Gradiention;
            in_dest.AntiAlias = in_src.AntiAlias;

            //スケールは初期化する。
            in_dest.PrintNum = 0;

            in_dest.OutPage = in_src.OutPage;
            in_dest.GroupCol = in_src.GroupCol;
        }

        /// <summary>
        /// Copies the four corner flags and the ArcX and ArcY values into the destination's
        /// existing arc.
        /// </summary>
        private static void CopyArcObj_Grid(setArc in_src, setArc in_dest)
        {
            in_dest.LTChecked = in_src.LTChecked;
            in_dest.LBChecked = in_src.LBChecked;
            in_dest.RBChecked = in_src.RBChecked;
            in_dest.RTChecked = in_src.RTChecked;
            in_dest.ArcX = in_src.ArcX;
            in_dest.ArcY = in_src.ArcY;
        }
        #endregion
        
        #region バーコード位置の初期化
        /// <summary>
        /// Copies a setBarcode with the same three patterns as CopyLabelObj. Pattern 1 builds a
        /// name from "Barcode" plus a number not used by entries 0 to Length-2 of
        /// MyClass.objSetBarcode, then shifts the copy by 10. Any other value returns without
        /// writing.
        /// </summary>
        public static void CopyBarcodeObj(
            setBarcode  in_SetBarcode,
            setBarcode  in_SetBarcode1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                in_SetBarcode1.str = in_SetBarcode.str;
                in_SetBarcode1.pointX = in_SetBarcode.pointX;
                in_SetBarcode1.pointY = in_SetBarcode.pointY;
                in_SetBarcode1.Checked = false;
                in_SetBarcode1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                int index1 = 0;
                while (true)
                {
                    int index2;
                    // Example: with Length 3 the first candidate is "Barcode2", compared against
                    // entries 0 and 1. A match breaks the for loop, index1 becomes 1, and
                    // "Barcode3" is tried next.
                    for (index2 = 0; index2 < MyClass.objSetBarcode.Length - 1; index2++)
                    {
                        in_SetBarcode1.str = "Barcode" + (MyClass.objSetBarcode.Length + index1 - 1).ToString();
                        if (in_SetBarcode1.str == MyClass.objSetBarcode[index2].str)
                        {
                            break;
                        }
                    }
                    // A full pass with no match leaves index2 at Length-1 and keeps the last
                    // candidate in in_SetBarcode1.str.
                    if (index2 == MyClass.objSetBarcode.Length - 1)
                    {
                        break;
                    }
                    index1++;
                }
                in_SetBarcode1.pointX = in_SetBarcode.pointX + 10;
                in_SetBarcode1.pointY = in_SetBarcode.pointY + 10;
                in_SetBarcode1.Checked = false;
                in_SetBarcode1.PrintNum = 0;
            }
            else if (in_pat == 2)
            {
                in_SetBarcode1.str = in_SetBarcode.str;
                in_SetBarcode1.pointX = in_SetBarcode.pointX;
                in_SetBarcode1.pointY = in_SetBarcode.pointY;
                in_SetBarcode1.Checked = in_SetBarcode.Checked;
                in_SetBarcode1.PrintNum = in_SetBarcode.PrintNum;
            }
            else
            {
                return;
            }

            in_SetBarcode1.labelPat = in_SetBarcode.labelPat;
            // Only zip[0] to zip[1] and adr[0] to adr[3] are copied, element by element into the
            // destination's existing arrays. Those arrays must have at least 2 and 4 entries, and
            // any further elements are left as they were.
            in_SetBarcode1.zip[0] = in_SetBarcode.zip[0];
            in_SetBarcode1.zip[1] = in_SetBarcode.zip[1];
            in_SetBarcode1.adr[0] = in_SetBarcode.adr[0];
            in_SetBarcode1.adr[1] = in_SetBarcode.adr[1];
            in_SetBarcode1.adr[2] = in_SetBarcode.adr[2];
            in_SetBarcode1.adr[3] = in_SetBarcode.adr[3];
            in_SetBarcode1.notDsp = in_SetBarcode.notDsp;
            // Dot positions come from the source unchanged, so for pattern 1 they are not moved
            // with the 10-unit offset.
            in_SetBarcode1.pointX_dot = in_SetBarcode.pointX_dot;
            in_SetBarcode1.pointX_dot_ = in_SetBarcode.pointX_dot_;
            in_SetBarcode1.pointY_dot = in_SetBarcode.pointY_dot;
            in_SetBarcode1.pointY_dot_ = in_SetBarcode.pointY_dot_;
            in_SetBarcode1.barHeight = in_SetBarcode.barHeight;
            in_SetBarcode1.Landscape = in_SetBarcode.Landscape;
            in_SetBarcode1.Width = in_SetBarcode.Width;
            in_SetBarcode1.Height = in_SetBarcode.Height;
            in_SetBarcode1.Kind = in_SetBarcode.Kind;
            in_SetBarcode1.CharacterGap = in_SetBarcode.CharacterGap;
            in_SetBarcode1.color = in_SetBarcode.color;
            in_SetBarcode1.ElementRatio = in_SetBarcode.ElementRatio;
            in_SetBarcode1.ModuleWidth = in_SetBarcode.ModuleWidth;
            in_SetBarcode1.QuietZone = in_SetBarcode.QuietZone;
            in_SetBarcode1.DspOcr = in_SetBarcode.DspOcr;
            in_SetBarcode1.BarText = in_SetBarcode.BarText;

            in_SetBarcode1.AntiBlur = in_SetBarcode.AntiBlur;
            in_SetBarcode1.Level = in_SetBarcode.Level;
            in_SetBarcode1.Mask = in_SetBarcode.Mask;
            in_SetBarcode1.Version = in_SetBarcode.Version;
            in_SetBarcode1.MaxSplit = in_SetBarcode.MaxSplit;
            in_SetBarcode1.QRMarjinX = in_SetBarcode.QRMarjinX;
            in_SetBarcode1.QRMarjinY = in_SetBarcode.QRMarjinY;
            in_SetBarcode1.QRRow = in_SetBarcode.QRRow;
            in_SetBarcode1.QRCol = in_SetBarcode.QRCol;
            in_SetBarcode1.QRNonDsp = in_SetBarcode.QRNonDsp;
            in_SetBarcode1.Default = in_SetBarcode.Default;

            in_SetBarcode1.RecordMarjinY = in_SetBarcode.RecordMarjinY;
            in_SetBarcode1.RecordMarjinX = in_SetBarcode.RecordMarjinX;
            in_SetBarcode1.SingleDsp = in_SetBarcode.SingleDsp;

            in_SetBarcode1.OutPage = in_SetBarcode.OutPage;
            in_SetBarcode1.GroupCol = in_SetBarcode.GroupCol;

            in_SetBarcode1.KojinCom = in_SetBarcode.KojinCom;
        }
        #endregion
        
        #region 帳票チャート位置の初期化
        /// <summary>
        /// Copies a setChart. Pattern 0 shifts it by 10 and clears Checked and PrintNum, and
        /// pattern 1 copies them exactly. There is no early return. Any other value skips position,
        /// Checked and PrintNum, which keep the destination's own values, but still copies
        /// everything below. str is copied from the source and no new name is generated.
        /// </summary>
        public static void CopyChartObj(
            setChart    in_SetChart,
            setChart    in_SetChart1,
            int         in_pat
        )
        {
            if (in_pat == 0)
            {
                in_SetChart1.pointX = in_SetChart.pointX + 10;
                in_SetChart1.pointY = in_SetChart.pointY + 10;
                in_SetChart1.Checked = false;
                in_SetChart1.PrintNum = 0;
            }
            else if (in_pat == 1)
            {
                in_SetChart1.pointX = in_SetChart.pointX;
                in_SetChart1.pointY = in_SetChart.pointY;
                in_SetChart1.Checked = in_SetChart.Checked;
                in_SetChart1.PrintNum = in_SetChart.PrintNum;
            }

            // This block runs for every pattern value, not only 0 and 1.
            in_SetChart1.str = in_SetChart.str;
            in_SetChart1.sizeX = in_SetChart.sizeX;
            in_SetChart1.sizeY = in_SetChart.sizeY;
            in_SetChart1.pointX_dot = in_SetChart.pointX_dot;
            in_SetChart1.pointY_dot = in_SetChart.pointY_dot;
            in_SetChart1.pointX_dot_ = in_SetChart.pointX_dot_;
            in_SetChart1.pointY_dot_ = in_SetChart.pointY_dot_;
            in_SetChart1.Is3D = in_SetChart.Is3D;
            in_SetChart1.ChartOutBackColor = in_SetChart.ChartOutBackColor;
            in_SetChart1.ChartInBackColor = in_SetChart.ChartInBackColor;
            in_SetChart1.IsTitle = in_SetChart.IsTitle;
            in_SetChart1.TitleName = in_SetChart.TitleName;
            in_SetChart1.TitlePoint = in_SetChart.TitlePoint;
            in_SetChart1.TitleOffSet = in_SetChart.TitleOffSet;
            in_SetChart1.TitleBackColor = in_SetChart.TitleBackColor;
            in_SetChart1.TitleForeColor = in_SetChart.TitleForeColor;
            // Font settings are written member by member into the destination's existing
            // TitleFont, LegendTitleFont, LegendFont and SeriesChartFont.
            in_SetChart1.TitleFont.FontSize = in_SetChart.TitleFont.FontSize;
            in_SetChart1.TitleFont.FontName = in_SetChart.TitleFont.FontName;
            in_SetChart1.TitleFont.Bold = in_SetChart.TitleFont.Bold;
            in_SetChart1.TitleFont.Italic = in_SetChart.TitleFont.Italic;
            in_SetChart1.TitleTextStyle = in_SetChart.TitleTextStyle;
            in_SetChart1.IsLegend = in_SetChart.IsLegend;
            in_SetChart1.LegendName = in_SetChart.LegendName;
            in_SetChart1.LegendBackColor = in_SetChart.LegendBackColor;
            in_SetChart1.LegendBorderColor = in_SetChart.LegendBorderColor;
            in_SetChart1.LegendShadowOffSet = in_SetChart.LegendShadowOffSet;
            in_SetChart1.LegendTitleFont.FontSize = in_SetChart.LegendTitleFont.FontSize;
            in_SetChart1.LegendTitleFont.FontName = in_SetChart.LegendTitleFont.FontName;
            in_SetChart1.LegendTitleFont.Bold = in_SetChart.LegendTitleFont.Bold;
            in_SetChart1.LegendTitleFont.Italic = in_SetChart.LegendTitleFont.Italic;
            in_SetChart1.LegendFont.FontSize = in_SetChart.LegendFont.FontSize;
            in_SetChart1.LegendFont.FontName = in_SetChart.LegendFont.FontName;
            in_SetChart1.LegendFont.Bold = in_SetChart.LegendFont.Bold;
            in_SetChart1.LegendFont.Italic = in_SetChart.LegendFont.Italic;
            in_SetChart1.SeriesChartType = in_SetChart.SeriesChartType;
            in_SetChart1.SeriesChartDspKind = in_SetChart.SeriesChartDspKind;
            in_SetChart1.SeriesChartBackColor = in_SetChart.SeriesChartBackColor;
            in_SetChart1.SeriesChartBorderColor = in_SetChart.SeriesChartBorderColor;
            in_SetChart1.SeriesUseBaseColor = in_SetChart.SeriesUseBaseColor;
            in_SetChart1.SeriesChartFont.FontSize = in_SetChart.SeriesChartFont.FontSize;
            in_SetChart1.SeriesChartFont.FontName = in_SetChart.SeriesChartFont.FontName;
            in_SetChart1.SeriesChartFont.Bold = in_SetChart.SeriesChartFont.Bold;
            in_SetChart1.SeriesChartFont.Italic = in_SetChart.SeriesChartFont.Italic;

            // The series array is replaced by a new array of the source's length. Each entry is a
            // new setChartData into which only SetKind, SetKindIndex, BackColor and BorderColor
            // are copied.
            in_SetChart1.SeriesChartData = new setChartData[in_SetChart.SeriesChartData.Length];
            for (int i = 0; i < in_SetChart.SeriesChartData.Length; i++)
            {
                setChartData src = in_SetChart.SeriesChartData[i];
                in_SetChart1.SeriesChartData[i] = new setChartData();
                setChartData dest = in_SetChart1.SeriesChartData[i];
                dest.SetKind = src.SetKind;
                dest.SetKindIndex = src.SetKindIndex;
                dest.BackColor = src.BackColor;
                dest.BorderColor = src.BorderColor;
            }
        }
        #endregion
    }
}
