/*
 * Holds the application's shared state as static fields: folders, the open project, the nine
 * object arrays the designer edits, record data and the main forms. It also provides helpers that
 * read or update that state. Layout helpers map detail positions between list order and sheet
 * order by MyProject.PrintSeq, and text helpers adjust label strings and fonts. The menu helpers
 * enable items on FrmObj, and the edit-menu state is mirrored in a private array so undo and redo
 * can be set even while FrmObj is missing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PeldaRia;

namespace My
{
    public static class MyClass
    {
        /// <summary>
        /// These start empty until assigned. ExceptionMessageBox and MakeProjectList join
        /// TempFolder and AppDataFolder to file names by plain concatenation.
        /// </summary>
        public static string InstallFolder = "";
        public static string PersonalFolder = "";
        public static string AppDataFolder = "";
        public static string TempFolder = "";
        public static string projectFile = "";
        public static settingFile[] sFile = new settingFile[0];
        public static myProject MyProject = new myProject();
        public static appConfig AppConfig = new appConfig();
        public static adjustParam AdjustParam = new adjustParam();
        public static dbCondition objDb = new dbCondition();
        public static DatabaseData DBData = new DatabaseData();
        public static PeldaRiaParameter spParameter = new PeldaRiaParameter();
        /// <summary>
        /// These nine arrays start empty rather than null, so counting, snapshot copying and loops
        /// over them work before a project is loaded. HistoryManagement snapshots and restores all
        /// nine of them together with PrintNum.
        /// </summary>
        public static setData[] objSetDataKojin = new setData[0];
        public static setData[] objSetDataKotei = new setData[0];
        public static setImage[] objSetImage = new setImage[0];
        public static setImage[] objSetImageKojin = new setImage[0];
        public static setLine[] objSetLine = new setLine[0];
        public static setGrid[] objSetGrid = new setGrid[0];
        public static setChart[] objSetChart = new setChart[0];
        public static setBarcode[] objSetBarcode = new setBarcode[0];
        public static setBarcode[] objSetBarcodeKojin = new setBarcode[0];
        public static setFixLengthFile[] FixLengthFile = new setFixLengthFile[0];
        public static setData objSetDataKoteiTmp = new setData();
        public static setImage objSetImageTmp = new setImage();
        public static setLine objSetLineTmp = new setLine();
        public static setGrid objSetGridTmp = new setGrid();
        public static setChart objSetChartTmp = new setChart();
        public static setBarcode objSetBarcodeTmp = new setBarcode();
        public static printNum[] PrintNum = new printNum[0];
        /// <summary>
        /// dbKojinData in these holders is indexed [record, column]. ZipAdrSub reads dbKojinInput,
        /// and SetKojinBarcodeBarText reads dbKojinBarcode.
        /// </summary>
        public static DBKojin dbKojinInput = new DBKojin();
        public static DBKojin dbKojinImage = new DBKojin();
        public static DBKojin dbKojinBarcode = new DBKojin();
        public static ArrayList BmpArray = new ArrayList();
        public static ArrayList BmpArray1 = new ArrayList();
        public static Bitmap whiteBitmap;
        public static rangeChoice RangeChoice = new rangeChoice();
        public static MeisiChoiseCheck McCheck;
        public static MyDB.MyOleDbOdbc pub_Db;
        public static frmMain FrmObj;
        public static frmDesign FrmDesignObj;
        public static frmLabel FrmLabelObj;
        public static frmChart FrmChartObj;
        public static frmTcpip pub_FrmTcpip;
        public static Point MeisiStartPoint = new Point(0, 0);
        public static Size BasePicSize;
        public static Mutex MutexFormula = new Mutex();
        public static int MutexGraphicRedraw = 0;
        public static int dbNum = -2;
        public static int nowPage = 0;
        public static int nowPageGroup = 0;
        public static int nowPageGroup1 = 0;
        public static int AllRecCount = 0;
        public static int RealRecCount = 0;
        public static int LabelDrawTiming = -1;
        public static int DbStop = 0;
        /// <summary>
        /// While this is -1, MenuChoice sets only the top-level menus and the tool strip.
        /// </summary>
        public static int Lineup = -1;
        public static bool bTaiken = false;
        public static bool GridDspFlag = false;
        public static bool updateFlag = false;
        public static bool AutoManualOpen = false;

        /// <summary>
        /// Holds the saved enable states of edit menu items 1 to 7. Index 0 is unused, and indexes
        /// 1 and 2 hold undo and redo.
        /// </summary>
        private static bool[] pri_bEditMenu = new bool[8];

        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        private static extern IntPtr ImmGetContext(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        private static extern bool ImmGetOpenStatus(IntPtr hIMC);
        [System.Runtime.InteropServices.DllImport("imm32.dll")]
        private static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// ｴﾗｰ表示。自動実行中(AutoMode 1,2)は画面に出さず TempFolder の err.txt に追記する
        /// </summary>
        public static void ExceptionMessageBox(int in_iPat, string in_sMsg, string in_sTitle, string in_sSub = "", MessageBoxIcon in_icon = MessageBoxIcon.Error)
        {
            if (spParameter.AutoMode == 1 || spParameter.AutoMode == 2)
            {
                // A failing write is ignored, so an automatic run never stops on this error.
                try
                {
                    System.IO.File.AppendAllText(TempFolder + ClassConst.ERR, in_sTitle + " " + in_sMsg + Environment.NewLine);
                }
                catch { }
                return;
            }
            MessageBox.Show(in_sMsg, in_sTitle, MessageBoxButtons.OK, in_icon);
        }

        /// <summary>
        /// 子ﾌｫｰﾑ表示。in_bModal=true はﾒｲﾝﾌｫｰﾑ中央にﾓｰﾀﾞﾙ表示、false はMDI子ﾌｫｰﾑとして表示
        /// </summary>
        public static void CreateChildForm(Form in_frm, bool in_bModal, int in_iPos)
        {
            // A modal form blocks here until it is closed, with FrmObj as owner. Otherwise the
            // call returns at once and the form is shown as an MDI child of FrmObj.
            if (in_bModal)
            {
                in_frm.StartPosition = FormStartPosition.CenterParent;
                in_frm.ShowDialog(FrmObj);
            }
            else
            {
                in_frm.MdiParent = FrmObj;
                in_frm.Show();
            }
        }

        /// <summary>
        /// 小数点以下 in_iKeta 桁に丸める（0:四捨五入 1:切上げ 2:切下げ）
        /// </summary>
        public static void RoundingOff(ref double in_d, int in_iKeta, int in_iPat)
        {
            // NaN, infinities and any value above 1e15 in size are returned unchanged. The value
            // is scaled in decimal, so 2.675 with 2 places becomes exactly 267.5 and rounds to
            // 2.68. Pattern 1 rounds away from zero (-1.231 becomes -1.24), pattern 2 cuts toward
            // zero, and other patterns only scale and scale back.
            if (double.IsNaN(in_d) || Math.Abs(in_d) > 1e15) return;
            decimal m = (decimal)Math.Pow(10, in_iKeta);
            decimal d = (decimal)in_d * m;
            if (in_iPat == 0) d = Math.Round(d, MidpointRounding.AwayFromZero);
            else if (in_iPat == 1) d = d < 0 ? Math.Floor(d) : Math.Ceiling(d);
            else if (in_iPat == 2) d = Math.Truncate(d);
            in_d = (double)(d / m);
        }

        /// <summary>
        /// 明細（名刺）の並び順の位置(横並び)を印刷順(PrintSeq 0:左上から右 1:右上から下 2:左上から下)の用紙上の位置にする
        /// </summary>
        public static Point CorrectPoint(int in_iCntX, int in_iCntY, Point in_p)
        {
            // n is the detail's index in left-to-right, top-to-bottom order. Example with 3
            // across, 2 down and point (1,1): n = 4. PrintSeq 1 gives (3-1-4/2, 4%2) = (0,0), and
            // PrintSeq 2 gives (2,0); any other value keeps the point.
            int n = in_p.X + in_p.Y * in_iCntX;
            if (MyProject.PrintSeq == 1) return new Point(in_iCntX - 1 - n / in_iCntY, n % in_iCntY);
            if (MyProject.PrintSeq == 2) return new Point(n / in_iCntY, n % in_iCntY);
            return in_p;
        }

        /// <summary>
        /// CorrectPoint の逆（用紙上の位置を並び順の位置にする）
        /// </summary>
        public static Point DecorrectPoint(int in_iCntX, int in_iCntY, Point in_p)
        {
            int n;
            // n is rebuilt from the sheet position and split back into row-major order. With 3
            // across and 2 down, PrintSeq 1 maps (0,0) to n = 4 and so to (1,1).
            if (MyProject.PrintSeq == 1) n = (in_iCntX - 1 - in_p.X) * in_iCntY + in_p.Y;
            else if (MyProject.PrintSeq == 2) n = in_p.X * in_iCntY + in_p.Y;
            else return in_p;
            return new Point(n % in_iCntX, n / in_iCntX);
        }

        /// <summary>
        /// 設定ﾌｧｲﾙ(sFile)の値。無い時は in_sDefault
        /// </summary>
        public static string ReadSettingFile(string in_sKey, string in_sDefault)
        {
            if (sFile != null)
            {
                foreach (settingFile s in sFile)
                {
                    // Null entries are skipped and the first matching key wins. A null or empty
                    // sFile returns in_sDefault.
                    if (s != null && s.key == in_sKey) return s.str;
                }
            }
            return in_sDefault;
        }

        /// <summary>
        /// ｶｽﾀﾏﾊﾞｰｺｰﾄﾞの郵便番号と住所（labelPat 1 は固定ﾗﾍﾞﾙ、他はﾚｺｰﾄﾞ in_iRec の項目）
        /// </summary>
        public static void GetZipAdr(setBarcode in_bc, out string out_sZip, out string out_sAdr, int in_iRec)
        {
            // zip and adr are lists of column indexes, and the values they select are joined with
            // no separator.
            out_sZip = ZipAdrSub(in_bc, in_bc.zip, in_iRec);
            out_sAdr = ZipAdrSub(in_bc, in_bc.adr, in_iRec);
        }

        private static string ZipAdrSub(setBarcode in_bc, int[] in_col, int in_iRec)
        {
            string s = "";
            string[,] d = dbKojinInput.dbKojinData;
            foreach (int i in in_col)
            {
                // Negative indexes, and indexes outside the fixed labels or the record data, are
                // skipped without error. Example with labelPat 1 and {2, -1, 3}: the result is the
                // sData of fixed labels 2 and 3, in that order.
                if (i < 0) continue;
                if (in_bc.labelPat == 1)
                {
                    if (i < objSetDataKotei.Length) s += objSetDataKotei[i].sData;
                }
                else if (d != null && in_iRec >= 0 && in_iRec < d.GetLength(0) && i < d.GetLength(1))
                {
                    s += d[in_iRec, i];
                }
            }
            return s;
        }

        /// <summary>
        /// 半角英数記号を全角にする（縦書き用）
        /// </summary>
        public static string HanToZen(char in_c, int in_iPat)
        {
            // A space becomes the ideographic space U+3000. Characters from '!' to '~' move by
            // 0xFEE0 into the fullwidth block, so 'A' (U+0041) becomes U+FF21. All other
            // characters are returned as they are.
            if (in_c == ' ') return "\u3000";
            if (in_c > ' ' && in_c <= '~') return ((char)(in_c + 0xFEE0)).ToString();
            return in_c.ToString();
        }

        /// <summary>
        /// 右揃え（1:全角ｽﾍﾟｰｽ 2:半角ｽﾍﾟｰｽで各行を in_iLength 文字にする）
        /// </summary>
        public static void TextAlign(string in_str, out string out_str, int in_iAlign, int in_iLength)
        {
            string[] lines = in_str.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                // Lines are split on '\n' only and padded on the left; a line that is already
                // in_iLength long or longer is unchanged. Example: "ab" with length 4 and pattern
                // 2 gives two half-width spaces then "ab". Any pattern other than 1 pads with
                // half-width spaces.
                lines[i] = lines[i].PadLeft(in_iLength, in_iAlign == 1 ? '\u3000' : ' ');
            }
            out_str = String.Join("\n", lines);
        }

        /// <summary>
        /// Holds the original fontRitu value for each setData, kept between a shrink and the
        /// matching restore.
        /// </summary>
        private static System.Collections.Generic.Dictionary<setData, double> pri_MojiRitu = new System.Collections.Generic.Dictionary<setData, double>();

        /// <summary>
        /// 基本文字数(FontAdjust)より長い文字列を文字方向に縮める（0:縮める 1:元に戻す）
        /// </summary>
        public static void MojiLengthAdjust(int in_iPat, string in_str, setData in_sd)
        {
            lock (pri_MojiRitu)
            {
                // Pattern 1 restores the saved ratio on the axis chosen by TateYoko and then
                // forgets it. Without a saved entry, nothing changes.
                if (in_iPat == 1)
                {
                    double r;
                    if (!pri_MojiRitu.TryGetValue(in_sd, out r)) return;
                    if (in_sd.TateYoko) in_sd.fontRituY = r; else in_sd.fontRituX = r;
                    pri_MojiRitu.Remove(in_sd);
                    return;
                }
                int len = 0;
                foreach (string s in in_str.Split('\n')) len = Math.Max(len, s.Length);
                // Shrinking is skipped when FontAdjust is 0 or less, when the longest line fits,
                // or when the object is already shrunk, so repeated calls do not compound.
                // Example: FontAdjust 10 with a 16-character longest line multiplies the ratio by
                // 0.625 and keeps the old value. Any pattern other than 1 shrinks.
                if (in_sd.FontAdjust <= 0 || len <= in_sd.FontAdjust || pri_MojiRitu.ContainsKey(in_sd)) return;
                double adj = (double)in_sd.FontAdjust / len;
                if (in_sd.TateYoko) { pri_MojiRitu[in_sd] = in_sd.fontRituY; in_sd.fontRituY *= adj; }
                else { pri_MojiRitu[in_sd] = in_sd.fontRituX; in_sd.fontRituX *= adj; }
            }
        }

        /// <summary>
        /// 文字揃え(TextAlign 3:左 4:中央 5:右)、行揃え(LineAlign 0:上 1:中央 2:下)、縦書き
        /// </summary>
        public static StringFormat SetStringFormat(setData in_sd)
        {
            StringFormat f = new StringFormat();
            // TextAlign 3, and any value other than 4 or 5, gives Near. LineAlign values other
            // than 1 or 2 also give Near.
            f.Alignment = in_sd.TextAlign == 4 ? StringAlignment.Center : in_sd.TextAlign == 5 ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = in_sd.LineAlign == 1 ? StringAlignment.Center : in_sd.LineAlign == 2 ? StringAlignment.Far : StringAlignment.Near;
            if (in_sd.TateYoko) f.FormatFlags |= StringFormatFlags.DirectionVertical;
            return f;
        }

        /// <summary>
        /// ﾗﾍﾞﾙのﾌｫﾝﾄと色（ﾌｫﾝﾄｻｲｽﾞは表示比率 in_dRatio で割る）
        /// </summary>
        public static void FontDspInfo(setData in_sd, out Font out_font, out Color out_color, double in_dRatio)
        {
            FontStyle fs = FontStyle.Regular;
            if (in_sd.FontStyle) fs |= FontStyle.Underline;
            if (in_sd.Bold) fs |= FontStyle.Bold;
            if (in_sd.Italic) fs |= FontStyle.Italic;
            // A ratio of 0 or less is treated as 1. Size 12 with ratio 2 gives a 6-point font.
            out_font = new Font(in_sd.fontName, (float)(in_sd.fontSize / (in_dRatio > 0 ? in_dRatio : 1)), fs);
            // ColorName is converted by the Color type converter, so it must be a form that
            // converter accepts, such as a known color name.
            out_color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_sd.ColorName);
        }

        /// <summary>
        /// 全ｵﾌﾞｼﾞｪｸﾄ数
        /// </summary>
        public static int ObjectTotalNumber()
        {
            // Counts the same nine arrays that HistoryManagement snapshots; PrintNum is not
            // included.
            return objSetDataKojin.Length + objSetDataKotei.Length + objSetImage.Length + objSetImageKojin.Length + objSetLine.Length
                + objSetGrid.Length + objSetChart.Length + objSetBarcode.Length + objSetBarcodeKojin.Length;
        }

        /// <summary>
        /// ﾚｺｰﾄﾞ in_iRec のﾊﾞｰｺｰﾄﾞﾃﾞｰﾀを個別ﾊﾞｰｺｰﾄﾞの BarText に設定
        /// </summary>
        public static void SetKojinBarcodeBarText(int in_iRec)
        {
            string[,] d = dbKojinBarcode.dbKojinData;
            if (d == null || in_iRec < 0 || in_iRec >= d.GetLength(0)) return;
            // Column i of the record goes to individual barcode i, stopping at whichever runs out
            // first. A missing table or an out-of-range record leaves every BarText unchanged.
            for (int i = 0; i < objSetBarcodeKojin.Length && i < d.GetLength(1); i++)
            {
                objSetBarcodeKojin[i].BarText = d[in_iRec, i];
            }
        }

        /// <summary>
        /// 前頁の結果を引継ぐ固定ﾗﾍﾞﾙ（連番・計算式）があるか
        /// </summary>
        public static bool IsFormula()
        {
            foreach (setData sd in objSetDataKotei)
            {
                if (sd.Kind == 3 || sd.Kind == 5) return true;
            }
            return false;
        }

        /// <summary>
        /// ｿｰﾄｷｰの変化で改頁する指定があれば 1
        /// </summary>
        public static int IsSortPageChange()
        {
            // When ExcelFile is "@", the sort settings come from DBData.ListSort, and any checked
            // entry counts. Otherwise the first non-empty sort key in objDb whose page-change flag
            // is set returns 1. sortPatChgPage must be at least as long as sortpatStr.
            if (MyProject.ExcelFile == "@")
            {
                if (DBData.ListSort.Checked != null && Array.IndexOf(DBData.ListSort.Checked, true) >= 0) return 1;
                return 0;
            }
            for (int i = 0; i < objDb.sortpatStr.Length; i++)
            {
                if (objDb.sortpatStr[i] != "" && objDb.sortPatChgPage[i]) return 1;
            }
            return 0;
        }

        /// <summary>
        /// ﾒﾆｭｰの使用可否（0:ﾌﾟﾛｼﾞｪｸﾄあり 1:ﾌﾟﾛｼﾞｪｸﾄなし 3:ﾃﾞｰﾀ取得中は全て不可）
        /// </summary>
        public static void MenuChoice(int in_iPat)
        {
            if (FrmObj == null) return;
            // pub_menuItem is indexed [menu, item], and column 0 is the top-level menu itself.
            MenuItem[,] mi = FrmObj.pub_menuItem;
            // Pattern 3 disables top-level menus 0 to 6 and the tool strip, then stops. Every
            // other pattern re-enables them.
            for (int m = 0; m < 7; m++) mi[m, 0].Enabled = in_iPat != 3;
            FrmObj.toolStrip.Enabled = in_iPat != 3;
            if (in_iPat == 3 || Lineup == -1) return;
            // Only pattern 0 counts as having a project; pattern 1 and any other value except 3
            // are handled the same way.
            bool bPro = in_iPat == 0;
            bool bLabel = FrmObj.pub_frmLabel != null && !FrmObj.pub_frmLabel.IsDisposed;
            for (int i = 1; i <= 10; i++)
            {
                // Without a project, only New, Open, Twain, History and End stay usable in the
                // file menu.
                mi[0, i].Enabled = bPro || i == (int)MenuFile.New || i == (int)MenuFile.Open || i == (int)MenuFile.Twain
                    || i == (int)MenuFile.History || i == (int)MenuFile.End;
            }
            if (!bPro)
            {
                // With a project, the edit items are left as they are, so their state comes from
                // the edit-menu helpers and the undo history.
                for (int i = 1; i <= 7; i++) mi[1, i].Enabled = false;
            }
            // Design items need a project, and every item except Designer also needs the label
            // form open and not disposed.
            for (int i = 1; i <= 8; i++) mi[2, i].Enabled = bPro && (i == (int)MenuDesign.Designer || bLabel);
            // ﾃﾞｰﾀﾍﾞｰｽ選択 works on the local store; a database project takes its condition and sort from frmDBSet.
            for (int i = 1; i <= 4; i++) mi[3, i].Enabled = bPro && (i != (int)MenuDb.Select || MyProject.ExcelFile != "@");
            mi[4, (int)MenuTool.Thumb].Enabled = true;
            mi[4, (int)MenuTool.Copy].Enabled = true;
            mi[4, (int)MenuTool.Adjust].Enabled = bPro;
            mi[4, (int)MenuTool.Project].Enabled = bPro;
            mi[6, (int)MenuHelp.Help].Enabled = true;
        }

        /// <summary>
        /// 編集ﾒﾆｭｰ(元に戻す～すべて選択)の状態を控える
        /// </summary>
        public static void CopyEditMenuEnabled()
        {
            if (FrmObj == null) return;
            // Pairs with PasteEditMenuEnabled. Before any copy, the saved states are false, except
            // undo and redo, which SetUndoRedoMenu writes.
            for (int i = 1; i <= 7; i++) pri_bEditMenu[i] = FrmObj.pub_menuItem[1, i].Enabled;
        }

        /// <summary>
        /// 控えた編集ﾒﾆｭｰの状態に戻す
        /// </summary>
        public static void PasteEditMenuEnabled()
        {
            if (FrmObj == null) return;
            for (int i = 1; i <= 7; i++) FrmObj.pub_menuItem[1, i].Enabled = pri_bEditMenu[i];
        }

        /// <summary>
        /// 編集ﾒﾆｭｰを全て使用不可にする
        /// </summary>
        public static void FalseEditMenuEnabled()
        {
            if (FrmObj == null) return;
            for (int i = 1; i <= 7; i++) FrmObj.pub_menuItem[1, i].Enabled = false;
        }

        /// <summary>
        /// 新規作成画面を閉じた後、ﾃﾞｻﾞｲﾝ画面に戻った時に元に戻す・やり直しが履歴どおりになるようにする
        /// </summary>
        public static void WhenMakeNewObjectClosedToUndoMenu()
        {
            HistoryManagement.SetUndoRedoMenu();
        }

        // 元に戻す[1,1]・やり直し[1,2]（控えた状態にも反映する）
        internal static void SetUndoRedoMenu(bool in_bUndo, bool in_bRedo)
        {
            // The saved states are written first, so a later PasteEditMenuEnabled brings back the
            // current undo and redo states rather than older ones. This happens even when FrmObj
            // is null.
            pri_bEditMenu[1] = in_bUndo;
            pri_bEditMenu[2] = in_bRedo;
            if (FrmObj == null) return;
            FrmObj.pub_menuItem[1, 1].Enabled = in_bUndo;
            FrmObj.pub_menuItem[1, 2].Enabled = in_bRedo;
        }

        /// <summary>
        /// ﾒｲﾝﾌｫｰﾑの中央に置く（MDI子ﾌｫｰﾑはｸﾗｲｱﾝﾄ領域の中央）
        /// </summary>
        public static void FrmCenterSet(Form in_frm)
        {
            int iTop, iLeft;
            if (in_frm.IsMdiChild)
            {
                // An MDI child is placed in FrmObj's client area, leaving out the tool strip
                // height and clamping at 0. Example with client 800×600, tool strip 25 and form
                // 400×300: Left is 200 and Top is 137.
                Size cs = FrmObj.ClientSize;
                in_frm.Left = Math.Max(0, (cs.Width - in_frm.Width) / 2);
                in_frm.Top = Math.Max(0, (cs.Height - FrmObj.toolStrip.Height - in_frm.Height) / 2);
                return;
            }
            GetBasePosition(FrmObj, in_frm.Height, in_frm.Width, out iTop, out iLeft);
            in_frm.Top = iTop;
            in_frm.Left = iLeft;
        }

        /// <summary>
        /// 高さ・幅のﾌｫｰﾑを in_base（無い時は画面）の中央に置く位置
        /// </summary>
        public static void GetBasePosition(Form in_base, int in_iHeight, int in_iWidth, out int out_iTop, out int out_iLeft)
        {
            // Example with base bounds at (100,50) sized 800×600 and a form 300 high and 400 wide:
            // top = 50+150 = 200 and left = 100+200 = 300. Results below 0 become 0.
            Rectangle r = in_base != null ? in_base.Bounds : Screen.PrimaryScreen.WorkingArea;
            out_iTop = Math.Max(0, r.Top + (r.Height - in_iHeight) / 2);
            out_iLeft = Math.Max(0, r.Left + (r.Width - in_iWidth) / 2);
        }

        public static int GetOSVersion()
        {
            return Environment.OSVersion.Version.Major;
        }

        /// <summary>
        /// ｲﾝｽﾄｰﾙ済みﾌｫﾝﾄをｺﾝﾎﾞﾎﾞｯｸｽに設定
        /// </summary>
        public static int SetFontToCmb(ComboBox in_cmb)
        {
            try
            {
                // Fills the list with every installed family name and selects the first one. On
                // any exception the error is shown and -1 is returned; otherwise 0 is returned.
                in_cmb.Items.Clear();
                foreach (FontFamily ff in new System.Drawing.Text.InstalledFontCollection().Families)
                {
                    in_cmb.Items.Add(ff.Name);
                }
                if (in_cmb.Items.Count > 0) in_cmb.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ExceptionMessageBox(0, ex.Message, "MyClass.SetFontToCmb", "", MessageBoxIcon.Hand);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ﾃｷｽﾄﾎﾞｯｸｽの数値（数値でなければ 0）
        /// </summary>
        public static double SetTextBoxDoubleData(object in_sender)
        {
            double d;
            // A failed parse leaves d at 0. Parsing uses the current culture, and in_sender must
            // be a Control or the cast throws.
            double.TryParse(((Control)in_sender).Text.Trim(), out d);
            return d;
        }

        /// <summary>
        /// IME が開いているか（IME の無い環境では false）
        /// </summary>
        public static bool ImmGetOpenStatus(RichTextBox in_txt)
        {
            try
            {
                // The context from ImmGetContext is released after the status is read. A missing
                // imm32.dll or entry point gives false instead of an exception.
                IntPtr h = ImmGetContext(in_txt.Handle);
                bool b = ImmGetOpenStatus(h);
                ImmReleaseContext(in_txt.Handle, h);
                return b;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄ一覧(ProjectList.xml)に無ければ加える
        /// </summary>
        public static void MakeProjectList(string in_sFile)
        {
            string sList = AppDataFolder + ClassConst.FILEFOLDER + "\\" + ClassConst.PROJECTLIST;
            string[] list = new string[0];
            // When the list file exists but reading it fails, the list restarts empty, so the
            // array later passed to MySerialize holds only in_sFile.
            if (System.IO.File.Exists(sList) && Serialize.MyDeSerialize(out list, sList) != 0) list = new string[0];
            // An empty name, or a name already in the list by exact string match, writes nothing.
            // A new name is appended at the end.
            if (in_sFile == "" || Array.IndexOf(list, in_sFile) >= 0) return;
            Array.Resize(ref list, list.Length + 1);
            list[list.Length - 1] = in_sFile;
            Serialize.MySerialize(list, sList);
        }

        /// <summary>
        /// 最後の in_sMark より前の文字列（無い時は全体）。"\\" は "/" も区切りとする
        /// </summary>
        public static void GetBeforeMarkString(string in_str, string in_sMark, out string out_str)
        {
            // Example with "C:\a/b.txt" and mark "\\": the last separator is '/', so the result is
            // "C:\a". When no mark is found, the whole string is returned.
            int i = LastMark(in_str, in_sMark);
            out_str = i < 0 ? in_str : in_str.Substring(0, i);
        }

        /// <summary>
        /// 最後の in_sMark より後の文字列。無い時は全体で -1
        /// </summary>
        public static int GetAfterMarkString(string in_str, string in_sMark, out string out_str)
        {
            int i = LastMark(in_str, in_sMark);
            // The same example gives "b.txt" and returns 0; with mark "." it gives "txt".
            out_str = i < 0 ? in_str : in_str.Substring(i + in_sMark.Length);
            return i < 0 ? -1 : 0;
        }

        private static int LastMark(string in_str, string in_sMark)
        {
            return in_sMark == "\\" ? in_str.LastIndexOfAny(new char[] { '\\', '/' }) : in_str.LastIndexOf(in_sMark);
        }
    }
}
