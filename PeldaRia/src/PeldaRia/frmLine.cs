/*
 * Edits one drawing record in the shared My.MyClass.objSetLine array. A record is a line, square,
 * rectangle, circle or ellipse, with its colours, thickness, dash pattern, transparency, rotation,
 * corner style and the pages it shows on. The caller sets pub_iPat before the form loads: 0 adds a
 * new record, and 1 edits the record at pub_iIndex. frmLine_Load fills the controls with defaults
 * or with the stored record, and the change handlers enable or disable dependent controls while
 * the user edits. btnSet_Click reads every control back into a setLine, then either appends it to
 * the array or copies it over the stored record, and finally calls MakeObjHistory and sets the
 * label draw-timing flag. Each designer event handler only forwards to a same-named private
 * overload that holds the logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PeldaRia
{
    public class frmLine : Form
    {
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;
        /// <summary>
        /// Works as a colour swatch: its BackColor shows the chosen line colour, and Tag "0" makes
        /// cmbColor_MouseDown read and write pri_Color.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbColor;
        /// <summary>
        /// Line thickness with two decimal places. The designer's decimal {25,0,0,131072} is 25
        /// with scale 2, so the default is 0.25.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numUpDown;
        /// <summary>
        /// Items are in display order; pri_DashStyle turns the selected index into the stored dash
        /// code.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDashStyle;
        /// <summary>
        /// Start and end coordinates in millimetres. Their Tags (txtX 0, txtX_ 1, txtY 2, txtY_ 3)
        /// let txt_TextChanged tell start boxes (0, 2) from end boxes (1, 3).
        /// </summary>
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtX_;
        private System.Windows.Forms.TextBox txtY_;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbShape;
        private System.Windows.Forms.CheckBox chkFill;
        /// <summary>
        /// When this box is checked, or forced on for squares and circles, btnSet_Click stores the
        /// height/width ratio in TYRatio.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTYRatioFix;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAngle;
        /// <summary>
        /// The three radios (Tags 2, 1, 0) choose counter-clockwise, clockwise or no rotation;
        /// btnSet_Click reads their Checked state, not their Tags.
        /// </summary>
        private System.Windows.Forms.RadioButton radioTurn3;
        private System.Windows.Forms.RadioButton radioTurn2;
        private System.Windows.Forms.RadioButton radioTurn1;
        private System.Windows.Forms.GroupBox grpAngle;
        /// <summary>
        /// Fill-colour swatch with Tag "1", tied to pri_FillColor; cmbFillColor1 with Tag "2" is
        /// tied to pri_FillColor1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFillColor;
        private System.Windows.Forms.Label lblFillColor;
        private System.Windows.Forms.Label lblOutPage;
        /// <summary>
        /// Selecting index 1 or 2 enables cmbGroupCol; any other index disables and clears it.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOutPage;
        private System.Windows.Forms.Label lblGroupCol;
        private System.Windows.Forms.ComboBox cmbGroupCol;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Corner style; its selected index is saved as LineJoin and is enabled only for squares
        /// and rectangles.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbKado;
        private System.Windows.Forms.Label lblKado;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFillGra;
        private System.Windows.Forms.ComboBox cmbFillGra;
        /// <summary>
        /// Ranges 0..255 and is stored inverted as Alpha = 255 - Value.
        /// </summary>
        private System.Windows.Forms.TrackBar tbAlpha;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbFillColor1;
        private System.Windows.Forms.CheckBox chkAntiAlias;

        /// <summary>
        /// components owns toolTip, so disposing it releases the tooltip before the base form
        /// disposes the child controls.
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
        /// Builds the layout. Tags set here are what the shared handlers switch on: colour combos
        /// use 0, 1 and 2, and coordinate boxes use 0 to 3. The designer wires all four coordinate
        /// boxes to txt_TextChanged and all three colour combos to cmbColor_MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLine));
            this.btnSet = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.cmbDashStyle = new System.Windows.Forms.ComboBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.txtX_ = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtY_ = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbShape = new System.Windows.Forms.ComboBox();
            this.chkFill = new System.Windows.Forms.CheckBox();
            this.chkTYRatioFix = new System.Windows.Forms.CheckBox();
            this.grpAngle = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.radioTurn3 = new System.Windows.Forms.RadioButton();
            this.radioTurn2 = new System.Windows.Forms.RadioButton();
            this.radioTurn1 = new System.Windows.Forms.RadioButton();
            this.cmbFillColor = new System.Windows.Forms.ComboBox();
            this.lblFillColor = new System.Windows.Forms.Label();
            this.lblOutPage = new System.Windows.Forms.Label();
            this.cmbOutPage = new System.Windows.Forms.ComboBox();
            this.lblGroupCol = new System.Windows.Forms.Label();
            this.cmbGroupCol = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmbKado = new System.Windows.Forms.ComboBox();
            this.lblKado = new System.Windows.Forms.Label();
            this.lblFillGra = new System.Windows.Forms.Label();
            this.cmbFillGra = new System.Windows.Forms.ComboBox();
            this.tbAlpha = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbFillColor1 = new System.Windows.Forms.ComboBox();
            this.chkAntiAlias = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.grpAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(168, 268);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(68, 28);
            this.btnSet.TabIndex = 38;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(256, 268);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(68, 28);
            this.btnEnd.TabIndex = 39;
            this.btnEnd.Text = "Cancel";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // cmbColor
            // 
            this.cmbColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.IntegralHeight = false;
            this.cmbColor.ItemHeight = 12;
            this.cmbColor.Location = new System.Drawing.Point(232, 14);
            this.cmbColor.MaxDropDownItems = 1;
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(96, 20);
            this.cmbColor.TabIndex = 40;
            this.cmbColor.Tag = "0";
            this.cmbColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // numUpDown
            // 
            this.numUpDown.DecimalPlaces = 2;
            this.numUpDown.Location = new System.Drawing.Point(56, 37);
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(96, 19);
            this.numUpDown.TabIndex = 42;
            this.numUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // cmbDashStyle
            // 
            this.cmbDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDashStyle.Items.AddRange(new object[] {
            "Solid",
            "Dash",
            "DashDot",
            "DashDotDot",
            "Dot"});
            this.cmbDashStyle.Location = new System.Drawing.Point(232, 37);
            this.cmbDashStyle.Name = "cmbDashStyle";
            this.cmbDashStyle.Size = new System.Drawing.Size(96, 20);
            this.cmbDashStyle.TabIndex = 44;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(72, 128);
            this.txtX.MaxLength = 8;
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(62, 19);
            this.txtX.TabIndex = 46;
            this.txtX.Tag = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY.Location = new System.Drawing.Point(160, 128);
            this.txtY.MaxLength = 8;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(62, 19);
            this.txtY.TabIndex = 47;
            this.txtY.Tag = "2";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtX_
            // 
            this.txtX_.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX_.Location = new System.Drawing.Point(72, 150);
            this.txtX_.MaxLength = 8;
            this.txtX_.Name = "txtX_";
            this.txtX_.Size = new System.Drawing.Size(62, 19);
            this.txtX_.TabIndex = 48;
            this.txtX_.Tag = "1";
            this.txtX_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX_.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(168, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 49;
            this.label1.Text = "色";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(168, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 51;
            this.label3.Text = "実線/点線";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 52;
            this.label4.Text = "太さ";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(16, 114);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(107, 12);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "左上からの位置(mm)";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(56, 132);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(16, 16);
            this.lbl3.TabIndex = 54;
            this.lbl3.Text = "X";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(144, 132);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(18, 16);
            this.lbl4.TabIndex = 55;
            this.lbl4.Text = "Y";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 56;
            this.label5.Text = "始点";
            // 
            // txtY_
            // 
            this.txtY_.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY_.Location = new System.Drawing.Point(160, 150);
            this.txtY_.MaxLength = 8;
            this.txtY_.Name = "txtY_";
            this.txtY_.Size = new System.Drawing.Size(62, 19);
            this.txtY_.TabIndex = 57;
            this.txtY_.Tag = "3";
            this.txtY_.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY_.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 58;
            this.label2.Text = "終点";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(56, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 59;
            this.label6.Text = "X";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(144, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 16);
            this.label7.TabIndex = 60;
            this.label7.Text = "Y";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 16);
            this.label8.TabIndex = 61;
            this.label8.Text = "形状";
            // 
            // cmbShape
            // 
            this.cmbShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShape.Items.AddRange(new object[] {
            "直線",
            "正方形",
            "長方形",
            "円",
            "楕円"});
            this.cmbShape.Location = new System.Drawing.Point(56, 14);
            this.cmbShape.Name = "cmbShape";
            this.cmbShape.Size = new System.Drawing.Size(96, 20);
            this.cmbShape.TabIndex = 63;
            this.cmbShape.SelectedIndexChanged += new System.EventHandler(this.cmbShape_SelectedIndexChanged);
            // 
            // chkFill
            // 
            this.chkFill.Location = new System.Drawing.Point(166, 64);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(96, 16);
            this.chkFill.TabIndex = 64;
            this.chkFill.Text = "塗りつぶし有り";
            // 
            // chkTYRatioFix
            // 
            this.chkTYRatioFix.Location = new System.Drawing.Point(230, 132);
            this.chkTYRatioFix.Name = "chkTYRatioFix";
            this.chkTYRatioFix.Size = new System.Drawing.Size(96, 16);
            this.chkTYRatioFix.TabIndex = 65;
            this.chkTYRatioFix.Text = "縦横比固定";
            // 
            // grpAngle
            // 
            this.grpAngle.Controls.Add(this.label9);
            this.grpAngle.Controls.Add(this.txtAngle);
            this.grpAngle.Controls.Add(this.radioTurn3);
            this.grpAngle.Controls.Add(this.radioTurn2);
            this.grpAngle.Controls.Add(this.radioTurn1);
            this.grpAngle.Location = new System.Drawing.Point(8, 174);
            this.grpAngle.Name = "grpAngle";
            this.grpAngle.Size = new System.Drawing.Size(318, 40);
            this.grpAngle.TabIndex = 232;
            this.grpAngle.TabStop = false;
            this.grpAngle.Text = "回転";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(236, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "(0.00～359.99)";
            // 
            // txtAngle
            // 
            this.txtAngle.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAngle.Location = new System.Drawing.Point(192, 12);
            this.txtAngle.MaxLength = 8;
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(42, 19);
            this.txtAngle.TabIndex = 17;
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAngle.TextChanged += new System.EventHandler(this.txtAngle_TextChanged);
            // 
            // radioTurn3
            // 
            this.radioTurn3.Location = new System.Drawing.Point(114, 16);
            this.radioTurn3.Name = "radioTurn3";
            this.radioTurn3.Size = new System.Drawing.Size(80, 16);
            this.radioTurn3.TabIndex = 16;
            this.radioTurn3.Tag = "2";
            this.radioTurn3.Text = "反時計回り";
            // 
            // radioTurn2
            // 
            this.radioTurn2.Location = new System.Drawing.Point(48, 16);
            this.radioTurn2.Name = "radioTurn2";
            this.radioTurn2.Size = new System.Drawing.Size(68, 16);
            this.radioTurn2.TabIndex = 15;
            this.radioTurn2.Tag = "1";
            this.radioTurn2.Text = "時計回り";
            // 
            // radioTurn1
            // 
            this.radioTurn1.Location = new System.Drawing.Point(4, 16);
            this.radioTurn1.Name = "radioTurn1";
            this.radioTurn1.Size = new System.Drawing.Size(44, 16);
            this.radioTurn1.TabIndex = 14;
            this.radioTurn1.Tag = "0";
            this.radioTurn1.Text = "無し";
            // 
            // cmbFillColor
            // 
            this.cmbFillColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillColor.IntegralHeight = false;
            this.cmbFillColor.ItemHeight = 12;
            this.cmbFillColor.Location = new System.Drawing.Point(186, 80);
            this.cmbFillColor.MaxDropDownItems = 1;
            this.cmbFillColor.Name = "cmbFillColor";
            this.cmbFillColor.Size = new System.Drawing.Size(68, 20);
            this.cmbFillColor.TabIndex = 233;
            this.cmbFillColor.Tag = "1";
            this.cmbFillColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // lblFillColor
            // 
            this.lblFillColor.Location = new System.Drawing.Point(168, 82);
            this.lblFillColor.Name = "lblFillColor";
            this.lblFillColor.Size = new System.Drawing.Size(16, 16);
            this.lblFillColor.TabIndex = 234;
            this.lblFillColor.Text = "色";
            // 
            // lblOutPage
            // 
            this.lblOutPage.AutoSize = true;
            this.lblOutPage.Location = new System.Drawing.Point(14, 246);
            this.lblOutPage.Name = "lblOutPage";
            this.lblOutPage.Size = new System.Drawing.Size(57, 12);
            this.lblOutPage.TabIndex = 286;
            this.lblOutPage.Text = "表示ﾍﾟｰｼﾞ";
            // 
            // cmbOutPage
            // 
            this.cmbOutPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutPage.Items.AddRange(new object[] {
            "全ﾍﾟｰｼﾞに表示",
            "ｸﾞﾙｰﾌﾟ先頭ﾍﾟｰｼﾞのみ表示",
            "ｸﾞﾙｰﾌﾟ最終ﾍﾟｰｼﾞのみ表示",
            "先頭ﾍﾟｰｼﾞのみ表示",
            "最終ﾍﾟｰｼﾞのみ表示"});
            this.cmbOutPage.Location = new System.Drawing.Point(94, 242);
            this.cmbOutPage.Name = "cmbOutPage";
            this.cmbOutPage.Size = new System.Drawing.Size(230, 20);
            this.cmbOutPage.TabIndex = 287;
            this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
            // 
            // lblGroupCol
            // 
            this.lblGroupCol.AutoSize = true;
            this.lblGroupCol.Location = new System.Drawing.Point(14, 222);
            this.lblGroupCol.Name = "lblGroupCol";
            this.lblGroupCol.Size = new System.Drawing.Size(64, 12);
            this.lblGroupCol.TabIndex = 293;
            this.lblGroupCol.Text = "ｸﾞﾙｰﾌﾟ選択";
            // 
            // cmbGroupCol
            // 
            this.cmbGroupCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCol.Location = new System.Drawing.Point(94, 218);
            this.cmbGroupCol.Name = "cmbGroupCol";
            this.cmbGroupCol.Size = new System.Drawing.Size(230, 20);
            this.cmbGroupCol.TabIndex = 292;
            this.cmbGroupCol.SelectedIndexChanged += new System.EventHandler(this.cmbGroupCol_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1500;
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 300;
            this.toolTip.ShowAlways = true;
            // 
            // cmbKado
            // 
            this.cmbKado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKado.Items.AddRange(new object[] {
            "通常",
            "面取り",
            "丸め"});
            this.cmbKado.Location = new System.Drawing.Point(56, 60);
            this.cmbKado.Name = "cmbKado";
            this.cmbKado.Size = new System.Drawing.Size(96, 20);
            this.cmbKado.TabIndex = 295;
            // 
            // lblKado
            // 
            this.lblKado.Location = new System.Drawing.Point(16, 63);
            this.lblKado.Name = "lblKado";
            this.lblKado.Size = new System.Drawing.Size(32, 16);
            this.lblKado.TabIndex = 294;
            this.lblKado.Text = "角";
            // 
            // lblFillGra
            // 
            this.lblFillGra.AutoSize = true;
            this.lblFillGra.Location = new System.Drawing.Point(168, 108);
            this.lblFillGra.Name = "lblFillGra";
            this.lblFillGra.Size = new System.Drawing.Size(58, 12);
            this.lblFillGra.TabIndex = 306;
            this.lblFillGra.Text = "ｸﾞﾗﾃﾞｰｼｮﾝ";
            // 
            // cmbFillGra
            // 
            this.cmbFillGra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillGra.Items.AddRange(new object[] {
            "なし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            this.cmbFillGra.Location = new System.Drawing.Point(226, 104);
            this.cmbFillGra.Name = "cmbFillGra";
            this.cmbFillGra.Size = new System.Drawing.Size(102, 20);
            this.cmbFillGra.TabIndex = 308;
            // 
            // tbAlpha
            // 
            this.tbAlpha.AutoSize = false;
            this.tbAlpha.LargeChange = 1;
            this.tbAlpha.Location = new System.Drawing.Point(56, 84);
            this.tbAlpha.Margin = new System.Windows.Forms.Padding(1);
            this.tbAlpha.Maximum = 255;
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbAlpha.Size = new System.Drawing.Size(96, 20);
            this.tbAlpha.TabIndex = 309;
            this.tbAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(14, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 16);
            this.label10.TabIndex = 310;
            this.label10.Text = "透明度";
            // 
            // cmbFillColor1
            // 
            this.cmbFillColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFillColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillColor1.IntegralHeight = false;
            this.cmbFillColor1.ItemHeight = 12;
            this.cmbFillColor1.Location = new System.Drawing.Point(260, 80);
            this.cmbFillColor1.MaxDropDownItems = 1;
            this.cmbFillColor1.Name = "cmbFillColor1";
            this.cmbFillColor1.Size = new System.Drawing.Size(68, 20);
            this.cmbFillColor1.TabIndex = 311;
            this.cmbFillColor1.Tag = "2";
            this.cmbFillColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // chkAntiAlias
            // 
            this.chkAntiAlias.Location = new System.Drawing.Point(230, 152);
            this.chkAntiAlias.Name = "chkAntiAlias";
            this.chkAntiAlias.Size = new System.Drawing.Size(96, 16);
            this.chkAntiAlias.TabIndex = 312;
            this.chkAntiAlias.Text = "ｱﾝﾁｴｲﾘｱｽ";
            // 
            // frmLine
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(336, 303);
            this.Controls.Add(this.chkAntiAlias);
            this.Controls.Add(this.cmbFillColor1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbAlpha);
            this.Controls.Add(this.cmbFillGra);
            this.Controls.Add(this.lblFillGra);
            this.Controls.Add(this.cmbKado);
            this.Controls.Add(this.lblKado);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lblGroupCol);
            this.Controls.Add(this.cmbGroupCol);
            this.Controls.Add(this.lblOutPage);
            this.Controls.Add(this.txtY_);
            this.Controls.Add(this.txtX_);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.cmbOutPage);
            this.Controls.Add(this.lblFillColor);
            this.Controls.Add(this.cmbFillColor);
            this.Controls.Add(this.grpAngle);
            this.Controls.Add(this.chkTYRatioFix);
            this.Controls.Add(this.chkFill);
            this.Controls.Add(this.cmbShape);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDashStyle);
            this.Controls.Add(this.numUpDown);
            this.Controls.Add(this.cmbColor);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "罫線登録";
            this.Load += new System.EventHandler(this.frmLine_Load);
            this.Closed += new System.EventHandler(this.frmLine_Closed);
            this.Activated += new System.EventHandler(this.frmLine_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.grpAngle.ResumeLayout(false);
            this.grpAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Mode set by the caller before Load runs: 0 means add a new record, 1 means edit the
        /// record at pub_iIndex.
        /// </summary>
        public int pub_iPat;
        /// <summary>
        /// Index into My.MyClass.objSetLine; it is read only in edit mode, when Load picks up
        /// pri_SetLine.
        /// </summary>
        public int pub_iIndex;
        public System.Drawing.Point pub_Point;
        /// <summary>
        /// Current line colour, parsed from "Black" by the Color type converter. btnSet_Click turns
        /// it back into a string with the same converter.
        /// </summary>
        private System.Drawing.Color pri_Color = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString("Black");
        /// <summary>
        /// The two fill colours used by the fill colour and gradient settings; both start as White.
        /// </summary>
        private System.Drawing.Color pri_FillColor = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString("White");
        private System.Drawing.Color pri_FillColor1 = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString("White");
        /// <summary>
        /// Maps a cmbDashStyle index to the stored dash code. Load fills it and also uses it in
        /// reverse to find the index for a stored code.
        /// </summary>
        private int[] pri_DashStyle = new int[5];
        /// <summary>
        /// The record being edited. It is set only in edit mode, is read by the colour picker and
        /// by the shape handler (LineJoin), and receives the edited copy in btnSet_Click.
        /// </summary>
        private My.setLine pri_SetLine;

        public frmLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Like the handlers below, this drops the event arguments and forwards to the private
        /// overload. The colour, shape and text handlers also pass sender because one handler
        /// serves several controls.
        /// </summary>
        private void frmLine_Load(object sender, System.EventArgs e)
        {
            frmLine_Load();
        }

        private void frmLine_Activated(object sender, System.EventArgs e)
        {
            frmLine_Activated();
        }

        private void frmLine_Closed(object sender, System.EventArgs e)
        {
            frmLine_Closed();
        }

        private void btnEnd_Click(object sender, System.EventArgs e)
        {
            btnEnd_Click();
        }

        private void cmbColor_MouseDown(object sender, MouseEventArgs e)
        {
            cmbColor_MouseDown(sender);
        }

        private void cmbShape_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbShape_SelectedIndexChanged(sender);
        }

        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            txt_TextChanged(sender);
        }

        private void txtAngle_TextChanged(object sender, System.EventArgs e)
        {
            txtAngle_TextChanged(sender);
        }

        private void cmbGroupCol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbGroupCol_SelectedIndexChanged();
        }

        private void cmbOutPage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbOutPage_SelectedIndexChanged();
        }

        private void btnSet_Click(object sender, System.EventArgs e)
        {
            btnSet_Click();
        }

        /// <summary>
        /// Fills the controls for the current mode. In edit mode each control is loaded from
        /// pri_SetLine, and the order matters because setting some SelectedIndex values fires
        /// handlers that reset other controls.
        /// </summary>
        private void frmLine_Load()
        {
            // Combo order is Solid, Dash, DashDot, DashDotDot, Dot, stored as 0, 1, 3, 4, 2. For
            // example, Dot at index 4 is saved as 2, and a stored 2 reloads as index 4.
            pri_DashStyle[0] = 0;
            pri_DashStyle[1] = 1;
            pri_DashStyle[2] = 3;
            pri_DashStyle[3] = 4;
            pri_DashStyle[4] = 2;
            // Corners stay disabled until the shape handler selects a square or rectangle.
            this.lblKado.Enabled = false;
            this.cmbKado.Enabled = false;

            // 個人ｺﾝﾄﾛｰﾙにｾｯﾄ
            frmSet.SetKojinCol(this.cmbGroupCol);

            // Add mode: a default box from (0,0) to (30,30) mm, no rotation, and no shape, page
            // option or group chosen. btnSet_Click rejects the record until a shape is picked.
            if (this.pub_iPat == 0)
            {
                this.Text = "図形登録";
                this.btnSet.Text = "追加";
                this.txtX.Text = "0.00";
                this.txtX_.Text = "30.00";
                this.txtY.Text = "0.00";
                this.txtY_.Text = "30.00";
                // Rotation stays off until the shape handler enables it for a square, rectangle or
                // ellipse.
                this.grpAngle.Enabled = false;
                this.radioTurn1.Checked = true;
                this.radioTurn2.Checked = false;
                this.radioTurn3.Checked = false;
                this.txtAngle.Text = "0.00";

                this.cmbGroupCol.Enabled = false;
                this.lblGroupCol.Enabled = false;
                this.cmbGroupCol.SelectedIndex = -1;
                this.cmbOutPage.Enabled = true;
                this.lblOutPage.Enabled = true;
                this.cmbOutPage.SelectedIndex = -1;

                this.cmbFillGra.SelectedIndex = 0;//なし
            }
            else if (this.pub_iPat == 1)
            {
                this.Text = "図形登録";
                this.btnSet.Text = "設定";
                // pri_SetLine must be assigned before cmbShape.SelectedIndex is set below, because
                // the shape handler reads pri_SetLine.LineJoin in edit mode.
                this.pri_SetLine = My.MyClass.objSetLine[this.pub_iIndex];
                // Colours are stored as converter strings, parsed back here into the pri_ fields
                // and shown on the swatches.
                this.pri_Color = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGB);
                this.pri_FillColor = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGBFill);
                this.pri_FillColor1 = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGBFill1);
                this.cmbColor.BackColor = this.pri_Color;
                this.cmbFillColor.BackColor = this.pri_FillColor;
                this.cmbFillColor1.BackColor = this.pri_FillColor1;

                this.cmbFillGra.SelectedIndex = this.pri_SetLine.Gradiention;

                // NumericUpDown throws if the stored thickness is outside its Minimum..Maximum
                // range.
                this.numUpDown.Value = System.Convert.ToDecimal(this.pri_SetLine.Thick);
                // The coordinate boxes are filled before the shape is selected, so the
                // square/circle handler recalculates txtY_ from these loaded values.
                this.txtX.Text = System.Convert.ToString(this.pri_SetLine.pointX);
                this.txtX_.Text = System.Convert.ToString(this.pri_SetLine.pointX_);
                this.txtY.Text = System.Convert.ToString(this.pri_SetLine.pointY);
                this.txtY_.Text = System.Convert.ToString(this.pri_SetLine.pointY_);
                // Reverses the pri_DashStyle mapping. If no entry matches, cmbDashStyle keeps
                // index -1, which btnSet_Click saves as dash code 0.
                for (int ii = 0; ii < 5; ii++)
                {
                    if (this.pri_DashStyle[ii] == this.pri_SetLine.DashStyle)
                    {
                        this.cmbDashStyle.SelectedIndex = ii;
                        break;
                    }
                }
                // Changing the index fires cmbShape_SelectedIndexChanged, which resets the
                // rotation radios, the angle text, the ratio checkbox and the corners. The
                // assignments that follow restore the stored values, so they must come after this
                // line.
                this.cmbShape.SelectedIndex = this.pri_SetLine.Kind;
                // Inverse of the save formula: a stored Alpha of 200 puts the slider at 55. A
                // stored value outside 0..255 makes TrackBar throw.
                this.tbAlpha.Value = 255 - this.pri_SetLine.Alpha;
                this.chkAntiAlias.Checked = this.pri_SetLine.AntiAlias;
                // Circle (3) or ellipse (4): fill options are on, and the ratio checkbox is locked
                // for circles.
                if (this.pri_SetLine.Kind == 3 || this.pri_SetLine.Kind == 4)
                {
                    this.chkFill.Enabled = true;
                    this.chkFill.Checked = this.pri_SetLine.Fill;
                    this.lblFillColor.Enabled = true;
                    this.cmbFillColor.Enabled = true;
                    this.lblFillGra.Enabled = true;
                    this.cmbFillGra.Enabled = true;
                    if (this.pri_SetLine.Kind == 3)
                    {
                        this.chkTYRatioFix.Enabled = false;
                    }
                    else
                    {
                        this.chkTYRatioFix.Enabled = true;
                    }
                    this.chkTYRatioFix.Checked = this.pri_SetLine.TYRatioFix;
                }
                else if (this.pri_SetLine.Kind == 1 || this.pri_SetLine.Kind == 2)
                {
                    this.chkFill.Enabled = true;
                    this.chkFill.Checked = this.pri_SetLine.Fill;
                    this.lblFillColor.Enabled = true;
                    this.cmbFillColor.Enabled = true;
                    this.lblFillGra.Enabled = true;
                    this.cmbFillGra.Enabled = true;
                    if (this.pri_SetLine.Kind == 1)
                    {
                        this.chkTYRatioFix.Enabled = false;
                    }
                    else
                    {
                        this.chkTYRatioFix.Enabled = true;
                    }
                    this.chkTYRatioFix.Checked = this.pri_SetLine.TYRatioFix;
                }
                else if (this.pri_SetLine.Kind == 0)
                {
                    this.chkFill.Enabled = false;
                    this.chkFill.Checked = false;
                    this.chkTYRatioFix.Enabled = false;
                    this.chkTYRatioFix.Checked = false;
                    this.lblFillColor.Enabled = false;
                    this.cmbFillColor.Enabled = false;
                    this.lblFillGra.Enabled = false;
                    this.cmbFillGra.Enabled = false;
                }
                // AnglePat 0, 1 and 2 select none, clockwise and counter-clockwise. The angle box
                // shows the positive dspAngle, not the signed Angle.
                if (this.pri_SetLine.AnglePat == 0)
                {
                    this.radioTurn1.Checked = true;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = false;
                    this.txtAngle.Text = "0.00";
                }
                else if (this.pri_SetLine.AnglePat == 1)
                {
                    this.radioTurn1.Checked = false;
                    this.radioTurn2.Checked = true;
                    this.radioTurn3.Checked = false;
                    // The "#0.00" format always gives two decimals: 5 shows as "5.00" and 0.5 as
                    // "0.50".
                    this.txtAngle.Text = this.pri_SetLine.dspAngle.ToString("#0.00");
                }
                else if (this.pri_SetLine.AnglePat == 2)
                {
                    this.radioTurn1.Checked = false;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = true;
                    this.txtAngle.Text = this.pri_SetLine.dspAngle.ToString("#0.00");
                }

                this.cmbOutPage.Enabled = true;
                this.lblOutPage.Enabled = true;
                // This fires cmbOutPage_SelectedIndexChanged, which clears the group selection for
                // indexes other than 1 and 2 before the branch below sets it.
                this.cmbOutPage.SelectedIndex = this.pri_SetLine.OutPage;
                if (this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2)
                {
                    this.cmbGroupCol.Enabled = true;
                    this.lblGroupCol.Enabled = true;
                    // A stored group index beyond the items that SetKojinCol put into the list
                    // falls back to -1, so no selection is shown.
                    this.cmbGroupCol.SelectedIndex = this.pri_SetLine.GroupCol < this.cmbGroupCol.Items.Count ? this.pri_SetLine.GroupCol : -1;
                }
                else
                {
                    this.cmbGroupCol.Enabled = false;
                    this.lblGroupCol.Enabled = false;
                }
            }

            // Load, Activated and Closed all pass this.Text to FrmObj, so the title must be set
            // before this call and left unchanged afterwards.
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        private void frmLine_Activated()
        {
            // Passes the title, null and 1 to FrmObj.chkWindow each time the form becomes active.
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        private void frmLine_Closed()
        {
            // Uses the same title as makeWindowMenu, so the entry removed is the one Load added.
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        private void btnEnd_Click()
        {
            this.Close();
        }

        /// <summary>
        /// ｶﾗｰを選択
        /// </summary>
        /// <param name="sender"></param>
        private void cmbColor_MouseDown(object sender)
        {
            // Opens a colour picker for the swatch that was clicked. The Tag picks the colour: "0"
            // for the line, "1" for the fill, "2" for the second fill.
            ColorDialog objColorDialog = new ColorDialog();
            ComboBox cmbCol = (ComboBox)sender;

            objColorDialog.AllowFullOpen = true;
            objColorDialog.AnyColor = true;

            // In add mode the dialog starts from the last colour picked. In edit mode it starts
            // from the stored record's colour string instead, even after an earlier pick in this
            // session.
            if (this.pub_iPat == 0) //新規ﾃﾞｰﾀ登録
            {
                if (cmbCol.Tag.ToString() == "0")
                {
                    objColorDialog.Color = this.pri_Color;
                }
                else if (cmbCol.Tag.ToString() == "1")
                {
                    objColorDialog.Color = this.pri_FillColor;
                }
                else if (cmbCol.Tag.ToString() == "2")
                {
                    objColorDialog.Color = this.pri_FillColor1;
                }
            }
            else if (this.pub_iPat == 1) //更新
            {
                if (cmbCol.Tag.ToString() == "0")
                {
                    objColorDialog.Color = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGB);
                }
                else if (cmbCol.Tag.ToString() == "1")
                {
                    objColorDialog.Color = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGBFill);
                }
                else if (cmbCol.Tag.ToString() == "2")
                {
                    objColorDialog.Color = (System.Drawing.Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertFromString(this.pri_SetLine.ARGBFill1);
                }

            }
            objColorDialog.CustomColors = null;
            // AllowFullOpen is true and FullOpen is false, so the dialog opens compact and the
            // user can expand it.
            objColorDialog.FullOpen = false;
            objColorDialog.ShowHelp = false;
            objColorDialog.SolidColorOnly = false;
            // Only OK changes anything. On Cancel the swatch and the pri_ field keep their
            // previous colour.
            if (objColorDialog.ShowDialog() == DialogResult.OK)
            {
                cmbCol.BackColor = objColorDialog.Color;
                cmbCol.ForeColor = objColorDialog.Color;
                if (cmbCol.Tag.ToString() == "0")
                {
                    this.pri_Color = objColorDialog.Color;
                }
                else if (cmbCol.Tag.ToString() == "1")
                {
                    this.pri_FillColor = objColorDialog.Color;
                }
                else if (cmbCol.Tag.ToString() == "2")
                {
                    this.pri_FillColor1 = objColorDialog.Color;
                }
            }

            // Disposes the dialog after each use; every mouse down creates a new one.
            objColorDialog.Dispose();
        }

        /// <summary>
        /// Enables the options that fit the chosen shape index (0 line, 1 square, 2 rectangle, 3
        /// circle, 4 ellipse) and resets rotation to none.
        /// </summary>
        private void cmbShape_SelectedIndexChanged(object sender)
        { 
            ComboBox cmbSender = (ComboBox)sender;
            if (cmbSender.SelectedIndex == 2 || cmbSender.SelectedIndex == 4)
            {
                this.chkFill.Enabled = true;
                this.cmbFillColor.Enabled = true;

                this.cmbFillColor1.Enabled = true;
                this.cmbFillGra.Enabled = true;

                this.chkFill.Enabled = true;
                // Clears the corner choice first; the rectangle branch then sets it again, and the
                // ellipse branch leaves it at -1.
                this.cmbKado.SelectedIndex = -1;
                if (cmbSender.SelectedIndex == 2) //長方形
                {
                    this.grpAngle.Enabled = true;
                    this.radioTurn1.Checked = true;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = false;
                    this.txtAngle.Text = "0.00";
                    this.chkTYRatioFix.Enabled = true;
                    this.chkTYRatioFix.Checked = false;
                    this.lblKado.Enabled = true;
                    this.cmbKado.Enabled = true;
                    // A new rectangle starts with corner style 0. An edited one takes the stored
                    // LineJoin, which needs pri_SetLine to be set already.
                    if (this.pub_iPat == 0)
                    {
                        this.cmbKado.SelectedIndex = 0;
                    }
                    else if (this.pub_iPat == 1)
                    {
                        this.cmbKado.SelectedIndex = this.pri_SetLine.LineJoin;
                    }
                }
                else //楕円
                {
                    this.grpAngle.Enabled = true;
                    this.radioTurn1.Checked = true;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = false;
                    this.txtAngle.Text = "0.00";
                    this.chkTYRatioFix.Enabled = true;
                    this.chkTYRatioFix.Checked = false;
                    this.lblKado.Enabled = false;
                    this.cmbKado.Enabled = false;
                }
            }
            else if (cmbSender.SelectedIndex == 1 || cmbSender.SelectedIndex == 3)
            {
                this.chkFill.Enabled = true;
                this.cmbFillColor.Enabled = true;

                this.cmbFillColor1.Enabled = true;
                this.cmbFillGra.Enabled = true;

                this.chkFill.Enabled = true;
                // Forces the height to equal the width by setting Y_ = Y + (X_ - X). For example,
                // X 10, X_ 40 and Y 5 give Y_ 35.
                double dY, dX_, dX;
                // If any of the three boxes does not parse, txtY_ is left unchanged.
                if (double.TryParse(this.txtY.Text, out dY) && double.TryParse(this.txtX_.Text, out dX_) && double.TryParse(this.txtX.Text, out dX))
                {
                    this.txtY_.Text = (dY + dX_ - dX).ToString();
                }
                // A square always has a fixed ratio, so the checkbox is checked and locked.
                if (cmbSender.SelectedIndex == 1) //正方形
                {
                    this.chkTYRatioFix.Enabled = false;
                    this.chkTYRatioFix.Checked = true;
                    this.grpAngle.Enabled = true;
                    this.radioTurn1.Checked = true;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = false;
                    this.txtAngle.Text = "0.00";
                    this.lblKado.Enabled = true;
                    this.cmbKado.Enabled = true;
                    if (this.pub_iPat == 0)
                    {
                        this.cmbKado.SelectedIndex = 0;
                    }
                    else if (this.pub_iPat == 1)
                    {
                        this.cmbKado.SelectedIndex = this.pri_SetLine.LineJoin;
                    }
                }
                else //円
                {
                    // A circle has no rotation: the group is disabled and reset to none, and there
                    // is no ratio option or corner style.
                    this.chkTYRatioFix.Enabled = false;
                    this.chkTYRatioFix.Checked = false;
                    this.grpAngle.Enabled = false;
                    this.radioTurn1.Checked = true;
                    this.radioTurn2.Checked = false;
                    this.radioTurn3.Checked = false;
                    this.txtAngle.Text = "0.00";
                    this.lblKado.Enabled = false;
                    this.cmbKado.Enabled = false;
                }
            }
            else if (cmbSender.SelectedIndex == 0) //直線
            {
                // For a line, rotation, fill, ratio and corners are all off, but the second fill
                // colour and gradient combos stay enabled.
                this.grpAngle.Enabled = false;
                this.chkFill.Enabled = false;
                this.cmbFillColor.Enabled = false;

                this.cmbFillColor1.Enabled = true;
                this.cmbFillGra.Enabled = true;

                this.chkTYRatioFix.Enabled = false;
                this.chkTYRatioFix.Checked = false;
                this.lblKado.Enabled = false;
                this.cmbKado.Enabled = false;
            }

        }

        private void txt_TextChanged(object sender)
        {
            TextBox txtSender = (TextBox)sender;
            // The Tag string ("0" to "3") turns into the box's role. Tags 0 and 2 are start X and
            // Y, reset to 0.00; the end boxes reset to 30.00.
            int ii = System.Convert.ToInt32(txtSender.Tag);
            if (ii == 0 || ii == 2)
            {
                if (txtSender.Text == "")
                {
                    txtSender.Text = "0.00";
                }
            }
            else
            {
                if (txtSender.Text == "")
                {
                    txtSender.Text = "30.00";
                }
            }
        }

        private void txtAngle_TextChanged(object sender)
        {
            // Only an empty angle box is replaced with 0.00; no range check is made here.
            TextBox txtSnd = (TextBox)sender;
            if (txtSnd.Text == "")
            {
                txtSnd.Text = "0.00";
            }
        }

        private void cmbGroupCol_SelectedIndexChanged()
        {
            // The tooltip text is the selected group item's text followed by a fixed suffix.
            this.toolTip.SetToolTip(this.cmbGroupCol, this.cmbGroupCol.Text + "の順番でグループ化されます");
        }

        private void cmbOutPage_SelectedIndexChanged()
        {
            // Only page options 1 and 2 use a group column. Other options clear the selection so
            // that btnSet_Click saves -1.
            if (this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2)
            {
                this.cmbGroupCol.Enabled = true;
                this.lblGroupCol.Enabled = true;
            }
            else
            {
                this.cmbGroupCol.Enabled = false;
                this.lblGroupCol.Enabled = false;
                this.cmbGroupCol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 罫線の設定
        /// </summary>
        private void btnSet_Click()
        {
            // Every conversion error, such as a coordinate like "abc", is caught below and shown
            // as a message. The record array or the edited record is written only after all
            // conversions succeed, so a failure stores nothing.
            try
            {
                // A shape is the one required choice in both modes.
                if (this.cmbShape.SelectedIndex == -1)
                {
                    My.MyClass.ExceptionMessageBox(0, "形状は必須です", "frmLine.btnSet_Click", "", MessageBoxIcon.Error);
                    return;
                }
                if (this.pub_iPat == 0)
                {
                    //罫線ﾃﾞｰﾀ領域確保
                    int ii;
                    int intLinSize;
                    My.setLine[] objlinSetLineWk;
                    // A null array counts as empty, so the first record is added at index 0.
                    if (My.MyClass.objSetLine == null)
                    {
                        objlinSetLineWk = new My.setLine[0];
                        intLinSize = 0;
                    }
                    else
                    {
                        // Copies the existing records into a work array before a new array one
                        // slot longer replaces the shared one.
                        objlinSetLineWk = new My.setLine[My.MyClass.objSetLine.Length];
                        for (ii = 0; ii < My.MyClass.objSetLine.Length; ii++)
                        {
                            objlinSetLineWk[ii] = My.MyClass.objSetLine[ii];
                        }
                        intLinSize = My.MyClass.objSetLine.Length;
                    }

                    My.setLine linSetLine = new My.setLine();

                    linSetLine.Kind = this.cmbShape.SelectedIndex;
                    linSetLine.ARGB = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_Color);
                    // The slider is inverted: a slider value of 55 is saved as Alpha 200.
                    linSetLine.Alpha = 255 - this.tbAlpha.Value;    //透過度
                    linSetLine.AntiAlias = this.chkAntiAlias.Checked;      //ｱﾝﾁｴｲﾘｱｽ

                    // No dash selection is saved as code 0, the same as the first pri_DashStyle
                    // entry.
                    if (cmbDashStyle.SelectedIndex == -1)
                    {
                        linSetLine.DashStyle = 0;
                    }
                    else
                    {
                        linSetLine.DashStyle = this.pri_DashStyle[cmbDashStyle.SelectedIndex];
                    }
                    linSetLine.Thick = System.Convert.ToDouble(this.numUpDown.Value);
                    linSetLine.pointX = System.Convert.ToDouble(this.txtX.Text);
                    linSetLine.pointY = System.Convert.ToDouble(this.txtY.Text);
                    linSetLine.pointX_ = System.Convert.ToDouble(this.txtX_.Text);
                    linSetLine.pointY_ = System.Convert.ToDouble(this.txtY_.Text);
                    linSetLine.pointX_dot = -9999;
                    linSetLine.pointX_dot_ = -9999;
                    linSetLine.pointY_dot = -9999;
                    linSetLine.pointY_dot_ = -9999;
                    linSetLine.Checked = true;
                    // Saves whichever corner index is selected, or -1 when the shape handler
                    // cleared it.
                    linSetLine.LineJoin = this.cmbKado.SelectedIndex;

                    if (linSetLine.Kind == 2 || linSetLine.Kind == 4) //長方形と楕円
                    {
                        linSetLine.Fill = this.chkFill.Checked;
                        linSetLine.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor);
                        linSetLine.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        linSetLine.Gradiention = this.cmbFillGra.SelectedIndex;//ｸﾞﾗﾃﾞｰｼｮﾝ
                        linSetLine.TYRatioFix = this.chkTYRatioFix.Checked;
                    }
                    else if (linSetLine.Kind == 1 || linSetLine.Kind == 3) //正方形と円
                    {
                        linSetLine.Fill = this.chkFill.Checked;
                        linSetLine.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor);
                        linSetLine.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        linSetLine.Gradiention = this.cmbFillGra.SelectedIndex;//ｸﾞﾗﾃﾞｰｼｮﾝ
                        linSetLine.TYRatioFix = this.chkTYRatioFix.Checked;
                        linSetLine.TYRatioFix = true;
                    }
                    // No rotation sets both angles to 0 and stores the second fill colour and
                    // gradient again, so a line also keeps them.
                    if (this.radioTurn1.Checked)
                    {
                        linSetLine.AnglePat = 0;
                        linSetLine.dspAngle = 0;
                        linSetLine.Angle = 0;
                        linSetLine.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        linSetLine.Gradiention = this.cmbFillGra.SelectedIndex;
                    }
                    else if (this.radioTurn2.Checked)
                    {
                        // Clockwise stores the typed angle as is. Counter-clockwise stores its
                        // negative in Angle, so 30 gives Angle -30, and dspAngle stays 30 for
                        // display.
                        linSetLine.AnglePat = 1;
                        linSetLine.dspAngle = System.Convert.ToDouble(this.txtAngle.Text.Trim());
                        linSetLine.Angle = linSetLine.dspAngle;
                    }
                    else if (this.radioTurn3.Checked)
                    {
                        linSetLine.AnglePat = 2;
                        linSetLine.dspAngle = System.Convert.ToDouble(this.txtAngle.Text.Trim());
                        linSetLine.Angle = -linSetLine.dspAngle;
                    }
                    if (linSetLine.TYRatioFix == true)
                    {
                        // Height divided by width in millimetres: the default box (0,0)-(30,30)
                        // gives 1.0, and X 10→40 with Y 5→20 gives 15/30 = 0.5.
                        linSetLine.TYRatio = (linSetLine.pointY_ - linSetLine.pointY) / (linSetLine.pointX_ - linSetLine.pointX);
                    }
                    // -1 when the group combo is disabled or has no selection.
                    linSetLine.GroupCol = this.cmbGroupCol.SelectedIndex;
                    My.LabelOption.SetOutPage(ref linSetLine.OutPage, this.cmbOutPage.SelectedIndex);

                    // With 3 existing records the new array has length 4. After the copy loop ii
                    // equals 3, which is the slot the new record takes.
                    My.MyClass.objSetLine = new My.setLine[intLinSize + 1];
                    for (ii = 0; ii < objlinSetLineWk.Length; ii++)
                    {
                        My.MyClass.objSetLine[ii] = objlinSetLineWk[ii];
                    }
                    My.MyClass.objSetLine[ii] = linSetLine;

                    ///定数の設定
                    My.SetPrintNumber.SetPrintNumPlus();
                    ///定数の初期値
                    My.MyClass.objSetLine[(My.MyClass.objSetLine.Length - 1)].PrintNum = 0;
                    ///ﾌｫｰﾑに反映
                    My.SetPrintNumber.SetPrintNumData();
                }
                else if (pub_iPat == 1) //更新
                {
                    // Edits a copy of the record, so the dot-size checks below can return without
                    // changing the stored record.
                    My.setLine stlTmp = new My.setLine();

                    My.CopyObject.CopyLineObj(this.pri_SetLine, stlTmp, 1);

                    stlTmp.Kind = this.cmbShape.SelectedIndex;
                    stlTmp.ARGB = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_Color);
                    stlTmp.Alpha = 255 - this.tbAlpha.Value;    //透過度
                    stlTmp.AntiAlias = this.chkAntiAlias.Checked;      //ｱﾝﾁｴｲﾘｱｽ

                    if (this.cmbDashStyle.SelectedIndex == -1)
                    {
                        stlTmp.DashStyle = 0;
                    }
                    else
                    {
                        stlTmp.DashStyle = this.pri_DashStyle[this.cmbDashStyle.SelectedIndex];
                    }
                    stlTmp.Thick = System.Convert.ToDouble(numUpDown.Value);
                    stlTmp.pointX = System.Convert.ToDouble(txtX.Text);
                    stlTmp.pointY = System.Convert.ToDouble(txtY.Text);
                    stlTmp.pointX_ = System.Convert.ToDouble(txtX_.Text);
                    stlTmp.pointY_ = System.Convert.ToDouble(txtY_.Text);

                    //始点と終点が近い場合は警告
                    if (stlTmp.Kind != 0)
                    {
                        //ﾄﾞｯﾄで求める
                        if (My.MyClass.FrmLabelObj.pub_myGraph.MmToDotX(stlTmp.pointX_ - stlTmp.pointX) < 5)
                        {
                            // Shapes other than a line need at least 5 screen dots between start
                            // and end on each axis, measured by the label view's mm-to-dot
                            // conversion. An end point left of or above its start gives a negative
                            // difference and also fails.
                            My.MyClass.ExceptionMessageBox(0, "X座標の始点終点を確認して下さい（画面上で始点終点の差が5ﾄﾞｯﾄ以上必要）", "frmLine.btnSet_Click", "", MessageBoxIcon.Error);
                            return;
                        }
                        //ﾄﾞｯﾄで求める
                        if (My.MyClass.FrmLabelObj.pub_myGraph.MmToDotY(stlTmp.pointY_ - stlTmp.pointY) < 5)
                        {
                            My.MyClass.ExceptionMessageBox(0, "Y座標の始点終点を確認して下さい（画面上で始点終点の差が5ﾄﾞｯﾄ以上必要）", "frmLine.btnSet_Click", "", MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Every record saved here is marked Checked, as in add mode.
                    stlTmp.Checked = true;

                    if (stlTmp.Kind == 2 || stlTmp.Kind == 4) //長方形と楕円
                    {
                        stlTmp.Fill = this.chkFill.Checked;
                        stlTmp.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor);
                        stlTmp.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        stlTmp.Gradiention = this.cmbFillGra.SelectedIndex;//ｸﾞﾗﾃﾞｰｼｮﾝ
                        stlTmp.TYRatioFix = this.chkTYRatioFix.Checked;
                    }
                    else if (stlTmp.Kind == 1 || stlTmp.Kind == 3) //正方形と円
                    {
                        stlTmp.Fill = this.chkFill.Checked;
                        stlTmp.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor);
                        stlTmp.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        stlTmp.Gradiention = this.cmbFillGra.SelectedIndex;//ｸﾞﾗﾃﾞｰｼｮﾝ
                        // As in add mode, squares and circles always keep a fixed ratio.
                        stlTmp.TYRatioFix = true;
                    }
                    else if (stlTmp.Kind == 0)
                    {
                        // For a line, the second fill colour is stored as picked.
                        stlTmp.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color)).ConvertToString(this.pri_FillColor1);
                        // For a line, the gradient choice is stored as selected, as in add mode.
                        stlTmp.Gradiention = this.cmbFillGra.SelectedIndex;
                    }
                    // The same angle rules as add mode: clockwise stores +dspAngle and
                    // counter-clockwise stores -dspAngle in Angle.
                    if (this.radioTurn1.Checked)
                    {
                        stlTmp.AnglePat = 0;
                        stlTmp.dspAngle =0;
                        stlTmp.Angle = 0;
                    }
                    else if (this.radioTurn2.Checked)
                    {
                        stlTmp.AnglePat = 1;
                        stlTmp.dspAngle = System.Convert.ToDouble(this.txtAngle.Text.Trim());
                        stlTmp.Angle = stlTmp.dspAngle;
                    }
                    else if (this.radioTurn3.Checked)
                    {
                        stlTmp.AnglePat = 2;
                        stlTmp.dspAngle = System.Convert.ToDouble(this.txtAngle.Text.Trim());
                        stlTmp.Angle = -stlTmp.dspAngle;
                    }
                    if (stlTmp.TYRatioFix == true)
                    {
                        // Recomputed from the edited coordinates, so a moved end point also
                        // updates the stored ratio.
                        stlTmp.TYRatio = (stlTmp.pointY_ - stlTmp.pointY) / (stlTmp.pointX_ - stlTmp.pointX);
                    }
                    // The corner index is read after the shape handling, whatever the current
                    // shape.
                    stlTmp.LineJoin = this.cmbKado.SelectedIndex;

                    stlTmp.GroupCol = this.cmbGroupCol.SelectedIndex;
                    My.LabelOption.SetOutPage(ref stlTmp.OutPage, this.cmbOutPage.SelectedIndex);

                    // Writes the edited copy back into pri_SetLine only after every check has
                    // passed.
                    My.CopyObject.CopyLineObj(stlTmp, this.pri_SetLine, 1);

                }

                // Runs after either mode's changes are applied: MakeObjHistory, then the print
                // button update, then the draw-timing flag.
                My.HistoryManagement.MakeObjHistory();

                //印刷ﾎﾞﾀﾝの状態更新
                frmLabel.ToolUpdateButtonEnabled();
                //描画ﾀｲﾐﾝｸﾞ設定
                My.MyClass.LabelDrawTiming = 1;

                // Add mode closes the form after saving; edit mode leaves it open so the user can
                // keep adjusting the same record.
                if (this.pub_iPat == 0)
                {
                    My.MyClass.WhenMakeNewObjectClosedToUndoMenu();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Conversion and other errors from either mode are reported in one message box,
                // and the form stays open.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLine.btnSet_Click", "", MessageBoxIcon.Error);
            }
        }
    }
}
