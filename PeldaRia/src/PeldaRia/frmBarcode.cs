/*
 * Dialog that edits one barcode setting. It either builds a new entry appended to the shared
 * MyClass.objSetBarcode array or edits the object passed in pub_objSetBarcode. The caller sets
 * pub_iPat, pub_iPat1, pub_iKind and pub_sLblText before showing it. Load points pri_SetBarcode at
 * a new default object or at the caller's object, and DspData fills the controls from it. Changing
 * the kind reapplies defaults for new entries and enables only the controls that kind uses.
 * btnSet_Click converts every field into a fresh copy, appends it or copies it back, records
 * history and flags a redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// ﾊﾞｰｺｰﾄﾞの登録・ﾌﾟﾛﾊﾟﾃｨ。pub_iPat 0＝新規（ﾒﾆｭｰから、objSetBarcode に追加）、1＝更新
    /// （pub_objSetBarcode を書き換え、呼び出し元が配列に戻す）。pub_iPat1 1＝固定、0＝個人。
    /// pub_iKind は BarcodeKind（0 ｶｽﾀﾏ,1 JAN,2 Code39,3 Code128,4 NW7,5 ITF,6 QR）。
    /// </summary>
    public class frmBarcode : Form
    {
        private System.Windows.Forms.Label lblSet;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.TextBox txtBarText;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.ComboBox cmbLandscape;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.CheckBox chkNotDsp;
        private System.Windows.Forms.CheckBox chkSingleDsp;
        private System.Windows.Forms.CheckBox chkDspOcr;
        private System.Windows.Forms.TextBox txtBarHeight;
        private System.Windows.Forms.TextBox txtModuleWidth;
        private System.Windows.Forms.TextBox txtCharacterGap;
        private System.Windows.Forms.TextBox txtElementRatio;
        private System.Windows.Forms.TextBox txtQuietZone;
        private System.Windows.Forms.GroupBox grpQR;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.ComboBox cmbMask;
        private System.Windows.Forms.TextBox txtAntiBlur;
        private System.Windows.Forms.TextBox txtMaxSplit;
        private System.Windows.Forms.TextBox txtQRRow;
        private System.Windows.Forms.TextBox txtQRCol;
        private System.Windows.Forms.TextBox txtQRMarjinX;
        private System.Windows.Forms.TextBox txtQRMarjinY;
        private System.Windows.Forms.CheckBox chkQRNonDsp;
        private System.Windows.Forms.GroupBox grpZip;
        private System.Windows.Forms.ComboBox cmbLabelPat;
        /// <summary>
        /// Two postal-code selectors. cmbZip[i] edits setBarcode.zip[i] and shows it one position
        /// higher, because item 0 is (なし).
        /// </summary>
        private System.Windows.Forms.ComboBox[] cmbZip = new System.Windows.Forms.ComboBox[2];
        /// <summary>
        /// Four address selectors laid out two per row. Each edits setBarcode.adr[i] with the same
        /// one-position offset.
        /// </summary>
        private System.Windows.Forms.ComboBox[] cmbAdr = new System.Windows.Forms.ComboBox[4];
        private System.Windows.Forms.TextBox txtMarjinX;
        private System.Windows.Forms.TextBox txtMarjinY;
        private System.Windows.Forms.Label lblOutPage;
        private System.Windows.Forms.ComboBox cmbOutPage;
        private System.Windows.Forms.Label lblGroupCol;
        private System.Windows.Forms.ComboBox cmbGroupCol;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;

        public int pub_iPat = 0;
        public int pub_iPat1 = 0;
        public int pub_iKind = 0;
        /// <summary>
        /// In update mode this is the caller's object, edited in place. After Set in either mode it
        /// refers to the stored result.
        /// </summary>
        public My.setBarcode pub_objSetBarcode;
        public string pub_sLblText = "";

        public frmBarcode()
        {
            InitializeComponent();
        }

        #region InitializeComponent
        /// <summary>
        /// Names, places and sizes a control and adds it to in_par. Buttons are 24 high and all
        /// other controls 20, and an empty in_text leaves the control's default Text.
        /// </summary>
        private Control Put(Control in_par, Control in_c, string in_name, string in_text, int in_x, int in_y, int in_w)
        {
            in_c.Name = in_name;
            if (in_text.Length > 0)
            {
                in_c.Text = in_text;
            }
            in_c.Location = new Point(in_x, in_y);
            in_c.Size = new Size(in_w, in_c is Button ? 24 : 20);
            in_par.Controls.Add(in_c);
            return in_c;
        }

        /// <summary>
        /// Adds a 76-wide label placed 3 px lower so its text lines up with the box, then a 60-wide
        /// TextBox at in_x + 78. For example, in_x 156 puts the box at 234.
        /// </summary>
        private TextBox Txt(Control in_par, string in_lbl, string in_name, int in_x, int in_y)
        {
            Put(in_par, new Label(), "", in_lbl, in_x, in_y + 3, 76);
            return (TextBox)Put(in_par, new TextBox(), in_name, "", in_x + 78, in_y, 60);
        }

        /// <summary>
        /// Uses the same label layout as Txt. DropDownList limits the choice to the listed items,
        /// which are added in order so SelectedIndex equals the item's position.
        /// </summary>
        private ComboBox Cmb(Control in_par, string in_lbl, string in_name, int in_x, int in_y, int in_w, params object[] in_items)
        {
            Put(in_par, new Label(), "", in_lbl, in_x, in_y + 3, 76);
            ComboBox cmb = (ComboBox)Put(in_par, new ComboBox(), in_name, "", in_x + 78, in_y, in_w);
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Items.AddRange(in_items);
            return cmb;
        }

        /// <summary>
        /// Builds the whole layout in code. cmbKind lists the kinds in BarcodeKind order so
        /// SelectedIndex equals Kind, cmbLevel lists L, M, Q, H for Level 1 to 4, and cmbMask puts
        /// 自動 first for Mask -1. lblOutPage and lblGroupCol are taken from Controls[Count - 2],
        /// which is the label Cmb added just before its combo. No control may be added between
        /// those Cmb calls and the lookups. cmbColor becomes an editable DropDown whose MouseDown
        /// opens a color dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblSet = (Label)Put(this, new Label(), "lblSet", "", 8, 6, 440);
            this.txtName = (TextBox)Put(this, new TextBox(), "txtName", "", 86, 28, 150);
            Put(this, new Label(), "", "名前", 8, 31, 76);
            this.cmbKind = Cmb(this, "種類", "cmbKind", 244, 28, 120, "ｶｽﾀﾏﾊﾞｰｺｰﾄﾞ", "JAN", "Code39", "Code128", "NW7", "ITF", "QRｺｰﾄﾞ");
            this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.cmbKind_SelectedIndexChanged);
            Put(this, new Label(), "", "ﾃﾞｰﾀ", 8, 57, 76);
            this.txtBarText = (TextBox)Put(this, new TextBox(), "txtBarText", "", 86, 54, 360);
            this.txtX = Txt(this, "X座標(mm)", "txtX", 8, 80);
            this.txtY = Txt(this, "Y座標(mm)", "txtY", 156, 80);
            this.cmbLandscape = Cmb(this, "向き", "cmbLandscape", 8, 106, 80, "横", "横(180°)", "縦(上向き)", "縦(下向き)");
            this.cmbColor = Cmb(this, "色", "cmbColor", 176, 106, 50);
            this.cmbColor.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmbColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            this.chkNotDsp = (CheckBox)Put(this, new CheckBox(), "chkNotDsp", "非表示", 310, 80, 140);
            this.chkSingleDsp = (CheckBox)Put(this, new CheckBox(), "chkSingleDsp", "1件目のみ表示", 310, 104, 140);
            this.chkDspOcr = (CheckBox)Put(this, new CheckBox(), "chkDspOcr", "文字表示", 310, 128, 140);
            this.txtBarHeight = Txt(this, "高さ(mm)", "txtBarHeight", 8, 132);
            this.txtModuleWidth = Txt(this, "ﾓｼﾞｭｰﾙ幅(mm)", "txtModuleWidth", 156, 132);
            this.txtCharacterGap = Txt(this, "ｷｬﾗｸﾀｰｷﾞｬｯﾌﾟ", "txtCharacterGap", 8, 158);
            this.txtElementRatio = Txt(this, "太細比", "txtElementRatio", 156, 158);
            this.txtQuietZone = Txt(this, "ｸﾜｲｴｯﾄｿﾞｰﾝ", "txtQuietZone", 310, 158);

            this.grpQR = (GroupBox)Put(this, new GroupBox(), "grpQR", "QRｺｰﾄﾞ", 8, 186, 452);
            this.cmbLevel = Cmb(this.grpQR, "誤り訂正", "cmbLevel", 6, 16, 60, "L", "M", "Q", "H");
            this.txtVersion = Txt(this.grpQR, "ﾊﾞｰｼﾞｮﾝ", "txtVersion", 150, 16);
            this.cmbMask = Cmb(this.grpQR, "ﾏｽｸ", "cmbMask", 296, 16, 60, "自動", "0", "1", "2", "3", "4", "5", "6", "7");
            this.txtAntiBlur = Txt(this.grpQR, "ﾆｼﾞﾐ補正", "txtAntiBlur", 6, 42);
            this.txtMaxSplit = Txt(this.grpQR, "分割数", "txtMaxSplit", 150, 42);
            this.chkQRNonDsp = (CheckBox)Put(this.grpQR, new CheckBox(), "chkQRNonDsp", "表示しない", 296, 42, 140);
            this.txtQRRow = Txt(this.grpQR, "行数", "txtQRRow", 6, 68);
            this.txtQRCol = Txt(this.grpQR, "列数", "txtQRCol", 150, 68);
            this.txtQRMarjinX = Txt(this.grpQR, "間隔X(mm)", "txtQRMarjinX", 296, 68);
            this.txtQRMarjinY = Txt(this.grpQR, "間隔Y(mm)", "txtQRMarjinY", 296, 94);
            this.grpQR.Height = 122;

            this.grpZip = (GroupBox)Put(this, new GroupBox(), "grpZip", "ｶｽﾀﾏﾊﾞｰｺｰﾄﾞ", 8, 312, 452);
            this.cmbLabelPat = Cmb(this.grpZip, "ﾗﾍﾞﾙ", "cmbLabelPat", 6, 16, 120, "個人ﾗﾍﾞﾙ", "共通ﾗﾍﾞﾙ");
            this.cmbLabelPat.SelectedIndexChanged += new System.EventHandler(this.cmbLabelPat_SelectedIndexChanged);
            for (int i = 0; i < 2; i++)
            {
                this.cmbZip[i] = Cmb(this.grpZip, "郵便番号" + (i + 1), "cmbZip" + (i + 1), 6 + i * 222, 42, 130);
            }
            for (int i = 0; i < 4; i++)
            {
                this.cmbAdr[i] = Cmb(this.grpZip, "住所" + (i + 1), "cmbAdr" + (i + 1), 6 + (i % 2) * 222, 68 + (i / 2) * 26, 130);
            }
            this.grpZip.Height = 124;

            this.txtMarjinX = Txt(this, "ﾚｺｰﾄﾞ間隔X", "txtMarjinX", 8, 442);
            this.txtMarjinY = Txt(this, "ﾚｺｰﾄﾞ間隔Y", "txtMarjinY", 156, 442);
            this.cmbOutPage = Cmb(this, "出力ﾍﾟｰｼﾞ", "cmbOutPage", 8, 468, 200,
                "全ﾍﾟｰｼﾞに表示", "ｸﾞﾙｰﾌﾟ先頭ﾍﾟｰｼﾞのみ表示", "ｸﾞﾙｰﾌﾟ最終ﾍﾟｰｼﾞのみ表示", "先頭ﾍﾟｰｼﾞのみ表示", "最終ﾍﾟｰｼﾞのみ表示");
            this.lblOutPage = (Label)this.Controls[this.Controls.Count - 2];
            this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
            this.cmbGroupCol = Cmb(this, "ｸﾞﾙｰﾌﾟ列", "cmbGroupCol", 8, 494, 200);
            this.lblGroupCol = (Label)this.Controls[this.Controls.Count - 2];
            this.btnSet = (Button)Put(this, new Button(), "btnSet", "設定", 304, 494, 75);
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.btnEnd = (Button)Put(this, new Button(), "btnEnd", "終了", 385, 494, 75);
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);

            this.ClientSize = new System.Drawing.Size(468, 526);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾊﾞｰｺｰﾄﾞ登録";
            this.Load += new System.EventHandler(this.frmBarcode_Load);
            this.Closed += new System.EventHandler(this.frmBarcode_Closed);
            this.Activated += new System.EventHandler(this.frmBarcode_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 種類毎の初期値（個人ﾊﾞｰｺｰﾄﾞの新規項目と新規登録で使う）
        /// </summary>
        public static void DefaultDataSet_(My.setBarcode in_SetBarcode)
        {
            // The common defaults are set first, and the switch overrides only what differs by
            // kind. Code128 and ITF therefore keep exactly these values: height 10 mm, module 0.25
            // mm, quiet zone 10 and ratio 2.5.
            in_SetBarcode.color = "Black";
            in_SetBarcode.Landscape = 0;
            in_SetBarcode.QuietZone = 10;
            in_SetBarcode.ElementRatio = 2.5;
            in_SetBarcode.CharacterGap = 0;
            in_SetBarcode.DspOcr = true;
            in_SetBarcode.barHeight = 10;
            in_SetBarcode.ModuleWidth = 0.25;
            switch (in_SetBarcode.Kind)
            {
                // A customer barcode gets short 3.6 mm bars, wide 0.6 mm modules and text display
                // turned off.
                case (int)BarcodeKind.Zip:
                    in_SetBarcode.barHeight = 3.6;
                    in_SetBarcode.ModuleWidth = 0.6;
                    in_SetBarcode.DspOcr = false;
                    break;
                case (int)BarcodeKind.Jan:
                    in_SetBarcode.barHeight = 15;
                    in_SetBarcode.ModuleWidth = 0.33;
                    break;
                case (int)BarcodeKind.Code39:
                case (int)BarcodeKind.Nw7:
                    in_SetBarcode.CharacterGap = 1;
                    break;
                // For QR, DspData shows Level 1 as L and Mask -1 as 自動. barHeight stays at 10, but
                // its box is disabled for QR.
                case (int)BarcodeKind.Qr:
                    in_SetBarcode.ModuleWidth = 0.5;
                    in_SetBarcode.QuietZone = 4;
                    in_SetBarcode.DspOcr = false;
                    in_SetBarcode.Level = 1;
                    in_SetBarcode.Version = 0;
                    in_SetBarcode.Mask = -1;
                    in_SetBarcode.MaxSplit = 1;
                    in_SetBarcode.QRRow = 1;
                    in_SetBarcode.QRCol = 1;
                    break;
            }
        }

        /// <summary>
        /// The working object the controls are filled from: a fresh default in new mode, or the
        /// caller's own object in update mode.
        /// </summary>
        private My.setBarcode pri_SetBarcode;
        /// <summary>
        /// Set to 1 while DspData fills the controls, so the kind handler does not reset defaults
        /// in the middle of a fill.
        /// </summary>
        private int pri_Loading = 0;

        private void frmBarcode_Load(object sender, EventArgs e)
        {
            this.lblSet.Text = this.pub_sLblText;
            // Runs before DspData, which checks GroupCol against cmbGroupCol's item count.
            frmSet.SetKojinCol(this.cmbGroupCol);
            if (this.pub_iPat == 0)
            {
                this.pri_SetBarcode = new My.setBarcode();
                this.pri_SetBarcode.Kind = this.pub_iKind;
                DefaultDataSet_(this.pri_SetBarcode);
                // 郵便番号・住所のﾗﾍﾞﾙは未選択（-1）から
                this.pri_SetBarcode.zip = new int[] { -1, -1 };
                this.pri_SetBarcode.adr = new int[] { -1, -1, -1, -1 };
                this.btnSet.Text = "追加";
            }
            else
            {
                // Shares the caller's reference, so a successful Set in this mode changes the
                // caller's object directly.
                this.pri_SetBarcode = this.pub_objSetBarcode;
                // 個人ﾊﾞｰｺｰﾄﾞの名前・種類・ﾃﾞｰﾀは列から決まる
                this.txtName.Enabled = this.pub_iPat1 != 0;
                this.cmbKind.Enabled = this.pub_iPat1 != 0;
                this.txtBarText.Enabled = this.pub_iPat1 != 0;
            }
            DspData(this.pri_SetBarcode);
            // Registers this window in the shared window menu, and frmBarcode_Closed removes it
            // again by the same title.
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        private void frmBarcode_Activated(object sender, EventArgs e)
        {
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        private void frmBarcode_Closed(object sender, EventArgs e)
        {
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills every control from in_bc. Several values are shown with offsets: cmbLevel shows
        /// Level - 1 clamped at 0, cmbMask shows Mask + 1 so -1 lands on 自動, and zip and adr
        /// indexes shift by one past (なし).
        /// </summary>
        private void DspData(My.setBarcode in_bc)
        {
            pri_Loading = 1;
            this.txtName.Text = in_bc.str;
            // Changing the kind fires cmbKind_SelectedIndexChanged, which updates which controls
            // are enabled. pri_Loading stops that handler from resetting the values.
            this.cmbKind.SelectedIndex = in_bc.Kind;
            this.txtBarText.Text = in_bc.BarText;
            this.txtX.Text = in_bc.pointX.ToString("#0.00");
            this.txtY.Text = in_bc.pointY.ToString("#0.00");
            this.cmbLandscape.SelectedIndex = in_bc.Landscape;
            // Converts a color name such as Black to a Color. The back and fore colors are set
            // equal, so the combo shows a solid swatch.
            this.cmbColor.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_bc.color);
            this.cmbColor.ForeColor = this.cmbColor.BackColor;
            this.chkNotDsp.Checked = in_bc.notDsp;
            this.chkSingleDsp.Checked = in_bc.SingleDsp;
            this.chkDspOcr.Checked = in_bc.DspOcr;
            this.txtBarHeight.Text = in_bc.barHeight.ToString();
            this.txtModuleWidth.Text = in_bc.ModuleWidth.ToString();
            this.txtCharacterGap.Text = in_bc.CharacterGap.ToString();
            this.txtElementRatio.Text = in_bc.ElementRatio.ToString();
            this.txtQuietZone.Text = in_bc.QuietZone.ToString();
            this.cmbLevel.SelectedIndex = Math.Max(0, in_bc.Level - 1);
            this.txtVersion.Text = in_bc.Version.ToString();
            this.cmbMask.SelectedIndex = in_bc.Mask + 1;
            this.txtAntiBlur.Text = in_bc.AntiBlur.ToString();
            this.txtMaxSplit.Text = in_bc.MaxSplit.ToString();
            this.chkQRNonDsp.Checked = in_bc.QRNonDsp;
            this.txtQRRow.Text = in_bc.QRRow.ToString();
            this.txtQRCol.Text = in_bc.QRCol.ToString();
            this.txtQRMarjinX.Text = in_bc.QRMarjinX.ToString();
            this.txtQRMarjinY.Text = in_bc.QRMarjinY.ToString();
            // Only labelPat 1 selects 共通ﾗﾍﾞﾙ; both 0 and 2 show 個人ﾗﾍﾞﾙ.
            this.cmbLabelPat.SelectedIndex = in_bc.labelPat == 1 ? 1 : 0;
            // Called explicitly because SelectedIndexChanged fires only on an actual change. It
            // rebuilds the six lists and resets them to (なし), so it must run before the selections
            // below.
            SetZipItems();
            for (int i = 0; i < 2; i++)
            {
                // A stored index of -1 maps to item 0 (なし). For example, zip 2 with 5 items
                // selects item 3, while an index past the end of the list falls back to 0.
                this.cmbZip[i].SelectedIndex = in_bc.zip[i] + 1 < this.cmbZip[i].Items.Count ? in_bc.zip[i] + 1 : 0;
            }
            for (int i = 0; i < 4; i++)
            {
                this.cmbAdr[i].SelectedIndex = in_bc.adr[i] + 1 < this.cmbAdr[i].Items.Count ? in_bc.adr[i] + 1 : 0;
            }
            this.txtMarjinX.Text = in_bc.RecordMarjinX.ToString();
            this.txtMarjinY.Text = in_bc.RecordMarjinY.ToString();
            // Fires cmbOutPage_SelectedIndexChanged on a change, which enables or clears the group
            // column.
            this.cmbOutPage.SelectedIndex = in_bc.OutPage;
            if (this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2)
            {
                // Only group modes 1 and 2 use a group column. An index past the list selects
                // nothing.
                this.cmbGroupCol.SelectedIndex = in_bc.GroupCol < this.cmbGroupCol.Items.Count ? in_bc.GroupCol : -1;
            }
            pri_Loading = 0;
        }

        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iKind = this.cmbKind.SelectedIndex;
            // 新規の時は種類を変えたら初期値を入れ直す
            if (pri_Loading == 0 && this.pub_iPat == 0)
            {
                // Rebuilds from fresh defaults for the new kind, but keeps the typed name, the
                // data text and the current zip and adr arrays.
                My.setBarcode bc = new My.setBarcode();
                bc.Kind = iKind;
                DefaultDataSet_(bc);
                bc.str = this.txtName.Text;
                bc.BarText = this.txtBarText.Text;
                bc.zip = this.pri_SetBarcode.zip;
                bc.adr = this.pri_SetBarcode.adr;
                DspData(bc);
            }
            this.grpQR.Enabled = iKind == (int)BarcodeKind.Qr;
            // labelPat 2 は個人ﾃﾞｰﾀそのものを使う
            this.grpZip.Enabled = iKind == (int)BarcodeKind.Zip && this.pri_SetBarcode.labelPat != 2;
            // Data text is disabled for customer barcodes, and in update mode also for 個人 items
            // (pub_iPat1 0).
            this.txtBarText.Enabled = iKind != (int)BarcodeKind.Zip && (this.pub_iPat == 0 || this.pub_iPat1 != 0);
            // Gap and thick/thin ratio apply only to kinds 2 to 5 in BarcodeKind order: Code39,
            // Code128, NW7 and ITF.
            this.txtCharacterGap.Enabled = iKind >= (int)BarcodeKind.Code39 && iKind <= (int)BarcodeKind.Itf;
            this.txtElementRatio.Enabled = this.txtCharacterGap.Enabled;
            this.txtBarHeight.Enabled = iKind != (int)BarcodeKind.Qr;
            this.chkDspOcr.Enabled = iKind != (int)BarcodeKind.Qr && iKind != (int)BarcodeKind.Zip;
        }

        /// <summary>
        /// 郵便番号・住所に使うﾗﾍﾞﾙの一覧（0＝個人ﾗﾍﾞﾙ、1＝共通ﾗﾍﾞﾙ）
        /// </summary>
        private void cmbLabelPat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetZipItems();
        }

        /// <summary>
        /// Uses the 共通 list for index 1 and the 個人 list otherwise. Each of the six combos gets (なし)
        /// plus each entry's str, so item k + 1 is objData[k]. With no entries, only (なし) remains.
        /// </summary>
        private void SetZipItems()
        {
            My.setData[] objData = this.cmbLabelPat.SelectedIndex == 1 ? My.MyClass.objSetDataKotei : My.MyClass.objSetDataKojin;
            foreach (ComboBox cmb in new ComboBox[] { cmbZip[0], cmbZip[1], cmbAdr[0], cmbAdr[1], cmbAdr[2], cmbAdr[3] })
            {
                cmb.Items.Clear();
                cmb.Items.Add("(なし)");
                for (int i = 0; i < objData.Length; i++)
                {
                    cmb.Items.Add(objData[i].str);
                }
                // Because everything is reset to (なし), callers must reapply saved selections
                // afterwards, as DspData does.
                cmb.SelectedIndex = 0;
            }
        }

        private void cmbOutPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A group column only matters for 1 (group first page) and 2 (group last page).
            // Otherwise it is cleared to -1, which btnSet_Click stores as GroupCol.
            bool bGroup = this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2;
            this.cmbGroupCol.Enabled = bGroup;
            this.lblGroupCol.Enabled = bGroup;
            if (!bGroup)
            {
                this.cmbGroupCol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Picks the color on mouse down instead of through a dropdown list. Cancel keeps the
        /// current color, and the dialog is disposed after it closes.
        /// </summary>
        private void cmbColor_MouseDown(object sender, MouseEventArgs e)
        {
            ComboBox cmbCol = (ComboBox)sender;
            ColorDialog objColorDialog = new ColorDialog();
            objColorDialog.Color = cmbCol.BackColor;
            if (objColorDialog.ShowDialog() == DialogResult.OK)
            {
                cmbCol.BackColor = objColorDialog.Color;
                cmbCol.ForeColor = objColorDialog.Color;
            }
            objColorDialog.Dispose();
        }

        /// <summary>
        /// ﾊﾞｰｺｰﾄﾞの設定
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtName.Text.Trim().Length == 0)
                {
                    My.MyClass.ExceptionMessageBox(0, "名前は必須です", "frmBarcode.btnSet_Click", "", MessageBoxIcon.Error);
                    return;
                }
                if (this.pub_iPat == 0)
                {
                    // Duplicate names are checked only when adding. The trimmed text is compared
                    // exactly, case included, with each stored str.
                    for (int i = 0; i < My.MyClass.objSetBarcode.Length; i++)
                    {
                        if (this.txtName.Text.Trim() == My.MyClass.objSetBarcode[i].str)
                        {
                            My.MyClass.ExceptionMessageBox(0, "同じ名前のﾊﾞｰｺｰﾄﾞがあります。名前を変えて下さい", "frmBarcode.btnSet_Click", "", MessageBoxIcon.Information);
                            return;
                        }
                    }
                }

                // 全項目を変換してから書き戻す（変換ｴﾗｰなら何も変えない）
                My.setBarcode bc = new My.setBarcode();
                // Starts from a copy of the working object so that fields the form does not show
                // are kept. Nothing shared changes until every conversion below succeeds.
                My.CopyObject.CopyBarcodeObj(this.pri_SetBarcode, bc, 2);
                bc.str = this.txtName.Text.Trim();
                bc.Kind = this.cmbKind.SelectedIndex;
                bc.BarText = this.txtBarText.Text;
                bc.pointX = Convert.ToDouble(this.txtX.Text);
                bc.pointY = Convert.ToDouble(this.txtY.Text);
                bc.Landscape = Math.Max(0, this.cmbLandscape.SelectedIndex);
                bc.color = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(this.cmbColor.BackColor);
                bc.notDsp = this.chkNotDsp.Checked;
                bc.SingleDsp = this.chkSingleDsp.Checked;
                bc.DspOcr = this.chkDspOcr.Checked;
                bc.barHeight = Convert.ToDouble(this.txtBarHeight.Text);
                bc.ModuleWidth = Convert.ToDouble(this.txtModuleWidth.Text);
                bc.CharacterGap = Convert.ToDouble(this.txtCharacterGap.Text);
                bc.ElementRatio = Convert.ToDouble(this.txtElementRatio.Text);
                bc.QuietZone = Convert.ToDouble(this.txtQuietZone.Text);
                // Maps the combo index to the stored value: for example, Q (index 2) gives Level
                // 3.
                bc.Level = Math.Max(0, this.cmbLevel.SelectedIndex) + 1;
                bc.Version = Convert.ToInt32(this.txtVersion.Text);
                // 自動 (index 0) gives Mask -1, and item 3 (index 4) gives 3.
                bc.Mask = this.cmbMask.SelectedIndex - 1;
                bc.AntiBlur = Convert.ToDouble(this.txtAntiBlur.Text);
                bc.MaxSplit = Convert.ToInt32(this.txtMaxSplit.Text);
                bc.QRNonDsp = this.chkQRNonDsp.Checked;
                bc.QRRow = Convert.ToInt32(this.txtQRRow.Text);
                bc.QRCol = Convert.ToInt32(this.txtQRCol.Text);
                bc.QRMarjinX = Convert.ToDouble(this.txtQRMarjinX.Text);
                bc.QRMarjinY = Convert.ToDouble(this.txtQRMarjinY.Text);
                // Postal selections are read only for customer barcodes that do not use labelPat
                // 2. A (なし) item is stored as -1.
                if (bc.Kind == (int)BarcodeKind.Zip && bc.labelPat != 2)
                {
                    bc.labelPat = this.cmbLabelPat.SelectedIndex;
                    for (int i = 0; i < 2; i++)
                    {
                        bc.zip[i] = this.cmbZip[i].SelectedIndex - 1;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        bc.adr[i] = this.cmbAdr[i].SelectedIndex - 1;
                    }
                }
                bc.RecordMarjinX = Convert.ToDouble(this.txtMarjinX.Text);
                bc.RecordMarjinY = Convert.ToDouble(this.txtMarjinY.Text);
                bc.GroupCol = this.cmbGroupCol.SelectedIndex;
                My.LabelOption.SetOutPage(ref bc.OutPage, this.cmbOutPage.SelectedIndex);

                if (this.pub_iPat == 0)
                {
                    bc.Checked = true;
                    bc.KojinCom = 1;
                    bc.pointX_dot = -9999;
                    bc.pointY_dot = -9999;
                    // Grows the shared array by one and appends, so the new barcode is always
                    // last. For example, 3 entries become 4, with the new one at index 3.
                    My.setBarcode[] objWk = new My.setBarcode[My.MyClass.objSetBarcode.Length + 1];
                    My.MyClass.objSetBarcode.CopyTo(objWk, 0);
                    objWk[objWk.Length - 1] = bc;
                    My.MyClass.objSetBarcode = objWk;
                    this.pub_objSetBarcode = bc;

                    ///定数の設定
                    My.SetPrintNumber.SetPrintNumPlus();
                    bc.PrintNum = 0;
                    My.SetPrintNumber.SetPrintNumData();

                    // If the label window is open, refreshes its barcode list and ticks the last
                    // entry, which is where the new barcode was appended.
                    if (My.MyClass.FrmLabelObj != null && !My.MyClass.FrmLabelObj.IsDisposed)
                    {
                        labelDelete o_labelDelete = new labelDelete(My.MyClass.FrmLabelObj.chkListBarcode);
                        o_labelDelete.barcodeListKosin();
                        o_labelDelete.Dispose();
                        My.MyClass.FrmLabelObj.chkListBarcode.SetItemChecked(My.MyClass.FrmLabelObj.chkListBarcode.Items.Count - 1, true);
                    }
                }
                else
                {
                    // Here pri_SetBarcode is the caller's object, so copying back updates it in
                    // place.
                    My.CopyObject.CopyBarcodeObj(bc, this.pri_SetBarcode, 2);
                    this.pub_objSetBarcode = this.pri_SetBarcode;
                }

                // History, print-button state and the redraw flag are updated in both modes once
                // the data has changed.
                My.HistoryManagement.MakeObjHistory();
                //印刷ﾎﾞﾀﾝの状態更新
                frmLabel.ToolUpdateButtonEnabled();
                //描画ﾀｲﾐﾝｸﾞ設定
                My.MyClass.LabelDrawTiming = 1;

                // Only adding closes the form; an update leaves it open for more edits.
                if (this.pub_iPat == 0)
                {
                    My.MyClass.WhenMakeNewObjectClosedToUndoMenu();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Conversion errors land here before anything shared is written; other failures
                // are shown the same way.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmBarcode.btnSet_Click", "", MessageBoxIcon.Error);
            }
        }
    }
}
