/*
 * Shows a settings dialog for print offsets, screen scaling, grid, colours, printer, paper,
 * orientation, font and database-optimisation options. Every edit is written straight into the
 * shared My.MyClass.AdjustParam object as soon as the user makes it. Each designer event is wired
 * to a thin (sender, EventArgs) handler that forwards to a private overload holding the real
 * logic. Load copies AdjustParam into the controls and fills the printer, paper, tray and font
 * lists from the system. Because edits are live, closing decides their fate: the Set button flags
 * a save to AdjustParam.xml, and any other close reloads that file, which discards the edits.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// Keeps no private copy of the settings; every handler reads and writes My.MyClass.AdjustParam
    /// directly, so other code sees edits before the dialog closes.
    /// </summary>
    public class frmAdjust : Form
    {
        private System.ComponentModel.Container components;

        private Label label1;
        private Label label2;
        private TextBox txtPrintAdjustX;
        private TextBox txtPrintAdjustY;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Button btnCansel;
        private Label label9;
        private Label label10;
        private Label label11;
        private ComboBox cmbPaperSource;
        private ComboBox cmbPaperSize;
        private ComboBox cmbPrinter;
        private Label label12;
        private TextBox txtWinReso;
        private Label label13;
        private TextBox txtWidth;
        private TextBox txtDspBaseSize;
        private Label label14;
        private ComboBox cmbFont;
        private Label label15;
        private TextBox txtGrid;
        private Button btnSet;
        private Label lblColor;
        private GroupBox groupBox3;
        private RadioButton radioWidth;
        private RadioButton radioHeight;
        private Label label17;
        private Button btnGridColor;
        private Button btnRectColor;
        private Label lblColor1;
        private RadioButton radioMM;
        private RadioButton radioDot;
        private Label lblGridKind;
        private Label label16;
        private GroupBox groupBox1;
        private RadioButton radioOpt1;
        private RadioButton radioOpt2;
        private RadioButton radioOpt3;

        /// <summary>
        /// Decides what frmAdjust_Closed does with the live edits: 0 saves AdjustParam to its XML
        /// file, and any other value reloads it from that file. Load sets 1 and only btnSet_Click
        /// sets 0, so both Cancel and the window's close box revert.
        /// </summary>
        private int pub_iCloseMode;
        /// <summary>
        /// Releases the designer component container when one exists, then lets Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control. The optimisation radio buttons carry Tag
        /// strings "0" to "2", which radioOpt_CheckedChanged uses to choose which flag to set, so
        /// those tags must stay in step with that switch.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAdjust));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrintAdjustX = new System.Windows.Forms.TextBox();
            this.txtPrintAdjustY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDspBaseSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCansel = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbPaperSource = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtWinReso = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGrid = new System.Windows.Forms.TextBox();
            this.lblGridKind = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnGridColor = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioWidth = new System.Windows.Forms.RadioButton();
            this.radioHeight = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.btnRectColor = new System.Windows.Forms.Button();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.radioMM = new System.Windows.Forms.RadioButton();
            this.radioDot = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioOpt1 = new System.Windows.Forms.RadioButton();
            this.radioOpt2 = new System.Windows.Forms.RadioButton();
            this.radioOpt3 = new System.Windows.Forms.RadioButton();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "全体的に印字がずれている場合の調整値X(右側)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "全体的に印字がずれている場合の調整値Y(下側)";
            // 
            // txtPrintAdjustX
            // 
            this.txtPrintAdjustX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPrintAdjustX.Location = new System.Drawing.Point(268, 10);
            this.txtPrintAdjustX.MaxLength = 8;
            this.txtPrintAdjustX.Name = "txtPrintAdjustX";
            this.txtPrintAdjustX.Size = new System.Drawing.Size(46, 19);
            this.txtPrintAdjustX.TabIndex = 0;
            this.txtPrintAdjustX.Text = "";
            this.txtPrintAdjustX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintAdjustX.TextChanged += new System.EventHandler(this.txtPrintAdjustX_TextChanged);
            // 
            // txtPrintAdjustY
            // 
            this.txtPrintAdjustY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPrintAdjustY.Location = new System.Drawing.Point(268, 34);
            this.txtPrintAdjustY.MaxLength = 8;
            this.txtPrintAdjustY.Name = "txtPrintAdjustY";
            this.txtPrintAdjustY.Size = new System.Drawing.Size(46, 19);
            this.txtPrintAdjustY.TabIndex = 1;
            this.txtPrintAdjustY.Text = "";
            this.txtPrintAdjustY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintAdjustY.TextChanged += new System.EventHandler(this.txtPrintAdjustY_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(316, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(316, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "mm";
            // 
            // label5
            // 
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(8, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(256, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "現在使用されているｽｸﾘｰﾝ横幅(表示部)";
            // 
            // label6
            // 
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(316, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 14);
            this.label6.TabIndex = 8;
            this.label6.Tag = "";
            this.label6.Text = "mm";
            // 
            // txtWidth
            // 
            this.txtWidth.Enabled = false;
            this.txtWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtWidth.Location = new System.Drawing.Point(268, 58);
            this.txtWidth.MaxLength = 8;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(46, 19);
            this.txtWidth.TabIndex = 2;
            this.txtWidth.Text = "";
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(315, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "pixel";
            // 
            // txtDspBaseSize
            // 
            this.txtDspBaseSize.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDspBaseSize.Location = new System.Drawing.Point(267, 106);
            this.txtDspBaseSize.MaxLength = 8;
            this.txtDspBaseSize.Name = "txtDspBaseSize";
            this.txtDspBaseSize.Size = new System.Drawing.Size(46, 19);
            this.txtDspBaseSize.TabIndex = 4;
            this.txtDspBaseSize.Text = "";
            this.txtDspBaseSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDspBaseSize.TextChanged += new System.EventHandler(this.txtDspBaseSize_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(7, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(256, 18);
            this.label8.TabIndex = 9;
            this.label8.Text = "ﾃﾞｨｽﾌﾟﾚｲﾍﾞｰｽｻｲｽﾞ(ﾃﾞｻﾞｲﾅのXﾃﾞﾌｫﾙﾄﾋﾟｸｾﾙ)";
            // 
            // btnCansel
            // 
            this.btnCansel.Location = new System.Drawing.Point(277, 430);
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.Size = new System.Drawing.Size(74, 24);
            this.btnCansel.TabIndex = 16;
            this.btnCansel.Text = "Cansel";
            this.btnCansel.Click += new System.EventHandler(this.btnCansel_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 14);
            this.label9.TabIndex = 12;
            this.label9.Text = "ﾃﾞﾌｫﾙﾄﾌﾟﾘﾝﾀ名";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.Location = new System.Drawing.Point(102, 204);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(248, 20);
            this.cmbPrinter.TabIndex = 8;
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.Location = new System.Drawing.Point(212, 228);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(138, 20);
            this.cmbPaperSize.TabIndex = 9;
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 14);
            this.label10.TabIndex = 14;
            this.label10.Text = "ﾃﾞﾌｫﾙﾄ用紙ｻｲｽﾞ";
            // 
            // cmbPaperSource
            // 
            this.cmbPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSource.Location = new System.Drawing.Point(212, 252);
            this.cmbPaperSource.Name = "cmbPaperSource";
            this.cmbPaperSource.Size = new System.Drawing.Size(138, 20);
            this.cmbPaperSource.TabIndex = 10;
            this.cmbPaperSource.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSource_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 256);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 14);
            this.label11.TabIndex = 16;
            this.label11.Text = "ﾃﾞﾌｫﾙﾄﾄﾚｲ";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(316, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(33, 14);
            this.label12.TabIndex = 21;
            this.label12.Text = "dpi";
            // 
            // txtWinReso
            // 
            this.txtWinReso.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtWinReso.Location = new System.Drawing.Point(268, 82);
            this.txtWinReso.MaxLength = 8;
            this.txtWinReso.Name = "txtWinReso";
            this.txtWinReso.Size = new System.Drawing.Size(46, 19);
            this.txtWinReso.TabIndex = 3;
            this.txtWinReso.Text = "";
            this.txtWinReso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWinReso.TextChanged += new System.EventHandler(this.txtWinReso_TextChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 84);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(256, 18);
            this.label13.TabIndex = 20;
            this.label13.Text = "Windowsｽｸﾘｰﾝ標準解像度(通常96dpi)";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 304);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(162, 14);
            this.label14.TabIndex = 22;
            this.label14.Text = "ﾌｫﾝﾄﾀﾞｲｱﾛｸﾞでのﾃﾞﾌｫﾙﾄﾌｫﾝﾄ";
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.Location = new System.Drawing.Point(212, 300);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(138, 20);
            this.cmbFont.TabIndex = 13;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(256, 18);
            this.label15.TabIndex = 24;
            this.label15.Text = "ｸﾞﾘｯﾄﾞ線の間隔";
            // 
            // txtGrid
            // 
            this.txtGrid.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtGrid.Location = new System.Drawing.Point(268, 130);
            this.txtGrid.MaxLength = 8;
            this.txtGrid.Name = "txtGrid";
            this.txtGrid.Size = new System.Drawing.Size(46, 19);
            this.txtGrid.TabIndex = 5;
            this.txtGrid.Text = "";
            this.txtGrid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrid.TextChanged += new System.EventHandler(this.txtGrid_TextChanged);
            // 
            // lblGridKind
            // 
            this.lblGridKind.Enabled = false;
            this.lblGridKind.Location = new System.Drawing.Point(315, 135);
            this.lblGridKind.Name = "lblGridKind";
            this.lblGridKind.Size = new System.Drawing.Size(33, 14);
            this.lblGridKind.TabIndex = 26;
            this.lblGridKind.Tag = "";
            this.lblGridKind.Text = "mm";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(192, 430);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(74, 24);
            this.btnSet.TabIndex = 15;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblColor
            // 
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Enabled = false;
            this.lblColor.Location = new System.Drawing.Point(216, 155);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(44, 19);
            this.lblColor.TabIndex = 29;
            this.lblColor.Tag = "";
            // 
            // btnGridColor
            // 
            this.btnGridColor.Location = new System.Drawing.Point(6, 155);
            this.btnGridColor.Name = "btnGridColor";
            this.btnGridColor.Size = new System.Drawing.Size(204, 20);
            this.btnGridColor.TabIndex = 6;
            this.btnGridColor.Text = "ｸﾞﾘｯﾄﾞ線の色";
            this.btnGridColor.Click += new System.EventHandler(this.btnGridColor_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioWidth);
            this.groupBox3.Controls.Add(this.radioHeight);
            this.groupBox3.Location = new System.Drawing.Point(269, 272);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(80, 26);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            // 
            // radioWidth
            // 
            this.radioWidth.Location = new System.Drawing.Point(40, 10);
            this.radioWidth.Name = "radioWidth";
            this.radioWidth.Size = new System.Drawing.Size(38, 14);
            this.radioWidth.TabIndex = 12;
            this.radioWidth.Text = "横";
            this.radioWidth.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
            // 
            // radioHeight
            // 
            this.radioHeight.Location = new System.Drawing.Point(4, 10);
            this.radioHeight.Name = "radioHeight";
            this.radioHeight.Size = new System.Drawing.Size(38, 14);
            this.radioHeight.TabIndex = 11;
            this.radioHeight.Text = "縦";
            this.radioHeight.CheckedChanged += new System.EventHandler(this.radioHeight_CheckedChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 280);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 14);
            this.label17.TabIndex = 32;
            this.label17.Text = "用紙の向き";
            // 
            // btnRectColor
            // 
            this.btnRectColor.Location = new System.Drawing.Point(6, 180);
            this.btnRectColor.Name = "btnRectColor";
            this.btnRectColor.Size = new System.Drawing.Size(258, 20);
            this.btnRectColor.TabIndex = 7;
            this.btnRectColor.Text = "各ｵﾌﾞｼﾞｪｸﾄの枠の色";
            this.btnRectColor.Click += new System.EventHandler(this.btnRectColor_Click);
            // 
            // lblColor1
            // 
            this.lblColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor1.Enabled = false;
            this.lblColor1.Location = new System.Drawing.Point(270, 180);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(44, 19);
            this.lblColor1.TabIndex = 221;
            this.lblColor1.Tag = "";
            // 
            // radioMM
            // 
            this.radioMM.Location = new System.Drawing.Point(266, 158);
            this.radioMM.Name = "radioMM";
            this.radioMM.Size = new System.Drawing.Size(42, 16);
            this.radioMM.TabIndex = 222;
            this.radioMM.Text = "mm";
            this.radioMM.CheckedChanged += new System.EventHandler(this.radioMM_CheckedChanged);
            // 
            // radioDot
            // 
            this.radioDot.Location = new System.Drawing.Point(310, 158);
            this.radioDot.Name = "radioDot";
            this.radioDot.Size = new System.Drawing.Size(42, 16);
            this.radioDot.TabIndex = 223;
            this.radioDot.Text = "dot";
            this.radioDot.CheckedChanged += new System.EventHandler(this.radioDot_CheckedChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 328);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(190, 14);
            this.label16.TabIndex = 224;
            this.label16.Text = "ﾌﾟﾛｼﾞｪｸﾄ終了時のMDBﾌｧｲﾙ最適化";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioOpt3);
            this.groupBox1.Controls.Add(this.radioOpt2);
            this.groupBox1.Controls.Add(this.radioOpt1);
            this.groupBox1.Location = new System.Drawing.Point(134, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 74);
            this.groupBox1.TabIndex = 225;
            this.groupBox1.TabStop = false;
            // 
            // radioOpt1
            // 
            this.radioOpt1.Location = new System.Drawing.Point(6, 12);
            this.radioOpt1.Name = "radioOpt1";
            this.radioOpt1.Size = new System.Drawing.Size(118, 18);
            this.radioOpt1.TabIndex = 0;
            this.radioOpt1.Tag = "0";
            this.radioOpt1.Text = "しない";
            this.radioOpt1.CheckedChanged += new System.EventHandler(this.radioOpt_CheckedChanged);
            // 
            // radioOpt2
            // 
            this.radioOpt2.Location = new System.Drawing.Point(6, 32);
            this.radioOpt2.Name = "radioOpt2";
            this.radioOpt2.Size = new System.Drawing.Size(130, 18);
            this.radioOpt2.TabIndex = 1;
            this.radioOpt2.Tag = "1";
            this.radioOpt2.Text = "Back.mdbにﾊﾞｯｸｱｯﾌﾟ";
            this.radioOpt2.CheckedChanged += new System.EventHandler(this.radioOpt_CheckedChanged);
            // 
            // radioOpt3
            // 
            this.radioOpt3.Location = new System.Drawing.Point(6, 52);
            this.radioOpt3.Name = "radioOpt3";
            this.radioOpt3.Size = new System.Drawing.Size(206, 18);
            this.radioOpt3.TabIndex = 2;
            this.radioOpt3.Tag = "2";
            this.radioOpt3.Text = "Back_YYYYMMDD.mdbにﾊﾞｯｸｱｯﾌﾟ";
            this.radioOpt3.CheckedChanged += new System.EventHandler(this.radioOpt_CheckedChanged);
            // 
            // frmAdjust
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(358, 464);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.radioDot);
            this.Controls.Add(this.radioMM);
            this.Controls.Add(this.btnRectColor);
            this.Controls.Add(this.lblColor1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnGridColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblGridKind);
            this.Controls.Add(this.txtGrid);
            this.Controls.Add(this.txtWinReso);
            this.Controls.Add(this.txtDspBaseSize);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtPrintAdjustY);
            this.Controls.Add(this.txtPrintAdjustX);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbPaperSource);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPaperSize);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnCansel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdjust";
            this.Text = "調整ﾊﾟﾗﾒｰﾀ";
            this.Load += new System.EventHandler(this.frmAdjust_Load);
            this.Closed += new System.EventHandler(this.frmAdjust_Closed);
            this.Activated += new System.EventHandler(this.frmAdjust_Activated);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The designer-facing handlers from here on only forward to same-named overloads, passing
        /// the sender where the logic casts it or hands it on.
        /// </summary>
        private void frmAdjust_Load(object sender, EventArgs e)
        {
            frmAdjust_Load();
        }
        private void frmAdjust_Activated(object sender, EventArgs e)
        {
            frmAdjust_Activated();
        }
        private void frmAdjust_Closed(object sender, EventArgs e)
        {
            frmAdjust_Closed();
        }
        private void txtPrintAdjustX_TextChanged(object sender, EventArgs e)
        {
            txtPrintAdjustX_TextChanged(sender);
        }
        private void txtPrintAdjustY_TextChanged(object sender, EventArgs e)
        {
            txtPrintAdjustY_TextChanged(sender);
        }
        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            txtWidth_TextChanged();
        }
        private void txtWinReso_TextChanged(object sender, EventArgs e)
        {
            txtWinReso_TextChanged();
        }
        private void txtDspBaseSize_TextChanged(object sender, EventArgs e)
        {
            txtDspBaseSize_TextChanged();
        }
        private void txtGrid_TextChanged(object sender, EventArgs e)
        {
            txtGrid_TextChanged();
        }
        private void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPrinter_SelectedIndexChanged();
        }
        private void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPaperSize_SelectedIndexChanged();
        }
        private void cmbPaperSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPaperSource_SelectedIndexChanged();
        }
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFont_SelectedIndexChanged();
        }
        private void btnGridColor_Click(object sender, EventArgs e)
        {
            btnGridColor_Click();
        }
        private void btnRectColor_Click(object sender, EventArgs e)
        {
            btnRectColor_Click();
        }
        private void radioHeight_CheckedChanged(object sender, EventArgs e)
        {
            radioHeight_CheckedChanged(sender);
        }
        private void radioWidth_CheckedChanged(object sender, EventArgs e)
        {
            radioWidth_CheckedChanged(sender);
        }
        private void btnSet_Click(object sender, EventArgs e)
        {
            btnSet_Click();
        }
        private void btnCansel_Click(object sender, EventArgs e)
        {
            btnCansel_Click();
        }
        private void radioMM_CheckedChanged(object sender, EventArgs e)
        {
            radioMM_CheckedChanged();
        }
        private void radioDot_CheckedChanged(object sender, EventArgs e)
        {
            radioDot_CheckedChanged();
        }
        private void radioOpt_CheckedChanged(object sender, EventArgs e)
        {
            radioOpt_CheckedChanged(sender);
        }
        	
        /// <summary>
        /// Only builds the controls; setting values are copied in by the Load event, not here.
        /// </summary>
        public frmAdjust()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        //**************************************
        // Name                 :FrmLoad
        // Parameters           :
        // Returns              :
        // Description          :ﾌｫｰﾑのLoadｲﾍﾞﾝﾄ
        //                       ｺﾝﾊﾟｲﾙが通らないためﾌｫｰﾑ内にﾒｿｯﾄﾞ
        //**************************************
        private void frmAdjust_Load()
        {
            My.MyClass.FrmCenterSet(this);

            // Closing defaults to revert mode; only the Set button switches it to save mode.
            pub_iCloseMode = 1;

            //調整値
            this.txtPrintAdjustX.Text = My.MyClass.AdjustParam.gapAdjustX.ToString();
            // Assigning Text raises each box's TextChanged, so every value shown here is parsed
            // and written back into AdjustParam during load; afterwards the stored value is the
            // displayed one.
            this.txtPrintAdjustY.Text = My.MyClass.AdjustParam.gapAdjustY.ToString();

            this.txtWidth.Text = My.MyClass.AdjustParam.ScreenWidth.ToString("#0.00");
            // The int cast drops any fraction before display, and the TextChanged round trip then
            // stores the truncated number. For example, a WinReso of 96.7 shows "96", and
            // AdjustParam holds 96 afterwards.
            this.txtWinReso.Text = ((int)My.MyClass.AdjustParam.WinReso).ToString();
            this.txtDspBaseSize.Text = ((int)My.MyClass.AdjustParam.DspBaseSize).ToString();
            // "#0.00" shows two decimals, so an interval of 5 appears as "5.00" and is written
            // back as 5; a value with more decimals comes back rounded to two.
            this.txtGrid.Text = My.MyClass.AdjustParam.GridInterval.ToString("#0.00");
            // Setting a radio's Checked raises its CheckedChanged, which also writes GridKind and
            // the unit label; the label is set again below so that it matches GridKind.
            if (My.MyClass.AdjustParam.GridKind)
            {
                this.radioMM.Checked = true;
            }
            else
            {
                this.radioDot.Checked = true;
            }
            if (My.MyClass.AdjustParam.GridKind)
            {
                this.lblGridKind.Text = "mm";
            }
            else
            {
                this.lblGridKind.Text = "dot";
            }                
            // Both colour strings are parsed with the standard Color type converter, the same
            // converter the colour buttons use to store them, so a value such as "Red" or "0, 128,
            // 255" round-trips.
            this.lblColor.BackColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(My.MyClass.AdjustParam.GridColor);
            this.lblColor1.BackColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(My.MyClass.AdjustParam.ObjColor);    

            // i is reused, first as a loop counter and then as the result of each FindStringExact
            // search, where -1 means no exact match and leaves that combo unselected.
            int i;
            //ﾌﾟﾘﾝﾀ選択
            System.Drawing.Printing.PrintDocument MP = new System.Drawing.Printing.PrintDocument();
            //ｺﾝﾎﾞﾎﾞｯｸｽをｸﾘｱ
            this.cmbPrinter.Items.Clear();
            for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                //ﾌﾟﾘﾝﾀﾞ名をｺﾝﾎﾞﾎﾞｯｸｽに展開
                string strPrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                this.cmbPrinter.Items.Add(strPrinterName);
            }

            // With no saved printer, the paper size and tray lists stay empty until the user picks
            // a printer, because only cmbPrinter_SelectedIndexChanged fills them otherwise.
            if (My.MyClass.AdjustParam.UsePrinterName != "")
            {
                //保存ﾌﾟﾘﾝﾀ名があれば初期選択
                if ((i = this.cmbPrinter.FindStringExact(My.MyClass.AdjustParam.UsePrinterName)) != -1)
                {
                    // Selecting the index raises cmbPrinter_SelectedIndexChanged. Since the name
                    // is unchanged, it keeps PaperSize and Toray and fills both lists, which the
                    // code below clears and refills before restoring the saved selections.
                    this.cmbPrinter.SelectedIndex = i;
                }
                // The lists are built from the saved name even when that name was not found among
                // the installed printers.
                MP.PrinterSettings.PrinterName = My.MyClass.AdjustParam.UsePrinterName;
                this.cmbPaperSize.Items.Clear();
                foreach (System.Drawing.Printing.PaperSize MyPaperSize in MP.PrinterSettings.PaperSizes)
                {
                    this.cmbPaperSize.Items.Add(MyPaperSize.PaperName);
                }

                // Restoring the selection raises the paper size handler, which writes the same
                // name back into PaperSize; the tray selection below does the same for Toray.
                if ((i = this.cmbPaperSize.FindStringExact(My.MyClass.AdjustParam.PaperSize)) != -1)
                {
                    this.cmbPaperSize.SelectedIndex = i;
                }

                this.cmbPaperSource.Items.Clear();
                for (i = 0; i < MP.PrinterSettings.PaperSources.Count; i++)
                {
                    System.Drawing.Printing.PaperSource MyPaerSource = MP.PrinterSettings.PaperSources[i];
                    this.cmbPaperSource.Items.Add(MyPaerSource.SourceName);
                }

                if ((i = this.cmbPaperSource.FindStringExact(My.MyClass.AdjustParam.Toray)) != -1)
                {
                    this.cmbPaperSource.SelectedIndex = i;
                }
            }

            // bWH true corresponds to the 横 button and false to 縦. Checking one button unchecks
            // the other in groupBox3, and both handlers then agree on the same bWH value.
            if (My.MyClass.AdjustParam.bWH)
            {
                this.radioWidth.Checked = true;
                this.radioHeight.Checked = false;
            }
            else
            {
                this.radioWidth.Checked = false;
                this.radioHeight.Checked = true;
            }

            // Lists every installed font family; fontName is restored only when a family with
            // exactly that name exists.
            foreach (FontFamily oneFamily in System.Drawing.FontFamily.Families)
            {
                this.cmbFont.Items.Add(oneFamily.Name);
            }

            if ((i = this.cmbFont.FindStringExact(My.MyClass.AdjustParam.fontName)) != -1)
            {
                this.cmbFont.SelectedIndex = i;
            }

            // Checking one button auto-unchecks its siblings in groupBox1, and their handlers
            // clear the other flags. So if more than one flag is true, the first checked one wins,
            // because the later flags are already false when they are read. If no flag is true, no
            // button is selected.
            this.radioOpt1.Checked = My.MyClass.AdjustParam.AccessOptimize1;
            this.radioOpt2.Checked = My.MyClass.AdjustParam.AccessOptimize2;
            this.radioOpt3.Checked = My.MyClass.AdjustParam.AccessOptimize3;

            //Window menu
            My.MyClass.FrmObj.makeWindowMenu(this);
        }
        //**************************************
        // Name                 :FrmActivated 
        // Parameters           :
        // Returns              :
        // Description          :ﾌｫｰﾑのActivatedｲﾍﾞﾝﾄ
        //**************************************
        private void frmAdjust_Activated()
        {
            My.MyClass.FrmObj.chkWindow(this.Text, null);
        }
        //**************************************
        // Name                 :FrmClosed
        // Parameters           :
        // Returns              :
        // Description          :ﾌｫｰﾑのClosedｲﾍﾞﾝﾄ
        //                       ｺﾝﾊﾟｲﾙが通らないためﾌｫｰﾑ内にﾒｿｯﾄﾞ
        //**************************************
        private void frmAdjust_Closed()
        {
            //設定時はｼﾘｱﾗｲｽﾞ、それ以外はDeSerialで元に戻す
            if (pub_iCloseMode == 0)
            {
                // If saving fails, a message is shown, but the edits stay in the in-memory object.
                if (My.Serialize.MySerialize(My.MyClass.AdjustParam, My.MyClass.MyProject.dataFile + "AdjustParam.xml") == -1)
                {
                    My.MyClass.ExceptionMessageBox(0, "調整ﾊﾟﾗﾒｰﾀの保存が失敗しました", "frmAdjust.frmAdjust_Closed-0");
                }
            }
            else
            {
                // The out argument replaces the shared AdjustParam field itself with the copy read
                // from disk, which is what discards every edit made since Load.
                if (My.Serialize.MyDeSerialize(out My.MyClass.AdjustParam, My.MyClass.MyProject.dataFile + "AdjustParam.xml") == -1)
                {
                    My.MyClass.ExceptionMessageBox(0, "調整ﾊﾟﾗﾒｰﾀの保存が失敗しました", "frmAdjust.frmAdjust_Closed-1");
                }
            }
            // Runs on both the save and the revert path, after the settings have been handled.
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        //**************************************
        // Name                 :txtPrintAdjustX_TextChanged
        // Parameters           :object sender
        // Returns              :
        // Description          :印字位置ﾃｷｽﾄﾎﾞｯｸｽ変更
        //**************************************
        private void txtPrintAdjustX_TextChanged(object sender)
        {
            My.MyClass.AdjustParam.gapAdjustX = My.MyClass.SetTextBoxDoubleData(sender);
        }
        //**************************************
        // Name                 :txtPrintAdjustY_TextChanged
        // Parameters           :object sender
        // Returns              :
        // Description          :印字位置ﾃｷｽﾄﾎﾞｯｸｽ変更
        //**************************************
        private void txtPrintAdjustY_TextChanged(object sender)
        {
            My.MyClass.AdjustParam.gapAdjustY = My.MyClass.SetTextBoxDoubleData(sender);
        }

        //**************************************
        // Name                 :textWidth_TextChanged
        // Parameters           :
        // Returns              :
        // Description          :実印字幅ﾃｷｽﾄﾎﾞｯｸｽに変更
        //**************************************
        private void txtWidth_TextChanged()
        {
            try
            {
                My.MyClass.AdjustParam.ScreenWidth = Convert.ToDouble(this.txtWidth.Text);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmAdjust.textWidth_TextChanged", "");
            }
        }
        //**************************************
        // Name                 :textWinReso_TextChanged
        // Parameters           :
        // Returns              :
        // Description          :実Windowｽｸﾘｰﾝ解像度ﾃｷｽﾄﾎﾞｯｸｽに変更
        //**************************************
        private void txtWinReso_TextChanged()
        {
            // Follows the same pattern as txtWidth_TextChanged: text that does not parse shows a
            // message and leaves WinReso unchanged.
            try
            {
                My.MyClass.AdjustParam.WinReso = Convert.ToDouble(this.txtWinReso.Text);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmAdjust.txtWinReso_TextChanged", "");
            }
        }
        //**************************************
        // Name                 :textDspBaseSize_TextChanged
        // Parameters           :
        // Returns              :
        // Description          :実ﾃﾞｨｽﾌﾟﾚｲﾍﾞｰｽｻｲｽﾞｽﾃｷｽﾄﾎﾞｯｸｽに変更
        //**************************************
        private void txtDspBaseSize_TextChanged()
        {
            try
            {
                // Text that does not parse, including an empty box, shows a message and leaves
                // DspBaseSize at its last good value.
                My.MyClass.AdjustParam.DspBaseSize = Convert.ToDouble(this.txtDspBaseSize.Text);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmAdjust.textDspBaseSize_TextChanged", "");
            }
        }

        //**************************************
        // Name                 :textGrid_TextChanged
        // Parameters           :
        // Returns              :
        // Description          :GRID間隔ﾃｷｽﾄﾎﾞｯｸｽに変更
        //**************************************
        private void txtGrid_TextChanged()
        {
            try
            {
                // GridInterval is read in the unit chosen by radioMM or radioDot; text that does
                // not parse shows a message and leaves GridInterval unchanged.
                My.MyClass.AdjustParam.GridInterval = Convert.ToDouble(this.txtGrid.Text);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmAdjust.txtGrid_TextChanged", "");
            }
        }

        //**************************************
        // Name                 :cmbPrinter_SelectedIndexChanged
        // Parameters           :
        // Returns              :
        // Description          :ﾌﾟﾘﾝﾀ名ｺﾝﾎﾞﾎﾞｯｸｽに変更
        //**************************************
        private void cmbPrinter_SelectedIndexChanged()
        {
            int i;
            //ﾌﾟﾘﾝﾀ名選択
            string strPrinterName;
            //ﾌﾟﾘﾝﾀ
            System.Drawing.Printing.PrintDocument MP = new System.Drawing.Printing.PrintDocument();

            //ﾌﾟﾘﾝﾀ名取得
            strPrinterName = this.cmbPrinter.Items[this.cmbPrinter.SelectedIndex].ToString();

            // Choosing a different printer clears the stored paper size and tray, and the lists
            // below are refilled with nothing selected, so the user must pick both again.
            // Reselecting the same printer keeps the stored values.
            if (My.MyClass.AdjustParam.UsePrinterName != strPrinterName)
            {
                My.MyClass.AdjustParam.UsePrinterName = strPrinterName;
                My.MyClass.AdjustParam.PaperSize = "";
                My.MyClass.AdjustParam.Toray = "";
            }

            //ﾌﾟﾘﾝﾀ名を展開する
            MP.PrinterSettings.PrinterName = strPrinterName;
            //用紙ｻｲｽﾞ名選択
            //ｺﾝﾎﾞﾎﾞｯｸｽをｸﾘｱ
            this.cmbPaperSize.Items.Clear();
            // The lists come from the named printer through a fresh PrintDocument, so they reflect
            // the chosen printer rather than the system default.
            foreach (System.Drawing.Printing.PaperSize MyPaperSize in MP.PrinterSettings.PaperSizes)
            {
                //用紙ｻｲｽﾞ名を展開する
                this.cmbPaperSize.Items.Add(MyPaperSize.PaperName);
            }

            //給紙ﾄﾚｲ選択
            //ｺﾝﾎﾞﾎﾞｯｸｽをｸﾘｱ
            this.cmbPaperSource.Items.Clear();
            for (i = 0; i < MP.PrinterSettings.PaperSources.Count; i++)
            {
                //給紙ﾄﾚｲ名を展開する
                System.Drawing.Printing.PaperSource MyPaerSource = MP.PrinterSettings.PaperSources[i];
                this.cmbPaperSource.Items.Add(MyPaerSource.SourceName);
            }
		}
        //**************************************
        // Name                 :cmbPaperSize_SelectedIndexChanged
        // Parameters           :
        // Returns              :
        // Description          :ﾌﾟﾘﾝﾀ用紙ｻｲｽﾞｺﾝﾎﾞﾎﾞｯｸｽに変更
        //**************************************
        private void cmbPaperSize_SelectedIndexChanged()
        {
            // Stores the displayed paper name, which Load later matches back by exact text.
            My.MyClass.AdjustParam.PaperSize = this.cmbPaperSize.Items[this.cmbPaperSize.SelectedIndex].ToString();
        }
        //**************************************
        // Name                 :cmbPaperSource_SelectedIndexChanged
        // Parameters           :
        // Returns              :
        // Description          :ﾌﾟﾘﾝﾀ給紙ﾄﾚｲｺﾝﾎﾞﾎﾞｯｸｽに変更
        //**************************************
        private void cmbPaperSource_SelectedIndexChanged()
        {
            // Stores the tray by its displayed name; Load reselects it only on an exact match
            // within the current printer's trays.
            My.MyClass.AdjustParam.Toray = this.cmbPaperSource.Items[this.cmbPaperSource.SelectedIndex].ToString();
        }
        //**************************************
        // Name                 :cmbFont_SelectedIndexChanged
        // Parameters           :
        // Returns              :
        // Description          :ﾌｫﾝﾄｺﾝﾎﾞﾎﾞｯｸｽに変更
        //**************************************
        private void cmbFont_SelectedIndexChanged()
        {
            // fontName holds a family name, which Load restores only if that family is still
            // installed.
            My.MyClass.AdjustParam.fontName = this.cmbFont.Items[this.cmbFont.SelectedIndex].ToString();
        }

        //**************************************
        // Name                 :btnGridColor_Click
        // Parameters           :
        // Returns              :
        // Description          :ｸﾞﾘｯﾄﾞ色変更
        //**************************************
        private void btnGridColor_Click()
        {
            // The dialog starts from the swatch's current colour; choosing Cancel leaves both the
            // swatch and GridColor untouched.
            ColorDialog MyColorDialog = new ColorDialog();
            MyColorDialog.Color = this.lblColor.BackColor;
            if (MyColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.lblColor.BackColor = MyColorDialog.Color;
                // The colour is stored as the converter's string so that Load can parse it back
                // into the swatch.
                My.MyClass.AdjustParam.GridColor = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(MyColorDialog.Color);
            }
        }
        //**************************************
        // Name                 :btnRectColor_Click
        // Parameters           :
        // Returns              :
        // Description          :方形色変更
        //**************************************
        private void btnRectColor_Click()
        {
            // Works like the grid colour, but for the object frame colour held in ObjColor and
            // shown in lblColor1.
            ColorDialog MyColorDialog = new ColorDialog();
            MyColorDialog.Color = this.lblColor1.BackColor;
            if (MyColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.lblColor1.BackColor = MyColorDialog.Color;
                My.MyClass.AdjustParam.ObjColor = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(MyColorDialog.Color);
            }
        }

        //**************************************
        // Name                 :radioHeight_CheckedChanged
        // Parameters           :object sender
        // Returns              :
        // Description          :用紙の詠み方高さ
        //**************************************
        private void radioHeight_CheckedChanged(object sender)
        {
            // A switch between the two orientation buttons raises this handler and radioWidth's;
            // each derives bWH from its own state, so both set the same value. For example,
            // checking 縦 gives false here and false from the now-unchecked 横 button.
            RadioButton FrmRadio = (RadioButton)sender;
            if (FrmRadio.Checked)
            {
                My.MyClass.AdjustParam.bWH = false;
            }
            else
            {
                My.MyClass.AdjustParam.bWH = true;
            }
        }
        //**************************************
        // Name                 :radioWidth_CheckedChanged
        // Parameters           :object sender
        // Returns              :
        // Description          :用紙の詠み方幅
        //**************************************
        private void radioWidth_CheckedChanged(object sender)
        {
            RadioButton FrmRadio = (RadioButton)sender;
            if (FrmRadio.Checked)
            {
                My.MyClass.AdjustParam.bWH = true;
            }
            else
            {
                My.MyClass.AdjustParam.bWH = false;
            }
        }

        //**************************************
        // Name                 :btnSet_Click
        // Parameters           :
        // Returns              :
        // Description          :設定ﾎﾞﾀﾝが押された
        //**************************************
        private void btnSet_Click()
        {
            // The flag must be set before Close, so that frmAdjust_Closed sees save mode.
            pub_iCloseMode = 0;
            Close();
        }
        //**************************************
        // Name                 :btnCansel_Click
        // Parameters           :
        // Returns              :
        // Description          :ｷｬﾝｾﾙﾎﾞﾀﾝが押された
        //**************************************
        private void btnCansel_Click()
        {
            // Leaves pub_iCloseMode at 1, so the Closed handler reloads the file and drops every
            // edit.
            Close();
        }

        #region 追加
        //**************************************
        // Name                 :radioOpt_CheckedChanged
        // Parameters           :object
        // Returns              :
        // Description          :MDBﾌｧｲﾙ最適化方法の選択
        //**************************************
        private void radioOpt_CheckedChanged(object sender)
        {
            // Tag "0", "1" and "2" map to AccessOptimize1, 2 and 3; any other tag changes nothing.
            // Unchecked siblings raise this handler too, so all three flags follow the buttons'
            // states.
            RadioButton FrmRadio = (RadioButton)sender;
            switch (FrmRadio.Tag.ToString())
            {
                case "0":
                    My.MyClass.AdjustParam.AccessOptimize1 = FrmRadio.Checked;
                    break;
                case "1":
                    My.MyClass.AdjustParam.AccessOptimize2 = FrmRadio.Checked;
                    break;
                case "2":
                    My.MyClass.AdjustParam.AccessOptimize3 = FrmRadio.Checked;
                    break;
                default:
                    break;
            }
        }
        private void radioMM_CheckedChanged()
        {
            // GridKind true means the grid interval in txtGrid is in millimetres, and false means
            // dots; the label beside the box shows the unit.
            My.MyClass.AdjustParam.GridKind = true;
            this.lblGridKind.Text = "mm";
        }
        private void radioDot_CheckedChanged()
        {
            My.MyClass.AdjustParam.GridKind = false;
            this.lblGridKind.Text = "dot";
        }


        #endregion
    }
}
