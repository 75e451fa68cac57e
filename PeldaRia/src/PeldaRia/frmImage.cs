/*
 * Edits the single image setting held in pub_objSetImage. On load, its fields are copied into
 * controls built in code. GetData reads the controls back with parse and range checks.
 * btnSet_Click copies a validated result into that same object and rebuilds the shared bitmap
 * arrays. Each preview runs on a throwaway copy passed through GetData and
 * ColorChange.SetBmpArray, so previewing never changes the caller's object until Set is pressed. A
 * processing area is picked by dragging on picPreview and kept in preview pixels in pri_Area. On
 * save it is stored both as that rectangle with the panel size and scaled to image pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// ｲﾒｰｼﾞのﾌﾟﾛﾊﾟﾃｨ。pub_objSetImage（pub_iPat 0＝objSetImageKojin、1＝objSetImage の
    /// pub_iIndex 番目）を書き換え、呼び出し元が配列に戻す。ﾌﾟﾚﾋﾞｭｰは ColorChange.SetBmpArray。
    /// 色沢の処理ｴﾘｱはﾌﾟﾚﾋﾞｭｰ上をﾄﾞﾗｯｸﾞして選ぶ。
    /// </summary>
    public class frmImage : Form
    {
        private System.Windows.Forms.Label lblSet;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkNotDsp;
        private System.Windows.Forms.CheckBox chkSingleDsp;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtRatioX;
        private System.Windows.Forms.TextBox txtRatioY;
        private System.Windows.Forms.CheckBox chkRatioUniform;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.RadioButton radioTurn1;
        private System.Windows.Forms.RadioButton radioTurn2;
        private System.Windows.Forms.RadioButton radioTurn3;
        private System.Windows.Forms.TextBox txtAngle;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.ComboBox cmbArgbCmyk;
        private System.Windows.Forms.NumericUpDown numA, numR, numG, numB, numH, numS, numI, numC, numM, numYe, numK, numContC, numContI, numGray, numGamma;
        private System.Windows.Forms.ComboBox cmbEffect;
        private System.Windows.Forms.CheckBox chkTexture;
        private System.Windows.Forms.ComboBox cmbWrapMode;
        private System.Windows.Forms.TextBox txtMarjinX;
        private System.Windows.Forms.TextBox txtMarjinY;
        private System.Windows.Forms.Label lblOutPage;
        private System.Windows.Forms.ComboBox cmbOutPage;
        private System.Windows.Forms.Label lblGroupCol;
        private System.Windows.Forms.ComboBox cmbGroupCol;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnAreaClear;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;

        /// <summary>
        /// Read by no method here; the caller sets it along with the other public fields before the
        /// form is shown.
        /// </summary>
        public int pub_iIndex = 0;
        /// <summary>
        /// Only a value of 1 enables the name, file and browse controls. It is also the only case
        /// where Set resets the ratios when the file has changed.
        /// </summary>
        public int pub_iPat = 0;
        /// <summary>
        /// Must be assigned before Load runs, because Load reads it with no null check. Set passes
        /// this same reference as the copy target, so the caller sees the result through it.
        /// </summary>
        public My.setImage pub_objSetImage;
        /// <summary>
        /// Shown in lblSet when the form loads.
        /// </summary>
        public string pub_sLblText = "";

        /// <summary>
        /// Selection in picPreview client pixels. Empty, or any rectangle with zero width or
        /// height, means no area.
        /// </summary>
        private Rectangle pri_Area = Rectangle.Empty;
        /// <summary>
        /// Anchor corner of the current drag, taken at MouseDown.
        /// </summary>
        private Point pri_DownPoint;
        /// <summary>
        /// True only between MouseDown and MouseUp, so MouseMove ignores hovering.
        /// </summary>
        private bool pri_Drag = false;

        public frmImage()
        {
            InitializeComponent();
        }

        #region InitializeComponent
        /// <summary>
        /// Common placement step for every control: the text is set only when non-empty, so the
        /// control's default is kept. Height is 24 for buttons and 20 for everything else. The
        /// control is added to Controls in call order, and lblOutPage and lblGroupCol are found
        /// later by relying on that order.
        /// </summary>
        private Control Put(Control in_c, string in_name, string in_text, int in_x, int in_y, int in_w)
        {
            in_c.Name = in_name;
            if (in_text.Length > 0)
            {
                in_c.Text = in_text;
            }
            in_c.Location = new Point(in_x, in_y);
            in_c.Size = new Size(in_w, in_c is Button ? 24 : 20);
            this.Controls.Add(in_c);
            return in_c;
        }

        /// <summary>
        /// Moved down 3 pixels so the label text lines up with the 20-pixel input beside it on the
        /// same row.
        /// </summary>
        private Label Lbl(string in_text, int in_x, int in_y)
        {
            return (Label)Put(new Label(), "", in_text, in_x, in_y + 3, 70);
        }

        /// <summary>
        /// The unnamed label goes at x and the box at x+72. For example, Txt with x 8 and y 54 puts
        /// the box at 80,54 with width 60. Only the box is returned.
        /// </summary>
        private TextBox Txt(string in_lbl, string in_name, int in_x, int in_y)
        {
            Lbl(in_lbl, in_x, in_y);
            return (TextBox)Put(new TextBox(), in_name, "", in_x + 72, in_y, 60);
        }

        /// <summary>
        /// Uses a narrower 26-pixel label with the spin box right after it. The limits are applied
        /// after the control is added, and callers may still widen or narrow them.
        /// </summary>
        private NumericUpDown Num(string in_lbl, string in_name, int in_x, int in_y, int in_min, int in_max)
        {
            Put(new Label(), "", in_lbl, in_x, in_y + 3, 26);
            NumericUpDown num = (NumericUpDown)Put(new NumericUpDown(), in_name, "", in_x + 26, in_y, 50);
            num.Minimum = in_min;
            num.Maximum = in_max;
            return num;
        }

        /// <summary>
        /// DropDownList allows only the listed items. The label is added just before the combo box,
        /// which is what makes Controls[Count - 2] that label right after a call.
        /// </summary>
        private ComboBox Cmb(string in_lbl, string in_name, int in_x, int in_y, int in_w, params object[] in_items)
        {
            Lbl(in_lbl, in_x, in_y);
            ComboBox cmb = (ComboBox)Put(new ComboBox(), in_name, "", in_x + 72, in_y, in_w);
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Items.AddRange(in_items);
            return cmb;
        }

        /// <summary>
        /// Besides layout, three things matter here. lblOutPage and lblGroupCol are taken as the
        /// control added just before their combo box. numGamma's minimum is raised from 0 to 0.1
        /// after creation and it allows two decimals. cmbWrapMode lists the WrapMode enum names, so
        /// Load and GetData convert between the enum and the list by name, not by position.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblSet = (Label)Put(new Label(), "lblSet", "", 8, 6, 560);
            this.txtName = (TextBox)Put(new TextBox(), "txtName", "", 80, 28, 140);
            Lbl("名前", 8, 28);
            this.chkNotDsp = (CheckBox)Put(new CheckBox(), "chkNotDsp", "非表示", 230, 28, 70);
            this.chkSingleDsp = (CheckBox)Put(new CheckBox(), "chkSingleDsp", "1件目のみ", 300, 28, 90);
            this.txtX = Txt("X座標(mm)", "txtX", 8, 54);
            this.txtY = Txt("Y座標(mm)", "txtY", 150, 54);
            this.txtRatioX = Txt("倍率X", "txtRatioX", 8, 80);
            this.txtRatioY = Txt("倍率Y", "txtRatioY", 150, 80);
            this.chkRatioUniform = (CheckBox)Put(new CheckBox(), "chkRatioUniform", "縦横比固定", 300, 80, 100);
            this.chkRatioUniform.CheckedChanged += new System.EventHandler(this.chkRatioUniform_CheckedChanged);
            this.lblSize = (Label)Put(new Label(), "lblSize", "", 80, 104, 300);
            this.radioTurn1 = (RadioButton)Put(new RadioButton(), "radioTurn1", "回転なし", 8, 126, 80);
            this.radioTurn2 = (RadioButton)Put(new RadioButton(), "radioTurn2", "右回り", 90, 126, 70);
            this.radioTurn3 = (RadioButton)Put(new RadioButton(), "radioTurn3", "左回り", 162, 126, 70);
            this.txtAngle = (TextBox)Put(new TextBox(), "txtAngle", "", 240, 126, 60);
            Put(new Label(), "", "度", 304, 129, 20);
            this.txtFile = (TextBox)Put(new TextBox(), "txtFile", "", 80, 152, 250);
            Lbl("ﾌｧｲﾙ", 8, 152);
            this.btnFile = (Button)Put(new Button(), "btnFile", "参照", 334, 151, 50);
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);

            this.cmbArgbCmyk = Cmb("色ﾓﾃﾞﾙ", "cmbArgbCmyk", 8, 180, 80, "ARGB", "HSI", "CMYK", "ｺﾝﾄﾗｽﾄ");
            this.numA = Num("A", "numA", 8, 206, 0, 100);
            this.numR = Num("R", "numR", 88, 206, -100, 100);
            this.numG = Num("G", "numG", 168, 206, -100, 100);
            this.numB = Num("B", "numB", 248, 206, -100, 100);
            this.numH = Num("H", "numH", 8, 230, -100, 100);
            this.numS = Num("S", "numS", 88, 230, -100, 100);
            this.numI = Num("I", "numI", 168, 230, -100, 100);
            this.numC = Num("C", "numC", 8, 254, -100, 100);
            this.numM = Num("M", "numM", 88, 254, -100, 100);
            this.numYe = Num("Y", "numYe", 168, 254, -100, 100);
            this.numK = Num("K", "numK", 248, 254, -100, 100);
            this.numContC = Num("ｺﾝ", "numContC", 8, 278, -127, 127);
            this.numContI = Num("輝", "numContI", 88, 278, -100, 100);
            this.numGray = Num("灰", "numGray", 168, 278, -100, 100);
            this.numGamma = Num("γ", "numGamma", 248, 278, 0, 5);
            this.numGamma.DecimalPlaces = 2;
            this.numGamma.Increment = 0.1m;
            this.numGamma.Minimum = 0.1m;
            this.cmbEffect = Cmb("ｴﾌｪｸﾄ", "cmbEffect", 8, 304, 100, "なし", "反転", "ｾﾋﾟｱ", "ｸﾞﾚｰ", "ｴﾝﾎﾞｽ", "ﾓｻﾞｲｸ");
            this.chkTexture = (CheckBox)Put(new CheckBox(), "chkTexture", "ﾃｸｽﾁｬ", 190, 304, 70);
            this.cmbWrapMode = (ComboBox)Put(new ComboBox(), "cmbWrapMode", "", 262, 304, 100);
            this.cmbWrapMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWrapMode.Items.AddRange(Enum.GetNames(typeof(System.Drawing.Drawing2D.WrapMode)));
            this.txtMarjinX = Txt("ﾚｺｰﾄﾞ間隔X", "txtMarjinX", 8, 330);
            this.txtMarjinY = Txt("ﾚｺｰﾄﾞ間隔Y", "txtMarjinY", 150, 330);
            this.cmbOutPage = Cmb("出力ﾍﾟｰｼﾞ", "cmbOutPage", 8, 356, 200,
                "全ﾍﾟｰｼﾞに表示", "ｸﾞﾙｰﾌﾟ先頭ﾍﾟｰｼﾞのみ表示", "ｸﾞﾙｰﾌﾟ最終ﾍﾟｰｼﾞのみ表示", "先頭ﾍﾟｰｼﾞのみ表示", "最終ﾍﾟｰｼﾞのみ表示");
            this.lblOutPage = (Label)this.Controls[this.Controls.Count - 2];
            this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
            this.cmbGroupCol = Cmb("ｸﾞﾙｰﾌﾟ列", "cmbGroupCol", 8, 382, 200);
            this.lblGroupCol = (Label)this.Controls[this.Controls.Count - 2];

            this.picPreview = (PictureBox)Put(new PictureBox(), "picPreview", "", 400, 28, 200);
            this.picPreview.Height = 200;
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseDown);
            this.picPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseMove);
            this.picPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPreview_MouseUp);
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            this.btnPreview = (Button)Put(new Button(), "btnPreview", "ﾌﾟﾚﾋﾞｭｰ", 400, 234, 96);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.btnAreaClear = (Button)Put(new Button(), "btnAreaClear", "ｴﾘｱ解除", 504, 234, 96);
            this.btnAreaClear.Click += new System.EventHandler(this.btnAreaClear_Click);
            this.btnSet = (Button)Put(new Button(), "btnSet", "設定", 444, 380, 75);
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.btnEnd = (Button)Put(new Button(), "btnEnd", "終了", 525, 380, 75);
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);

            this.ClientSize = new System.Drawing.Size(610, 412);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｲﾒｰｼﾞﾌﾟﾛﾊﾟﾃｨ";
            this.Load += new System.EventHandler(this.frmImage_Load);
            this.Closed += new System.EventHandler(this.frmImage_Closed);
            this.Activated += new System.EventHandler(this.frmImage_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void frmImage_Load(object sender, EventArgs e)
        {
            My.setImage im = this.pub_objSetImage;
            this.lblSet.Text = this.pub_sLblText;
            // Fills cmbGroupCol before its index is restored below; otherwise the stored column
            // could not be selected.
            frmSet.SetKojinCol(this.cmbGroupCol);
            this.txtName.Text = im.str;
            // 個人ｲﾒｰｼﾞの名前とﾌｧｲﾙは列ﾃﾞｰﾀから決まる
            this.txtName.Enabled = this.pub_iPat == 1;
            // The browse button follows the same rule, so only a value of 1 can change the image
            // file.
            this.txtFile.Enabled = this.pub_iPat == 1;
            this.btnFile.Enabled = this.pub_iPat == 1;
            this.chkNotDsp.Checked = im.notDsp;
            this.chkSingleDsp.Checked = im.SingleDsp;
            // Two decimal places, for example 3 is shown as "3.00".
            this.txtX.Text = im.pointX.ToString("#0.00");
            this.txtY.Text = im.pointY.ToString("#0.00");
            this.txtRatioX.Text = im.nowRatioX.ToString("#0.00");
            this.txtRatioY.Text = im.nowRatioY.ToString("#0.00");
            this.chkRatioUniform.Checked = im.ImageRatioUniform;
            this.lblSize.Text = "元ｻｲｽﾞ " + im.AppConfig.BasePaperSizeX.ToString("#0.0") + "×" + im.AppConfig.BasePaperSizeY.ToString("#0.0") + "mm";
            // AnglePat 0, 1 and 2 select none, right and left. Any other value leaves all three
            // radio buttons unchecked.
            this.radioTurn1.Checked = im.AnglePat == 0;
            this.radioTurn2.Checked = im.AnglePat == 1;
            this.radioTurn3.Checked = im.AnglePat == 2;
            this.txtAngle.Text = im.dspAngle.ToString("#0.00");
            this.txtFile.Text = im.ImageFile;
            this.cmbArgbCmyk.SelectedIndex = im.ArgbCmyk;
            // Stored colour values must lie within the ranges set when the controls were built,
            // because assigning Value outside Minimum to Maximum throws.
            this.numA.Value = im.ARGB.A;
            this.numR.Value = im.ARGB.R;
            this.numG.Value = im.ARGB.G;
            this.numB.Value = im.ARGB.B;
            this.numH.Value = im.HSI.H;
            this.numS.Value = im.HSI.S;
            this.numI.Value = im.HSI.I;
            this.numC.Value = im.CMYK.C;
            this.numM.Value = im.CMYK.M;
            this.numYe.Value = im.CMYK.Y;
            this.numK.Value = im.CMYK.K;
            this.numContC.Value = im.CONT.C;
            this.numContI.Value = im.CONT.I;
            this.numGray.Value = im.GRAY;
            // Gamma must lie between 0.1 and 5 for this assignment to succeed.
            this.numGamma.Value = (decimal)im.Gamma;
            this.cmbEffect.SelectedIndex = im.Effect;
            this.chkTexture.Checked = im.Texture;
            // A name missing from the list gives -1, which leaves no selection. GetData then keeps
            // the stored wrap mode.
            this.cmbWrapMode.SelectedIndex = this.cmbWrapMode.Items.IndexOf(im.TextureWrapMode.ToString());
            this.txtMarjinX.Text = im.RecordMarjinX.ToString();
            this.txtMarjinY.Text = im.RecordMarjinY.ToString();
            // Setting the index raises cmbOutPage_SelectedIndexChanged, which enables or clears
            // the group column. That is why the column is restored only after this, and only for
            // values 1 and 2.
            this.cmbOutPage.SelectedIndex = im.OutPage;
            if (im.OutPage == 1 || im.OutPage == 2)
            {
                // A stored column past the end of the list becomes no selection instead of an
                // out-of-range index.
                this.cmbGroupCol.SelectedIndex = im.GroupCol < this.cmbGroupCol.Items.Count ? im.GroupCol : -1;
            }
            // ｴﾘｱはﾌﾟﾚﾋﾞｭｰの大きさで選び直したものとして持つ
            if (im.ImagePrptyPnlSize.X > 1 && im.ImagePrptyPnlSize.Y > 1)
            {
                // Scales from the panel size saved with the area to the current preview. For
                // example, Left 50 saved with panel width 400 becomes 50*200/400 = 25. Integer
                // division truncates. The guard above skips stored sizes of 0 or 1, which avoids
                // dividing by zero.
                pri_Area = new Rectangle(
                    im.SelectionAreaPic.Left * this.picPreview.Width / im.ImagePrptyPnlSize.X,
                    im.SelectionAreaPic.Top * this.picPreview.Height / im.ImagePrptyPnlSize.Y,
                    im.SelectionAreaPic.Width * this.picPreview.Width / im.ImagePrptyPnlSize.X,
                    im.SelectionAreaPic.Height * this.picPreview.Height / im.ImagePrptyPnlSize.Y);
            }
            // With no readable file the preview stays blank instead of raising an error on open.
            if (System.IO.File.Exists(im.ImageFile))
            {
                DspPreview();
            }
            // Adds this form's title to the main window menu. The Closed handler removes it by the
            // same title.
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        private void frmImage_Activated(object sender, EventArgs e)
        {
            // Ticks this form's entry in the window menu and unticks every other entry.
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        private void frmImage_Closed(object sender, EventArgs e)
        {
            // The preview bitmap is created by DspPreview and owned here, so it is released when
            // the form closes.
            if (this.picPreview.Image != null)
            {
                this.picPreview.Image.Dispose();
            }
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkRatioUniform_CheckedChanged(object sender, EventArgs e)
        {
            // With the aspect ratio locked, GetData computes Y from X, so a typed Y would be
            // ignored.
            this.txtRatioY.Enabled = !this.chkRatioUniform.Checked;
        }

        private void cmbOutPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only options 1 and 2 refer to a group, so only they use a group column.
            bool bGroup = this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2;
            this.cmbGroupCol.Enabled = bGroup;
            this.lblGroupCol.Enabled = bGroup;
            if (!bGroup)
            {
                // No selection is stored by GetData as GroupCol -1.
                this.cmbGroupCol.SelectedIndex = -1;
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // Picking a file previews it at once. The dialog is disposed whether or not OK was
            // chosen.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "ｲﾒｰｼﾞﾌｧｲﾙ(*.bmp;*.jpg;*.gif;*.png;*.tif)|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff|すべてのﾌｧｲﾙ(*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.txtFile.Text = ofd.FileName;
                DspPreview();
            }
            ofd.Dispose();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            DspPreview();
        }

        private void btnAreaClear_Click(object sender, EventArgs e)
        {
            // Rebuilds the preview so the whole image is shown again without an area.
            pri_Area = Rectangle.Empty;
            DspPreview();
        }

        private void picPreview_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press starts a new area. A click without movement therefore leaves an empty
            // area, which Paint does not draw.
            pri_Drag = true;
            pri_DownPoint = e.Location;
            pri_Area = Rectangle.Empty;
        }

        private void picPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if (pri_Drag)
            {
                // Clamps the pointer to the picture, so dragging outside still gives an area
                // inside it. With width 200, an e.X of 250 becomes 199 and -5 becomes 0.
                int x = Math.Max(0, Math.Min(e.X, this.picPreview.Width - 1));
                int y = Math.Max(0, Math.Min(e.Y, this.picPreview.Height - 1));
                // Taking the min and max of both corners gives a positive size even when dragging
                // up or to the left.
                pri_Area = Rectangle.FromLTRB(Math.Min(x, pri_DownPoint.X), Math.Min(y, pri_DownPoint.Y), Math.Max(x, pri_DownPoint.X), Math.Max(y, pri_DownPoint.Y));
                // Only repaints the dashed outline; the preview bitmap is rebuilt on mouse-up.
                this.picPreview.Invalidate();
            }
        }

        private void picPreview_MouseUp(object sender, MouseEventArgs e)
        {
            pri_Drag = false;
            // Rebuilding the preview sends the new area through GetData into the copy given to
            // SetBmpArray.
            DspPreview();
        }

        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            // A zero-size area, from a plain click or after clearing, draws nothing.
            if (pri_Area.Width > 0 && pri_Area.Height > 0)
            {
                using (Pen pen = new Pen(Color.Red))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, pri_Area);
                }
            }
        }

        /// <summary>
        /// ｺﾝﾄﾛｰﾙの値を in_im に入れる（数値変換ｴﾗｰは例外）
        /// </summary>
        private void GetData(My.setImage in_im)
        {
            // Every number is parsed, and the ratio checked, before any field of in_im is written.
            // A bad entry therefore throws and leaves the object unchanged. An empty or
            // non-numeric box throws a FormatException.
            double dX = Convert.ToDouble(this.txtX.Text);
            double dY = Convert.ToDouble(this.txtY.Text);
            double dRatioX = Convert.ToDouble(this.txtRatioX.Text);
            double dRatioY = Convert.ToDouble(this.txtRatioY.Text);
            // The angle box is read only when a rotation is chosen. With no rotation the typed
            // text is ignored and 0 is stored.
            double dAngle = this.radioTurn1.Checked ? 0 : Convert.ToDouble(this.txtAngle.Text.Trim());
            double dMarjinX = Convert.ToDouble(this.txtMarjinX.Text);
            double dMarjinY = Convert.ToDouble(this.txtMarjinY.Text);
            if (dRatioX <= 0 || dRatioY <= 0)
            {
                throw new Exception("倍率は0より大きい値を入力して下さい");
            }
            // 縦横比固定なら元の縦横比を保ってXの倍率に合わせる
            if (this.chkRatioUniform.Checked && in_im.nowRatioX > 0)
            {
                // Keeps the stored aspect ratio, not the typed Y. For example, stored X 2 and Y 1
                // with a new X of 3 gives Y 3*1/2 = 1.5. When the stored X is not positive, the
                // typed Y is used unchanged, which avoids dividing by zero.
                dRatioY = dRatioX * in_im.nowRatioY / in_im.nowRatioX;
            }
            in_im.str = this.txtName.Text.Trim();
            in_im.notDsp = this.chkNotDsp.Checked;
            in_im.SingleDsp = this.chkSingleDsp.Checked;
            in_im.pointX = dX;
            in_im.pointY = dY;
            in_im.nowRatioX = dRatioX;
            in_im.nowRatioY = dRatioY;
            in_im.ImageRatioUniform = this.chkRatioUniform.Checked;
            // Right gives 1, left gives 2, and neither gives 0.
            in_im.AnglePat = this.radioTurn2.Checked ? 1 : this.radioTurn3.Checked ? 2 : 0;
            in_im.dspAngle = dAngle;
            // dspAngle keeps the typed value for display, while Angle carries the sign. A left
            // turn of 30 stores dspAngle 30 and Angle -30.
            in_im.Angle = in_im.AnglePat == 2 ? -dAngle : dAngle;
            in_im.ImageFile = this.txtFile.Text.Trim();
            // No selection (-1) is stored as 0. The effect index below is handled the same way.
            in_im.ArgbCmyk = Math.Max(0, this.cmbArgbCmyk.SelectedIndex);
            in_im.ARGB.A = (int)this.numA.Value;
            in_im.ARGB.R = (int)this.numR.Value;
            in_im.ARGB.G = (int)this.numG.Value;
            in_im.ARGB.B = (int)this.numB.Value;
            in_im.HSI.H = (int)this.numH.Value;
            in_im.HSI.S = (int)this.numS.Value;
            in_im.HSI.I = (int)this.numI.Value;
            in_im.CMYK.C = (int)this.numC.Value;
            in_im.CMYK.M = (int)this.numM.Value;
            in_im.CMYK.Y = (int)this.numYe.Value;
            in_im.CMYK.K = (int)this.numK.Value;
            in_im.CONT.C = (int)this.numContC.Value;
            in_im.CONT.I = (int)this.numContI.Value;
            in_im.GRAY = (int)this.numGray.Value;
            in_im.Gamma = (float)this.numGamma.Value;
            in_im.Effect = Math.Max(0, this.cmbEffect.SelectedIndex);
            in_im.Texture = this.chkTexture.Checked;
            // The wrap mode is replaced only when one is chosen. The text parses because every
            // item came from Enum.GetNames.
            if (this.cmbWrapMode.SelectedIndex >= 0)
            {
                in_im.TextureWrapMode = (System.Drawing.Drawing2D.WrapMode)Enum.Parse(typeof(System.Drawing.Drawing2D.WrapMode), this.cmbWrapMode.Text);
            }
            in_im.RecordMarjinX = dMarjinX;
            in_im.RecordMarjinY = dMarjinY;
            in_im.GroupCol = this.cmbGroupCol.SelectedIndex;
            My.LabelOption.SetOutPage(ref in_im.OutPage, this.cmbOutPage.SelectedIndex);
            // 処理ｴﾘｱ：ﾌﾟﾚﾋﾞｭｰ上の矩形とそれを画像の画素に直したもの
            if (System.IO.File.Exists(in_im.ImageFile))
            {
                using (Image img = Image.FromFile(in_im.ImageFile))
                {
                    in_im.ImageSize = new Point(img.Width, img.Height);
                }
            }
            in_im.ImagePrptyPnlSize = new Point(this.picPreview.Width, this.picPreview.Height);
            in_im.SelectionAreaPic = pri_Area;
            // Converts the preview area to image pixels, multiplying before dividing to keep
            // precision. For example, Left 20 on a 200-pixel preview of a 1000-pixel-wide image
            // gives 20*1000/200 = 100. An empty area stays all zeros.
            in_im.SelectionAreaImage = new Rectangle(
                pri_Area.Left * in_im.ImageSize.X / this.picPreview.Width,
                pri_Area.Top * in_im.ImageSize.Y / this.picPreview.Height,
                pri_Area.Width * in_im.ImageSize.X / this.picPreview.Width,
                pri_Area.Height * in_im.ImageSize.Y / this.picPreview.Height);
        }

        /// <summary>
        /// ﾌﾟﾚﾋﾞｭｰ：色ﾓﾃﾞﾙが CMYK なら CMYK 段、他は ｸﾞﾚｰ/ARGB/HSI 段を SetBmpArray で作り、
        /// ｱﾙﾌｧ・ｶﾞﾝﾏ・反転・ｾﾋﾟｱ・ｸﾞﾚｰは印刷と同じ描画で付ける
        /// </summary>
        private void DspPreview()
        {
            try
            {
                // Works on a copy with a fresh AppConfig, so the preview never touches
                // pub_objSetImage.
                My.setImage wk = new My.setImage();
                My.CopyObject.CopyImageObj(this.pub_objSetImage, wk, 2);
                wk.AppConfig = new My.appConfig();
                GetData(wk);
                // Texture is always off for the preview, whatever the checkbox says.
                wk.Texture = false;
                // The CMYK model (list index 2) passes flag 1 and every other model passes 0. The
                // flag goes by reference.
                int iFlag = wk.ArgbCmyk == 2 ? 1 : 0;
                Bitmap bmp = My.ColorChange.SetBmpArray(wk, ref iFlag);
                // When no bitmap comes back, the previous preview is left in place.
                if (bmp == null)
                {
                    return;
                }
                // The result is drawn stretched to the full picture size, so the image's aspect
                // ratio is not kept in the preview.
                Bitmap bmpPre = new Bitmap(this.picPreview.Width, this.picPreview.Height);
                using (Graphics g = Graphics.FromImage(bmpPre))
                {
                    Rectangle rc = new Rectangle(0, 0, bmpPre.Width, bmpPre.Height);
                    // Effects 1 to 3 use their print drawing helpers. Every other Effect value
                    // takes the default branch.
                    switch (wk.Effect)
                    {
                        case 1: My.MyPrinterSub.AttributeImageDspRev(wk, g, bmp, rc); break;
                        case 2: My.MyPrinterSub.AttributeImageDspSepia(wk, g, bmp, rc); break;
                        case 3: My.MyPrinterSub.AttributeImageDspGray(wk, g, bmp, rc); break;
                        default:
                            // Draws directly only when alpha is 0 and gamma is exactly 1;
                            // otherwise the alpha and gamma helper draws it.
                            if (wk.ARGB.A == 0 && wk.Gamma == 1f)
                            {
                                g.DrawImage(bmp, rc);
                            }
                            else
                            {
                                My.MyPrinterSub.AttributeImageDspAlpha(wk, g, bmp, rc);
                            }
                            break;
                    }
                }
                // The source bitmap is released after drawing. The old preview is disposed before
                // being replaced, so bitmaps do not pile up.
                bmp.Dispose();
                if (this.picPreview.Image != null)
                {
                    this.picPreview.Image.Dispose();
                }
                this.picPreview.Image = bmpPre;
            }
            catch (Exception ex)
            {
                // Parse and range errors from GetData land here as a message box, and the preview
                // stays as it was.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmImage.DspPreview", "", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ｲﾒｰｼﾞの設定
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs on a copy first, so an input error leaves pub_objSetImage
                // untouched.
                My.setImage im = new My.setImage();
                My.CopyObject.CopyImageObj(this.pub_objSetImage, im, 2);
                GetData(im);
                // A file change is checked only for pat 1, since other pats cannot edit the file.
                if (this.pub_iPat == 1 && im.ImageFile != this.pub_objSetImage.ImageFile)
                {
                    // ﾌｧｲﾙを替えたら等倍から（元ｻｲｽﾞを取り直す）
                    im.nowRatioX = 1;
                    im.nowRatioY = 1;
                    // A null result means the new file could not be read. The method then returns
                    // before anything is copied back.
                    Bitmap bmp = My.ImageInfo.GetAppConfigSub(im);
                    if (bmp == null)
                    {
                        My.MyClass.ExceptionMessageBox(0, "ｲﾒｰｼﾞﾌｧｲﾙが読めません", "frmImage.btnSet_Click", "", MessageBoxIcon.Error);
                        return;
                    }
                    bmp.Dispose();
                    // Any old area referred to the previous image, so it is dropped together with
                    // its image-pixel form.
                    im.SelectionAreaPic = Rectangle.Empty;
                    im.SelectionAreaImage = Rectangle.Empty;
                }
                else
                {
                    My.ImageInfo.GetAppConfigSub(im, 0);
                }
                // Copying back comes before the bitmap arrays are rebuilt, so the rebuild reads
                // the edited values.
                My.CopyObject.CopyImageObj(im, this.pub_objSetImage, 2);

                // 色沢を変えた画像配列を作り直す
                My.ColorChange.SetBmpArray(this.pub_iPat, My.MyClass.dbNum);

                // The history snapshot is taken only after the object and bitmap arrays are
                // updated, so undo captures the new state.
                My.HistoryManagement.MakeObjHistory();
                //印刷ﾎﾞﾀﾝの状態更新
                frmLabel.ToolUpdateButtonEnabled();
                //描画ﾀｲﾐﾝｸﾞ設定
                My.MyClass.LabelDrawTiming = 1;
            }
            catch (Exception ex)
            {
                // Errors from parsing or the helpers are reported without closing the form, so the
                // user can correct the input.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmImage.btnSet_Click", "", MessageBoxIcon.Error);
            }
        }
    }
}
