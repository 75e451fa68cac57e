/*
 * A dialog that renders report pages to BMP, GIF, JPEG, PNG, TIFF or PDF files. Load runs
 * GetUpdateParameter to fill the controls from the stored SavePrintImageToFile settings. 作成 shows
 * a save dialog, and SetUpdateParameter writes the controls back to those settings. MakeImageFile
 * then reads only the stored settings: it draws each page through MyPrinterSub.GraphicRedraw into
 * one bitmap and writes it as one file per page, as a frame of a multi-page TIFF, or as a
 * temporary JPEG placed on a PDF page. In AutoMode 1 or 2, CreateHandle runs the same job from
 * stored settings and closes the form without user input. pri_iPat and pub_iStop let Cancel stop a
 * running job.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using System.Drawing.Imaging;
using PdfSharp;


namespace PeldaRia
{
	[DesignerGenerated()]
	public class frmPrintImageSave : System.Windows.Forms.Form
	{
		#region  Windows フォーム デザイナで生成されたコード 

		//Form は dispose をオーバーライドしてコンポーネント一覧を消去します。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grpHani;
		private System.Windows.Forms.NumericUpDown numUpDownMaxPage;
		private System.Windows.Forms.NumericUpDown numUpDownMinPage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioPrintRange2;
		private System.Windows.Forms.RadioButton radioPrintRange1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbFileKind;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtResolution;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnCansel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ProgressBar pBar;
		private System.Windows.Forms.Label lblBar;
		private System.Windows.Forms.GroupBox grpPdf;
		private System.Windows.Forms.RadioButton radioPdfWidth;
		private System.Windows.Forms.RadioButton radioPdfHeight;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbPdfPaper;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label lblMM1;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblMM2;
		private System.Windows.Forms.TextBox txtHeight;
		/// <summary>
		/// Hidden list kept index-aligned with cmbPdfPaper. Its Text is the PdfSharp PageSize name
		/// for the visible choice, which SetUpdateParameter and JpegToPdf read.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbPdfPaper1;
		private System.Windows.Forms.RadioButton radioPrintRange3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPassword2;
		private System.Windows.Forms.TextBox txtPassword1;
		//メモ : 以下のプロシージャは Windows Form デザイナで必要です。
		//Windows Form デザイナを使用して変更できます。  
		//コード エディタは使用しないでください。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintImageSave));
			this.grpHani = new System.Windows.Forms.GroupBox();
			this.radioPrintRange3 = new System.Windows.Forms.RadioButton();
			this.numUpDownMaxPage = new System.Windows.Forms.NumericUpDown();
			this.numUpDownMinPage = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.radioPrintRange2 = new System.Windows.Forms.RadioButton();
			this.radioPrintRange1 = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbFileKind = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtResolution = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCansel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.lblBar = new System.Windows.Forms.Label();
			this.grpPdf = new System.Windows.Forms.GroupBox();
			this.txtPassword2 = new System.Windows.Forms.TextBox();
			this.txtPassword1 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbPdfPaper1 = new System.Windows.Forms.ComboBox();
			this.lblMM2 = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.lblMM1 = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbPdfPaper = new System.Windows.Forms.ComboBox();
			this.radioPdfWidth = new System.Windows.Forms.RadioButton();
			this.radioPdfHeight = new System.Windows.Forms.RadioButton();
			this.grpHani.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numUpDownMaxPage).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numUpDownMinPage).BeginInit();
			this.grpPdf.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpHani
			// 
			this.grpHani.Controls.Add(this.radioPrintRange3);
			this.grpHani.Controls.Add(this.numUpDownMaxPage);
			this.grpHani.Controls.Add(this.numUpDownMinPage);
			this.grpHani.Controls.Add(this.label3);
			this.grpHani.Controls.Add(this.label2);
			this.grpHani.Controls.Add(this.radioPrintRange2);
			this.grpHani.Controls.Add(this.radioPrintRange1);
			this.grpHani.Location = new System.Drawing.Point(22, 38);
			this.grpHani.Name = "grpHani";
			this.grpHani.Size = new System.Drawing.Size(220, 100);
			this.grpHani.TabIndex = 3;
			this.grpHani.TabStop = false;
			this.grpHani.Text = "ﾍﾟｰｼﾞ範囲";
			// 
			// radioPrintRange3
			// 
			this.radioPrintRange3.Location = new System.Drawing.Point(10, 80);
			this.radioPrintRange3.Name = "radioPrintRange3";
			this.radioPrintRange3.Size = new System.Drawing.Size(108, 16);
			this.radioPrintRange3.TabIndex = 5;
			this.radioPrintRange3.Text = "選択中のﾍﾟｰｼﾞ";
			this.radioPrintRange3.CheckedChanged += new System.EventHandler(this.radioPrintRange3_CheckedChanged);
			// 
			// numUpDownMaxPage
			// 
			this.numUpDownMaxPage.Location = new System.Drawing.Point(90, 58);
			this.numUpDownMaxPage.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numUpDownMaxPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUpDownMaxPage.Name = "numUpDownMaxPage";
			this.numUpDownMaxPage.Size = new System.Drawing.Size(54, 19);
			this.numUpDownMaxPage.TabIndex = 4;
			this.numUpDownMaxPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUpDownMaxPage.ValueChanged += new System.EventHandler(this.numUpDownMaxPage_ValueChanged);
			// 
			// numUpDownMinPage
			// 
			this.numUpDownMinPage.Location = new System.Drawing.Point(90, 35);
			this.numUpDownMinPage.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numUpDownMinPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUpDownMinPage.Name = "numUpDownMinPage";
			this.numUpDownMinPage.Size = new System.Drawing.Size(54, 19);
			this.numUpDownMinPage.TabIndex = 3;
			this.numUpDownMinPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numUpDownMinPage.ValueChanged += new System.EventHandler(this.numUpDownMinPage_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(146, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "ﾍﾟｰｼﾞまで";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(146, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "ﾍﾟｰｼﾞから";
			// 
			// radioPrintRange2
			// 
			this.radioPrintRange2.Location = new System.Drawing.Point(10, 38);
			this.radioPrintRange2.Name = "radioPrintRange2";
			this.radioPrintRange2.Size = new System.Drawing.Size(80, 16);
			this.radioPrintRange2.TabIndex = 2;
			this.radioPrintRange2.Text = "ﾍﾟｰｼﾞ指定";
			this.radioPrintRange2.CheckedChanged += new System.EventHandler(this.radioPrintRange2_CheckedChanged);
			// 
			// radioPrintRange1
			// 
			this.radioPrintRange1.Location = new System.Drawing.Point(10, 18);
			this.radioPrintRange1.Name = "radioPrintRange1";
			this.radioPrintRange1.Size = new System.Drawing.Size(78, 16);
			this.radioPrintRange1.TabIndex = 1;
			this.radioPrintRange1.Text = "すべて";
			this.radioPrintRange1.CheckedChanged += new System.EventHandler(this.radioPrintRange1_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(22, 300);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 17;
			this.label10.Text = "解像度";
			// 
			// cmbFileKind
			// 
			this.cmbFileKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFileKind.Items.AddRange(new object[] {
        "bmp",
        "gif",
        "jpeg",
        "png",
        "tiff",
        "pdf"});
			this.cmbFileKind.Location = new System.Drawing.Point(134, 10);
			this.cmbFileKind.Name = "cmbFileKind";
			this.cmbFileKind.Size = new System.Drawing.Size(66, 20);
			this.cmbFileKind.TabIndex = 18;
			this.cmbFileKind.SelectedIndexChanged += new System.EventHandler(this.cmbFileKind_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 12);
			this.label1.TabIndex = 19;
			this.label1.Text = "保存するﾌｧｲﾙ形式";
			// 
			// txtResolution
			// 
			this.txtResolution.Location = new System.Drawing.Point(66, 296);
			this.txtResolution.MaxLength = 4;
			this.txtResolution.Name = "txtResolution";
			this.txtResolution.Size = new System.Drawing.Size(36, 19);
			this.txtResolution.TabIndex = 20;
			this.txtResolution.Text = "96";
			this.txtResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(104, 300);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 12);
			this.label4.TabIndex = 21;
			this.label4.Text = "dpi";
			// 
			// btnCansel
			// 
			this.btnCansel.Location = new System.Drawing.Point(180, 340);
			this.btnCansel.Name = "btnCansel";
			this.btnCansel.Size = new System.Drawing.Size(64, 22);
			this.btnCansel.TabIndex = 23;
			this.btnCansel.Text = "Cancel";
			this.btnCansel.Click += new System.EventHandler(this.btnCansel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(104, 340);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 22);
			this.btnOk.TabIndex = 22;
			this.btnOk.Text = "作成";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// pBar
			// 
			this.pBar.Location = new System.Drawing.Point(18, 320);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(224, 14);
			this.pBar.TabIndex = 24;
			this.pBar.Visible = false;
			// 
			// lblBar
			// 
			this.lblBar.AutoSize = true;
			this.lblBar.Location = new System.Drawing.Point(170, 304);
			this.lblBar.Name = "lblBar";
			this.lblBar.Size = new System.Drawing.Size(71, 12);
			this.lblBar.TabIndex = 25;
			this.lblBar.Text = "11111/11111";
			this.lblBar.Visible = false;
			// 
			// grpPdf
			// 
			this.grpPdf.Controls.Add(this.txtPassword2);
			this.grpPdf.Controls.Add(this.txtPassword1);
			this.grpPdf.Controls.Add(this.label8);
			this.grpPdf.Controls.Add(this.label7);
			this.grpPdf.Controls.Add(this.label6);
			this.grpPdf.Controls.Add(this.cmbPdfPaper1);
			this.grpPdf.Controls.Add(this.lblMM2);
			this.grpPdf.Controls.Add(this.txtHeight);
			this.grpPdf.Controls.Add(this.lblHeight);
			this.grpPdf.Controls.Add(this.txtWidth);
			this.grpPdf.Controls.Add(this.lblMM1);
			this.grpPdf.Controls.Add(this.lblWidth);
			this.grpPdf.Controls.Add(this.label5);
			this.grpPdf.Controls.Add(this.cmbPdfPaper);
			this.grpPdf.Controls.Add(this.radioPdfWidth);
			this.grpPdf.Controls.Add(this.radioPdfHeight);
			this.grpPdf.Location = new System.Drawing.Point(20, 142);
			this.grpPdf.Name = "grpPdf";
			this.grpPdf.Size = new System.Drawing.Size(222, 150);
			this.grpPdf.TabIndex = 26;
			this.grpPdf.TabStop = false;
			this.grpPdf.Text = "PDFﾍﾟｰｼﾞ設定";
			// 
			// txtPassword2
			// 
			this.txtPassword2.Location = new System.Drawing.Point(62, 104);
			this.txtPassword2.Name = "txtPassword2";
			this.txtPassword2.PasswordChar = '*';
			this.txtPassword2.Size = new System.Drawing.Size(154, 19);
			this.txtPassword2.TabIndex = 32;
			// 
			// txtPassword1
			// 
			this.txtPassword1.Location = new System.Drawing.Point(62, 82);
			this.txtPassword1.Name = "txtPassword1";
			this.txtPassword1.PasswordChar = '*';
			this.txtPassword1.Size = new System.Drawing.Size(154, 19);
			this.txtPassword1.TabIndex = 31;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(10, 106);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(29, 12);
			this.label8.TabIndex = 30;
			this.label8.Text = "確認";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 86);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 12);
			this.label7.TabIndex = 29;
			this.label7.Text = "ﾊﾟｽﾜｰﾄﾞ";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(196, 14);
			this.label6.TabIndex = 28;
			this.label6.Text = "空白の場合ﾊﾟｽﾜｰﾄﾞは設定されません";
			// 
			// cmbPdfPaper1
			// 
			this.cmbPdfPaper1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPdfPaper1.Location = new System.Drawing.Point(192, 38);
			this.cmbPdfPaper1.Name = "cmbPdfPaper1";
			this.cmbPdfPaper1.Size = new System.Drawing.Size(98, 20);
			this.cmbPdfPaper1.TabIndex = 27;
			this.cmbPdfPaper1.Visible = false;
			// 
			// lblMM2
			// 
			this.lblMM2.Location = new System.Drawing.Point(192, 64);
			this.lblMM2.Name = "lblMM2";
			this.lblMM2.Size = new System.Drawing.Size(26, 14);
			this.lblMM2.TabIndex = 26;
			this.lblMM2.Text = "mm";
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(136, 60);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(54, 19);
			this.txtHeight.TabIndex = 25;
			this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(156, 44);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(22, 14);
			this.lblHeight.TabIndex = 24;
			this.lblHeight.Text = "縦";
			// 
			// txtWidth
			// 
			this.txtWidth.Location = new System.Drawing.Point(50, 60);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(54, 19);
			this.txtWidth.TabIndex = 22;
			this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMM1
			// 
			this.lblMM1.Location = new System.Drawing.Point(106, 64);
			this.lblMM1.Name = "lblMM1";
			this.lblMM1.Size = new System.Drawing.Size(26, 14);
			this.lblMM1.TabIndex = 23;
			this.lblMM1.Text = "mm";
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(70, 44);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(22, 14);
			this.lblWidth.TabIndex = 21;
			this.lblWidth.Text = "横";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(60, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 12);
			this.label5.TabIndex = 20;
			this.label5.Text = "用紙ｻｲｽﾞ";
			// 
			// cmbPdfPaper
			// 
			this.cmbPdfPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPdfPaper.Location = new System.Drawing.Point(118, 18);
			this.cmbPdfPaper.Name = "cmbPdfPaper";
			this.cmbPdfPaper.Size = new System.Drawing.Size(98, 20);
			this.cmbPdfPaper.TabIndex = 19;
			this.cmbPdfPaper.SelectedIndexChanged += new System.EventHandler(this.cmbPdfPaper_SelectedIndexChanged);
			// 
			// radioPdfWidth
			// 
			this.radioPdfWidth.Location = new System.Drawing.Point(10, 38);
			this.radioPdfWidth.Name = "radioPdfWidth";
			this.radioPdfWidth.Size = new System.Drawing.Size(38, 16);
			this.radioPdfWidth.TabIndex = 3;
			this.radioPdfWidth.Text = "横";
			// 
			// radioPdfHeight
			// 
			this.radioPdfHeight.Location = new System.Drawing.Point(10, 18);
			this.radioPdfHeight.Name = "radioPdfHeight";
			this.radioPdfHeight.Size = new System.Drawing.Size(38, 16);
			this.radioPdfHeight.TabIndex = 2;
			this.radioPdfHeight.Text = "縦";
			// 
			// frmPrintImageSave
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(261, 369);
			this.Controls.Add(this.grpPdf);
			this.Controls.Add(this.lblBar);
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.btnCansel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtResolution);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbFileKind);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.grpHani);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintImageSave";
			this.Text = "印刷ｲﾒｰｼﾞをﾌｧｲﾙに保存";
			this.Load += new System.EventHandler(this.frmPrintImageSave_Load);
			this.grpHani.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.numUpDownMaxPage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numUpDownMinPage).EndInit();
			this.grpPdf.ResumeLayout(false);
			this.grpPdf.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region デリゲート実装
		private delegate void MyDelegate();
		#endregion

		#region ユーザー変数
		/// <summary>
		/// Set to 1 by MakeImageFile while a run is active and back to 0 in its finally block.
		/// btnCansel_Click reads it to decide between closing the form and requesting a stop.
		/// </summary>
		private int pri_iPat = 0;
		/// <summary>
		/// Static, so every instance of the form shares the document one run is building.
		/// </summary>
		private static PdfSharp.Pdf.PdfDocument pri_PdfDoc;
		private static string[] pri_JpgFile;
		/// <summary>
		/// Only the interactive page loop reads this flag. It and the end of each run reset it to 0.
		/// </summary>
		public static int pub_iStop = 0;
		// cmbPdfPaper の並び順の用紙（縦の幅×高さ mm）と PageSize 名。ﾊｶﾞｷ～4面ﾊｶﾞｷは PageSize に無いのでﾕｰｻﾞ定義(Undefined)の寸法にする
		private static readonly double[,] pri_PdfPaperMM = { { 841, 1189 }, { 594, 841 }, { 420, 594 }, { 297, 420 }, { 210, 297 }, { 148, 210 }, { 1030, 1456 }, { 728, 1030 }, { 515, 728 }, { 364, 515 }, { 257, 364 }, { 182, 257 },
			{ 100, 148 }, { 105, 235 }, { 114, 162 }, { 120, 176 }, { 120, 235 }, { 90, 205 }, { 98, 148 }, { 200, 148 }, { 200, 296 } };
		/// <summary>
		/// Index-aligned with the cmbPdfPaper items and with the rows of pri_PdfPaperMM. Index 21
		/// (ﾕｰｻﾞ定義) has no row, and the code reads rows only below 21.
		/// </summary>
		private static readonly string[] pri_PdfPaperName = { "A0", "A1", "A2", "A3", "A4", "A5", "B0", "B1", "B2", "B3", "B4", "B5", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined", "Undefined" };
		#endregion

		#region  機能毎の実行ロジック実装部 
		/// <summary>
		/// Event adapter that forwards to the parameterless overload, which GetUpdateParameter also
		/// triggers by setting SelectedIndex.
		/// </summary>
		private void cmbFileKind_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			cmbFileKind_SelectedIndexChanged();
		}

		private void cmbPdfPaper_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			cmbPdfPaper_SelectedIndexChanged();
		}
		#endregion

		#region  イベント実装 
		public frmPrintImageSave()
		{
			InitializeComponent();
		}
		protected override void CreateHandle()
		{
			base.CreateHandle();
			// In AutoMode 1 or 2 the job runs as soon as the window handle exists, before Load, so
			// the stored settings are used without GetUpdateParameter touching them.
			if ((My.MyClass.spParameter.AutoMode == 1 || My.MyClass.spParameter.AutoMode == 2))
			{
				//全ページ印刷である
				if (My.MyClass.spParameter.PrintAllPage == true)
				{
					My.MyClass.MyProject.SavePrintImageToFile.Min = 1;
					if (My.MyClass.AllRecCount == 0)
					{
						My.MyClass.MyProject.SavePrintImageToFile.Max = 1;
					}
					else
					{
						// The division is integer division before the cast, so Math.Floor changes
						// nothing. For example, AllRecCount 25 and PageRecordCnt 10 give (24 / 10)
						// + 1 = 3 pages.
						My.MyClass.MyProject.SavePrintImageToFile.Max = (int)(Math.Floor((double)((My.MyClass.AllRecCount - 1) / My.MyClass.MyProject.PageRecordCnt)) + 1);
					}
				}
				else
				{
					// A partial range is stored as PrintRange 1 so that MakeImageFile's formula
					// pre-pass runs for the pages before Min.
					My.MyClass.MyProject.SavePrintImageToFile.PrintRange = 1;
					My.MyClass.MyProject.SavePrintImageToFile.Min = My.MyClass.spParameter.PrintMinPage;
					My.MyClass.MyProject.SavePrintImageToFile.Max = My.MyClass.spParameter.PrintMaxPage;
				}

				MakeImageFile();

				// The form closes after the run whether or not MakeImageFile reported an error.
				this.Close();

				return;
			}
		}

		private void frmPrintImageSave_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			GetUpdateParameter();
		}

		/// <summary>
		/// The cast relies on the cmbFileKind items (bmp, gif, jpeg, png, tiff, pdf) having the
		/// same order as the FileKind values. GetUpdateParameter and SetUpdateParameter cast the
		/// same way in the other direction.
		/// </summary>
		private void cmbFileKind_SelectedIndexChanged()
		{
			// The PDF settings apply only to the pdf file kind.
			if ((FileKind)cmbFileKind.SelectedIndex == FileKind.Pdf)
			{
				grpPdf.Enabled = true;
			}
			else
			{
				grpPdf.Enabled = false;
			}
		}
		private void cmbPdfPaper_SelectedIndexChanged()
		{
			// Index 21 is the last item, ﾕｰｻﾞ定義. Only that item lets the user type a width and
			// height; the presets fill them in SetUpdateParameter.
			if (cmbPdfPaper.SelectedIndex == 21)
			{
				txtWidth.Enabled = true;
				txtHeight.Enabled = true;
				lblWidth.Enabled = true;
				lblHeight.Enabled = true;
				lblMM1.Enabled = true;
				lblMM2.Enabled = true;
			}
			else
			{
				txtWidth.Enabled = false;
				txtHeight.Enabled = false;
				lblWidth.Enabled = false;
				lblHeight.Enabled = false;
				lblMM1.Enabled = false;
				lblMM2.Enabled = false;
			}
			// Keeps the hidden name list on the same index, so its Text gives the PageSize name
			// for the visible choice.
			cmbPdfPaper1.SelectedIndex = cmbPdfPaper.SelectedIndex;
		}

		private void numUpDownMinPage_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Any change to the start page resets the end page to match. For example, with 3 to 7,
			// raising the start to 5 gives 5 to 5. This assignment also raises
			// numUpDownMaxPage_ValueChanged.
			numUpDownMaxPage.Value = numUpDownMinPage.Value;
			radioPrintRange2.Checked = true;
		}

		private void numUpDownMaxPage_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// When the end is set below the start, the start is pulled down to it. The start
			// handler then sets the end to the same value again, so the pair stays ordered.
			if (numUpDownMaxPage.Value < numUpDownMinPage.Value)
			{
				numUpDownMinPage.Value = numUpDownMaxPage.Value;
			}
			radioPrintRange2.Checked = true;
		}

		private void radioPrintRange1_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (radioPrintRange1.Checked == true)
			{
				numUpDownMinPage.Enabled = false;
				numUpDownMaxPage.Enabled = false;
			}
		}

		private void radioPrintRange2_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (radioPrintRange2.Checked == true)
			{
				numUpDownMinPage.Enabled = true;
				numUpDownMaxPage.Enabled = true;
			}
		}

		private void radioPrintRange3_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (radioPrintRange3.Checked == true)
			{
				numUpDownMinPage.Enabled = false;
				numUpDownMaxPage.Enabled = false;
			}
		}

		private void btnOk_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (cmbFileKind.SelectedIndex == -1)
			{
				My.MyClass.ExceptionMessageBox(0, "ﾌｧｲﾙ形式を選択して下さい", "frmPrintImageSave.btnOk_Click", "", MessageBoxIcon.Error);
				return;
			}
			ushort wReso;
			// Accepts only whole numbers from 0 to 65535, and MaxLength caps the text at four
			// digits.
			if (!(ushort.TryParse(txtResolution.Text, out wReso)))
			{
				My.MyClass.ExceptionMessageBox(0, "解像度を入力して下さい", "frmPrintImageSave.btnOk_Click", "", MessageBoxIcon.Error);
				return;
			}
			if (radioPrintRange1.Checked == false && radioPrintRange2.Checked == false && radioPrintRange3.Checked == false)
			{
				My.MyClass.ExceptionMessageBox(0, "印刷範囲を選択して下さい", "frmPrintImageSave.btnOk_Click", "", MessageBoxIcon.Error);
				return;
			}

			// Input is locked and the close box is hidden for the run. The re-enable block below
			// runs whether the dialog was cancelled or MakeImageFile returned early.
			cmbFileKind.Enabled = false;
			grpHani.Enabled = false;
			txtResolution.Enabled = false;
			btnOk.Enabled = false;
			this.ControlBox = false;

			string sText;
			string sParent;
			string sFile;

			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.InitialDirectory = My.MyClass.PersonalFolder + "Image\\";
			// For example, png gives the filter "png files (*.png)|*.png|All files (*.*)|*.*".
			// jpeg and tiff instead list both of their extensions.
			sText = "*." + cmbFileKind.Text;
			dlg.AddExtension = true;
			dlg.DefaultExt = cmbFileKind.Text;
			dlg.CheckFileExists = false;
			dlg.CheckPathExists = true;
			dlg.OverwritePrompt = true;
			if (cmbFileKind.Text == "jpeg")
			{
				dlg.Filter = cmbFileKind.Text + " files (*.jpg;*.jpeg)|*.jpg;*.jpeg|All files (*.*)|*.*";
			}
			else if (cmbFileKind.Text == "tiff")
			{
				dlg.Filter = cmbFileKind.Text + " files (*.tif;*.tiff)|*.tif;*.tiff|All files (*.*)|*.*";
			}
			else
			{
				dlg.Filter = cmbFileKind.Text + " files (" + sText + ")|" + sText + "|All files (*.*)|*.*";
			}
			dlg.RestoreDirectory = false;

			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				sText = dlg.FileName;
                // The chosen path is split at a backslash into the folder and the bare file name.
                // MakeImageFile later prefixes page numbers to the file name.
                My.MyClass.GetBeforeMarkString(sText, @"\", out sParent);
                sParent = sParent + System.IO.Path.DirectorySeparatorChar;  // GDI+ saves natively, past MONO_IOMAP
                My.MyClass.GetAfterMarkString(sText, @"\", out sFile);
				dlg.Dispose();

				// Settings must be stored first, because MakeImageFile reads the stored values
				// rather than the controls, apart from the PDF password and page-size controls.
				SetUpdateParameter(sParent, sFile);

				MakeImageFile();
			}
			else
			{
				dlg.Dispose();
			}

			cmbFileKind.Enabled = true;
			grpHani.Enabled = true;
			txtResolution.Enabled = true;
			btnOk.Enabled = true;
			this.ControlBox = true;

		}
		private void btnCansel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// When idle, Cancel closes the form. During a run it only sets the flag that the page
			// loop checks after its DoEvents call.
			if (pri_iPat == 0)
			{
				this.Close();
			}
			else
			{
				pub_iStop = 1;
			}
		}
		#endregion

		#region  画面入力処理部 
		private void GetUpdateParameter()
		{
			// PrintRange 0, 1 and 2 map to the 全て, page range and current-page radio buttons. Each
			// radio is set after the page values, because the value handlers check
			// radioPrintRange2.
			cmbFileKind.SelectedIndex = (int)My.MyClass.MyProject.SavePrintImageToFile.FileKind;
			if (My.MyClass.MyProject.SavePrintImageToFile.PrintRange == 0)
			{
				numUpDownMinPage.Value = 1;
				numUpDownMaxPage.Value = 1;
				radioPrintRange1.Checked = true;
			}
			else if (My.MyClass.MyProject.SavePrintImageToFile.PrintRange == 1)
			{
				// Setting Min first makes its handler copy it into Max, so the stored Max is
				// applied afterwards. A stored Max below Min pulls Min down to it.
				numUpDownMinPage.Value = My.MyClass.MyProject.SavePrintImageToFile.Min;
				numUpDownMaxPage.Value = My.MyClass.MyProject.SavePrintImageToFile.Max;
				radioPrintRange2.Checked = true;
			}
			else if (My.MyClass.MyProject.SavePrintImageToFile.PrintRange == 2)
			{
				// nowPage is used zero-based here; the current page number shown is nowPage + 1.
				numUpDownMinPage.Value = My.MyClass.nowPage + 1;
				numUpDownMaxPage.Value = My.MyClass.nowPage + 1;
				radioPrintRange3.Checked = true;
			}

			txtResolution.Text = My.MyClass.MyProject.SavePrintImageToFile.Resolusion.ToString();

			if (My.MyClass.MyProject.SavePrintImageToFile.PdfTateYoko == true)
			{
				radioPdfHeight.Checked = true;
			}
			else
			{
				radioPdfWidth.Checked = true;
			}

			cmbPdfPaper1.Items.Clear();
			foreach (string item in pri_PdfPaperName)
			{
				cmbPdfPaper1.Items.Add(item);
			}
			{
				var withBlock = cmbPdfPaper1;
				int i = 0;
				// The search runs from the end because "Undefined" appears ten times. A stored
				// Undefined size therefore selects index 21, ﾕｰｻﾞ定義, and not one of the postcard
				// or envelope presets.
				for (i = withBlock.Items.Count - 1; i >= 0; i--)
				{
					if (withBlock.Items[i].ToString() == My.MyClass.MyProject.SavePrintImageToFile.PdfPaperSize.ToString())
					{
						withBlock.SelectedIndex = i;
						break;
					}
				}
				// No stored size matched any name, so the custom-size controls are disabled
				// directly.
				if (withBlock.SelectedIndex == -1)
				{
					txtWidth.Enabled = false;
					txtHeight.Enabled = false;
					lblWidth.Enabled = false;
					lblHeight.Enabled = false;
					lblMM1.Enabled = false;
					lblMM2.Enabled = false;
				}
			}
			// These labels must stay in the same order as pri_PdfPaperName and pri_PdfPaperMM,
			// because all three are addressed by the same index.
			cmbPdfPaper.Items.Clear();
			cmbPdfPaper.Items.Add("A0");
			cmbPdfPaper.Items.Add("A1");
			cmbPdfPaper.Items.Add("A2");
			cmbPdfPaper.Items.Add("A3");
			cmbPdfPaper.Items.Add("A4");
			cmbPdfPaper.Items.Add("A5");
			cmbPdfPaper.Items.Add("B0");
			cmbPdfPaper.Items.Add("B1");
			cmbPdfPaper.Items.Add("B2");
			cmbPdfPaper.Items.Add("B3");
			cmbPdfPaper.Items.Add("B4");
			cmbPdfPaper.Items.Add("B5");
			cmbPdfPaper.Items.Add("ﾊｶﾞｷ");
			cmbPdfPaper.Items.Add("封筒105×235");
			cmbPdfPaper.Items.Add("封筒114×162");
			cmbPdfPaper.Items.Add("封筒120×176");
			cmbPdfPaper.Items.Add("封筒120×235");
			cmbPdfPaper.Items.Add("封筒90×205");
			cmbPdfPaper.Items.Add("封筒98×148");
			cmbPdfPaper.Items.Add("往復ﾊｶﾞｷ");
			cmbPdfPaper.Items.Add("4面ﾊｶﾞｷ");
			cmbPdfPaper.Items.Add("ﾕｰｻﾞ定義");
			// Setting this index raises cmbPdfPaper_SelectedIndexChanged, which enables the
			// custom-size boxes only for ﾕｰｻﾞ定義 and resyncs cmbPdfPaper1.
			cmbPdfPaper.SelectedIndex = cmbPdfPaper1.SelectedIndex;
			txtPassword1.Text = "";
			txtPassword2.Text = "";
			// The stored custom size is shown with two decimals, for example 100 as "100.00".
			txtWidth.Text = My.MyClass.MyProject.SavePrintImageToFile.PdfCustomWidth.ToString("#0.00");
			txtHeight.Text = My.MyClass.MyProject.SavePrintImageToFile.PdfCustomHeight.ToString("#0.00");

		}

		/// <summary>
		/// Copies the dialog state into the stored settings that MakeImageFile reads. in_FullPath
		/// must end with a path separator, because page file names are appended to it directly.
		/// </summary>
		private void SetUpdateParameter(string in_FullPath, string in_File)
		{
			My.MyClass.MyProject.SavePrintImageToFile.FileKind = (FileKind)(cmbFileKind.SelectedIndex);
			if (radioPrintRange1.Checked == true)
			{
				My.MyClass.MyProject.SavePrintImageToFile.PrintRange = 0;
				My.MyClass.MyProject.SavePrintImageToFile.Min = 1;
				// With no records there is still one page. Otherwise the page count is computed as
				// in CreateHandle.
				if (My.MyClass.AllRecCount == 0)
				{
					My.MyClass.MyProject.SavePrintImageToFile.Max = 1;
				}
				else
				{
					My.MyClass.MyProject.SavePrintImageToFile.Max = (int)(Math.Floor((double)((My.MyClass.AllRecCount - 1) / My.MyClass.MyProject.PageRecordCnt)) + 1);
				}
			}
			else if (radioPrintRange2.Checked == true)
			{
				My.MyClass.MyProject.SavePrintImageToFile.PrintRange = 1;
				My.MyClass.MyProject.SavePrintImageToFile.Min = (int)numUpDownMinPage.Value;
				My.MyClass.MyProject.SavePrintImageToFile.Max = (int)numUpDownMaxPage.Value;
			}
			else if (radioPrintRange3.Checked == true)
			{
				My.MyClass.MyProject.SavePrintImageToFile.PrintRange = 2;
				My.MyClass.MyProject.SavePrintImageToFile.Min = My.MyClass.nowPage + 1;
				My.MyClass.MyProject.SavePrintImageToFile.Max = My.MyClass.nowPage + 1;
			}

			// TryParse writes straight into the stored field and leaves 0 there on failure, so the
			// 96 dpi default replaces it.
			if (!(int.TryParse(txtResolution.Text.Trim(), out My.MyClass.MyProject.SavePrintImageToFile.Resolusion)))
			{
				My.MyClass.MyProject.SavePrintImageToFile.Resolusion = 96;
			}

			My.MyClass.MyProject.SavePrintImageToFile.FullPath = in_FullPath;
			My.MyClass.MyProject.SavePrintImageToFile.FileName = in_File;

			My.MyClass.MyProject.SavePrintImageToFile.PdfTateYoko = radioPdfHeight.Checked;

			cmbPdfPaper1.SelectedIndex = cmbPdfPaper.SelectedIndex;
			// cmbPdfPaper1.Text holds names such as "A4" or "Undefined", which Enum.Parse turns
			// into PdfSharp's PageSize.
			My.MyClass.MyProject.SavePrintImageToFile.PdfPaperSize = (PageSize)(Enum.Parse(typeof(PageSize), cmbPdfPaper1.Text));
			// Indexes 12 to 20 are the postcard and envelope presets. Their table size overwrites
			// the text boxes, with width and height swapped for landscape.
			if (cmbPdfPaper.SelectedIndex >= 12 && cmbPdfPaper.SelectedIndex < 21)
			{
				// For example, 封筒105×235 (index 13) gives 105 × 235 in portrait. In landscape,
				// iTate is 1, so the width becomes 235 and the height 105.
				int iTate = radioPdfHeight.Checked ? 0 : 1;
				txtWidth.Text = pri_PdfPaperMM[cmbPdfPaper.SelectedIndex, iTate].ToString();
				txtHeight.Text = pri_PdfPaperMM[cmbPdfPaper.SelectedIndex, 1 - iTate].ToString();
			}
			// Empty or unparsable text leaves the previously stored custom size unchanged, because
			// conversion errors are swallowed.
			if (txtWidth.Text.Trim() != "")
			{
				try
				{
					My.MyClass.MyProject.SavePrintImageToFile.PdfCustomWidth = Convert.ToDouble(txtWidth.Text.Trim());
				}
				catch
				{
				}
			}
			if (txtHeight.Text.Trim() != "")
			{
				try
				{
					My.MyClass.MyProject.SavePrintImageToFile.PdfCustomHeight = Convert.ToDouble(txtHeight.Text.Trim());
				}
				catch
				{
				}
			}
			frmLabel.ToolUpdateButtonEnabled();

		}
		#endregion

		#region  ビジネスロジック実装部 

		public void MakeImageFile()
		{
			int i;
			int ePat = 0;
			double dblWidth;
			double dblHeight;
			double wGapAdjustX;
			double wGapAdjustY;
			System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
			Bitmap MyBitmap = null;
			Bitmap MyBitmap2 = null;
			Graphics gMemory = null;
			Graphics gMemory2 = null;
			MakeMultiTiff wTiff = null;

			// The print gap adjustments are saved here, zeroed for the run, and restored in
			// finally, so even an early return puts them back.
			wGapAdjustX = My.MyClass.AdjustParam.gapAdjustX;
			wGapAdjustY = My.MyClass.AdjustParam.gapAdjustY;
			try
			{
				// While a run is in progress, キャンセル stops it instead of closing the window.
				pri_iPat = 1;
				// Returning inside try still runs the finally block, which resets pri_iPat and the
				// progress display.
				if (My.MyPrinterSub.IsImageTaiken() == false)
				{
					return;
				}

				My.MyClass.AdjustParam.gapAdjustX = 0;
				My.MyClass.AdjustParam.gapAdjustY = 0;
				// AutoMode 0 uses this form's progress bar, AutoMode 1 a shared progress display,
				// and AutoMode 2 none.
				if (My.MyClass.spParameter.AutoMode == 0)
				{
					pBar.Visible = true;
					lblBar.Visible = true;
					pBar.Minimum = My.MyClass.MyProject.SavePrintImageToFile.Min;
					pBar.Maximum = My.MyClass.MyProject.SavePrintImageToFile.Max;
					pBar.Value = pBar.Minimum;
				}
				else if (My.MyClass.spParameter.AutoMode == 1)
				{
					My.MyPrinterSub.SetPBar();
				}

				switch (My.MyClass.MyProject.SavePrintImageToFile.FileKind)
				{
					case FileKind.Bmp:
						imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
						break;
					case FileKind.Gif:
						imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
						break;

					case FileKind.Jpeg:
						imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;
					case FileKind.Png:
						imageFormat = System.Drawing.Imaging.ImageFormat.Png;
						break;
					case FileKind.Tiff:
						imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
						break;
					// PDF pages are first written as JPEGs and then placed into the document, so
					// the bitmap format is Jpeg.
					case FileKind.Pdf:
						ePat = 1;
						imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;
				}

				// PaperSizeX is treated as millimetres: /10 gives centimetres, /2.54 gives inches,
				// and multiplying by dpi gives pixels. For example, 210 at 96 dpi gives 793.7,
				// which truncates to 793 pixels.
				dblWidth = My.MyClass.AppConfig.PaperSizeX / 10.0 / 2.54 * My.MyClass.MyProject.SavePrintImageToFile.Resolusion;
				dblHeight = My.MyClass.AppConfig.PaperSizeY / 10.0 / 2.54 * My.MyClass.MyProject.SavePrintImageToFile.Resolusion;
				MyBitmap = new Bitmap((int)dblWidth, (int)dblHeight);
				My.ImageInfo.SetResolution(MyBitmap, My.MyClass.MyProject.SavePrintImageToFile.Resolusion, My.MyClass.MyProject.SavePrintImageToFile.Resolusion);
				gMemory = Graphics.FromImage(MyBitmap);

				if (imageFormat == System.Drawing.Imaging.ImageFormat.Tiff)
				{
					// The TIFF writer is built around MyBitmap, so its first page is whatever is
					// drawn into MyBitmap before wTiff.Save().
					wTiff = new MakeMultiTiff(MyBitmap, 0, My.MyClass.MyProject.SavePrintImageToFile.FullPath, My.MyClass.MyProject.SavePrintImageToFile.FileName);
				}
				if (ePat == 1)
				{
					// A password is applied only when the first box is non-empty and both boxes
					// match.
					if (txtPassword1.Text != "" && txtPassword1.Text != txtPassword2.Text)
					{
						My.MyClass.ExceptionMessageBox(0, "ﾊﾟｽﾜｰﾄﾞが違います", "frmPrintImageSave.MakeImageFile", "", MessageBoxIcon.Error);
						return;
					}
					pri_PdfDoc = new PdfSharp.Pdf.PdfDocument();
					// The array has Max slots indexed by page - 1, so the last page fits. Slots
					// for pages below Min stay null, and the cleanup skips them.
					pri_JpgFile = new string[My.MyClass.MyProject.SavePrintImageToFile.Max];
				}
				// For a partial range, pages 0 to Min-2 are passed to GraphicRedraw and the
				// drawing is discarded. Only the side effects of those calls carry forward to page
				// Min.
				if (My.MyClass.IsFormula() == true)
				{
					if (My.MyClass.MyProject.SavePrintImageToFile.PrintRange == 1 || My.MyClass.MyProject.SavePrintImageToFile.PrintRange == 2)
					{
						My.MyPrinter.pub_iRecCnt = 0;
						My.MyClass.nowPageGroup1 = 0;
						for (i = 0; i < My.MyClass.MyProject.SavePrintImageToFile.Min - 1; i++)
						{
							My.MyPrinter.pub_iRecCnt = i;
							if (My.MyPrinterSub.GraphicRedraw(gMemory, i) != 0)
							{
								return;
							}
						}
					}
				}

				// Page numbers here are one-based. GraphicRedraw and pub_iRecCnt take the
				// zero-based index i - 1.
				for (i = My.MyClass.MyProject.SavePrintImageToFile.Min; i <= My.MyClass.MyProject.SavePrintImageToFile.Max; i++)
				{
					if (My.MyClass.spParameter.AutoMode == 0)
					{
						if (pub_iStop == 1)
						{
							pub_iStop = 0;
							break;
						}
						lblBar.Text = Convert.ToString(i) + "/" + Convert.ToString(pBar.Maximum);
						pBar.Value = i;
						// Pumps messages so a Cancel click can set pub_iStop, which the next
						// iteration sees.
						System.Windows.Forms.Application.DoEvents();
					}
					else if (My.MyClass.spParameter.AutoMode == 1)
					{
						My.MyPrinterSub.PBarDsp();
					}
					My.MyPrinter.pub_iRecCnt = i - 1;
					if (ePat == 1)
					{
						if (My.MyPrinterSub.GraphicRedraw(gMemory, i - 1) != 0)
						{
							return;
						}
						try
						{
							My.MyPrinterSub.ImageDspTaiken(gMemory);
							// For example, page 3 is written to TempFolder + "3.jpg". The finally
							// block deletes every recorded file.
							string wFilePath = My.MyClass.TempFolder + i + ".jpg";
							pri_JpgFile[i - 1] = wFilePath;
							MyBitmap.Save(wFilePath, imageFormat);
							// JpegToPdf returns an empty string on success or an exception
							// message. Rethrowing that message sends it to the error box below.
							string sErrorMsg = JpegToPdf(wFilePath);
							if (!String.IsNullOrEmpty(sErrorMsg))
							{
								throw new Exception(sErrorMsg);
							}
						}
						catch (Exception ex)
						{
							My.MyClass.ExceptionMessageBox(0, ex.Message, "frmPrintImageSave.MakeImageFile-3", ex.Message, MessageBoxIcon.Error);
							return;
						}
						continue;
					}
					else
					{
						if (Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Tiff))
						{
							// The first page is drawn into MyBitmap, which the TIFF writer already
							// holds. Later pages each get a fresh bitmap that is appended and then
							// released.
							if (i == My.MyClass.MyProject.SavePrintImageToFile.Min)
							{
								if (My.MyPrinterSub.GraphicRedraw(gMemory, i - 1) != 0)
								{
									return;
								}
								My.MyPrinterSub.ImageDspTaiken(gMemory);
								if (wTiff.Save() == 0)
								{
									continue;
								}
								else
								{
									wTiff.Dispose();
									My.MyClass.ExceptionMessageBox(0, wTiff.pub_ErrMsg, "frmPrintImageSave.MakeImageFile-0", "", MessageBoxIcon.Error);
									return;
								}

							}
							MyBitmap2 = new Bitmap((int)dblWidth, (int)dblHeight);
							My.ImageInfo.SetResolution(MyBitmap2, My.MyClass.MyProject.SavePrintImageToFile.Resolusion, My.MyClass.MyProject.SavePrintImageToFile.Resolusion);
							gMemory2 = Graphics.FromImage(MyBitmap2);
							if (My.MyPrinterSub.GraphicRedraw(gMemory2, i - 1) != 0)
							{
								return;
							}
							My.MyPrinterSub.ImageDspTaiken(gMemory2);
							if (wTiff.SaveAdd(MyBitmap2) != 0)
							{
								wTiff.Dispose();
								My.MyClass.ExceptionMessageBox(0, wTiff.pub_ErrMsg, "frmPrintImageSave.MakeImageFile-1", "", MessageBoxIcon.Error);
								return;
							}

							gMemory2.Dispose();
							MyBitmap2.Dispose();
						}
						else
						{
							if (My.MyPrinterSub.GraphicRedraw(gMemory, i - 1) != 0)
							{
								return;
							}
							try
							{
								My.MyPrinterSub.ImageDspTaiken(gMemory);
								// Each page goes to its own file, with the page number before the
								// chosen name. For example, page 3 of out.png is written as
								// FullPath + "3_out.png".
								MyBitmap.Save(My.MyClass.MyProject.SavePrintImageToFile.FullPath + i + "_" + My.MyClass.MyProject.SavePrintImageToFile.FileName, imageFormat);
							}
							catch (Exception ex)
							{
								My.MyClass.ExceptionMessageBox(0, ex.Message, "frmPrintImageSave.MakeImageFile-2", ex.Message, MessageBoxIcon.Error);
								return;
							}
						}
					}
				}
				gMemory.Dispose();
				if (ePat == 1)
				{
					// Unlike per-page images, the PDF uses the chosen name unchanged.
					string wPdfPath = My.MyClass.MyProject.SavePrintImageToFile.FullPath + My.MyClass.MyProject.SavePrintImageToFile.FileName;
					pri_PdfDoc.Save(wPdfPath);
					if (txtPassword1.Text != "")
					{
						// After the plain save, the file is reopened and saved again with 128-bit
						// encryption. Only the user password is set, and every listed permission
						// is granted.
						pri_PdfDoc = PdfSharp.Pdf.IO.PdfReader.Open(wPdfPath);
						PdfSharp.Pdf.Security.PdfSecuritySettings securitySetting = pri_PdfDoc.SecuritySettings;
						securitySetting.UserPassword = txtPassword1.Text;
						pri_PdfDoc.SecurityHandler.SetEncryption(PdfSharp.Pdf.Security.PdfDefaultEncryption.V2With128Bits);
						securitySetting.PermitAnnotations = true;
						securitySetting.PermitAssembleDocument = true;
						securitySetting.PermitExtractContent = true;
						securitySetting.PermitFormsFill = true;
						securitySetting.PermitFullQualityPrint = true;
						securitySetting.PermitModifyDocument = true;
						securitySetting.PermitPrint = true;
						pri_PdfDoc.Save(wPdfPath);
					}
					pri_PdfDoc.Dispose();
				}
				// The TIFF is completed with its first page's bitmap, so that bitmap is released after.
				if (imageFormat == System.Drawing.Imaging.ImageFormat.Tiff)
				{
					if (wTiff.MakeFile() != 0)
					{
						wTiff.Dispose();
						My.MyClass.ExceptionMessageBox(0, wTiff.pub_ErrMsg, "frmPrintImageSave.MakeImageFile-4", "", MessageBoxIcon.Error);
						return;
					}
					wTiff.Dispose();
				}
				MyBitmap.Dispose();
				// 印刷終了通知を行います
				My.MyPrinterSub.SendPrintEvent(SubProcessEndEvents.PeldaRiaGetImageEnd, SubProcessEndEvents1.PeldaRiaGetImageEnd1);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmPrintImageSave.MakeImageFile", ex.Message, MessageBoxIcon.Error);
			}
			finally
			{
				pri_iPat = 0;
				pub_iStop = 0;
				// Temporary JPEGs are removed on every exit path, including errors and
				// cancellation.
				if (ePat == 1 && pri_JpgFile != null)
				{
					for (i = 0; i < pri_JpgFile.Length; i++)
					{
						if (pri_JpgFile[i] != null && pri_JpgFile[i] != "")
						{
							System.IO.File.Delete(pri_JpgFile[i]);
						}
					}
				}

				if (My.MyClass.spParameter.AutoMode == 0)
				{
					pBar.Visible = false;
					lblBar.Visible = false;
				}
				My.MyClass.AdjustParam.gapAdjustX = wGapAdjustX;
				My.MyClass.AdjustParam.gapAdjustY = wGapAdjustY;
			}
		}
		/// <summary>
		/// A0～B5 の寸法を設定する。それ以外(Undefined)は false（ﾕｰｻﾞ定義の寸法を使う）
		/// </summary>
		private static bool SetPdfPageSize(PdfSharp.Pdf.PdfPage wPage, string in_Name)
		{
			// LastIndexOf turns "A4" into 4, which gives 210 × 297 mm. "Undefined" always resolves
			// to 21, so the custom size is used.
			int i = Array.LastIndexOf(pri_PdfPaperName, in_Name);
			if (i < 0 || i >= 12) return false;
			wPage.Width = XUnit.FromMillimeter(pri_PdfPaperMM[i, 0]);
			wPage.Height = XUnit.FromMillimeter(pri_PdfPaperMM[i, 1]);
			return true;
		}
		/// <summary>
		/// Adds one page to pri_PdfDoc and stretches the JPEG over the whole page. Returns "" on
		/// success or the exception's message on failure.
		/// </summary>
		private string JpegToPdf(string in_file)
		{
			string functionReturnvalue = "";
			try
			{
				var wPage = pri_PdfDoc.AddPage();
				// Automatic runs take size and orientation from stored settings; interactive runs
				// read the dialog's controls.
				if (My.MyClass.spParameter.AutoMode == 1 || My.MyClass.spParameter.AutoMode == 2)
				{
					bool bFixed = SetPdfPageSize(wPage, My.MyClass.MyProject.SavePrintImageToFile.PdfPaperSize.ToString());
					if (My.MyClass.MyProject.SavePrintImageToFile.PdfTateYoko == true)
					{
						wPage.Orientation = PdfSharp.PageOrientation.Portrait;
					}
					else
					{
						wPage.Orientation = PdfSharp.PageOrientation.Landscape;
					}
					if (!bFixed)
					{
						// The stored millimetres are scaled by 595/210. For example, 100 mm gives
						// 100 / 210 × 595 ≈ 283.3.
						wPage.Width = (XUnit)((My.MyClass.MyProject.SavePrintImageToFile.PdfCustomWidth / 210.0) * 595.0);
						wPage.Height = (XUnit)((My.MyClass.MyProject.SavePrintImageToFile.PdfCustomHeight / 210.0) * 595.0);
					}
				}
				else
				{
					// cmbPdfPaper1 holds the PdfSharp name that SetUpdateParameter synced to the
					// visible choice.
					bool bFixed = SetPdfPageSize(wPage, cmbPdfPaper1.Text);
					if (radioPdfHeight.Checked == true)
					{
						wPage.Orientation = PdfSharp.PageOrientation.Portrait;
					}
					else if (radioPdfWidth.Checked == true)
					{
						wPage.Orientation = PdfSharp.PageOrientation.Landscape;
					}
					if (!bFixed)
					{
						var wTextWidth = txtWidth.Text.Trim();
						var wTextHeight = txtHeight.Text.Trim();
						double wDouble;
						// Millimetres are converted to points at 72 per inch and 25.4 mm per inch.
						// For example, 100 mm gives 283.46 points. Unparsable text falls back to
						// 595 × 842 points.
						if (double.TryParse(wTextWidth, out wDouble))
						{
							wPage.Width = (XUnit)(wDouble / 25.4 * 72.0);
						}
						else
						{
							wPage.Width = (XUnit)595.0;
						}
						if (double.TryParse(wTextHeight, out wDouble))
						{
							wPage.Height = (XUnit)(wDouble / 25.4 * 72.0);
						}
						else
						{
							wPage.Height = (XUnit)842.0;
						}
					}

				}
				var gfx = XGraphics.FromPdfPage(wPage);
				var jpg = XImage.FromFile(in_file);
				// The image is scaled to the full page size, so its aspect ratio follows the page
				// and not the bitmap.
				gfx.DrawImage(jpg, 0, 0, gfx.PageSize.Width, gfx.PageSize.Height);

				jpg.Dispose();
				gfx.Dispose();
			}
			catch (Exception ex)
			{
				functionReturnvalue = ex.Message;
			}
			return functionReturnvalue;
		}

		#endregion

	}
}
