/*
 * Shows a paged grid of rendered previews of the projects listed in ProjectList.xml, twelve to a
 * page. On load the twelve picture boxes and link labels are gathered into slot arrays, and
 * projectSet fills the combo box with the project paths. The [>] and [<] buttons and the combo box
 * choose a page and pass it to DspThumbNail. DspThumbNail moves pub_iCnt across that page, has
 * SetThumbNail render each project into TempFolder plus the slot number plus ".bmp", and loads
 * that file into the slot. pri_IsDsp, pri_End and My.MyClass.DbStop let a close or Cancel stop
 * that loop, and clicking a picture or label opens frmThumbSub or frmProSet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PeldaRia
{
/// <summary>
/// サムネイル表示フォーム
/// </summary>
public class frmThumb:Form
{
/// <summary>
/// Slots per page, and the length of both slot arrays.
/// </summary>
private const int pri_iOnePageCnt = 12;
	private IContainer components;
	private PictureBox pic0;
	private PictureBox pic1;
	private PictureBox pic2;
	private PictureBox pic3;
	private PictureBox pic4;
	private PictureBox pic5;
	private PictureBox pic6;
	private PictureBox pic7;
	private PictureBox pic8;
	private LinkLabel lbl0;
	private LinkLabel lbl1;
	private LinkLabel lbl2;
	private LinkLabel lbl3;
	private LinkLabel lbl4;
	private LinkLabel lbl5;
	private LinkLabel lbl6;
	private LinkLabel lbl7;
	private LinkLabel lbl8;
	private Button btnDsp;
	private Button btnEnd;
	private Panel panel1;
	private Button btnDsp1;
	private ComboBox cmbPro;
	private ToolTip toolTip;
	private LinkLabel lbl11;
	private PictureBox pic11;
	private LinkLabel lbl10;
	private PictureBox pic10;
	private LinkLabel lbl9;
	private PictureBox pic9;
	private Button btnCancel;

	public frmThumb()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each picture box and label starts hidden with its slot number as a string Tag; pic_Click
	/// converts that Tag to an int, while DspThumbNail replaces a label's Tag with the project path
	/// before showing it.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmThumb));
		pic0 = new PictureBox();
		pic1 = new PictureBox();
		pic2 = new PictureBox();
		pic3 = new PictureBox();
		pic4 = new PictureBox();
		pic5 = new PictureBox();
		pic6 = new PictureBox();
		pic7 = new PictureBox();
		pic8 = new PictureBox();
		lbl0 = new LinkLabel();
		lbl1 = new LinkLabel();
		lbl2 = new LinkLabel();
		lbl3 = new LinkLabel();
		lbl4 = new LinkLabel();
		lbl5 = new LinkLabel();
		lbl6 = new LinkLabel();
		lbl7 = new LinkLabel();
		lbl8 = new LinkLabel();
		btnDsp = new Button();
		btnEnd = new Button();
		panel1 = new Panel();
		btnCancel = new Button();
		cmbPro = new ComboBox();
		btnDsp1 = new Button();
		lbl11 = new LinkLabel();
		pic11 = new PictureBox();
		lbl10 = new LinkLabel();
		pic10 = new PictureBox();
		lbl9 = new LinkLabel();
		pic9 = new PictureBox();
		toolTip = new ToolTip(components);
		((ISupportInitialize)pic0).BeginInit();
		((ISupportInitialize)pic1).BeginInit();
		((ISupportInitialize)pic2).BeginInit();
		((ISupportInitialize)pic3).BeginInit();
		((ISupportInitialize)pic4).BeginInit();
		((ISupportInitialize)pic5).BeginInit();
		((ISupportInitialize)pic6).BeginInit();
		((ISupportInitialize)pic7).BeginInit();
		((ISupportInitialize)pic8).BeginInit();
		panel1.SuspendLayout();
		((ISupportInitialize)pic11).BeginInit();
		((ISupportInitialize)pic10).BeginInit();
		((ISupportInitialize)pic9).BeginInit();
		SuspendLayout();
		// 
		// pic0
		// 
		pic0.BorderStyle = BorderStyle.Fixed3D;
		pic0.Cursor = Cursors.Hand;
		pic0.Location = new Point(14, 90);
		pic0.Name = "pic0";
		pic0.Size = new Size(120, 70);
		pic0.TabIndex = 0;
		pic0.TabStop = false;
		pic0.Tag = "0";
		pic0.Visible = false;
		pic0.Click += new EventHandler(pic_Click);
		// 
		// pic1
		// 
		pic1.BorderStyle = BorderStyle.Fixed3D;
		pic1.Cursor = Cursors.Hand;
		pic1.Location = new Point(158, 90);
		pic1.Name = "pic1";
		pic1.Size = new Size(120, 70);
		pic1.TabIndex = 1;
		pic1.TabStop = false;
		pic1.Tag = "1";
		pic1.Visible = false;
		pic1.Click += new EventHandler(pic_Click);
		// 
		// pic2
		// 
		pic2.BorderStyle = BorderStyle.Fixed3D;
		pic2.Cursor = Cursors.Hand;
		pic2.Location = new Point(304, 90);
		pic2.Name = "pic2";
		pic2.Size = new Size(120, 70);
		pic2.TabIndex = 2;
		pic2.TabStop = false;
		pic2.Tag = "2";
		pic2.Visible = false;
		pic2.Click += new EventHandler(pic_Click);
		// 
		// pic3
		// 
		pic3.BorderStyle = BorderStyle.Fixed3D;
		pic3.Cursor = Cursors.Hand;
		pic3.Location = new Point(450, 90);
		pic3.Name = "pic3";
		pic3.Size = new Size(120, 70);
		pic3.TabIndex = 3;
		pic3.TabStop = false;
		pic3.Tag = "3";
		pic3.Visible = false;
		pic3.Click += new EventHandler(pic_Click);
		// 
		// pic4
		// 
		pic4.BorderStyle = BorderStyle.Fixed3D;
		pic4.Cursor = Cursors.Hand;
		pic4.Location = new Point(14, 240);
		pic4.Name = "pic4";
		pic4.Size = new Size(120, 70);
		pic4.TabIndex = 4;
		pic4.TabStop = false;
		pic4.Tag = "4";
		pic4.Visible = false;
		pic4.Click += new EventHandler(pic_Click);
		// 
		// pic5
		// 
		pic5.BackColor = SystemColors.Control;
		pic5.BorderStyle = BorderStyle.Fixed3D;
		pic5.Cursor = Cursors.Hand;
		pic5.Location = new Point(158, 240);
		pic5.Name = "pic5";
		pic5.Size = new Size(120, 70);
		pic5.TabIndex = 5;
		pic5.TabStop = false;
		pic5.Tag = "5";
		pic5.Visible = false;
		pic5.Click += new EventHandler(pic_Click);
		// 
		// pic6
		// 
		pic6.BorderStyle = BorderStyle.Fixed3D;
		pic6.Cursor = Cursors.Hand;
		pic6.Location = new Point(300, 240);
		pic6.Name = "pic6";
		pic6.Size = new Size(120, 70);
		pic6.TabIndex = 2;
		pic6.TabStop = false;
		pic6.Tag = "6";
		pic6.Visible = false;
		pic6.Click += new EventHandler(pic_Click);
		// 
		// pic7
		// 
		pic7.BorderStyle = BorderStyle.Fixed3D;
		pic7.Cursor = Cursors.Hand;
		pic7.Location = new Point(450, 240);
		pic7.Name = "pic7";
		pic7.Size = new Size(120, 70);
		pic7.TabIndex = 1;
		pic7.TabStop = false;
		pic7.Tag = "7";
		pic7.Visible = false;
		pic7.Click += new EventHandler(pic_Click);
		// 
		// pic8
		// 
		pic8.BorderStyle = BorderStyle.Fixed3D;
		pic8.Cursor = Cursors.Hand;
		pic8.Location = new Point(10, 390);
		pic8.Name = "pic8";
		pic8.Size = new Size(120, 70);
		pic8.TabIndex = 0;
		pic8.TabStop = false;
		pic8.Tag = "8";
		pic8.Visible = false;
		pic8.Click += new EventHandler(pic_Click);
		// 
		// lbl0
		// 
		lbl0.AutoSize = true;
		lbl0.BackColor = SystemColors.ControlDark;
		lbl0.Location = new Point(16, 72);
		lbl0.Name = "lbl0";
		lbl0.Size = new Size(119, 12);
		lbl0.TabIndex = 0;
		lbl0.TabStop = true;
		lbl0.Tag = "0";
		lbl0.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl0.TextAlign = ContentAlignment.TopCenter;
		lbl0.Visible = false;
		lbl0.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl1
		// 
		lbl1.AutoSize = true;
		lbl1.BackColor = SystemColors.ControlDark;
		lbl1.Location = new Point(160, 72);
		lbl1.Name = "lbl1";
		lbl1.Size = new Size(119, 12);
		lbl1.TabIndex = 1;
		lbl1.TabStop = true;
		lbl1.Tag = "1";
		lbl1.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl1.TextAlign = ContentAlignment.TopCenter;
		lbl1.Visible = false;
		lbl1.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl2
		// 
		lbl2.AutoSize = true;
		lbl2.BackColor = SystemColors.ControlDark;
		lbl2.Location = new Point(306, 72);
		lbl2.Name = "lbl2";
		lbl2.Size = new Size(119, 12);
		lbl2.TabIndex = 2;
		lbl2.TabStop = true;
		lbl2.Tag = "2";
		lbl2.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl2.TextAlign = ContentAlignment.TopCenter;
		lbl2.Visible = false;
		lbl2.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl3
		// 
		lbl3.AutoSize = true;
		lbl3.BackColor = SystemColors.ControlDark;
		lbl3.Location = new Point(452, 72);
		lbl3.Name = "lbl3";
		lbl3.Size = new Size(119, 12);
		lbl3.TabIndex = 3;
		lbl3.TabStop = true;
		lbl3.Tag = "3";
		lbl3.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl3.TextAlign = ContentAlignment.TopCenter;
		lbl3.Visible = false;
		lbl3.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl4
		// 
		lbl4.AutoSize = true;
		lbl4.BackColor = SystemColors.ControlDark;
		lbl4.Location = new Point(16, 222);
		lbl4.Name = "lbl4";
		lbl4.Size = new Size(119, 12);
		lbl4.TabIndex = 4;
		lbl4.TabStop = true;
		lbl4.Tag = "4";
		lbl4.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl4.TextAlign = ContentAlignment.TopCenter;
		lbl4.Visible = false;
		lbl4.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl5
		// 
		lbl5.AutoSize = true;
		lbl5.BackColor = SystemColors.ControlDark;
		lbl5.Location = new Point(160, 222);
		lbl5.Name = "lbl5";
		lbl5.Size = new Size(119, 12);
		lbl5.TabIndex = 5;
		lbl5.TabStop = true;
		lbl5.Tag = "5";
		lbl5.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl5.TextAlign = ContentAlignment.TopCenter;
		lbl5.Visible = false;
		lbl5.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl6
		// 
		lbl6.AutoSize = true;
		lbl6.BackColor = SystemColors.ControlDark;
		lbl6.Location = new Point(302, 222);
		lbl6.Name = "lbl6";
		lbl6.Size = new Size(119, 12);
		lbl6.TabIndex = 6;
		lbl6.TabStop = true;
		lbl6.Tag = "6";
		lbl6.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl6.TextAlign = ContentAlignment.TopCenter;
		lbl6.Visible = false;
		lbl6.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl7
		// 
		lbl7.AutoSize = true;
		lbl7.BackColor = SystemColors.ControlDark;
		lbl7.Location = new Point(452, 222);
		lbl7.Name = "lbl7";
		lbl7.Size = new Size(119, 12);
		lbl7.TabIndex = 7;
		lbl7.TabStop = true;
		lbl7.Tag = "7";
		lbl7.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl7.TextAlign = ContentAlignment.TopCenter;
		lbl7.Visible = false;
		lbl7.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// lbl8
		// 
		lbl8.AutoSize = true;
		lbl8.BackColor = SystemColors.ControlDark;
		lbl8.Location = new Point(12, 370);
		lbl8.Name = "lbl8";
		lbl8.Size = new Size(119, 12);
		lbl8.TabIndex = 8;
		lbl8.TabStop = true;
		lbl8.Tag = "8";
		lbl8.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl8.TextAlign = ContentAlignment.TopCenter;
		lbl8.Visible = false;
		lbl8.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// btnDsp
		// 
		btnDsp.BackColor = SystemColors.Control;
		btnDsp.Image = (Image)resources.GetObject("btnDsp.Image");
		btnDsp.Location = new Point(64, 0);
		btnDsp.Name = "btnDsp";
		btnDsp.Size = new Size(64, 26);
		btnDsp.TabIndex = 9;
		btnDsp.UseVisualStyleBackColor = false;
		btnDsp.Click += new EventHandler(btnDsp_Click);
		// 
		// btnEnd
		// 
		btnEnd.BackColor = SystemColors.Control;
		btnEnd.DialogResult = DialogResult.Cancel;
		btnEnd.Location = new Point(516, -2);
		btnEnd.Name = "btnEnd";
		btnEnd.Size = new Size(64, 26);
		btnEnd.TabIndex = 10;
		btnEnd.Text = "終了";
		btnEnd.UseVisualStyleBackColor = false;
		btnEnd.Click += new EventHandler(btnEnd_Click);
		// 
		// panel1
		// 
		panel1.BackColor = SystemColors.ControlDark;
		panel1.BorderStyle = BorderStyle.Fixed3D;
		panel1.Controls.Add(btnCancel);
		panel1.Controls.Add(cmbPro);
		panel1.Controls.Add(btnEnd);
		panel1.Controls.Add(btnDsp);
		panel1.Controls.Add(btnDsp1);
		panel1.Location = new Point(2, 2);
		panel1.Name = "panel1";
		panel1.Size = new Size(586, 518);
		panel1.TabIndex = 12;
		// 
		// btnCancel
		// 
		btnCancel.BackColor = SystemColors.Control;
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Enabled = false;
		btnCancel.Location = new Point(156, 0);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(64, 26);
		btnCancel.TabIndex = 15;
		btnCancel.Text = "Cancel";
		btnCancel.UseVisualStyleBackColor = false;
		btnCancel.Click += new EventHandler(btnCancel_Click);
		// 
		// cmbPro
		// 
		cmbPro.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbPro.Location = new Point(0, 36);
		cmbPro.Name = "cmbPro";
		cmbPro.Size = new Size(582, 20);
		cmbPro.TabIndex = 14;
		cmbPro.SelectedIndexChanged += new EventHandler(cmbPro_SelectedIndexChanged);
		// 
		// btnDsp1
		// 
		btnDsp1.BackColor = SystemColors.Control;
		btnDsp1.Image = (Image)resources.GetObject("btnDsp1.Image");
		btnDsp1.Location = new Point(0, 0);
		btnDsp1.Name = "btnDsp1";
		btnDsp1.Size = new Size(64, 26);
		btnDsp1.TabIndex = 13;
		btnDsp1.UseVisualStyleBackColor = false;
		btnDsp1.Click += new EventHandler(btnDsp1_Click);
		// 
		// lbl11
		// 
		lbl11.AutoSize = true;
		lbl11.BackColor = SystemColors.ControlDark;
		lbl11.Location = new Point(456, 370);
		lbl11.Name = "lbl11";
		lbl11.Size = new Size(119, 12);
		lbl11.TabIndex = 20;
		lbl11.TabStop = true;
		lbl11.Tag = "11";
		lbl11.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl11.TextAlign = ContentAlignment.TopCenter;
		lbl11.Visible = false;
		lbl11.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// pic11
		// 
		pic11.BorderStyle = BorderStyle.Fixed3D;
		pic11.Cursor = Cursors.Hand;
		pic11.Location = new Point(454, 390);
		pic11.Name = "pic11";
		pic11.Size = new Size(120, 70);
		pic11.TabIndex = 19;
		pic11.TabStop = false;
		pic11.Tag = "11";
		pic11.Visible = false;
		pic11.Click += new EventHandler(pic_Click);
		// 
		// lbl10
		// 
		lbl10.AutoSize = true;
		lbl10.BackColor = SystemColors.ControlDark;
		lbl10.Location = new Point(312, 370);
		lbl10.Name = "lbl10";
		lbl10.Size = new Size(119, 12);
		lbl10.TabIndex = 18;
		lbl10.TabStop = true;
		lbl10.Tag = "10";
		lbl10.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl10.TextAlign = ContentAlignment.TopCenter;
		lbl10.Visible = false;
		lbl10.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// pic10
		// 
		pic10.BorderStyle = BorderStyle.Fixed3D;
		pic10.Cursor = Cursors.Hand;
		pic10.Location = new Point(310, 390);
		pic10.Name = "pic10";
		pic10.Size = new Size(120, 70);
		pic10.TabIndex = 17;
		pic10.TabStop = false;
		pic10.Tag = "10";
		pic10.Visible = false;
		pic10.Click += new EventHandler(pic_Click);
		// 
		// lbl9
		// 
		lbl9.AutoSize = true;
		lbl9.BackColor = SystemColors.ControlDark;
		lbl9.Location = new Point(158, 370);
		lbl9.Name = "lbl9";
		lbl9.Size = new Size(119, 12);
		lbl9.TabIndex = 16;
		lbl9.TabStop = true;
		lbl9.Tag = "9";
		lbl9.Text = "aaaaaaaaaaaaaaaaaaa";
		lbl9.TextAlign = ContentAlignment.TopCenter;
		lbl9.Visible = false;
		lbl9.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
		// 
		// pic9
		// 
		pic9.BorderStyle = BorderStyle.Fixed3D;
		pic9.Cursor = Cursors.Hand;
		pic9.Location = new Point(156, 390);
		pic9.Name = "pic9";
		pic9.Size = new Size(120, 70);
		pic9.TabIndex = 15;
		pic9.TabStop = false;
		pic9.Tag = "9";
		pic9.Visible = false;
		pic9.Click += new EventHandler(pic_Click);
		// 
		// frmThumb
		// 
		AutoScaleBaseSize = new Size(5, 12);
		ClientSize = new Size(588, 520);
		Controls.Add(lbl11);
		Controls.Add(lbl10);
		Controls.Add(lbl9);
		Controls.Add(lbl8);
		Controls.Add(lbl7);
		Controls.Add(lbl6);
		Controls.Add(lbl5);
		Controls.Add(lbl4);
		Controls.Add(lbl3);
		Controls.Add(lbl2);
		Controls.Add(lbl1);
		Controls.Add(lbl0);
		Controls.Add(pic11);
		Controls.Add(pic10);
		Controls.Add(pic9);
		Controls.Add(pic8);
		Controls.Add(pic7);
		Controls.Add(pic6);
		Controls.Add(pic5);
		Controls.Add(pic4);
		Controls.Add(pic3);
		Controls.Add(pic2);
		Controls.Add(pic1);
		Controls.Add(pic0);
		Controls.Add(panel1);
		FormBorderStyle = FormBorderStyle.Fixed3D;
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "frmThumb";
		Opacity = 0d;
		Text = "ﾌﾟﾛｼﾞｪｸﾄｻﾑﾈｲﾙ";
		TransparencyKey = Color.White;
		Load += new EventHandler(frmThumb_Load);
		Closed += new EventHandler(frmThumb_Closed);
		Activated += new EventHandler(frmThumb_Activated);
		((ISupportInitialize)pic0).EndInit();
		((ISupportInitialize)pic1).EndInit();
		((ISupportInitialize)pic2).EndInit();
		((ISupportInitialize)pic3).EndInit();
		((ISupportInitialize)pic4).EndInit();
		((ISupportInitialize)pic5).EndInit();
		((ISupportInitialize)pic6).EndInit();
		((ISupportInitialize)pic7).EndInit();
		((ISupportInitialize)pic8).EndInit();
		panel1.ResumeLayout(false);
		((ISupportInitialize)pic11).EndInit();
		((ISupportInitialize)pic10).EndInit();
		((ISupportInitialize)pic9).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private void frmThumb_Load(object sender, EventArgs e)
	{
		frmThumb_Load();
	}

	private void frmThumb_Activated(object sender, EventArgs e)
	{
		frmThumb_Activated();
	}

	private void frmThumb_Closed(object sender, EventArgs e)
	{
		frmThumb_Closed();
	}

	private void btnEnd_Click(object sender, EventArgs e)
	{
		btnEnd_Click();
	}

	private void btnDsp_Click(object sender, EventArgs e)
	{
		btnDsp_Click();
	}

	private void btnDsp1_Click(object sender, EventArgs e)
	{
		btnDsp1_Click();
	}

	private void cmbPro_SelectedIndexChanged(object sender, EventArgs e)
	{
		cmbPro_SelectedIndexChanged();
	}

	private void lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		lbl_LinkClicked(sender);
	}

	private void pic_Click(object sender, EventArgs e)
	{
		pic_Click(sender);
	}

	/// <summary>
	/// Slot arrays filled on Load; slot s on page p shows project p * 12 + s.
	/// </summary>
	private PictureBox[] pri_pic = new PictureBox[frmThumb.pri_iOnePageCnt];
	private LinkLabel[] pri_lbl = new LinkLabel[frmThumb.pri_iOnePageCnt];
	/// <summary>
	/// Current page; it is -1 until a page is shown, so the first [&gt;] lands on page 0.
	/// </summary>
	private int pri_iPage = -1;
	/// <summary>
	/// フォームロード
	/// </summary>
	private void frmThumb_Load()
	{
		//配列に代入
		pri_pic[0] = pic0;
		pri_pic[1] = pic1;
		pri_pic[2] = pic2;
		pri_pic[3] = pic3;
		pri_pic[4] = pic4;
		pri_pic[5] = pic5;
		pri_pic[6] = pic6;
		pri_pic[7] = pic7;
		pri_pic[8] = pic8;
		pri_pic[9] = pic9;
		pri_pic[10] = pic10;
		pri_pic[11] = pic11;
		pri_lbl[0] = lbl0;
		pri_lbl[1] = lbl1;
		pri_lbl[2] = lbl2;
		pri_lbl[3] = lbl3;
		pri_lbl[4] = lbl4;
		pri_lbl[5] = lbl5;
		pri_lbl[6] = lbl6;
		pri_lbl[7] = lbl7;
		pri_lbl[8] = lbl8;
		pri_lbl[9] = lbl9;
		pri_lbl[10] = lbl10;
		pri_lbl[11] = lbl11;
		
		//プロジェクトｺﾝﾎﾞﾎﾞｯｸｽ作成
		projectSet();
		//ﾂｰﾙﾁｯﾌﾟｾｯﾄ
		for (int i = 0; i < pri_iOnePageCnt; i++) {
			toolTip.SetToolTip(pri_pic[i], "拡大");
		}
		btnDsp1.Enabled = false;
		
		//ウィンドウを開いたときの書式設定
		My.MyClass.FrmObj.makeWindowMenu(this);
	}


	
	/// <summary>
	/// アクティベート時
	/// </summary>
	private void frmThumb_Activated()
	{
		My.MyClass.FrmObj.chkWindow(Text, null, 1);
	}
	
	/// <summary>
	/// フォームクローズ
	/// </summary>
	private void frmThumb_Closed()
	{
		// A page still loading means DspThumbNail is inside its loop, where DoEvents lets this
		// close run; DbStop and pri_End make it return at its next check.
		if (pri_IsDsp == 1) {
			My.MyClass.DbStop = 1;
			pri_End = 1;
		}
		for (int i = 0; i < pri_iOnePageCnt; i++) {
			// Image.FromFile keeps its file open until the image is disposed, so the image is
			// disposed before the temp bitmap is deleted; a failed delete is caught and the loop
			// goes on.
			if (pri_pic[i].Image != null) {
				pri_pic[i].Image.Dispose();
				try {
					if (File.Exists(My.MyClass.TempFolder + i.ToString() + ".bmp")) {
						File.Delete(My.MyClass.TempFolder + i.ToString() + ".bmp");
					}
				} catch (Exception ex) {
					string sMsg = ex.Message;
				}
			}
		}
		My.MyClass.FrmObj.ClearData();

		My.MyClass.FrmObj.delWindowMenu(Text);
	}









	/// <summary>
	/// [終了]ﾎﾞﾀﾝｸﾘｯｸ
	/// </summary>
	private void btnEnd_Click()
	{
		Close();
	}
	
	/// <summary>
	/// [>]ﾎﾞﾀﾝｸﾘｯｸ
	/// </summary>
	private void btnDsp_Click()
	{
		pri_IsDsp = 1;
		btnCancel.Enabled = true;
		btnCancel.Cursor = Cursors.AppStarting;
		// Wraps forward: with 25 projects the last page is (25 - 1) / 12 = 2, so [>] on page 2
		// goes to page 0. With no projects (0 - 1) / 12 is 0, so the page becomes 0 and nothing is
		// drawn.
		if (pri_iPage == (pri_iProCnt - 1) / pri_iOnePageCnt) {
			pri_iPage = 0;
		} else {
			pri_iPage++;
		}
		// First project index of the page; DspThumbNail advances pub_iCnt from here.
		pub_iCnt = pri_iPage * pri_iOnePageCnt;
		DspThumbNail();
		btnDsp1.Enabled = true;
		btnCancel.Cursor = Cursors.Default;
		btnCancel.Enabled = false;
		pri_IsDsp = 0;
	}
			
	/// <summary>
	/// [<]ﾎﾞﾀﾝｸﾘｯｸ
	/// </summary>
	private void btnDsp1_Click()
	{
		pri_IsDsp = 1;
		btnCancel.Enabled = true;
		btnCancel.Cursor = Cursors.AppStarting;
		// Wraps backward from page 0 to the last page, page 2 with 25 projects.
		if (pri_iPage == 0) {
			pri_iPage = (pri_iProCnt - 1) / pri_iOnePageCnt;
		} else {
			--pri_iPage;
		}
		pub_iCnt = pri_iPage * pri_iOnePageCnt;
		DspThumbNail();
		btnCancel.Cursor = Cursors.Default;
		btnCancel.Enabled = false;
		pri_IsDsp = 0;
	}
	
	/// <summary>
	/// [Cancel]ﾎﾞﾀﾝｸﾘｯｸ
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		// Only sets DbStop; pri_End is left alone here.
		if (pri_IsDsp == 1) {
			My.MyClass.DbStop = 1;
		}
	}
	
	/// <summary>
	/// ﾌﾟﾛｼﾞｪｸﾄｺﾝﾎﾞﾎﾞｯｸｽ選択ｲﾍﾞﾝﾄ
	/// </summary>
	private void cmbPro_SelectedIndexChanged()
	{
		pri_IsDsp = 1;
		btnCancel.Enabled = true;
		btnCancel.Cursor = Cursors.AppStarting;
		// Jumps to the page holding the selection: item 13 gives page 1, starting at project 12.
		pri_iPage = cmbPro.SelectedIndex / pri_iOnePageCnt;
		pub_iCnt = pri_iPage * pri_iOnePageCnt;
		DspThumbNail();
		btnCancel.Cursor = Cursors.Default;
		btnCancel.Enabled = false;
		pri_IsDsp = 0;
	}
	
	
	/// <summary>
	/// ﾗﾍﾞﾙｸﾘｯｸ
	/// </summary>
	private void lbl_LinkClicked(object sender)
	{
		LinkLabel lbl = (LinkLabel)sender;
		frmProSet frmchild = new frmProSet();
		
		// By the time a label is visible, its Tag holds the full project path set by DspThumbNail.
		frmchild.pub_sLblText = lbl.Tag.ToString();
		My.MyClass.CreateChildForm(frmchild, true, 0);
		
		// Rebuilds the combo box from ProjectList.xml once CreateChildForm returns.
		projectSet();
	}
	
	/// <summary>
	/// 図ﾎﾞｯｸｽﾀｯﾌﾟ
	/// </summary>
	private void pic_Click(object sender)
	{
		// Absolute project index: slot Tag "2" on page 1 gives 2 + 12 = 14, stored in pub_iCnt
		// before frmThumbSub is created.
		pub_iCnt = Convert.ToInt32(((PictureBox)sender).Tag) + pri_iPage * pri_iOnePageCnt;
		My.MyClass.CreateChildForm(new frmThumbSub(), true, 0);
	}
	
	/// <summary>
	/// ﾌﾟﾛｼﾞｪｸﾄｺﾝﾎﾞﾎﾞｯｸｽ作成
	/// </summary>
	private int projectSet()
	{
		int i;
		int functionReturnValue = 0;
		try {
			// A failed read replaces the file with an empty list and returns -1, leaving the combo
			// box and pri_iProCnt unchanged.
			if (My.Serialize.MyDeSerialize(out pub_sFile, My.MyClass.AppDataFolder + "File\\ProjectList.xml") != 0) {
				pub_sFile = new string[0];
				My.Serialize.MySerialize(pub_sFile, My.MyClass.AppDataFolder + "File\\ProjectList.xml");
				return -1;
			}
			pri_iProCnt = pub_sFile.Length;
			cmbPro.Items.Clear();
			for (i = 0; i < pri_iProCnt; i++) {
				// Items are numbered from 1 in five digits, so index 0 becomes "00001 " plus the
				// path; combo index equals project index.
				cmbPro.Items.Add((i + 1).ToString("D5") + " " + pub_sFile[i]);
			}
		} catch (Exception e) {
			My.MyClass.ExceptionMessageBox(0, e.Message, "frmThumb.projectSet", "", MessageBoxIcon.Hand);
			functionReturnValue = -1;
		}
		return functionReturnValue;
	}
	
	/// <summary>
	/// Project paths read by projectSet, indexed like the combo box.
	/// </summary>
	public string[] pub_sFile;
	
	/// <summary>
	/// ｻﾑﾈｲﾙ表示ﾘｽﾄﾋﾞｭｰ設定
	/// </summary>
	private void DspThumbNail()
	{
		try {
			this.Cursor = Cursors.WaitCursor;
			btnDsp.Enabled = false;
			btnDsp1.Enabled = false;
			btnEnd.Enabled = false;
			//連続で別のプロジェクトを表示するときには、前のビットマップを変える
			ControlVisible();
			//表示開始
			for (; pub_iCnt < pri_iProCnt && pub_iCnt < (pri_iPage + 1) * pri_iOnePageCnt; pub_iCnt++) {
				// 0.25 is the scale ratio passed on to FrmPicHeightWidth. A failed render leaves
				// the slot hidden and moves to the next project unless pri_End is set.
				if (SetThumbNail(pri_pic[pub_iCnt % pri_iOnePageCnt], pri_lbl[pub_iCnt % pri_iOnePageCnt], pub_sFile[pub_iCnt], My.MyClass.TempFolder + (pub_iCnt % pri_iOnePageCnt) + ".bmp", 0.25) != 0) {
					//中断ﾎﾞﾀﾝｸﾘｯｸ
					if (pri_End == 1) {
						pri_End = 0;
						My.MyClass.FrmObj.ClearData();
						return;
					}
					continue;
				}
				if (pri_End == 1) {
					pri_End = 0;
					My.MyClass.FrmObj.ClearData();
					return;
				}
				// Replaces the background image SetThumbNail put in the box with the rendered
				// bitmap.
				pri_pic[pub_iCnt % pri_iOnePageCnt].Image = Image.FromFile(My.MyClass.TempFolder + (pub_iCnt % pri_iOnePageCnt) + ".bmp");
				pri_pic[pub_iCnt % pri_iOnePageCnt].Visible = true;
				string sName;
				My.MyClass.GetAfterMarkString(pub_sFile[pub_iCnt], "\\", out sName);
				pri_lbl[pub_iCnt % pri_iOnePageCnt].Text = sName;
				pri_lbl[pub_iCnt % pri_iOnePageCnt].Tag = pub_sFile[pub_iCnt];
				pri_lbl[pub_iCnt % pri_iOnePageCnt].Visible = true;
				// Closes the data source opened by SetThumbNail; DoEvents then lets Cancel and
				// close clicks be handled between projects.
				My.MyClass.pub_Db.Close();
				Application.DoEvents();
			}
		} catch (Exception e) {
			My.MyClass.ExceptionMessageBox(0, e.Message, "frmThumb.DspThumbNail", "", MessageBoxIcon.Hand);
		} finally {
			this.Cursor = Cursors.Default;
			// The finally re-enables both arrows, even after an early return.
			btnDsp.Enabled = true;
			btnDsp1.Enabled = true;
			btnEnd.Enabled = true;
		}
	}
	
	/// <summary>
	/// サムネイル表示ルーチン
	/// </summary>
	public int SetThumbNail(PictureBox in_pic, LinkLabel in_lbl, string in_sFile, string in_sBmp, double in_dblRitu)
	{
		try {
			// Rendering works through shared state in My.MyClass: the project file set here, the
			// data deserialized from it, the opened data source and the record counters.
			My.MyClass.projectFile = in_sFile;
			// After deserializing, the data source is opened: an ExcelFile of "@" uses DbConn[0],
			// any other value the no-argument OleDbProOpen.
			if (My.MyClass.FrmObj.dataDeSerialize() != 0) {
				this.Cursor = Cursors.Default;
				return -1;
			}
			//Excelを開く
			if (My.MyClass.MyProject.ExcelFile == "@") {
				//共有ﾒﾓﾘからｺﾈｸｼｮﾝ情報を取得し、excelﾌｧｲﾙを開く
				if (My.AppDB.OleDbProOpen(My.MyClass.MyProject.DbConn[0]) != 0) {
					return -1;
				}
			//存在しているなら、Excelを開く
			} else if (My.AppDB.OleDbProOpen() != 0) {
				return -1;
			}
			
			//ﾚｺｰﾄﾞｾｯﾄ取得
			if (My.AppDB.DbSet(this) > 0) {
				//ﾚｺｰﾄﾞがあるなら色変え用のﾄﾞｯﾄﾋﾞｯﾄﾏｯﾌﾟを作成し、ｾﾞﾛｸﾘｱする
				My.MyClass.dbNum = 0;
				// With records, the record and page counters restart at 0; without records, a
				// KataFlag of 1 builds RecordCntX * RecordCntY dummy records.
				My.MyClass.nowPage = 0;
				My.ColorChange.SetBmpArray(0, My.MyClass.dbNum);
				My.MyClass.SetKojinBarcodeBarText(My.MyClass.dbNum);
			} else if (My.MyClass.MyProject.KataFlag == 1) {
				//col_Data型のｵﾌﾞｼﾞｪｸﾄ作成 ﾚｺｰﾄﾞｾｯﾄがなくかつ型見本なら
				if (My.MyGraphics.MeisiMakeDummyData(My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY) != 0) {
					return -1;
				}
			}
			
			//背景ﾋﾞｯﾄﾏｯﾌﾟ作成
			My.ImageInfo.GetAppConfigSub(My.MyClass.MyProject.imageFile);
			// An imageFile starting with "@" gives a white bitmap in BackColor, parsed by the
			// Color type converter; a failed white bitmap only shows a message. An empty imageFile
			// throws in Substring and returns -1 through the catch.
			if (My.MyClass.MyProject.imageFile.Substring(0, 1) == "@") {
				if (My.ImageInfo.MakeWhiteBitmapObject(My.MyClass.MyProject.imageFile, (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(My.MyClass.MyProject.BackColor)) == -1) {
					My.MyClass.ExceptionMessageBox(0, "白紙のﾋﾞｯﾄﾏｯﾌﾟｵﾌﾞｼﾞｪｸﾄ作成失敗", "frmThumb.NewProject", "", MessageBoxIcon.Hand);
				}
				in_pic.Image = (Bitmap)My.MyClass.whiteBitmap;
			} else {
				in_pic.Image = Image.FromFile(My.MyClass.MyProject.imageFile);
			}
			int newWidth, newHeight;
			newWidth = (int)My.MyClass.AppConfig.RealPaperSizeX;
			newHeight = (int)My.MyClass.AppConfig.RealPaperSizeY;
			int ImageHeight, ImageWidth;
			// The box is resized only when FrmPicHeightWidth returns 0.
			if (My.ImageInfo.FrmPicHeightWidth(ref newHeight, ref newWidth, out ImageHeight, out ImageWidth, in_dblRitu, 1) == 0) {
				in_pic.Size = new Size(ImageWidth, ImageHeight);
				in_pic.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			if (in_pic.Controls.Count > 0) {
				in_pic.Controls.Clear();
			}
			int j;
			//白背景幅
			j = (int)(My.MyClass.AppConfig.RealPaperSizeX);
			int k;
			//白背景高さ
			k = (int)(My.MyClass.AppConfig.RealPaperSizeY);
			// MyGraphics gets the full paper size j by k, not the thumbnail size, and redraws into
			// in_sBmp.
			My.ColorChange.SetBmpArray(1, My.MyClass.dbNum);
			//ﾄﾞｯﾄﾌﾟﾘﾝﾄの番号ﾃﾞｰﾀ設定
			My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(0);
			My.SetPrintNumber.SetPrintNumData();
			My.MyGraphics objGrp = new My.MyGraphics(j, k, in_sBmp);
			objGrp.GraphicRedraw(null);
		} catch (Exception e) {
			My.MyClass.ExceptionMessageBox(0, e.Message, "frmThumb.SetThumbNail", "", MessageBoxIcon.Hand);
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// ﾌｫｰﾑnewｾｯﾄｺﾝﾄﾛｰﾙｺｰﾄﾞ
	/// </summary>
	private void ControlVisible()
	{
		int i;
		for (i = 0; i < pri_iOnePageCnt; i++) {
			if (pri_pic[i].Image != null) {
				pri_pic[i].Image.Dispose();
				try {
					if (File.Exists(My.MyClass.TempFolder + i.ToString() + ".bmp")) {
						File.Delete(My.MyClass.TempFolder + i.ToString() + ".bmp");
					}
				} catch (Exception ex) {
					string sMsg = ex.Message;
				}
			}
			// Every slot is hidden, including those without an image.
			pri_pic[i].Visible = false;
			pri_lbl[i].Visible = false;
		}
	}

	/// <summary>
	/// ｻﾑﾈｲﾙを表示するﾌﾟﾛｼﾞｪｸﾄの終わり番号
	/// </summary>
	public int pub_iCnt = 0;
	/// <summary>
	/// Number of entries in pub_sFile, set by projectSet.
	/// </summary>
	private int pri_iProCnt = 0;
	/// <summary>
	/// 1 while a page is loading; Cancel and close only stop the load when it is 1.
	/// </summary>
	private int pri_IsDsp = 0;
	/// <summary>
	/// Set by frmThumb_Closed; DspThumbNail resets it to 0 when it acts on it.
	/// </summary>
	private int pri_End = 0;
}
}
