/*
 * Lets the user pick a data file (Excel workbook, delimited text, fixed-length .dat or XML), shows
 * its rows with a check column in a DataGrid, and turns its header row into the project's
 * per-record data, image and barcode settings. LoadData and SetSetDataKojin read the headers and
 * split them by the %Ig and %Bc prefixes, and MakeKojinTableDataGrid with the DspGridDb overloads
 * fills the 候補者 table. btnGet_Click then rebuilds the database tables and merges the new settings
 * into the global My.MyClass arrays, and btnMove_Click copies the checked rows into T_EVERYBODY,
 * T_EVERYBODY1 and T_EVERYBODY2 in one transaction. Fields such as pri_ExcelFile, pri_FileKind,
 * pri_iExcelChg, pri_DelFile and pri_Stop carry state between these steps, so when the columns
 * change the header read must come before DB作成 and DB作成 before the copy. In the automatic cases
 * checked in proCreateHandle the whole sequence runs when the window handle is created, and the
 * form then closes.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace PeldaRia
{
	public class frmCsv : Form
	{
		/// <summary>
		/// Snapshot of the Enabled state of nine main-form controls, taken by SetButton(0) while
		/// the fixed-length layout editor is open and put back by SetButton(1).
		/// </summary>
		private class ControlEnabled
		{
			public bool btnFile;
			public bool btnReExcel;
			public bool btnGet;
			public bool btnEnd;
			public bool dataGrid;
			public bool cmbFont;
			public bool btnMove;
			public bool linkLblExcel;
			public bool chkDelExcel;
		}
		/// <summary>
		/// Header names read from the current file. It starts empty and is replaced by
		/// SetSetDataKojin, and LoadData builds the grid from it even when the file is "NOT" and no
		/// headers were read.
		/// </summary>
		private string[] pri_sColName = new string[0];
		/// <summary>
		/// Holds the XML file deserialized by GetColName(string, out string[], int). The XML
		/// overload of DspGridDb reads its Rec entries, so the header read has to happen first.
		/// </summary>
		private My.XMLReadFile pri_xml = new My.XMLReadFile();
		private frmCsv.ControlEnabled pri_ControlEnabled = new frmCsv.ControlEnabled();
		private IContainer components;
		private DataGrid dataGrid;
		private Label lblCopyKensu;
		private ComboBox cmbFont;
		private Label label6;
		private Label label7;
		private Label lblKensu;
		private Button btnEnd;
		private Button btnMove;
		private Button btnGet;
		private Label label1;
		private Button btnFile;
		private Label lblExcel;
		private Button btnReExcel;
		private Label label2;
		private LinkLabel linkLblExcel;
		private Label label3;
		private ProgressBar pBar;
		private Label lblBar;
		private CheckBox chkDelExcel;
		private Label label4;
		private Label label5;
		private Button btnReadCancel;
		private DataGridView dataGridView;
		private Button btnFixFileSet;
		private Panel pnlFixLengthFile;
		private Label label12;
		private Button btnSet;
		private Label label11;
		private Label label10;
		private Label label9;
		private Label label8;
		private Button btnEnd1;
		private Button btnDel;
		private Button btnAdd;
		private Label lblRecSize;
		private Label lblDelimiter;
		private ComboBox cmbDelimiter;
		/// <summary>
		/// pri_dataTable lives in pri_dataSet as the table 候補者, and btnMove_Click looks it up by
		/// that name. MakeKojinTableDataGrid disposes and recreates all three on each call.
		/// </summary>
		private DataTable pri_dataTable;
		private DataSet pri_dataSet;
		private DataGridTableStyle pri_dgTableStyle;
		/// <summary>
		/// Settings for the per-record columns of the current file, kept apart from the My.MyClass
		/// globals until btnGet_Click copies them in. A file with no columns of a kind gives an
		/// empty array, not null.
		/// </summary>
		private My.setData[] pri_objSetDataKojin;
		private My.setImage[] pri_objSetImageKojin;
		private My.setBarcode[] pri_objSetBarcodeKojin;
		/// <summary>
		/// 0 means the data file is unchanged, 1 that a new file was chosen or the file was taken
		/// off, and 2 that DB作成 succeeded after that change. Only at 2 is pri_ExcelFile written to
		/// the project, in btnGet_Click and again on close.
		/// </summary>
		private int pri_iExcelChg;
		/// <summary>
		/// Excel workbook wrapper that is non-null only while a read is running. LoadData's finally
		/// and the button handlers close it and set it back to null.
		/// </summary>
		private My.MyExcel pri_myExcel;
		/// <summary>
		/// Set once the first LoadData(0) has run, so Activated does not reload each time the form
		/// regains focus.
		/// </summary>
		private bool pri_OneDsp;
		/// <summary>
		/// Path of the data file in use, or the literal "NOT" when the project has no data file.
		/// </summary>
		private string pri_ExcelFile;
		/// <summary>
		/// Bit mask of settings files to delete at DB作成: 1 for LabelKojin.xml, 2 for
		/// ImageKojin.xml, 4 for BarcodeKojin.xml. SetSetDataKojin sets each bit when that kind of
		/// column has disappeared from the file.
		/// </summary>
		private int pri_DelFile;
		/// <summary>
		/// Cancel flag. btnReadCancel_Click sets it to 1, and the read and copy loops, which call
		/// Application.DoEvents, see it, reset it to 0 and stop.
		/// </summary>
		private int pri_Stop;
		/// <summary>
		/// Set by GetFileKind from the extension: 0 Excel, 1 CSV, 2 fixed-length .dat, 3 XML, -1
		/// anything else.
		/// </summary>
		private int pri_FileKind;
		/// <summary>
		/// Public mode flag that is read but never assigned in this class. With 0, proCreateHandle
		/// may run the automatic sequence and DB作成 uses SetPrintNum. With 1, new columns get print
		/// numbers after the existing objects and DB作成 uses SetPrintNumData.
		/// </summary>
		public int pub_iPat;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Runs the automatic modes as soon as the window handle exists, which is before Activated
		/// fires. proCreateHandle calls base.CreateHandle first, so the controls can be used.
		/// </summary>
		protected override void CreateHandle()
		{
			this.proCreateHandle();
		}
		/// <summary>
		/// Designer layout. btnGet and btnMove start disabled, the progress bar and its label start
		/// hidden, and chkDelExcel.Tag starts as "0". cmbDelimiter lists comma and then tab, which
		/// is the index 0 and 1 that LoadData and cmbDelimiter_SelectedIndexChanged rely on.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmCsv));
			this.dataGrid = new DataGrid();
			this.lblCopyKensu = new Label();
			this.cmbFont = new ComboBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.lblKensu = new Label();
			this.btnEnd = new Button();
			this.btnMove = new Button();
			this.btnGet = new Button();
			this.label1 = new Label();
			this.btnFile = new Button();
			this.lblExcel = new Label();
			this.btnReExcel = new Button();
			this.label2 = new Label();
			this.linkLblExcel = new LinkLabel();
			this.label3 = new Label();
			this.pBar = new ProgressBar();
			this.lblBar = new Label();
			this.chkDelExcel = new CheckBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.btnReadCancel = new Button();
			this.dataGridView = new DataGridView();
			this.btnFixFileSet = new Button();
			this.pnlFixLengthFile = new Panel();
			this.lblRecSize = new Label();
			this.label12 = new Label();
			this.btnSet = new Button();
			this.label11 = new Label();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.btnEnd1 = new Button();
			this.btnDel = new Button();
			this.btnAdd = new Button();
			this.lblDelimiter = new Label();
			this.cmbDelimiter = new ComboBox();
			((System.ComponentModel.ISupportInitialize)this.dataGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView).BeginInit();
			this.pnlFixLengthFile.SuspendLayout();
			base.SuspendLayout();
			this.dataGrid.AllowSorting = false;
			this.dataGrid.CaptionBackColor = SystemColors.Highlight;
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.dataGrid.HeaderForeColor = SystemColors.ControlText;
			this.dataGrid.Location = new Point(16, 24);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new Size(588, 244);
			this.dataGrid.TabIndex = 0;
			this.lblCopyKensu.Location = new Point(290, 276);
			this.lblCopyKensu.Name = "lblCopyKensu";
			this.lblCopyKensu.Size = new Size(92, 14);
			this.lblCopyKensu.TabIndex = 34;
			this.lblCopyKensu.TextAlign = ContentAlignment.MiddleLeft;
			this.cmbFont.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFont.Location = new Point(76, 272);
			this.cmbFont.Name = "cmbFont";
			this.cmbFont.Size = new Size(124, 20);
			this.cmbFont.TabIndex = 13;
			this.cmbFont.SelectedIndexChanged += new EventHandler(this.cmbFont_SelectedIndexChanged);
			this.label6.Location = new Point(14, 276);
			this.label6.Name = "label6";
			this.label6.Size = new Size(66, 14);
			this.label6.TabIndex = 33;
			this.label6.Text = "表示ﾌｫﾝﾄ";
			this.label7.Location = new Point(260, 276);
			this.label7.Name = "label7";
			this.label7.Size = new Size(20, 14);
			this.label7.TabIndex = 32;
			this.label7.Text = "件";
			this.label7.TextAlign = ContentAlignment.MiddleCenter;
			this.lblKensu.Location = new Point(218, 276);
			this.lblKensu.Name = "lblKensu";
			this.lblKensu.Size = new Size(42, 14);
			this.lblKensu.TabIndex = 30;
			this.lblKensu.TextAlign = ContentAlignment.MiddleRight;
			this.btnEnd.Location = new Point(526, 396);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new Size(80, 24);
			this.btnEnd.TabIndex = 12;
			this.btnEnd.Text = "終了";
			this.btnEnd.Click += new EventHandler(this.btnEnd_Click);
			this.btnMove.Enabled = false;
			this.btnMove.Location = new Point(433, 396);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new Size(80, 24);
			this.btnMove.TabIndex = 11;
			this.btnMove.Text = "ﾃﾞｰﾀｺﾋﾟｰ";
			this.btnMove.Click += new EventHandler(this.btnMove_Click);
			this.btnGet.Enabled = false;
			this.btnGet.Location = new Point(340, 396);
			this.btnGet.Name = "btnGet";
			this.btnGet.Size = new Size(80, 24);
			this.btnGet.TabIndex = 10;
			this.btnGet.Text = "DB作成";
			this.btnGet.Click += new EventHandler(this.btnGet_Click);
			this.label1.Location = new Point(396, 278);
			this.label1.Name = "label1";
			this.label1.Size = new Size(134, 14);
			this.label1.TabIndex = 41;
			this.label1.Text = "参照するﾃﾞｰﾀﾌｧｲﾙ変更";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.btnFile.Location = new Point(532, 274);
			this.btnFile.Name = "btnFile";
			this.btnFile.Size = new Size(74, 20);
			this.btnFile.TabIndex = 8;
			this.btnFile.Text = "ﾌｧｲﾙ選択";
			this.btnFile.Click += new EventHandler(this.btnFile_Click);
			this.lblExcel.BorderStyle = BorderStyle.FixedSingle;
			this.lblExcel.Location = new Point(394, 298);
			this.lblExcel.Name = "lblExcel";
			this.lblExcel.Size = new Size(212, 14);
			this.lblExcel.TabIndex = 43;
			this.btnReExcel.Location = new Point(226, 396);
			this.btnReExcel.Name = "btnReExcel";
			this.btnReExcel.Size = new Size(80, 24);
			this.btnReExcel.TabIndex = 9;
			this.btnReExcel.Text = "ﾌｧｲﾙ再読込";
			this.btnReExcel.Click += new EventHandler(this.btnReExcel_Click);
			this.label2.Location = new Point(14, 340);
			this.label2.Name = "label2";
			this.label2.Size = new Size(499, 15);
			this.label2.TabIndex = 44;
			this.label2.Text = "ﾃﾞｰﾀﾌｧｲﾙのデータ列を追加・変更・削除した場合はﾌｧｲﾙ再読込・DB作成・ﾃﾞｰﾀｺﾋﾟｰを行って下さい";
			this.linkLblExcel.Location = new Point(62, 294);
			this.linkLblExcel.Name = "linkLblExcel";
			this.linkLblExcel.Size = new Size(320, 24);
			this.linkLblExcel.TabIndex = 45;
			this.linkLblExcel.TabStop = true;
			this.linkLblExcel.Text = "linkLabel1";
			this.linkLblExcel.TextAlign = ContentAlignment.MiddleLeft;
			this.linkLblExcel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblExcel_LinkClicked);
			this.label3.Location = new Point(14, 298);
			this.label3.Name = "label3";
			this.label3.Size = new Size(46, 14);
			this.label3.TabIndex = 46;
			this.label3.Text = "ﾌｧｲﾙ名";
			this.pBar.Location = new Point(18, 4);
			this.pBar.Name = "pBar";
			this.pBar.Size = new Size(232, 14);
			this.pBar.TabIndex = 47;
			this.pBar.Visible = false;
			this.lblBar.Location = new Point(258, 6);
			this.lblBar.Name = "lblBar";
			this.lblBar.Size = new Size(92, 10);
			this.lblBar.TabIndex = 48;
			this.lblBar.Visible = false;
			this.chkDelExcel.Location = new Point(14, 320);
			this.chkDelExcel.Name = "chkDelExcel";
			this.chkDelExcel.Size = new Size(198, 16);
			this.chkDelExcel.TabIndex = 49;
			this.chkDelExcel.Tag = "0";
			this.chkDelExcel.Text = "本ﾌﾟﾛｼﾞｪｸﾄからﾃﾞｰﾀﾌｧｲﾙをはずす";
			this.chkDelExcel.CheckedChanged += new EventHandler(this.chkDelExcel_CheckedChanged);
			this.label4.Location = new Point(14, 357);
			this.label4.Name = "label4";
			this.label4.Size = new Size(360, 16);
			this.label4.TabIndex = 50;
			this.label4.Text = "ﾃﾞｰﾀﾌｧｲﾙ変更又ははずした場合はDB作成・ﾃﾞｰﾀｺﾋﾟｰを行って下さい";
			this.label5.Location = new Point(14, 375);
			this.label5.Name = "label5";
			this.label5.Size = new Size(326, 16);
			this.label5.TabIndex = 51;
			this.label5.Text = "ﾃﾞｰﾀﾌｧｲﾙのﾃﾞｰﾀのみ変更した場合はﾃﾞｰﾀｺﾋﾟｰのみ行って下さい";
			this.btnReadCancel.Location = new Point(14, 396);
			this.btnReadCancel.Name = "btnReadCancel";
			this.btnReadCancel.Size = new Size(80, 24);
			this.btnReadCancel.TabIndex = 52;
			this.btnReadCancel.Text = "Cancel";
			this.btnReadCancel.Click += new EventHandler(this.btnReadCancel_Click);
			this.dataGridView.ColumnHeadersHeight = 20;
			this.dataGridView.Location = new Point(9, 21);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 21;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new Size(344, 146);
			this.dataGridView.TabIndex = 53;
			this.btnFixFileSet.Location = new Point(110, 396);
			this.btnFixFileSet.Name = "btnFixFileSet";
			this.btnFixFileSet.Size = new Size(105, 24);
			this.btnFixFileSet.TabIndex = 55;
			this.btnFixFileSet.Text = "固定長ﾌｧｲﾙ設定";
			this.btnFixFileSet.Click += new EventHandler(this.btnFixFileSet_Click);
			this.pnlFixLengthFile.Controls.Add(this.lblRecSize);
			this.pnlFixLengthFile.Controls.Add(this.label12);
			this.pnlFixLengthFile.Controls.Add(this.btnSet);
			this.pnlFixLengthFile.Controls.Add(this.label11);
			this.pnlFixLengthFile.Controls.Add(this.label10);
			this.pnlFixLengthFile.Controls.Add(this.label9);
			this.pnlFixLengthFile.Controls.Add(this.label8);
			this.pnlFixLengthFile.Controls.Add(this.btnEnd1);
			this.pnlFixLengthFile.Controls.Add(this.btnDel);
			this.pnlFixLengthFile.Controls.Add(this.btnAdd);
			this.pnlFixLengthFile.Controls.Add(this.dataGridView);
			this.pnlFixLengthFile.Location = new Point(131, 30);
			this.pnlFixLengthFile.Name = "pnlFixLengthFile";
			this.pnlFixLengthFile.Size = new Size(362, 229);
			this.pnlFixLengthFile.TabIndex = 56;
			this.lblRecSize.Location = new Point(83, 169);
			this.lblRecSize.Name = "lblRecSize";
			this.lblRecSize.Size = new Size(44, 14);
			this.lblRecSize.TabIndex = 72;
			this.lblRecSize.TextAlign = ContentAlignment.MiddleCenter;
			this.label12.Location = new Point(131, 4);
			this.label12.Name = "label12";
			this.label12.Size = new Size(101, 14);
			this.label12.TabIndex = 71;
			this.label12.Text = "固定長ﾌｧｲﾙ設定";
			this.label12.TextAlign = ContentAlignment.MiddleLeft;
			this.btnSet.BackColor = SystemColors.Control;
			this.btnSet.Location = new Point(10, 202);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new Size(80, 24);
			this.btnSet.TabIndex = 70;
			this.btnSet.Text = "更新";
			this.btnSet.UseVisualStyleBackColor = false;
			this.btnSet.Click += new EventHandler(this.btnSet_Click);
			this.label11.Location = new Point(8, 185);
			this.label11.Name = "label11";
			this.label11.Size = new Size(183, 14);
			this.label11.TabIndex = 69;
			this.label11.Text = "ﾃﾞｰﾀ読込み時にｽﾍﾟｰｽはｶｯﾄします";
			this.label11.TextAlign = ContentAlignment.MiddleLeft;
			this.label10.Location = new Point(169, 169);
			this.label10.Name = "label10";
			this.label10.Size = new Size(120, 14);
			this.label10.TabIndex = 68;
			this.label10.Text = "(ｷｬﾘｯｼﾞﾘﾀｰﾝは除く)";
			this.label10.TextAlign = ContentAlignment.MiddleLeft;
			this.label9.Location = new Point(131, 169);
			this.label9.Name = "label9";
			this.label9.Size = new Size(35, 14);
			this.label9.TabIndex = 67;
			this.label9.Text = "ﾊﾞｲﾄ";
			this.label9.TextAlign = ContentAlignment.MiddleLeft;
			this.label8.Location = new Point(8, 169);
			this.label8.Name = "label8";
			this.label8.Size = new Size(69, 14);
			this.label8.TabIndex = 66;
			this.label8.Text = "1ﾚｺｰﾄﾞｻｲｽﾞ";
			this.label8.TextAlign = ContentAlignment.MiddleLeft;
			this.btnEnd1.BackColor = SystemColors.Control;
			this.btnEnd1.Location = new Point(274, 202);
			this.btnEnd1.Name = "btnEnd1";
			this.btnEnd1.Size = new Size(80, 24);
			this.btnEnd1.TabIndex = 65;
			this.btnEnd1.Text = "終了";
			this.btnEnd1.UseVisualStyleBackColor = false;
			this.btnEnd1.Click += new EventHandler(this.btnEnd1_Click);
			this.btnDel.BackColor = SystemColors.Control;
			this.btnDel.Location = new Point(187, 202);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new Size(80, 24);
			this.btnDel.TabIndex = 64;
			this.btnDel.Text = "削除";
			this.btnDel.UseVisualStyleBackColor = false;
			this.btnDel.Click += new EventHandler(this.btnDel_Click);
			this.btnAdd.BackColor = SystemColors.Control;
			this.btnAdd.Location = new Point(99, 202);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(80, 24);
			this.btnAdd.TabIndex = 63;
			this.btnAdd.Text = "追加";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.lblDelimiter.Location = new Point(394, 368);
			this.lblDelimiter.Name = "lblDelimiter";
			this.lblDelimiter.Size = new Size(88, 15);
			this.lblDelimiter.TabIndex = 57;
			this.lblDelimiter.Text = "CSV区切り文字";
			this.cmbDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDelimiter.Items.AddRange(new object[]
			{
				"カンマ",
				"タブ"
			});
			this.cmbDelimiter.Location = new Point(481, 366);
			this.cmbDelimiter.Name = "cmbDelimiter";
			this.cmbDelimiter.Size = new Size(77, 20);
			this.cmbDelimiter.TabIndex = 58;
			this.cmbDelimiter.SelectedIndexChanged += new EventHandler(this.cmbDelimiter_SelectedIndexChanged);
			base.AutoScaleBaseSize = new Size(5, 12);
			this.AutoScroll = true;
			base.ClientSize = new Size(618, 428);
			base.Controls.Add(this.cmbDelimiter);
			base.Controls.Add(this.lblDelimiter);
			base.Controls.Add(this.pnlFixLengthFile);
			base.Controls.Add(this.btnFixFileSet);
			base.Controls.Add(this.btnReadCancel);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.chkDelExcel);
			base.Controls.Add(this.lblBar);
			base.Controls.Add(this.pBar);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.linkLblExcel);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.btnReExcel);
			base.Controls.Add(this.lblExcel);
			base.Controls.Add(this.btnFile);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnGet);
			base.Controls.Add(this.lblCopyKensu);
			base.Controls.Add(this.cmbFont);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.lblKensu);
			base.Controls.Add(this.btnEnd);
			base.Controls.Add(this.btnMove);
			base.Controls.Add(this.dataGrid);
			base.FormBorderStyle = FormBorderStyle.Fixed3D;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmCsv";
			this.Text = "frmCsv";
			base.Load += new EventHandler(this.frmCsv_Load);
			base.Closed += new EventHandler(this.frmCsv_Closed);
			base.Activated += new EventHandler(this.frmCsv_Activated);
			((System.ComponentModel.ISupportInitialize)this.dataGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dataGridView).EndInit();
			this.pnlFixLengthFile.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// The event handlers below only forward to overloads of the same name. Those overloads
		/// hold the logic and can also be called directly, as proCreateHandle does.
		/// </summary>
		private void frmCsv_Load(object sender, EventArgs e)
		{
			this.frmCsv_Load();
		}
		private void frmCsv_Activated(object sender, EventArgs e)
		{
			this.frmCsv_Activated();
		}
		private void frmCsv_Closed(object sender, EventArgs e)
		{
			this.frmCsv_Closed();
		}
		private void btnEnd_Click(object sender, EventArgs e)
		{
			this.btnEnd_Click();
		}
		private void btnReExcel_Click(object sender, EventArgs e)
		{
			this.btnReExcel_Click();
		}
		private void btnGet_Click(object sender, EventArgs e)
		{
			this.btnGet_Click();
		}
		private void btnMove_Click(object sender, EventArgs e)
		{
			this.btnMove_Click();
		}
		private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cmbFont_SelectedIndexChanged();
		}
		private void chkDelExcel_CheckedChanged(object sender, EventArgs e)
		{
			// The sender is passed on because the overload reads the Tag of the check box that
			// raised the event.
			this.chkDelExcel_CheckedChanged(sender);
		}
		private void btnFile_Click(object sender, EventArgs e)
		{
			this.btnFile_Click();
		}
		private void linkLblExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.linkLblExcel_LinkClicked(sender);
		}
		private void btnReadCancel_Click(object sender, EventArgs e)
		{
			this.btnReadCancel_Click();
		}
		private void cmbDelimiter_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cmbDelimiter_SelectedIndexChanged();
		}
		/// <summary>
		/// Only builds the controls. Data is loaded later, from CreateHandle or Activated.
		/// </summary>
		public frmCsv()
		{
			this.InitializeComponent();
		}
		private void proCreateHandle()
		{
			base.CreateHandle();
			// AutoMode 1 or 2 loads the file, copies the rows without DB作成 and closes, so the copy
			// uses the tables and settings the project already has.
			if (My.MyClass.spParameter.AutoMode == 1 || My.MyClass.spParameter.AutoMode == 2)
			{
				// LoadData(0) makes pri_dataSet, which Activated would do only later.
				this.pri_OneDsp = true;
				this.LoadData(0);
				this.btnMove_Click();
				this.btnEnd_Click();
				return;
			}
			// With pub_iPat 0, an AutoManualOpen start or a project without a data file runs DB作成
			// and the copy at once and then closes. btnGet_Click and btnMove_Click suppress their
			// messages under the same conditions.
			if (this.pub_iPat == 0 && (My.MyClass.AutoManualOpen || My.MyClass.MyProject.ExcelFile == "NOT"))
			{
				this.pri_OneDsp = true;
				this.LoadData(0);
				this.btnGet_Click();
				this.btnMove_Click();
				base.Close();
			}
		}
		private void frmCsv_Load()
		{
		}
		/// <summary>
		/// Loads the data on the first activation only, then calls chkWindow with the window title
		/// on every activation. An exception is shown in a message box and not rethrown.
		/// </summary>
		private void frmCsv_Activated()
		{
			try
			{
				if (!this.pri_OneDsp)
				{
					this.pri_OneDsp = true;
					this.LoadData(0);
				}
				My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.frmCsv_Activated", ex.Message, MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// When a file change was committed by DB作成 (state 2), the path is stored in the in-memory
		/// project and the label form's update button state is refreshed. The window-menu entry
		/// that LoadData adds is then removed.
		/// </summary>
		private void frmCsv_Closed()
		{
			try
			{
				if (this.pri_iExcelChg == 2)
				{
					My.MyClass.MyProject.ExcelFile = this.pri_ExcelFile;
					frmLabel.ToolUpdateButtonEnabled();
				}
				My.MyClass.FrmObj.delWindowMenu(this.Text);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.frmCsv_Closed", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Releases any workbook wrapper still held before closing. The automatic mode calls this
		/// directly after the copy.
		/// </summary>
		private void btnEnd_Click()
		{
			if (this.pri_myExcel != null)
			{
				this.pri_myExcel.CloseExcel();
				this.pri_myExcel = null;
			}
			base.Close();
		}
		/// <summary>
		/// Rereads the headers and rows of the same file. End, DB作成 and ﾃﾞｰﾀｺﾋﾟｰ are disabled
		/// during the read. The finally puts DB作成 and ﾃﾞｰﾀｺﾋﾟｰ back as they were and always
		/// re-enables End.
		/// </summary>
		private void btnReExcel_Click()
		{
			this.Cursor = Cursors.AppStarting;
			this.btnEnd.Enabled = false;
			bool btnGetEnabled = this.btnGet.Enabled;
			bool btnMoveEnabled = this.btnMove.Enabled;
			this.btnGet.Enabled = false;
			this.btnMove.Enabled = false;
			try
			{
				int rowCount;
				// Text, .dat and XML files are read without Excel, so any wrapper is dropped. For
				// a workbook, a failed open returns through the finally and leaves the old grid in
				// place.
				if (this.pri_FileKind == 1 || this.pri_FileKind == 2 || this.pri_FileKind == 3)
				{
					if (this.pri_myExcel != null)
					{
						this.pri_myExcel.CloseExcel();
					}
					this.pri_myExcel = null;
				}
				else if (this.pri_FileKind == 0)
				{
					this.pri_myExcel = new My.MyExcel(this.pri_ExcelFile);
					if (this.pri_myExcel.OpenExcel(false) != 0)
					{
						return;
					}
				}
				// SetSetDataKojin refreshes pri_sColName and the pri_ arrays, and only then is the
				// grid rebuilt from those names. A row count of -1 leaves the old count label.
				if (this.SetSetDataKojin(out this.pri_sColName) == 0)
				{
					if ((rowCount = this.MakeKojinTableDataGrid(this.pri_sColName)) != -1)
					{
						this.lblKensu.Text = rowCount.ToString();
					}
					if (this.pri_myExcel != null)
					{
						this.pri_myExcel.CloseExcel();
						this.pri_myExcel = null;
					}
				}
			}
			finally
			{
				this.btnGet.Enabled = btnGetEnabled;
				this.btnMove.Enabled = btnMoveEnabled;
				this.btnEnd.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// DB作成. It recreates the database tables from the three pri_ arrays and then makes those
		/// arrays the project's global settings. Any column whose name (and, for barcodes, kind) is
		/// unchanged keeps its existing settings object. The other design and data forms are closed
		/// first, before the global arrays and tables are replaced.
		/// </summary>
		private void btnGet_Click()
		{
			try
			{
				try
				{
					this.btnEnd.Enabled = false;
					this.Cursor = Cursors.WaitCursor;
					if (My.MyClass.FrmObj.pub_frmLabel != null && !My.MyClass.FrmObj.pub_frmLabel.IsDisposed)
					{
						My.MyClass.FrmObj.pub_frmLabel.Close();
					}
					if (My.MyClass.FrmObj.pub_frmDesign != null && !My.MyClass.FrmObj.pub_frmDesign.IsDisposed)
					{
						My.MyClass.FrmObj.pub_frmDesign.Close();
					}
					if (My.MyClass.FrmObj.pub_frmLocalDb != null && !My.MyClass.FrmObj.pub_frmLocalDb.IsDisposed)
					{
						My.MyClass.FrmObj.pub_frmLocalDb.Close();
					}
					if (My.MyClass.FrmObj.pub_frmDB != null && !My.MyClass.FrmObj.pub_frmDB.IsDisposed)
					{
						My.MyClass.FrmObj.pub_frmDB.Close();
					}
					// Everything below runs only when the tables were created (return 0).
					// Otherwise the method only restores the cursor and the End button.
					if (My.AppDB.MdbCreateTable(My.MyClass.pub_Db, this.pri_objSetDataKojin, this.pri_objSetImageKojin, this.pri_objSetBarcodeKojin) == 0)
					{
						// The completion message appears only in manual use. This condition is the
						// negation of the automatic cases in proCreateHandle.
						if (My.MyClass.spParameter.AutoMode != 1 && My.MyClass.spParameter.AutoMode != 2 && (this.pub_iPat != 0 || (!My.MyClass.AutoManualOpen && !(My.MyClass.MyProject.ExcelFile == "NOT"))))
						{
							My.MyClass.ExceptionMessageBox(0, "ﾃｰﾌﾞﾙﾘﾒｲｸ終了", "frmCsv.btnGet_Click", "", MessageBoxIcon.Asterisk);
						}
						My.MyClass.dbNum = -2;
						My.MyClass.nowPage = 0;
						// New objects get print numbers counting on from the current total. For
						// example, with a total of 5 and two new data columns in pub_iPat 1, they
						// get 5 and 6, and new image or barcode columns continue from 7.
						int nextPrintNum = My.MyClass.ObjectTotalNumber();
						int i = 0;
						int j;
						// Each new column is matched by name against the current globals. A match
						// replaces the new element with the existing settings object, so that
						// column's settings survive a reload. Unmatched columns keep the defaults
						// made in SetSetDataKojin.
						while (i < this.pri_objSetDataKojin.Length)
						{
							j = 0;
							int found = 0;
							while (j < My.MyClass.objSetDataKojin.Length)
							{
								if (this.pri_objSetDataKojin[i].str == My.MyClass.objSetDataKojin[j].str)
								{
									this.pri_objSetDataKojin[i] = My.MyClass.objSetDataKojin[j];
									found = 1;
									break;
								}
								j++;
							}
							if (this.pub_iPat == 1 && found == 0)
							{
								this.pri_objSetDataKojin[i].PrintNum = nextPrintNum;
								nextPrintNum++;
							}
							i++;
						}
						// These run with the new data array while My.MyClass.objSetDataKojin still
						// holds the old one, before the copy below replaces it.
						labelDelete.CalcIndexUpdateLabelKojin(this.pri_objSetDataKojin);
						labelDelete.CalcIndexUpdateBarcodeKojin(this.pri_objSetDataKojin);
						// A new array is made and filled element by element, so the global array
						// and pri_objSetDataKojin are separate arrays that hold the same objects.
						My.MyClass.objSetDataKojin = new My.setData[this.pri_objSetDataKojin.Length];
						i = 0;
						while (i < My.MyClass.objSetDataKojin.Length)
						{
							My.MyClass.objSetDataKojin[i] = this.pri_objSetDataKojin[i];
							i++;
						}
						// Images use the same name match. Every copied image gets KojinCom 0, and
						// a file with no image columns leaves an empty global array.
						if (this.pri_objSetImageKojin.Length > 0)
						{
							i = 0;
							while (i < this.pri_objSetImageKojin.Length)
							{
								j = 0;
								int found = 0;
								while (j < My.MyClass.objSetImageKojin.Length)
								{
									if (this.pri_objSetImageKojin[i].str == My.MyClass.objSetImageKojin[j].str)
									{
										this.pri_objSetImageKojin[i] = My.MyClass.objSetImageKojin[j];
										found = 1;
										break;
									}
									j++;
								}
								if (this.pub_iPat == 1 && found == 0)
								{
									this.pri_objSetImageKojin[i].PrintNum = nextPrintNum;
									nextPrintNum++;
								}
								i++;
							}
							My.MyClass.objSetImageKojin = new My.setImage[this.pri_objSetImageKojin.Length];
							i = 0;
							while (i < My.MyClass.objSetImageKojin.Length)
							{
								My.MyClass.objSetImageKojin[i] = this.pri_objSetImageKojin[i];
								My.MyClass.objSetImageKojin[i].KojinCom = 0;
								i++;
							}
						}
						else
						{
							My.MyClass.objSetImageKojin = new My.setImage[0];
						}
						// Barcodes match on both name and kind. Kind 0 always gets labelPat 2,
						// whether matched or new.
						if (this.pri_objSetBarcodeKojin.Length > 0)
						{
							i = 0;
							while (i < this.pri_objSetBarcodeKojin.Length)
							{
								j = 0;
								int found = 0;
								while (j < My.MyClass.objSetBarcodeKojin.Length)
								{
									// The kind is part of the header ("%Bc03CODE"), so a changed kind is a new barcode.
									if (this.pri_objSetBarcodeKojin[i].str == My.MyClass.objSetBarcodeKojin[j].str && this.pri_objSetBarcodeKojin[i].Kind == My.MyClass.objSetBarcodeKojin[j].Kind)
									{
										this.pri_objSetBarcodeKojin[i] = My.MyClass.objSetBarcodeKojin[j];
										found = 1;
										break;
									}
									j++;
								}
								if (this.pri_objSetBarcodeKojin[i].Kind == 0)
								{
									this.pri_objSetBarcodeKojin[i].labelPat = 2;
								}
								// Only barcodes not matched by name and kind receive default settings.
								if (found == 0)
								{
									frmBarcode.DefaultDataSet_(this.pri_objSetBarcodeKojin[i]);
									if (this.pub_iPat == 1)
									{
										this.pri_objSetBarcodeKojin[i].PrintNum = nextPrintNum;
										nextPrintNum++;
									}
								}
								i++;
							}
							My.MyClass.objSetBarcodeKojin = new My.setBarcode[this.pri_objSetBarcodeKojin.Length];
							i = 0;
							while (i < My.MyClass.objSetBarcodeKojin.Length)
							{
								My.MyClass.objSetBarcodeKojin[i] = this.pri_objSetBarcodeKojin[i];
								My.MyClass.objSetBarcodeKojin[i].KojinCom = 0;
								i++;
							}
						}
						else
						{
							My.MyClass.objSetBarcodeKojin = new My.setBarcode[0];
						}
						// Print order is renumbered by the routine for the current pattern. Any
						// other pub_iPat value leaves it as it is.
						if (this.pub_iPat == 0)
						{
							My.SetPrintNumber.SetPrintNum();
						}
						else if (this.pub_iPat == 1)
						{
							My.SetPrintNumber.SetPrintNumData();
						}
						// Marks the file change as committed, so the path is saved below and again
						// when the form closes.
						if (this.pri_iExcelChg == 1)
						{
							this.pri_iExcelChg = 2;
						}
						// -2, -3 and -5 are the bitwise complements of 1, 2 and 4, so each step
						// deletes one stale settings file and clears only its own bit. For
						// example, a mask of 5 deletes LabelKojin.xml and BarcodeKojin.xml and
						// ends at 0.
						if ((this.pri_DelFile & 1) != 0)
						{
							File.Delete(My.MyClass.MyProject.dataFile + "LabelKojin.xml");
							this.pri_DelFile &= -2;
						}
						if ((this.pri_DelFile & 2) != 0)
						{
							File.Delete(My.MyClass.MyProject.dataFile + "ImageKojin.xml");
							this.pri_DelFile &= -3;
						}
						if ((this.pri_DelFile & 4) != 0)
						{
							File.Delete(My.MyClass.MyProject.dataFile + "BarcodeKojin.xml");
							this.pri_DelFile &= -5;
						}
						// sUserSql is reset to the non-empty "0", which LoadData treats as
						// allowing ﾃﾞｰﾀｺﾋﾟｰ. The object history is also reset.
						My.MyClass.MyProject.sUserSql = "0";
						My.HistoryManagement.InitialObjHistory();
						// The six settings files are saved in turn. The first failure names the
						// file, resets the print order with SetPrintNumData_CompatibleLowRank(1),
						// and skips the remaining saves and every step after them.
						if (My.Serialize.MySerialize(My.MyClass.objSetDataKojin, My.MyClass.MyProject.dataFile + "LabelKojin.xml") != 0)
						{
							My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。LabelKojin.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
							this.Cursor = Cursors.Default;
							this.btnEnd.Enabled = true;
							My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
						}
						else
						{
							if (My.Serialize.MySerialize(My.MyClass.objSetImageKojin, My.MyClass.MyProject.dataFile + "ImageKojin.xml") != 0)
							{
								My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。ImageKojin.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
								this.Cursor = Cursors.Default;
								this.btnEnd.Enabled = true;
								My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
							}
							else
							{
								if (My.Serialize.MySerialize(My.MyClass.objSetBarcodeKojin, My.MyClass.MyProject.dataFile + "BarcodeKojin.xml") != 0)
								{
									My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。BarcodeKojin.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
									this.Cursor = Cursors.Default;
									this.btnEnd.Enabled = true;
									My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
								}
								else
								{
									if (My.Serialize.MySerialize(My.MyClass.objSetDataKotei, My.MyClass.MyProject.dataFile + "LabelKotei.xml") != 0)
									{
										My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。LabelKotei.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
										this.Cursor = Cursors.Default;
										this.btnEnd.Enabled = true;
										My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
									}
									else
									{
										if (My.Serialize.MySerialize(My.MyClass.objSetImage, My.MyClass.MyProject.dataFile + "Image.xml") != 0)
										{
											My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。Image.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
											this.Cursor = Cursors.Default;
											this.btnEnd.Enabled = true;
											My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
										}
										else
										{
											if (My.Serialize.MySerialize(My.MyClass.objSetBarcode, My.MyClass.MyProject.dataFile + "Barcode.xml") != 0)
											{
												My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの保存が失敗しました。印刷順番をﾃﾞﾌｫﾙﾄに戻します。Barcode.xml", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
												this.Cursor = Cursors.Default;
												this.btnEnd.Enabled = true;
												My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(1);
											}
											else
											{
												// Once all files are saved, the image list is
												// rebuilt and ﾃﾞｰﾀｺﾋﾟｰ becomes available. A -1
												// result from the rebuild only shows a message.
												if (My.ColorChange.SetBmpArray(1, My.MyClass.dbNum) == -1)
												{
													My.MyClass.ExceptionMessageBox(0, "画像ﾌｧｲﾙﾊﾟｽが不正です。画像ﾌｧｲﾙが正しいﾊﾟｽに配置されているか、又は画像設定ファイルが破壊されていないか確認して下さい", "frmMain.OpenProjectSub", "", MessageBoxIcon.Hand);
												}
												this.btnMove.Enabled = true;
												My.MyClass.MenuChoice(0);
												// A committed file change is also written to the
												// project file on disk. A write failure is reported
												// but does not undo the DB作成.
												if (this.pri_iExcelChg == 2)
												{
													My.MyClass.MyProject.ExcelFile = this.pri_ExcelFile;
													if (My.Serialize.MySerialize(My.MyClass.MyProject, My.MyClass.projectFile) != 0)
													{
														My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄの書込みが失敗しました", "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Any exception ends DB作成 with a message. Steps already done, such as deleted
					// files or replaced global arrays, stay as they are.
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.btnGet_Click", "", MessageBoxIcon.Hand);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.btnEnd.Enabled = true;
			}
		}
		/// <summary>
		/// ﾃﾞｰﾀｺﾋﾟｰ. It empties the three record tables and inserts one row per checked grid row,
		/// all inside one transaction on My.MyClass.pub_Db. Column names come from the global Kojin
		/// arrays, so after the file's columns change DB作成 must run first, or a lookup by a missing
		/// name throws and the copy rolls back.
		/// </summary>
		private void btnMove_Click()
		{
			int rowKey = 0;
			int beginTranFailed = 0;
			string insertSql = "";
			string insertSql1 = "";
			string insertSql2 = "";
			int rowsDone = 0;
			long totalRows = 0L;
			try
			{
				try
				{
					// Manual use asks for confirmation, with No as the default button. The
					// automatic cases skip the question.
					if (My.MyClass.spParameter.AutoMode != 1 && My.MyClass.spParameter.AutoMode != 2 && (this.pub_iPat != 0 || (!My.MyClass.AutoManualOpen && !(My.MyClass.MyProject.ExcelFile == "NOT"))))
					{
						string confirmMsg = "現在の印刷ﾃｰﾌﾞﾙが更新されますが宜しいですか?";
						if (MessageBox.Show(confirmMsg, "frmCsv.btnMove_Click", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							return;
						}
					}
					this.btnEnd.Enabled = false;
					this.Cursor = Cursors.AppStarting;
					// beginTranFailed = 1 records that no transaction was started, so the catch does
					// not roll back.
					if (My.MyClass.pub_Db.BeginTran() != 0)
					{
						beginTranFailed = 1;
						throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
					}
					// Only the delete from T_EVERYBODY is checked. The results of the other two
					// deletes are not looked at.
					insertSql = "DELETE FROM T_EVERYBODY";
					if (My.MyClass.pub_Db.DataExecNonQuery(insertSql) == -1)
					{
						throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
					}
					insertSql = "DELETE FROM T_EVERYBODY1";
					My.MyClass.pub_Db.DataExecNonQuery(insertSql);
					insertSql = "DELETE FROM T_EVERYBODY2";
					My.MyClass.pub_Db.DataExecNonQuery(insertSql);
					// The Cancel button is shown for the length of the loop. Its click is handled
					// during DoEvents and sets pri_Stop.
					this.btnReadCancel.Visible = true;
					totalRows = this.pri_dataSet.Tables["候補者"].Rows.Count;
					this.pBar.Visible = true;
					this.lblBar.Visible = true;
					this.pBar.Minimum = 0;
					this.pBar.Maximum = (int)totalRows;
					this.pBar.Value = 0;
					// The progress bar and label are refreshed every fifth row, for example after
					// rows 5, 10 and 15. The DoEvents call there also lets Cancel be clicked.
					foreach (DataRow dataRow in this.pri_dataSet.Tables["候補者"].Rows)
					{
						rowsDone++;
						if (rowsDone % 5 == 0)
						{
							this.lblBar.Text = rowsDone.ToString() + "/" + totalRows.ToString();
							this.pBar.Value = rowsDone;
							Application.DoEvents();
						}
						try
						{
							// Column C is the check box column, and unchecked rows are skipped
							// without using a key. A value that cannot be cast to bool ends the
							// loop, and the rows inserted so far are committed below.
							if (!(bool)dataRow["C"])
							{
								continue;
							}
						}
						catch (Exception)
						{
							break;
						}
						// rowKey is the row key and grows only for inserted rows, so copied rows
						// get keys 0, 1, 2 with no gaps for unchecked ones. Each statement lists the
						// key and then one quoted text value per column, in the order of the
						// current Kojin arrays.
						insertSql = "INSERT INTO T_EVERYBODY VALUES (" + rowKey.ToString();
						insertSql1 = "INSERT INTO T_EVERYBODY1 VALUES (" + rowKey.ToString();
						insertSql2 = "INSERT INTO T_EVERYBODY2 VALUES (" + rowKey.ToString();
						int col = 0;
						while (col < My.MyClass.objSetDataKojin.Length)
						{
							insertSql += ",";
							// Values are always quoted as text, and single quotes are doubled, so
							// O'Neil becomes 'O''Neil'.
							insertSql = string.Concat(new object[]
							{
								insertSql,
								"'",
								Convert.ToString(dataRow[My.MyClass.objSetDataKojin[col].str]).Replace("'", "''"),
								"'"
							});
							col++;
						}
						col = 0;
						// Image values come from the grid column named %Ig followed by the image
						// name.
						while (col < My.MyClass.objSetImageKojin.Length)
						{
							insertSql1 += ",";
							insertSql1 = string.Concat(new object[]
							{
								insertSql1,
								"'",
								Convert.ToString(dataRow["%Ig" + My.MyClass.objSetImageKojin[col].str]).Replace("'", "''"),
								"'"
							});
							col++;
						}
						col = 0;
						// Barcode values come from the column named %Bc, then the kind as two
						// digits, then the name. Kind 7 with the name ZIP reads column %Bc07ZIP.
						while (col < My.MyClass.objSetBarcodeKojin.Length)
						{
							insertSql2 += ",";
							insertSql2 = string.Concat(new object[]
							{
								insertSql2,
								"'",
								Convert.ToString(dataRow["%Bc" + My.MyClass.objSetBarcodeKojin[col].Kind.ToString("00") + My.MyClass.objSetBarcodeKojin[col].str]).Replace("'", "''"),
								"'"
							});
							col++;
						}
						insertSql += ")";
						insertSql1 += ")";
						insertSql2 += ")";
						// A failed insert into any of the three tables throws, which rolls back
						// every row of this copy.
						if (My.MyClass.pub_Db.DataExecNonQuery(insertSql) == -1)
						{
							throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
						}
						if (My.MyClass.pub_Db.DataExecNonQuery(insertSql1) == -1)
						{
							throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
						}
						if (My.MyClass.pub_Db.DataExecNonQuery(insertSql2) == -1)
						{
							throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
						}
						rowKey++;
						// Cancel is checked after each inserted row. It stops the loop, but the
						// commit below still runs, so the rows copied before the cancel are kept.
						if (this.pri_Stop == 1)
						{
							this.pri_Stop = 0;
							break;
						}
					}
					// After the commit, the count label shows rowKey, which is the number of rows
					// inserted, and DbExtraction is given this form.
					if (My.MyClass.pub_Db.Commit() != 0)
					{
						throw new Exception(My.MyClass.pub_Db.pub_sErrMsg);
					}
					this.lblCopyKensu.Text = rowKey.ToString() + "件ｺﾋﾟｰ終了";
					My.AppDB.DbExtraction(this);
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.btnMove_Click", "", MessageBoxIcon.Hand);
					// Rollback is skipped only when BeginTran itself failed.
					if (beginTranFailed == 0)
					{
						My.MyClass.pub_Db.Rollback();
					}
				}
			}
			finally
			{
				// The progress controls are hidden and CalcLabelOption runs on every exit: after a
				// commit, after a rollback, or after the No answer.
				this.Cursor = Cursors.Default;
				this.btnEnd.Enabled = true;
				this.btnReadCancel.Visible = false;
				this.pBar.Visible = false;
				this.lblBar.Visible = false;
				My.LabelOption.CalcLabelOption(My.MyClass.dbNum);
			}
		}
		/// <summary>
		/// Applies the chosen font name to the preview grid at 9 point, with the same character set
		/// as the designer font. A font that cannot be created is reported.
		/// </summary>
		private void cmbFont_SelectedIndexChanged()
		{
			try
			{
				this.dataGrid.Font = new Font(this.cmbFont.Text, 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
				this.dataGrid.Update();
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.cmbFont_SelectedIndexChanged", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Tag "1" marks a change made by btnFile_Click, which unchecks the box itself. That change
		/// is swallowed once and the Tag reset, so it causes no path change and no reload. Checking
		/// takes the data file off ("NOT", state 1), and unchecking returns to the project's file
		/// path with state 0. The delimiter and fixed-length controls then follow the new file
		/// kind, and the data is reloaded.
		/// </summary>
		private void chkDelExcel_CheckedChanged(object sender)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox.Tag.ToString() == "1")
			{
				this.chkDelExcel.Tag = 0;
			}
			else
			{
				if (checkBox.Checked)
				{
					this.pri_ExcelFile = "NOT";
					this.pri_iExcelChg = 1;
				}
				else
				{
					this.pri_ExcelFile = My.MyClass.MyProject.ExcelFile;
					this.pri_iExcelChg = 0;
				}
				this.GetFileKind();
				if (this.pri_FileKind == 2)
				{
					this.btnFixFileSet.Visible = true;
					this.lblDelimiter.Enabled = false;
					this.cmbDelimiter.Enabled = false;
				}
				else if (this.pri_FileKind == 1)
				{
					this.btnFixFileSet.Visible = false;
					this.lblDelimiter.Enabled = true;
					this.cmbDelimiter.Enabled = true;
				}
				else
				{
					this.btnFixFileSet.Visible = false;
					this.lblDelimiter.Enabled = false;
					this.cmbDelimiter.Enabled = false;
				}
				this.LoadData(1);
			}
		}
		/// <summary>
		/// Picks a new data file. Lineup 0 offers and accepts only .xls and .xlsx; other lineups
		/// also list .csv, .dat and .xml.
		/// </summary>
		private void btnFile_Click()
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.InitialDirectory = My.MyClass.PersonalFolder + "DataFile";
				if (My.MyClass.Lineup == 0)
				{
					openFileDialog.Filter = "excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
				}
				else
				{
					openFileDialog.Filter = "data files (*.xls;*.xlsx;*.csv;*.dat;*.xml)|*.xls;*.xlsx;*.csv;*.dat;*.xml|All files (*.*)|*.*";
				}
				openFileDialog.RestoreDirectory = false;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (My.MyClass.Lineup == 0)
					{
						string ext;
						My.MyClass.GetAfterMarkString(openFileDialog.FileName, ".", out ext);
						// A rejected file returns before the reload, so the current data stays as
						// it was.
						if (ext != "xls" && ext != "xlsx")
						{
							openFileDialog.Dispose();
							My.MyClass.ExceptionMessageBox(0, "Standard版はExcelﾌｧｲﾙのみ差込みができます", "frmCsv.btnFile_Click", "", MessageBoxIcon.Hand);
							return;
						}
					}
					// The box is unchecked with Tag 1 so that its handler skips its own path
					// change and reload. The one reload happens at the end of this method.
					if (this.chkDelExcel.Checked)
					{
						this.chkDelExcel.Tag = 1;
						this.chkDelExcel.Checked = false;
					}
					Update();
					this.pri_ExcelFile = openFileDialog.FileName;
					this.linkLblExcel.Text = this.pri_ExcelFile;
					// The workbook wrapper made here is closed again a few lines down. The actual
					// read happens in LoadData(1).
					this.pri_myExcel = new My.MyExcel(this.pri_ExcelFile);
					string fileName;
					// lblExcel gets the text that GetAfterMarkString returns after the backslash
					// mark.
					My.MyClass.GetAfterMarkString(openFileDialog.FileName, "\\", out fileName);
					this.lblExcel.Text = fileName;
					// State 1: the change stays pending until DB作成 succeeds.
					this.pri_iExcelChg = 1;
					this.btnReExcel.Enabled = true;
					if (this.pri_myExcel != null)
					{
						this.pri_myExcel.CloseExcel();
						this.pri_myExcel = null;
					}
					this.GetFileKind();
					if (this.pri_FileKind == 2)
					{
						this.btnFixFileSet.Visible = true;
						this.lblDelimiter.Enabled = false;
						this.cmbDelimiter.Enabled = false;
					}
					else if (this.pri_FileKind == 1)
					{
						this.btnFixFileSet.Visible = false;
						this.lblDelimiter.Enabled = true;
						this.cmbDelimiter.Enabled = true;
					}
					else
					{
						this.btnFixFileSet.Visible = false;
						this.lblDelimiter.Enabled = false;
						this.cmbDelimiter.Enabled = false;
					}
				}
				// LoadData(1) also runs when the dialog is cancelled, which rereads the current
				// file.
				openFileDialog.Dispose();
				this.LoadData(1);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.btnFile_Click", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Workbooks open through MyExcel.OpenExcel(true). The other known kinds are handed to the
		/// shell with the Open verb, so the associated program shows them. Kind -1 does nothing.
		/// </summary>
		private void linkLblExcel_LinkClicked(object sender)
		{
			LinkLabel linkLabel = (LinkLabel)sender;
			if (this.pri_FileKind == 0)
			{
				My.MyExcel myExcel = new My.MyExcel(linkLabel.Text);
				myExcel.OpenExcel(true);
			}
			else if (this.pri_FileKind == 1 || this.pri_FileKind == 2 || this.pri_FileKind == 3)
			{
				try
				{
					ProcessStartInfo startInfo = new ProcessStartInfo
					{
						FileName = this.pri_ExcelFile,
						Verb = "Open"
					};
					Process process = Process.Start(startInfo);
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message + " 独自でｱﾌﾟﾘｹｰｼｮﾝから開いて下さい", "frmCsv.linkLblExcel_LinkClicked", "", MessageBoxIcon.Hand);
				}
			}
		}
		/// <summary>
		/// Only sets the flag. The running loop sees it at its next check, so a few more rows may
		/// be read or copied after the click.
		/// </summary>
		private void btnReadCancel_Click()
		{
			this.pri_Stop = 1;
		}
		/// <summary>
		/// Maps the lowercased extension of pri_ExcelFile to pri_FileKind. For example, Names.CSV
		/// gives 1 and names.txt gives -1.
		/// </summary>
		private void GetFileKind()
		{
			string ext;
			My.MyClass.GetAfterMarkString(this.pri_ExcelFile, ".", out ext);
			ext = ext.ToLower();
			if (ext == "csv")
			{
				this.pri_FileKind = 1;
				return;
			}
			if (ext == "xls" || ext == "xlsx")
			{
				this.pri_FileKind = 0;
				return;
			}
			if (ext == "dat")
			{
				this.pri_FileKind = 2;
				return;
			}
			if (ext == "xml")
			{
				this.pri_FileKind = 3;
				return;
			}
			this.pri_FileKind = -1;
		}
		/// <summary>
		/// Reads the file named in pri_ExcelFile into the grid. in_pat 0 is the first load: it
		/// positions the form, sets the title, font list and delimiter, and takes the path from the
		/// project. in_pat 1 reuses the path already in pri_ExcelFile after a change. The finally
		/// always releases the workbook and calls makeWindowMenu, even after an early return.
		/// </summary>
		private void LoadData(int in_pat)
		{
			try
			{
				try
				{
					this.Cursor = Cursors.AppStarting;
					this.btnReadCancel.Visible = false;
					if (in_pat == 0)
					{
						My.MyClass.FrmCenterSet(this);
						this.Text = My.MyClass.ReadSettingFile("_UserApliMenuName", "");
						// A failed font list ends the load here, but the finally still runs.
						if (My.MyClass.SetFontToCmb(this.cmbFont) != 0)
						{
							return;
						}
						this.pri_ExcelFile = My.MyClass.MyProject.ExcelFile;
						this.GetFileKind();
						// Any delimiter other than a comma selects the tab entry. Setting
						// SelectedIndex raises cmbDelimiter_SelectedIndexChanged, which writes
						// comma or tab back to the project.
						if (My.MyClass.MyProject.Delimiter == ",")
						{
							this.cmbDelimiter.SelectedIndex = 0;
						}
						else
						{
							this.cmbDelimiter.SelectedIndex = 1;
						}
						// A .dat file with no saved layout opens the layout editor at once,
						// because its columns come only from that layout.
						if (this.pri_FileKind == 2)
						{
							this.btnFixFileSet.Visible = true;
							if (My.MyClass.FixLengthFile.Length == 0)
							{
								this.pnlFixLengthFile.Visible = true;
								this.btnFixFileSet.Enabled = false;
								this.MakeDataGridView();
							}
							else
							{
								this.btnFixFileSet.Enabled = true;
								this.pnlFixLengthFile.Visible = false;
							}
							this.lblDelimiter.Enabled = false;
							this.cmbDelimiter.Enabled = false;
						}
						else if (this.pri_FileKind == 1)
						{
							this.btnFixFileSet.Visible = false;
							this.pnlFixLengthFile.Visible = false;
							this.lblDelimiter.Enabled = true;
							this.cmbDelimiter.Enabled = true;
						}
						else
						{
							this.btnFixFileSet.Visible = false;
							this.pnlFixLengthFile.Visible = false;
							this.lblDelimiter.Enabled = false;
							this.cmbDelimiter.Enabled = false;
						}
					}
					try
					{
						// With no data file, the three arrays become empty and the headers are not
						// reread.
						if (this.pri_ExcelFile == "NOT")
						{
							// A data file just taken off (state 1) still needs DB作成 to empty the tables.
							this.btnGet.Enabled = this.pri_iExcelChg == 1;
							this.pri_objSetDataKojin = new My.setData[0];
							this.pri_objSetImageKojin = new My.setImage[0];
							this.pri_objSetBarcodeKojin = new My.setBarcode[0];
							this.btnReExcel.Enabled = false;
							if (in_pat == 1 && this.pri_myExcel != null)
							{
								this.pri_myExcel.CloseExcel();
								this.pri_myExcel = null;
							}
						}
						else
						{
							this.btnGet.Enabled = true;
							this.btnReExcel.Enabled = true;
							// Text, .dat and XML files are read by path, so no workbook is kept.
							// Only Excel needs an open wrapper, and a failed open ends the load.
							if (this.pri_FileKind == 1)
							{
								this.pri_myExcel = null;
							}
							else if (this.pri_FileKind == 2)
							{
								this.pri_myExcel = null;
							}
							else if (this.pri_FileKind == 3)
							{
								this.pri_myExcel = null;
							}
							else if (this.pri_FileKind == 0)
							{
								this.pri_myExcel = new My.MyExcel(this.pri_ExcelFile);
								if (this.pri_myExcel.OpenExcel(false) != 0)
								{
									return;
								}
							}
							// A failed header read returns before the grid is rebuilt, which
							// leaves the previous grid.
							if (this.SetSetDataKojin(out this.pri_sColName) != 0)
							{
								return;
							}
						}
					}
					catch
					{
						// Any exception while reading headers falls back to empty settings, and
						// the grid is still built below.
						this.pri_objSetDataKojin = new My.setData[0];
						this.pri_objSetImageKojin = new My.setImage[0];
						this.pri_objSetBarcodeKojin = new My.setBarcode[0];
						this.btnReExcel.Enabled = false;
					}
					int rowCount;
					// ﾃﾞｰﾀｺﾋﾟｰ is enabled only after a successful grid build, and only when
					// sUserSql is non-empty and a data file is set. Otherwise its state is left
					// unchanged.
					if ((rowCount = this.MakeKojinTableDataGrid(this.pri_sColName)) != -1)
					{
						this.lblKensu.Text = rowCount.ToString();
						this.dataGrid.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
						if (My.MyClass.MyProject.sUserSql != "")
						{
							if (this.pri_ExcelFile == "NOT")
							{
								this.btnMove.Enabled = false;
							}
							else
							{
								this.btnMove.Enabled = true;
							}
						}
					}
					this.linkLblExcel.Text = this.pri_ExcelFile;
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.frmCsv_Load", "", MessageBoxIcon.Hand);
				}
			}
			finally
			{
				if (this.pri_myExcel != null)
				{
					this.pri_myExcel.CloseExcel();
					this.pri_myExcel = null;
				}
				My.MyClass.FrmObj.makeWindowMenu(this);
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Excel rows. Row 1 holds the headers and data starts at row 2. A first pass counts rows
		/// for the progress bar, and a second pass copies cells 1 to n of each row into columns 1
		/// to n, with column 0 (C) set to true. Both passes stop at the first row whose column A is
		/// empty, or at 65535. Returns the rows added, 0 on cancel (rows already added stay in the
		/// table), or -1 on error.
		/// </summary>
		private int DspGridDb(string[] in_sCol, DataTable in_dataTable)
		{
			int rowCount = 0;
			int scanRow;
			try
			{
				try
				{
					this.btnReadCancel.Visible = true;
					this.pBar.Visible = true;
					this.lblBar.Visible = true;
					this.pBar.Minimum = 0;
					this.pBar.Maximum = 65535;
					scanRow = 2;
					while (scanRow < 65535)
					{
						if (this.pri_myExcel.RangeRead(scanRow, 1) == "")
						{
							break;
						}
						// During the count, the bar shows the row number against 65535 and is
						// updated every tenth row.
						if (scanRow % 10 == 0)
						{
							this.pBar.Value = scanRow;
							this.lblBar.Text = scanRow.ToString() + "/65535";
							Application.DoEvents();
						}
						if (this.pri_Stop == 1)
						{
							this.pri_Stop = 0;
							return 0;
						}
						scanRow++;
					}
					// After the scan, scanRow is the first row whose column A is empty. Subtracting
					// the header row and that empty row gives the data row count. For example,
					// data in rows 2 to 11 stops the scan at 12, which gives 10.
					scanRow = scanRow - 1 - 1;
					this.pBar.Minimum = 0;
					this.pBar.Maximum = scanRow;
					this.pBar.Value = 0;
					int row = 2;
					while (row < 65535)
					{
						string firstCell = this.pri_myExcel.RangeRead(row, 1);
						if (firstCell == "")
						{
							break;
						}
						DataRow dataRow = in_dataTable.NewRow();
						dataRow[0] = true;
						for (int col = 1; col <= in_sCol.Length; col++)
						{
							dataRow[col] = this.pri_myExcel.RangeRead(row, col);
						}
						in_dataTable.Rows.Add(dataRow);
						rowCount++;
						if (rowCount % 5 == 0)
						{
							this.lblBar.Text = rowCount.ToString() + "/" + scanRow.ToString();
							this.pBar.Value = rowCount;
							Application.DoEvents();
						}
						if (this.pri_Stop == 1)
						{
							this.pri_Stop = 0;
							return 0;
						}
						row++;
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.DspGridDb-0", "", MessageBoxIcon.Hand);
					rowCount = -1;
				}
			}
			finally
			{
				this.btnReadCancel.Visible = false;
				this.pBar.Visible = false;
				this.lblBar.Visible = false;
			}
			return rowCount;
		}
		/// <summary>
		/// Delimited text, read with TextFieldParser in code page 932, using the project's
		/// delimiter, allowing quoted fields and trimming whitespace. The first record is the
		/// header and is skipped. The fields of every other record go into columns 1 to n in order.
		/// </summary>
		private int DspGridDb(string in_FileName, string[] in_sCol, DataTable in_dataTable)
		{
			int rowCount = 0;
			long allLine;
			try
			{
				try
				{
					this.btnReadCancel.Visible = true;
					allLine = this.GetAllLine(in_FileName);
					// The physical line count minus the header sets the bar; for example, a header
					// plus 3 records gives 3. An empty file (-1) or a failed count (-2) skips
					// reading and returns 0.
					if ((allLine -= 1L) >= 0L)
					{
						this.pBar.Visible = true;
						this.lblBar.Visible = true;
						this.pBar.Minimum = 0;
						this.pBar.Maximum = (int)allLine;
						this.pBar.Value = 0;
						Microsoft.VisualBasic.FileIO.TextFieldParser textFieldParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(in_FileName, Encoding.GetEncoding(932));
						textFieldParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
						string[] delimiters = new string[]
						{
							My.MyClass.MyProject.Delimiter
						};
						textFieldParser.Delimiters = delimiters;
						textFieldParser.HasFieldsEnclosedInQuotes = true;
						textFieldParser.TrimWhiteSpace = true;
						int recordIndex = 0;
						while (!textFieldParser.EndOfData)
						{
							string[] fields = textFieldParser.ReadFields();
							if (recordIndex == 0)
							{
								recordIndex++;
							}
							else
							{
								DataRow dataRow = in_dataTable.NewRow();
								dataRow[0] = true;
								for (int col = 1; col <= in_sCol.Length; col++)
								{
									// A record with fewer fields than headers throws here, and the
									// method returns -1. Extra fields are ignored.
									dataRow[col] = fields[col - 1];
								}
								in_dataTable.Rows.Add(dataRow);
								rowCount++;
								if (rowCount % 5 == 0)
								{
									this.lblBar.Text = rowCount.ToString() + "/" + allLine.ToString();
									this.pBar.Value = rowCount;
									Application.DoEvents();
								}
								if (this.pri_Stop == 1)
								{
									this.pri_Stop = 0;
									return 0;
								}
								recordIndex++;
							}
						}
						textFieldParser.Close();
						textFieldParser.Dispose();
						textFieldParser = null;
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.DspGridDb-1", "", MessageBoxIcon.Hand);
					rowCount = -1;
				}
			}
			finally
			{
				this.btnReadCancel.Visible = false;
				this.pBar.Visible = false;
				this.lblBar.Visible = false;
			}
			return rowCount;
		}
		/// <summary>
		/// Fixed-length records. Every line is data, with no header line. Each column's bytes come
		/// from My.MyClass.FixLengthFile, whose order matches in_sCol because both come from the
		/// same layout.
		/// </summary>
		private int DspGridDb(string in_FileName, string[] in_sCol, DataTable in_dataTable, int in_Dummy)
		{
			int rowCount = 0;
			long allLine;
			try
			{
				try
				{
					// No columns returns -1, and a file with no lines returns 0.
					if (in_sCol.Length == 0)
					{
						return -1;
					}
					this.btnReadCancel.Visible = true;
					allLine = this.GetAllLine(in_FileName);
					if (allLine < 1L)
					{
						return 0;
					}
					this.pBar.Visible = true;
					this.lblBar.Visible = true;
					this.pBar.Minimum = 0;
					this.pBar.Maximum = (int)allLine;
					this.pBar.Value = 0;
					using (StreamReader streamReader = new StreamReader(in_FileName, Encoding.GetEncoding("Shift_JIS")))
					{
						string line = "";
						string fieldText = "";
						while (streamReader.Peek() >= 0)
						{
							line = streamReader.ReadLine();
							DataRow dataRow = in_dataTable.NewRow();
							dataRow[0] = true;
							for (int col = 1; col <= in_sCol.Length; col++)
							{
								My.setFixLengthFile setFixLengthFile = My.MyClass.FixLengthFile[col - 1];
								// Start and End are 1-based, inclusive byte positions in the code
								// page 932 encoding of the line. For example, Start 3 and End 7
								// copy bytes 2 to 6 (five bytes), which are then decoded and
								// trimmed. A line shorter than End throws, and the read returns
								// -1.
								byte[] bytes = Encoding.GetEncoding(932).GetBytes(line);
								int fieldLength = setFixLengthFile.End - setFixLengthFile.Start + 1;
								byte[] fieldBytes = new byte[fieldLength];
								for (int i = 0; i < fieldLength; i++)
								{
									fieldBytes[i] = bytes[setFixLengthFile.Start - 1 + i];
								}
								fieldText = Encoding.GetEncoding(932).GetString(fieldBytes);
								dataRow[col] = fieldText.Trim();
							}
							in_dataTable.Rows.Add(dataRow);
							rowCount++;
							if (rowCount % 5 == 0)
							{
								this.lblBar.Text = rowCount.ToString() + "/" + allLine.ToString();
								this.pBar.Value = rowCount;
								Application.DoEvents();
							}
							if (this.pri_Stop == 1)
							{
								this.pri_Stop = 0;
								return 0;
							}
						}
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.DspGridDb-2", "", MessageBoxIcon.Hand);
					rowCount = -1;
				}
			}
			finally
			{
				this.btnReadCancel.Visible = false;
				this.pBar.Visible = false;
				this.lblBar.Visible = false;
			}
			return rowCount;
		}
		/// <summary>
		/// XML records. The rows come from pri_xml, which the header read filled, not from
		/// in_FileName; that file's line count only sets the bar's maximum. Each Rec's Data values
		/// go into columns 1 onward, in order.
		/// </summary>
		private int DspGridDb(string in_FileName, string[] in_sCol, DataTable in_dataTable, string in_Dummy)
		{
			int rowCount = 0;
			long allLine;
			try
			{
				try
				{
					if (in_sCol.Length == 0)
					{
						return -1;
					}
					this.btnReadCancel.Visible = true;
					allLine = this.GetAllLine(in_FileName);
					if (allLine < 1L)
					{
						return 0;
					}
					this.pBar.Visible = true;
					this.lblBar.Visible = true;
					this.pBar.Minimum = 0;
					this.pBar.Maximum = (int)allLine;
					this.pBar.Value = 0;
					int i = 0;
					while (i < this.pri_xml.Rec.Length)
					{
						DataRow dataRow = in_dataTable.NewRow();
						dataRow[0] = true;
						int col = 0;
						while (col < this.pri_xml.Rec[i].Data.Length)
						{
							dataRow[col + 1] = this.pri_xml.Rec[i].Data[col];
							col++;
						}
						in_dataTable.Rows.Add(dataRow);
						rowCount++;
						if (rowCount % 5 == 0)
						{
							this.lblBar.Text = rowCount.ToString() + "/" + allLine.ToString();
							this.pBar.Value = rowCount;
							Application.DoEvents();
						}
						if (this.pri_Stop == 1)
						{
							this.pri_Stop = 0;
							return 0;
						}
						i++;
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.DspGridDb-3", "", MessageBoxIcon.Hand);
					rowCount = -1;
				}
			}
			finally
			{
				this.btnReadCancel.Visible = false;
				this.pBar.Visible = false;
				this.lblBar.Visible = false;
			}
			return rowCount;
		}
		/// <summary>
		/// Reads the header names for the current file kind and builds the three pri_ settings
		/// arrays from them. If a kind's trimmed names equal the current globals in order, the
		/// global objects are reused. Otherwise new default objects are made, and btnGet_Click
		/// later matches those by name against the globals. Returns 0, or -1 when the headers
		/// cannot be read, the kind is unknown, or an exception occurs.
		/// </summary>
		private int SetSetDataKojin(out string[] in_sColName)
		{
			int result = 0;
			int changed;
			in_sColName = new string[256];
			try
			{
				if (this.pri_FileKind == 1)
				{
					if (this.GetColName(this.pri_ExcelFile, out in_sColName) != 0)
					{
						result = -1;
						return result;
					}
				}
				else if (this.pri_FileKind == 0)
				{
					if (this.GetColName(out in_sColName) != 0)
					{
						result = -1;
						return result;
					}
				}
				else if (this.pri_FileKind == 2)
				{
					int dummy = -1;
					this.GetColName(out in_sColName, dummy);
				}
				else
				{
					if (this.pri_FileKind != 3)
					{
						result = -1;
						return result;
					}
					int dummy = -1;
					this.GetColName(this.pri_ExcelFile, out in_sColName, dummy);
				}
				string[] dataNames;
				string[] imageNames;
				string[] barcodeNames;
				this.GetDataCnt(in_sColName, out dataNames, out imageNames, out barcodeNames);
				changed = 0;
				int i;
				// The same count and the same name at every position count as unchanged, so a
				// reordering counts as a change.
				if (dataNames.Length == My.MyClass.objSetDataKojin.Length)
				{
					i = 0;
					while (i < My.MyClass.objSetDataKojin.Length)
					{
						if (dataNames[i].Trim() != My.MyClass.objSetDataKojin[i].str.Trim())
						{
							changed = 1;
							break;
						}
						i++;
					}
				}
				else
				{
					changed = 1;
				}
				if (changed == 1)
				{
					// A kind that has vanished from the file marks its settings file for deletion
					// at DB作成.
					if (dataNames.Length == 0)
					{
						this.pri_DelFile |= 1;
					}
					this.pri_objSetDataKojin = new My.setData[dataNames.Length];
					i = 0;
					while (i < dataNames.Length)
					{
						this.pri_objSetDataKojin[i] = new My.setData();
						this.pri_objSetDataKojin[i].str = dataNames[i].Trim();
						// New data columns are given the type MEMO.
						this.pri_objSetDataKojin[i].kata = "MEMO";
						i++;
					}
				}
				else
				{
					// When unchanged, the new array holds the same objects as the global one, and
					// each setData made first is replaced at once.
					this.pri_objSetDataKojin = new My.setData[My.MyClass.objSetDataKojin.Length];
					i = 0;
					while (i < My.MyClass.objSetDataKojin.Length)
					{
						this.pri_objSetDataKojin[i] = new My.setData();
						this.pri_objSetDataKojin[i] = My.MyClass.objSetDataKojin[i];
						i++;
					}
				}
				changed = 0;
				if (imageNames.Length == My.MyClass.objSetImageKojin.Length)
				{
					i = 0;
					while (i < My.MyClass.objSetImageKojin.Length)
					{
						// Image headers lose their three-character %Ig prefix before the
						// comparison, so %IgPhoto compares as Photo.
						if (imageNames[i].Substring(3).Trim() != My.MyClass.objSetImageKojin[i].str.Trim())
						{
							changed = 1;
							break;
						}
						i++;
					}
				}
				else
				{
					changed = 1;
				}
				if (changed == 1)
				{
					if (imageNames.Length == 0)
					{
						this.pri_DelFile |= 2;
					}
					this.pri_objSetImageKojin = new My.setImage[imageNames.Length];
					i = 0;
					while (i < imageNames.Length)
					{
						this.pri_objSetImageKojin[i] = new My.setImage();
						this.pri_objSetImageKojin[i].str = imageNames[i].Substring(3).Trim();
						i++;
					}
				}
				else
				{
					this.pri_objSetImageKojin = new My.setImage[My.MyClass.objSetImageKojin.Length];
					i = 0;
					while (i < My.MyClass.objSetImageKojin.Length)
					{
						this.pri_objSetImageKojin[i] = new My.setImage();
						this.pri_objSetImageKojin[i] = My.MyClass.objSetImageKojin[i];
						i++;
					}
				}
				changed = 0;
				if (barcodeNames.Length == My.MyClass.objSetBarcodeKojin.Length)
				{
					i = 0;
					while (i < My.MyClass.objSetBarcodeKojin.Length)
					{
						// Barcode headers carry %Bc, a two-digit kind and then the name, so
						// %Bc03CODE gives Kind 3 and the name CODE. A change in either the name or
						// the kind counts as a change. A kind that is not a number throws, and the
						// method returns -1.
						if (barcodeNames[i].Substring(5).Trim() != My.MyClass.objSetBarcodeKojin[i].str.Trim())
						{
							changed = 1;
							break;
						}
						if (Convert.ToInt32(barcodeNames[i].Substring(3, 2).Trim()) != My.MyClass.objSetBarcodeKojin[i].Kind)
						{
							changed = 1;
							break;
						}
						i++;
					}
				}
				else
				{
					changed = 1;
				}
				if (changed == 1)
				{
					if (barcodeNames.Length == 0)
					{
						this.pri_DelFile |= 4;
					}
					this.pri_objSetBarcodeKojin = new My.setBarcode[barcodeNames.Length];
					i = 0;
					while (i < barcodeNames.Length)
					{
						this.pri_objSetBarcodeKojin[i] = new My.setBarcode();
						this.pri_objSetBarcodeKojin[i].str = barcodeNames[i].Substring(5).Trim();
						this.pri_objSetBarcodeKojin[i].Kind = Convert.ToInt32(barcodeNames[i].Substring(3, 2));
						i++;
					}
				}
				else
				{
					this.pri_objSetBarcodeKojin = new My.setBarcode[My.MyClass.objSetBarcodeKojin.Length];
					i = 0;
					while (i < My.MyClass.objSetBarcodeKojin.Length)
					{
						this.pri_objSetBarcodeKojin[i] = new My.setBarcode();
						this.pri_objSetBarcodeKojin[i] = My.MyClass.objSetBarcodeKojin[i];
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.SetSetDataKojin", "", MessageBoxIcon.Hand);
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Splits header names into plain data, image (%Ig, at least 3 characters) and barcode
		/// (%Bc, at least 5 characters) lists. A first pass counts to size the arrays, and a second
		/// fills them in file order. A %Bc name of 3 or 4 characters counts as data: %Bc1 is data,
		/// while %Bc01A is a barcode. A null name throws in the first pass, and all three arrays
		/// come back empty.
		/// </summary>
		private void GetDataCnt(string[] in_sColName, out string[] in_sData, out string[] in_sImage, out string[] in_sBarcode)
		{
			int barcodeCount = 0;
			int i;
			int dataIndex;
			int dataCount = 0;
			int imageCount = 0;
			try
			{
				i = 0;
				while (i < in_sColName.Length)
				{
					if (in_sColName[i].Length >= 3)
					{
						if (in_sColName[i].Substring(0, 3) == "%Ig")
						{
							imageCount++;
						}
						else if (in_sColName[i].Length >= 5)
						{
							if (in_sColName[i].Substring(0, 3) == "%Bc")
							{
								barcodeCount++;
							}
							else
							{
								dataCount++;
							}
						}
						else
						{
							dataCount++;
						}
					}
					else
					{
						dataCount++;
					}
					i++;
				}
				in_sData = new string[dataCount];
				in_sImage = new string[imageCount];
				in_sBarcode = new string[barcodeCount];
			}
			catch (Exception ex)
			{
				in_sData = new string[0];
				in_sImage = new string[0];
				in_sBarcode = new string[0];
				string message = ex.Message;
				return;
			}
			dataIndex = 0;
			imageCount = 0;
			barcodeCount = 0;
			i = 0;
			while (i < in_sColName.Length)
			{
				if (in_sColName[i].Length >= 3)
				{
					if (in_sColName[i].Substring(0, 3) == "%Ig")
					{
						in_sImage[imageCount++] = in_sColName[i];
					}
					else if (in_sColName[i].Length >= 5)
					{
						if (in_sColName[i].Substring(0, 3) == "%Bc")
						{
							in_sBarcode[barcodeCount++] = in_sColName[i];
						}
						else
						{
							in_sData[dataIndex++] = in_sColName[i];
						}
					}
					else
					{
						in_sData[dataIndex++] = in_sColName[i];
					}
				}
				else
				{
					in_sData[dataIndex++] = in_sColName[i];
				}
				i++;
			}
		}
		/// <summary>
		/// Workbook headers from row 1, stopping at the first empty cell or after 255 columns. The
		/// first pass counts, and the second reads the cells again into an array of that size.
		/// </summary>
		private int GetColName(out string[] in_sColName)
		{
			int result = 0;
			in_sColName = new string[256];
			try
			{
				int col = 0;
				while (col < 255)
				{
					if (this.pri_myExcel.RangeRead(1, col + 1) == "")
					{
						break;
					}
					col++;
				}
				in_sColName = new string[col];
				col = 0;
				while (col < 255)
				{
					string cellText = this.pri_myExcel.RangeRead(1, col + 1);
					if (cellText == "")
					{
						break;
					}
					in_sColName[col] = cellText;
					col++;
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.GetColName-0", "", MessageBoxIcon.Hand);
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Header of a delimited file. Only the first record is read, with the same parser settings
		/// as the row read, and copying stops after index 255. An empty file leaves the 256-slot
		/// array of nulls.
		/// </summary>
		private int GetColName(string in_FileName, out string[] in_sColName)
		{
			int result = 0;
			in_sColName = new string[256];
			try
			{
				Microsoft.VisualBasic.FileIO.TextFieldParser textFieldParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(in_FileName, Encoding.GetEncoding(932));
				textFieldParser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
				string[] delimiters = new string[]
				{
					My.MyClass.MyProject.Delimiter
				};
				textFieldParser.Delimiters = delimiters;
				textFieldParser.HasFieldsEnclosedInQuotes = true;
				textFieldParser.TrimWhiteSpace = true;
				while (!textFieldParser.EndOfData)
				{
					string[] fields = textFieldParser.ReadFields();
					in_sColName = new string[fields.Length];
					int i = 0;
					while (i < fields.Length)
					{
						in_sColName[i] = fields[i];
						if (i == 255)
						{
							break;
						}
						i++;
					}
					break;
				}
				textFieldParser.Close();
				textFieldParser.Dispose();
				textFieldParser = null;
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.GetColName-1", "", MessageBoxIcon.Hand);
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Fixed-length headers come straight from the ColName values of the saved layout, in
		/// layout order.
		/// </summary>
		private void GetColName(out string[] in_sColName, int in_Dummy)
		{
			in_sColName = new string[My.MyClass.FixLengthFile.Length];
			for (int i = 0; i < My.MyClass.FixLengthFile.Length; i++)
			{
				in_sColName[i] = My.MyClass.FixLengthFile[i].ColName;
			}
		}
		/// <summary>
		/// Deserializes the XML file into pri_xml and uses its Header.Data as the column names. A
		/// failed read is reported, but the header is still taken from pri_xml as it then stands.
		/// </summary>
		private void GetColName(string in_FileName, out string[] in_sColName, int in_Dummy)
		{
			if (My.Serialize.MyDeSerialize(this.pri_xml, in_FileName) != 0)
			{
				My.MyClass.ExceptionMessageBox(0, "XMLファイルの読込みに失敗しました", "frmCsv.GetColName-2", "", MessageBoxIcon.Hand);
			}
			in_sColName = new string[this.pri_xml.Header.Data.Length];
			for (int i = 0; i < this.pri_xml.Header.Data.Length; i++)
			{
				in_sColName[i] = this.pri_xml.Header.Data[i];
			}
		}
		/// <summary>
		/// Counts lines read as Shift_JIS and is used only to size progress bars. The last line
		/// counts even without a trailing line break. Returns -1 if the file cannot be read.
		/// </summary>
		private long GetAllLine(string in_file)
		{
			long result = 0L;
			try
			{
				using (StreamReader streamReader = new StreamReader(in_file, Encoding.GetEncoding("Shift_JIS")))
				{
					while (streamReader.Peek() >= 0)
					{
						streamReader.ReadLine();
						result += 1L;
					}
					streamReader.Close();
					streamReader.Dispose();
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				result = -1L;
			}
			return result;
		}
		/// <summary>
		/// Builds Excel column letters for 256 columns. Indices 0 to 25 are A to Z; after that come
		/// two letters, so index 26 is AA, 52 is BA and 255 is IV.
		/// </summary>
		private int SetCellName(out string[] in_sCellName)
		{
			int result = 0;
			in_sCellName = new string[256];
			try
			{
				char prefix = 'A';
				int cellIndex = 0;
				while (cellIndex < 256)
				{
					char letter = 'A';
					for (int i = 0; i < 26; i++)
					{
						if (cellIndex < 26)
						{
							string cellName = new string(letter, 1);
							in_sCellName[cellIndex] = cellName;
						}
						else
						{
							string cellName = new string(prefix, 1);
							string letterText = new string(letter, 1);
							cellName += letterText;
							in_sCellName[cellIndex] = cellName;
						}
						letter++;
						cellIndex++;
						if (cellIndex == 256)
						{
							break;
						}
					}
					// After the one-letter block, cellIndex is 26, so the prefix stays A for AA to
					// AZ. From the block that ends at 52 onward, the prefix advances once per
					// block.
					if (cellIndex >= 52)
					{
						prefix++;
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.GetColName-3", "", MessageBoxIcon.Hand);
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Replaces the grid's DataSet, table and table style with new ones built from in_sCol. It
		/// then fills the table through the DspGridDb overload for pri_FileKind and binds the grid
		/// only if that read succeeded. Column 0 is the bool check column C (width 20, no null
		/// state), and each header becomes a text column with empty null text. Returns the row
		/// count; 0 for an unknown kind or a workbook with no wrapper; -1 on failure, including
		/// duplicate header names, which make the column add throw.
		/// </summary>
		private int MakeKojinTableDataGrid(string[] in_sCol)
		{
			int result;
			try
			{
				int rowCount = 0;
				// The previous objects are cleared and disposed before the new ones are made, and
				// the grid's data source is unset.
				if (this.pri_dataSet != null)
				{
					this.pri_dataTable.Rows.Clear();
					this.pri_dgTableStyle.GridColumnStyles.Clear();
					this.pri_dgTableStyle.Dispose();
					this.dataGrid.TableStyles.Clear();
					this.pri_dataTable.Clear();
					this.pri_dataTable.Dispose();
					this.pri_dataSet.Clear();
					this.pri_dataSet.Dispose();
					this.dataGrid.DataSource = null;
				}
				this.pri_dataSet = new DataSet("テーブル群");
				this.pri_dataTable = this.pri_dataSet.Tables.Add("候補者");
				DataColumn[] columns = new DataColumn[in_sCol.Length + 1];
				int col = 0;
				while (col < in_sCol.Length + 1)
				{
					if (col == 0)
					{
						columns[0] = this.pri_dataTable.Columns.Add("C", typeof(bool));
					}
					else
					{
						columns[col] = this.pri_dataTable.Columns.Add(in_sCol[col - 1]);
					}
					col++;
				}
				this.pri_dgTableStyle = new DataGridTableStyle();
				this.pri_dgTableStyle.MappingName = this.pri_dataTable.TableName;
				this.dataGrid.TableStyles.Add(this.pri_dgTableStyle);
				ArrayList columnStyles = new ArrayList();
				col = 0;
				while (col < in_sCol.Length + 1)
				{
					if (col == 0)
					{
						columnStyles.Add(new DataGridBoolColumn());
					}
					else
					{
						columnStyles.Add(new DataGridTextBoxColumn());
					}
					col++;
				}
				col = 0;
				while (col < in_sCol.Length + 1)
				{
					if (col == 0)
					{
						DataGridBoolColumn dataGridBoolColumn = (DataGridBoolColumn)columnStyles[0];
						dataGridBoolColumn.MappingName = columns[0].ColumnName;
						dataGridBoolColumn.AllowNull = false;
						dataGridBoolColumn.HeaderText = columns[col].ColumnName;
					}
					else
					{
						DataGridTextBoxColumn dataGridTextBoxColumn = (DataGridTextBoxColumn)columnStyles[col];
						dataGridTextBoxColumn.MappingName = columns[col].ColumnName;
						dataGridTextBoxColumn.HeaderText = columns[col].ColumnName;
					}
					col++;
				}
				col = 0;
				while (col < in_sCol.Length + 1)
				{
					if (col == 0)
					{
						this.pri_dgTableStyle.GridColumnStyles.Add((DataGridBoolColumn)columnStyles[0]);
						this.pri_dgTableStyle.GridColumnStyles[0].Width = 20;
					}
					else
					{
						this.pri_dgTableStyle.GridColumnStyles.Add((DataGridTextBoxColumn)columnStyles[col]);
						// The style is looked up again by its mapping name, which is the header
						// text.
						DataGridTextBoxColumn dataGridTextBoxColumn = (DataGridTextBoxColumn)this.pri_dgTableStyle.GridColumnStyles[in_sCol[col - 1]];
						dataGridTextBoxColumn.NullText = "";
					}
					col++;
				}
				if (this.pri_FileKind == 1)
				{
					if ((rowCount = this.DspGridDb(this.pri_ExcelFile, in_sCol, this.pri_dataTable)) != -1)
					{
						this.dataGrid.SetDataBinding(this.pri_dataSet, this.pri_dataTable.TableName);
					}
				}
				else if (this.pri_FileKind == 2)
				{
					if ((rowCount = this.DspGridDb(this.pri_ExcelFile, in_sCol, this.pri_dataTable, -1)) != -1)
					{
						this.dataGrid.SetDataBinding(this.pri_dataSet, this.pri_dataTable.TableName);
					}
				}
				else if (this.pri_FileKind == 3)
				{
					if ((rowCount = this.DspGridDb(this.pri_ExcelFile, in_sCol, this.pri_dataTable, "")) != -1)
					{
						this.dataGrid.SetDataBinding(this.pri_dataSet, this.pri_dataTable.TableName);
					}
				}
				else if (this.pri_FileKind == 0 && this.pri_myExcel != null && (rowCount = this.DspGridDb(in_sCol, this.pri_dataTable)) != -1)
				{
					this.dataGrid.SetDataBinding(this.pri_dataSet, this.pri_dataTable.TableName);
				}
				result = rowCount;
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.MakeKojinTableDataGrid", "", MessageBoxIcon.Hand);
				result = -1;
			}
			return result;
		}
		/// <summary>
		/// Opens the fixed-length layout editor. SetButton(0) saves and disables the main controls
		/// until btnEnd1_Click restores them. The three columns are the start byte and end byte (up
		/// to 4 characters each) and the column name (up to 32), and the rows are filled from the
		/// saved layout.
		/// </summary>
		private void MakeDataGridView()
		{
			this.SetButton(0);
			this.dataGridView.Rows.Clear();
			int byteCount;
			DataGridViewRow dataGridViewRow = new DataGridViewRow();
			dataGridViewRow.Height = 18;
			dataGridViewRow.MinimumHeight = 18;
			this.dataGridView.RowTemplate = dataGridViewRow;
			this.dataGridView.AllowUserToResizeColumns = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewColumn dataGridViewColumn = new DataGridViewColumn();
			DataGridViewTextBoxCell dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
			dataGridViewTextBoxCell.MaxInputLength = 4;
			dataGridViewTextBoxCell.Value = "";
			dataGridViewColumn.CellTemplate = dataGridViewTextBoxCell;
			this.dataGridView.Columns.Add(dataGridViewColumn);
			this.dataGridView.Columns[0].HeaderText = "開始桁";
			this.dataGridView.Columns[0].Name = "TextCol1";
			this.dataGridView.Columns[0].Width = 52;
			this.dataGridView.Columns[0].Frozen = true;
			dataGridViewColumn = new DataGridViewColumn();
			dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
			dataGridViewTextBoxCell.MaxInputLength = 4;
			dataGridViewTextBoxCell.Value = "";
			dataGridViewColumn.CellTemplate = dataGridViewTextBoxCell;
			this.dataGridView.Columns.Add(dataGridViewColumn);
			this.dataGridView.Columns[1].HeaderText = "終了桁";
			this.dataGridView.Columns[1].Name = "TextCol2";
			this.dataGridView.Columns[1].Width = 52;
			this.dataGridView.Columns[1].Frozen = true;
			dataGridViewColumn = new DataGridViewColumn();
			dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
			dataGridViewTextBoxCell.MaxInputLength = 32;
			dataGridViewTextBoxCell.Value = "";
			dataGridViewColumn.CellTemplate = dataGridViewTextBoxCell;
			this.dataGridView.Columns.Add(dataGridViewColumn);
			this.dataGridView.Columns[2].HeaderText = "列名";
			this.dataGridView.Columns[2].Name = "TextCol3";
			this.dataGridView.Columns[2].Width = 240;
			this.dataGridView.Columns[2].Frozen = true;
			try
			{
				// The record size shown is the byte count of the file's first line in code page
				// 932, without the line break. An empty file shows 0.
				using (StreamReader streamReader = new StreamReader(this.pri_ExcelFile, Encoding.GetEncoding("Shift_JIS")))
				{
					string firstLine = "";
					if (streamReader.Peek() >= 0)
					{
						firstLine = streamReader.ReadLine();
					}
					Encoding encoding = Encoding.GetEncoding(932);
					byteCount = encoding.GetByteCount(firstLine);
					this.lblRecSize.Text = byteCount.ToString();
				}
				string[] rowParts = new string[3];
				byteCount = 0;
				while (byteCount < My.MyClass.FixLengthFile.Length)
				{
					rowParts[0] = My.MyClass.FixLengthFile[byteCount].Start.ToString();
					rowParts[1] = My.MyClass.FixLengthFile[byteCount].End.ToString();
					rowParts[2] = My.MyClass.FixLengthFile[byteCount].ColName;
					this.dataGridView.Rows.Add(rowParts);
					byteCount++;
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.MakeDataGridView", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// 0 saves the Enabled state of nine controls and disables them; any other value puts the
		/// saved states back. Calls must alternate, because a second 0 would save the disabled
		/// states.
		/// </summary>
		private void SetButton(int in_pat)
		{
			if (in_pat == 0)
			{
				this.pri_ControlEnabled.btnFile = this.btnFile.Enabled;
				this.pri_ControlEnabled.btnReExcel = this.btnReExcel.Enabled;
				this.pri_ControlEnabled.btnGet = this.btnGet.Enabled;
				this.pri_ControlEnabled.btnEnd = this.btnEnd.Enabled;
				this.pri_ControlEnabled.dataGrid = this.dataGrid.Enabled;
				this.pri_ControlEnabled.cmbFont = this.cmbFont.Enabled;
				this.pri_ControlEnabled.btnMove = this.btnMove.Enabled;
				this.pri_ControlEnabled.linkLblExcel = this.linkLblExcel.Enabled;
				this.pri_ControlEnabled.chkDelExcel = this.chkDelExcel.Enabled;
				this.btnFile.Enabled = false;
				this.btnReExcel.Enabled = false;
				this.btnGet.Enabled = false;
				this.btnEnd.Enabled = false;
				this.dataGrid.Enabled = false;
				this.cmbFont.Enabled = false;
				this.btnMove.Enabled = false;
				this.linkLblExcel.Enabled = false;
				this.chkDelExcel.Enabled = false;
				return;
			}
			this.btnFile.Enabled = this.pri_ControlEnabled.btnFile;
			this.btnReExcel.Enabled = this.pri_ControlEnabled.btnReExcel;
			this.btnGet.Enabled = this.pri_ControlEnabled.btnGet;
			this.btnEnd.Enabled = this.pri_ControlEnabled.btnEnd;
			this.dataGrid.Enabled = this.pri_ControlEnabled.dataGrid;
			this.cmbFont.Enabled = this.pri_ControlEnabled.cmbFont;
			this.btnMove.Enabled = this.pri_ControlEnabled.btnMove;
			this.linkLblExcel.Enabled = this.pri_ControlEnabled.linkLblExcel;
			this.chkDelExcel.Enabled = this.pri_ControlEnabled.chkDelExcel;
		}
		/// <summary>
		/// Saves the edited layout to FixLengthFile.xml in the project data folder. Start and End
		/// must parse as Int16. The reload that uses the new layout happens when the editor is
		/// closed.
		/// </summary>
		private void btnSet_Click(object sender, EventArgs e)
		{
			My.setFixLengthFile[] before = My.MyClass.FixLengthFile;
			try
			{
				// Rows.Count - 1 leaves out the grid's new-row placeholder. The global layout is
				// replaced before the rows are parsed. A blank or non-numeric cell stops the loop,
				// the save below is not reached, and the layout from before is put back.
				My.MyClass.FixLengthFile = new My.setFixLengthFile[this.dataGridView.Rows.Count - 1];
				int i = 0;
				while (i < My.MyClass.FixLengthFile.Length)
				{
					My.MyClass.FixLengthFile[i] = new My.setFixLengthFile();
					My.MyClass.FixLengthFile[i].Start = Convert.ToInt16(this.dataGridView.Rows[i].Cells[0].Value.ToString().Trim());
					My.MyClass.FixLengthFile[i].End = Convert.ToInt16(this.dataGridView.Rows[i].Cells[1].Value.ToString().Trim());
					My.MyClass.FixLengthFile[i].ColName = this.dataGridView.Rows[i].Cells[2].Value.ToString().Trim();
					i++;
				}
				My.Serialize.MySerialize(My.MyClass.FixLengthFile, My.MyClass.MyProject.dataFile + "FixLengthFile.xml");
			}
			catch (Exception ex)
			{
				My.MyClass.FixLengthFile = before;
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.btnSet_Click", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Inserts one empty row above the current row.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			this.dataGridView.Rows.Insert(this.dataGridView.CurrentCellAddress.Y, 1);
		}
		/// <summary>
		/// The last row is the grid's new-row placeholder, so Delete on it does nothing.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			if (this.dataGridView.Rows.Count - 1 == this.dataGridView.CurrentCellAddress.Y)
			{
				return;
			}
			this.dataGridView.Rows.RemoveAt(this.dataGridView.CurrentCellAddress.Y);
		}
		/// <summary>
		/// Closes the layout editor and reloads the file with the layout now in
		/// My.MyClass.FixLengthFile.
		/// </summary>
		private void btnEnd1_Click(object sender, EventArgs e)
		{
			// The controls are restored first, so the reload's enabling of DB作成 and ﾃﾞｰﾀｺﾋﾟｰ is not
			// undone by the snapshot SetButton(0) took.
			this.SetButton(1);
			this.LoadData(1);
			this.pnlFixLengthFile.Visible = false;
			this.btnFixFileSet.Enabled = true;
		}
		/// <summary>
		/// Shows the layout editor and disables this button until btnEnd1_Click enables it again.
		/// </summary>
		private void btnFixFileSet_Click(object sender, EventArgs e)
		{
			this.pnlFixLengthFile.Visible = true;
			this.btnFixFileSet.Enabled = false;
			this.MakeDataGridView();
		}
		/// <summary>
		/// Stores a comma for index 0 and a tab for any other index in the project. The grid is not
		/// reread, so the new delimiter takes effect on the next load or ﾌｧｲﾙ再読込.
		/// </summary>
		private void cmbDelimiter_SelectedIndexChanged()
		{
			if (this.cmbDelimiter.SelectedIndex == 0)
			{
				My.MyClass.MyProject.Delimiter = ",";
			}
			else
			{
				My.MyClass.MyProject.Delimiter = "\t";
			}
			frmLabel.ToolUpdateButtonEnabled();
		}
	}
}
