/*
 * Dialog that adds a new grid object to MyClass.objSetGrid or edits an existing one, depending on
 * pub_iPat (0 adds, 1 re-edits the entry at pub_iIndex). frmLine_Load fills the controls with
 * defaults or from the stored setGrid. The nine colour swatch combos keep their picks in pri_
 * colour fields through cmbColor_MouseDown, and each combo's Tag says which field it sets.
 * btnSet_Click turns the controls into a setGrid whose lines sit in three arrays: the four outer
 * edges, the inner vertical lines and the inner horizontal lines, laid out at a pitch of 40 across
 * and 5 down from the top-left point. On edit it works on a copy, grows or trims the line arrays,
 * shifts every line by the change in position, then copies the result back; GatherBetweenCol and
 * GatherBetweenRow can then space the inner lines evenly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Drawing.Imaging;

namespace PeldaRia
{
	using My;

	/// <summary>
	/// Every result of this form is written into the shared MyClass.objSetGrid array; the form
	/// itself keeps only pri_SetGrid and the working colours.
	/// </summary>
	public class frmGrid : System.Windows.Forms.Form
	{
		
		#region "Win フォーム デザイナ生成コード "

		/// <summary>
		/// Only builds the controls; the caller must set pub_iPat, and pub_iIndex for a re-edit,
		/// before the form loads, because frmLine_Load reads them.
		/// </summary>
		public frmGrid()
		{
			
			//This call is required by the Win Form Designer.
			InitializeComponent();
		}
		//フォームは Dispose をオーバーライドしてコンポーネント一覧を消去します。
		
		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call, so the components container that
			// owns toolTip is released only then; the base call runs in both cases.
			if (disposing) {
				if (! (components == null)) {
                    components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnEnd;
		/// <summary>
		/// Used as a colour swatch rather than a list: it has no items, and its BackColor shows the
		/// line colour picked through cmbColor_MouseDown with Tag 0.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbColor;
		private System.Windows.Forms.NumericUpDown numUpDown;
		private System.Windows.Forms.ComboBox cmbDashStyle;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Column count; txtCol_TextChanged keeps it an integer of at least 1, and MaxLength 2 caps
        /// it at 99.
        /// </summary>
        private System.Windows.Forms.TextBox txtCol;
        private System.Windows.Forms.TextBox txtRow;
        private System.Windows.Forms.CheckBox chkCol;
        private System.Windows.Forms.CheckBox chkRow;
        private System.Windows.Forms.ComboBox cmbFillColor;
        private System.Windows.Forms.CheckBox chkFill;
        private System.Windows.Forms.Label lblOutPage;
        private System.Windows.Forms.ComboBox cmbOutPage;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblGroupCol;
        private System.Windows.Forms.ComboBox cmbGroupCol;
        private System.Windows.Forms.CheckBox chkMoreTopColor;
        private System.Windows.Forms.ComboBox cmbMoreTopColor;
        private System.Windows.Forms.CheckBox chkTopColor;
        private System.Windows.Forms.CheckBox chkBottomColor;
        private System.Windows.Forms.ComboBox cmbTopColor;
        private System.Windows.Forms.ComboBox cmbBottomColor;
        private System.Windows.Forms.GroupBox grpTopBottomColor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbBottomGra;
        private System.Windows.Forms.ComboBox cmbTopGra;
        private System.Windows.Forms.ComboBox cmbMoreTopGra;
        private System.Windows.Forms.ComboBox cmbFillGra;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Slider from 0 to 255 whose value is stored inverted as setGrid.Alpha = 255 - Value, so
        /// the slider at 0 saves Alpha 255 and at 255 saves 0.
        /// </summary>
        private System.Windows.Forms.TrackBar tbAlpha;
        private System.Windows.Forms.CheckBox chkArc1;
        private System.Windows.Forms.CheckBox chkArc2;
        private System.Windows.Forms.CheckBox chkArc3;
        private System.Windows.Forms.CheckBox chkArc4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtArcX;
        private System.Windows.Forms.TextBox txtArcY;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbBottomColor1;
        private System.Windows.Forms.ComboBox cmbTopColor1;
        private System.Windows.Forms.ComboBox cmbMoreTopColor1;
        private System.Windows.Forms.ComboBox cmbFillColor1;
        private System.Windows.Forms.CheckBox chkAntiAlias;
        //メモ : 以下のプロシージャは Windows Form デザイナで必要です
        //Windows フォーム デザイナを使用して変更できます。  
        //コード エディタは使用しないでください。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrid));
            this.btnSet = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.cmbDashStyle = new System.Windows.Forms.ComboBox();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.txtRow = new System.Windows.Forms.TextBox();
            this.chkCol = new System.Windows.Forms.CheckBox();
            this.chkRow = new System.Windows.Forms.CheckBox();
            this.cmbFillColor = new System.Windows.Forms.ComboBox();
            this.chkFill = new System.Windows.Forms.CheckBox();
            this.lblOutPage = new System.Windows.Forms.Label();
            this.cmbOutPage = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblGroupCol = new System.Windows.Forms.Label();
            this.cmbGroupCol = new System.Windows.Forms.ComboBox();
            this.chkMoreTopColor = new System.Windows.Forms.CheckBox();
            this.cmbMoreTopColor = new System.Windows.Forms.ComboBox();
            this.chkTopColor = new System.Windows.Forms.CheckBox();
            this.chkBottomColor = new System.Windows.Forms.CheckBox();
            this.cmbTopColor = new System.Windows.Forms.ComboBox();
            this.cmbBottomColor = new System.Windows.Forms.ComboBox();
            this.grpTopBottomColor = new System.Windows.Forms.GroupBox();
            this.cmbBottomColor1 = new System.Windows.Forms.ComboBox();
            this.cmbTopColor1 = new System.Windows.Forms.ComboBox();
            this.cmbMoreTopColor1 = new System.Windows.Forms.ComboBox();
            this.cmbBottomGra = new System.Windows.Forms.ComboBox();
            this.cmbTopGra = new System.Windows.Forms.ComboBox();
            this.cmbMoreTopGra = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbFillColor1 = new System.Windows.Forms.ComboBox();
            this.cmbFillGra = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbAlpha = new System.Windows.Forms.TrackBar();
            this.chkArc1 = new System.Windows.Forms.CheckBox();
            this.chkArc2 = new System.Windows.Forms.CheckBox();
            this.chkArc3 = new System.Windows.Forms.CheckBox();
            this.chkArc4 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtArcX = new System.Windows.Forms.TextBox();
            this.txtArcY = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chkAntiAlias = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.grpTopBottomColor.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(170, 404);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(68, 28);
            this.btnSet.TabIndex = 38;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(260, 404);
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
            this.cmbColor.Location = new System.Drawing.Point(246, 26);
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
            this.numUpDown.Location = new System.Drawing.Point(54, 50);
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
            this.cmbDashStyle.Location = new System.Drawing.Point(246, 50);
            this.cmbDashStyle.Name = "cmbDashStyle";
            this.cmbDashStyle.Size = new System.Drawing.Size(96, 20);
            this.cmbDashStyle.TabIndex = 44;
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(30, 90);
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
            this.txtY.Location = new System.Drawing.Point(114, 90);
            this.txtY.MaxLength = 8;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(62, 19);
            this.txtY.TabIndex = 47;
            this.txtY.Tag = "2";
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(182, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 49;
            this.label1.Text = "色";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(182, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 51;
            this.label3.Text = "実線/点線";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 52;
            this.label4.Text = "太さ";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(14, 74);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(107, 12);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "左上からの位置(mm)";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(14, 94);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(16, 16);
            this.lbl3.TabIndex = 54;
            this.lbl3.Text = "X";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(98, 94);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(18, 16);
            this.lbl4.TabIndex = 55;
            this.lbl4.Text = "Y";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "列数";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(72, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 16);
            this.label5.TabIndex = 57;
            this.label5.Text = "行数";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(46, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 16);
            this.label6.TabIndex = 58;
            this.label6.Text = "×";
            // 
            // txtCol
            // 
            this.txtCol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCol.Location = new System.Drawing.Point(12, 26);
            this.txtCol.MaxLength = 2;
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(29, 19);
            this.txtCol.TabIndex = 59;
            this.txtCol.Tag = "0";
            this.txtCol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCol.TextChanged += new System.EventHandler(this.txtCol_TextChanged);
            // 
            // txtRow
            // 
            this.txtRow.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtRow.Location = new System.Drawing.Point(70, 26);
            this.txtRow.MaxLength = 2;
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(29, 19);
            this.txtRow.TabIndex = 60;
            this.txtRow.Tag = "0";
            this.txtRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRow.TextChanged += new System.EventHandler(this.txtRow_TextChanged);
            // 
            // chkCol
            // 
            this.chkCol.Location = new System.Drawing.Point(14, 272);
            this.chkCol.Name = "chkCol";
            this.chkCol.Size = new System.Drawing.Size(128, 16);
            this.chkCol.TabIndex = 61;
            this.chkCol.Text = "列間ｻｲｽﾞを合わせる";
            // 
            // chkRow
            // 
            this.chkRow.Location = new System.Drawing.Point(148, 272);
            this.chkRow.Name = "chkRow";
            this.chkRow.Size = new System.Drawing.Size(128, 16);
            this.chkRow.TabIndex = 62;
            this.chkRow.Text = "行間ｻｲｽﾞを合わせる";
            // 
            // cmbFillColor
            // 
            this.cmbFillColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillColor.IntegralHeight = false;
            this.cmbFillColor.ItemHeight = 12;
            this.cmbFillColor.Location = new System.Drawing.Point(158, 28);
            this.cmbFillColor.MaxDropDownItems = 1;
            this.cmbFillColor.Name = "cmbFillColor";
            this.cmbFillColor.Size = new System.Drawing.Size(36, 20);
            this.cmbFillColor.TabIndex = 235;
            this.cmbFillColor.Tag = "1";
            this.cmbFillColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // chkFill
            // 
            this.chkFill.Location = new System.Drawing.Point(4, 30);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(144, 16);
            this.chkFill.TabIndex = 234;
            this.chkFill.Text = "全体塗りつぶし有り";
            this.chkFill.CheckedChanged += new System.EventHandler(this.chkFill_CheckedChanged);
            // 
            // lblOutPage
            // 
            this.lblOutPage.AutoSize = true;
            this.lblOutPage.Location = new System.Drawing.Point(24, 380);
            this.lblOutPage.Name = "lblOutPage";
            this.lblOutPage.Size = new System.Drawing.Size(57, 12);
            this.lblOutPage.TabIndex = 288;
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
            this.cmbOutPage.Location = new System.Drawing.Point(104, 378);
            this.cmbOutPage.Name = "cmbOutPage";
            this.cmbOutPage.Size = new System.Drawing.Size(230, 20);
            this.cmbOutPage.TabIndex = 289;
            this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1500;
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 300;
            this.toolTip.ShowAlways = true;
            // 
            // lblGroupCol
            // 
            this.lblGroupCol.AutoSize = true;
            this.lblGroupCol.Location = new System.Drawing.Point(24, 358);
            this.lblGroupCol.Name = "lblGroupCol";
            this.lblGroupCol.Size = new System.Drawing.Size(64, 12);
            this.lblGroupCol.TabIndex = 293;
            this.lblGroupCol.Text = "ｸﾞﾙｰﾌﾟ選択";
            // 
            // cmbGroupCol
            // 
            this.cmbGroupCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCol.Location = new System.Drawing.Point(104, 354);
            this.cmbGroupCol.Name = "cmbGroupCol";
            this.cmbGroupCol.Size = new System.Drawing.Size(230, 20);
            this.cmbGroupCol.TabIndex = 292;
            this.cmbGroupCol.SelectedIndexChanged += new System.EventHandler(this.cmbGroupCol_SelectedIndexChanged);
            // 
            // chkMoreTopColor
            // 
            this.chkMoreTopColor.Location = new System.Drawing.Point(4, 30);
            this.chkMoreTopColor.Name = "chkMoreTopColor";
            this.chkMoreTopColor.Size = new System.Drawing.Size(152, 18);
            this.chkMoreTopColor.TabIndex = 297;
            this.chkMoreTopColor.Text = "最上段色塗りつぶし有り";
            // 
            // cmbMoreTopColor
            // 
            this.cmbMoreTopColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMoreTopColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoreTopColor.IntegralHeight = false;
            this.cmbMoreTopColor.ItemHeight = 12;
            this.cmbMoreTopColor.Location = new System.Drawing.Point(158, 28);
            this.cmbMoreTopColor.MaxDropDownItems = 1;
            this.cmbMoreTopColor.Name = "cmbMoreTopColor";
            this.cmbMoreTopColor.Size = new System.Drawing.Size(36, 20);
            this.cmbMoreTopColor.TabIndex = 298;
            this.cmbMoreTopColor.Tag = "3";
            this.cmbMoreTopColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // chkTopColor
            // 
            this.chkTopColor.Location = new System.Drawing.Point(4, 52);
            this.chkTopColor.Name = "chkTopColor";
            this.chkTopColor.Size = new System.Drawing.Size(152, 18);
            this.chkTopColor.TabIndex = 299;
            this.chkTopColor.Text = "行の上段色塗りつぶし有り";
            // 
            // chkBottomColor
            // 
            this.chkBottomColor.Location = new System.Drawing.Point(4, 74);
            this.chkBottomColor.Name = "chkBottomColor";
            this.chkBottomColor.Size = new System.Drawing.Size(154, 18);
            this.chkBottomColor.TabIndex = 300;
            this.chkBottomColor.Text = "行の下段色塗りつぶし有り";
            // 
            // cmbTopColor
            // 
            this.cmbTopColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTopColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopColor.IntegralHeight = false;
            this.cmbTopColor.ItemHeight = 12;
            this.cmbTopColor.Location = new System.Drawing.Point(158, 50);
            this.cmbTopColor.MaxDropDownItems = 1;
            this.cmbTopColor.Name = "cmbTopColor";
            this.cmbTopColor.Size = new System.Drawing.Size(36, 20);
            this.cmbTopColor.TabIndex = 301;
            this.cmbTopColor.Tag = "5";
            this.cmbTopColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // cmbBottomColor
            // 
            this.cmbBottomColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbBottomColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBottomColor.IntegralHeight = false;
            this.cmbBottomColor.ItemHeight = 12;
            this.cmbBottomColor.Location = new System.Drawing.Point(158, 72);
            this.cmbBottomColor.MaxDropDownItems = 1;
            this.cmbBottomColor.Name = "cmbBottomColor";
            this.cmbBottomColor.Size = new System.Drawing.Size(36, 20);
            this.cmbBottomColor.TabIndex = 302;
            this.cmbBottomColor.Tag = "7";
            this.cmbBottomColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // grpTopBottomColor
            // 
            this.grpTopBottomColor.Controls.Add(this.cmbBottomColor1);
            this.grpTopBottomColor.Controls.Add(this.cmbTopColor1);
            this.grpTopBottomColor.Controls.Add(this.cmbMoreTopColor1);
            this.grpTopBottomColor.Controls.Add(this.cmbBottomGra);
            this.grpTopBottomColor.Controls.Add(this.cmbTopGra);
            this.grpTopBottomColor.Controls.Add(this.cmbMoreTopGra);
            this.grpTopBottomColor.Controls.Add(this.label7);
            this.grpTopBottomColor.Controls.Add(this.chkMoreTopColor);
            this.grpTopBottomColor.Controls.Add(this.cmbBottomColor);
            this.grpTopBottomColor.Controls.Add(this.cmbMoreTopColor);
            this.grpTopBottomColor.Controls.Add(this.cmbTopColor);
            this.grpTopBottomColor.Controls.Add(this.chkTopColor);
            this.grpTopBottomColor.Controls.Add(this.chkBottomColor);
            this.grpTopBottomColor.Location = new System.Drawing.Point(8, 170);
            this.grpTopBottomColor.Name = "grpTopBottomColor";
            this.grpTopBottomColor.Size = new System.Drawing.Size(340, 96);
            this.grpTopBottomColor.TabIndex = 303;
            this.grpTopBottomColor.TabStop = false;
            this.grpTopBottomColor.Text = "全体塗りつぶし有りが優先されます";
            // 
            // cmbBottomColor1
            // 
            this.cmbBottomColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbBottomColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBottomColor1.IntegralHeight = false;
            this.cmbBottomColor1.ItemHeight = 12;
            this.cmbBottomColor1.Location = new System.Drawing.Point(196, 72);
            this.cmbBottomColor1.MaxDropDownItems = 1;
            this.cmbBottomColor1.Name = "cmbBottomColor1";
            this.cmbBottomColor1.Size = new System.Drawing.Size(36, 20);
            this.cmbBottomColor1.TabIndex = 313;
            this.cmbBottomColor1.Tag = "8";
            this.cmbBottomColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // cmbTopColor1
            // 
            this.cmbTopColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTopColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopColor1.IntegralHeight = false;
            this.cmbTopColor1.ItemHeight = 12;
            this.cmbTopColor1.Location = new System.Drawing.Point(196, 50);
            this.cmbTopColor1.MaxDropDownItems = 1;
            this.cmbTopColor1.Name = "cmbTopColor1";
            this.cmbTopColor1.Size = new System.Drawing.Size(36, 20);
            this.cmbTopColor1.TabIndex = 312;
            this.cmbTopColor1.Tag = "6";
            this.cmbTopColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // cmbMoreTopColor1
            // 
            this.cmbMoreTopColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMoreTopColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoreTopColor1.IntegralHeight = false;
            this.cmbMoreTopColor1.ItemHeight = 12;
            this.cmbMoreTopColor1.Location = new System.Drawing.Point(196, 28);
            this.cmbMoreTopColor1.MaxDropDownItems = 1;
            this.cmbMoreTopColor1.Name = "cmbMoreTopColor1";
            this.cmbMoreTopColor1.Size = new System.Drawing.Size(36, 20);
            this.cmbMoreTopColor1.TabIndex = 311;
            this.cmbMoreTopColor1.Tag = "4";
            this.cmbMoreTopColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // cmbBottomGra
            // 
            this.cmbBottomGra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBottomGra.Items.AddRange(new object[] {
            "なし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            this.cmbBottomGra.Location = new System.Drawing.Point(234, 72);
            this.cmbBottomGra.Name = "cmbBottomGra";
            this.cmbBottomGra.Size = new System.Drawing.Size(102, 20);
            this.cmbBottomGra.TabIndex = 310;
            // 
            // cmbTopGra
            // 
            this.cmbTopGra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopGra.Items.AddRange(new object[] {
            "なし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            this.cmbTopGra.Location = new System.Drawing.Point(234, 50);
            this.cmbTopGra.Name = "cmbTopGra";
            this.cmbTopGra.Size = new System.Drawing.Size(102, 20);
            this.cmbTopGra.TabIndex = 309;
            // 
            // cmbMoreTopGra
            // 
            this.cmbMoreTopGra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoreTopGra.Items.AddRange(new object[] {
            "なし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            this.cmbMoreTopGra.Location = new System.Drawing.Point(234, 28);
            this.cmbMoreTopGra.Name = "cmbMoreTopGra";
            this.cmbMoreTopGra.Size = new System.Drawing.Size(102, 20);
            this.cmbMoreTopGra.TabIndex = 308;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(254, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 12);
            this.label7.TabIndex = 303;
            this.label7.Text = "ｸﾞﾗﾃﾞｰｼｮﾝ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbFillColor1);
            this.groupBox1.Controls.Add(this.cmbFillGra);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chkFill);
            this.groupBox1.Controls.Add(this.cmbFillColor);
            this.groupBox1.Location = new System.Drawing.Point(8, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 52);
            this.groupBox1.TabIndex = 304;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "全体塗りつぶし";
            // 
            // cmbFillColor1
            // 
            this.cmbFillColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFillColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFillColor1.IntegralHeight = false;
            this.cmbFillColor1.ItemHeight = 12;
            this.cmbFillColor1.Location = new System.Drawing.Point(196, 28);
            this.cmbFillColor1.MaxDropDownItems = 1;
            this.cmbFillColor1.Name = "cmbFillColor1";
            this.cmbFillColor1.Size = new System.Drawing.Size(36, 20);
            this.cmbFillColor1.TabIndex = 308;
            this.cmbFillColor1.Tag = "2";
            this.cmbFillColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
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
            this.cmbFillGra.Location = new System.Drawing.Point(234, 28);
            this.cmbFillGra.Name = "cmbFillGra";
            this.cmbFillGra.Size = new System.Drawing.Size(102, 20);
            this.cmbFillGra.TabIndex = 307;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(254, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 12);
            this.label8.TabIndex = 305;
            this.label8.Text = "ｸﾞﾗﾃﾞｰｼｮﾝ";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(204, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 16);
            this.label10.TabIndex = 312;
            this.label10.Text = "透明度";
            // 
            // tbAlpha
            // 
            this.tbAlpha.AutoSize = false;
            this.tbAlpha.LargeChange = 1;
            this.tbAlpha.Location = new System.Drawing.Point(246, 74);
            this.tbAlpha.Margin = new System.Windows.Forms.Padding(1);
            this.tbAlpha.Maximum = 255;
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbAlpha.Size = new System.Drawing.Size(96, 20);
            this.tbAlpha.TabIndex = 311;
            this.tbAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chkArc1
            // 
            this.chkArc1.AutoSize = true;
            this.chkArc1.Location = new System.Drawing.Point(6, 18);
            this.chkArc1.Name = "chkArc1";
            this.chkArc1.Size = new System.Drawing.Size(48, 16);
            this.chkArc1.TabIndex = 314;
            this.chkArc1.Text = "左上";
            this.chkArc1.UseVisualStyleBackColor = true;
            // 
            // chkArc2
            // 
            this.chkArc2.AutoSize = true;
            this.chkArc2.Location = new System.Drawing.Point(6, 36);
            this.chkArc2.Name = "chkArc2";
            this.chkArc2.Size = new System.Drawing.Size(48, 16);
            this.chkArc2.TabIndex = 318;
            this.chkArc2.Text = "左下";
            this.chkArc2.UseVisualStyleBackColor = true;
            // 
            // chkArc3
            // 
            this.chkArc3.AutoSize = true;
            this.chkArc3.Location = new System.Drawing.Point(62, 36);
            this.chkArc3.Name = "chkArc3";
            this.chkArc3.Size = new System.Drawing.Size(48, 16);
            this.chkArc3.TabIndex = 319;
            this.chkArc3.Text = "右下";
            this.chkArc3.UseVisualStyleBackColor = true;
            // 
            // chkArc4
            // 
            this.chkArc4.AutoSize = true;
            this.chkArc4.Location = new System.Drawing.Point(62, 18);
            this.chkArc4.Name = "chkArc4";
            this.chkArc4.Size = new System.Drawing.Size(48, 16);
            this.chkArc4.TabIndex = 320;
            this.chkArc4.Text = "右上";
            this.chkArc4.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtArcX);
            this.groupBox2.Controls.Add(this.txtArcY);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.chkArc1);
            this.groupBox2.Controls.Add(this.chkArc3);
            this.groupBox2.Controls.Add(this.chkArc4);
            this.groupBox2.Controls.Add(this.chkArc2);
            this.groupBox2.Location = new System.Drawing.Point(8, 292);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(340, 56);
            this.groupBox2.TabIndex = 321;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "4角丸め有りと円弧サイズ設定";
            // 
            // txtArcX
            // 
            this.txtArcX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtArcX.Location = new System.Drawing.Point(200, 32);
            this.txtArcX.MaxLength = 8;
            this.txtArcX.Name = "txtArcX";
            this.txtArcX.Size = new System.Drawing.Size(62, 19);
            this.txtArcX.TabIndex = 322;
            this.txtArcX.Tag = "0";
            this.txtArcX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtArcY
            // 
            this.txtArcY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtArcY.Location = new System.Drawing.Point(264, 32);
            this.txtArcY.MaxLength = 8;
            this.txtArcY.Name = "txtArcY";
            this.txtArcY.Size = new System.Drawing.Size(62, 19);
            this.txtArcY.TabIndex = 323;
            this.txtArcY.Tag = "2";
            this.txtArcY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(290, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 16);
            this.label11.TabIndex = 325;
            this.label11.Text = "Y";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(224, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 324;
            this.label12.Text = "X";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(118, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 12);
            this.label9.TabIndex = 321;
            this.label9.Text = "円弧半径(mm)";
            // 
            // chkAntiAlias
            // 
            this.chkAntiAlias.Location = new System.Drawing.Point(246, 94);
            this.chkAntiAlias.Name = "chkAntiAlias";
            this.chkAntiAlias.Size = new System.Drawing.Size(96, 16);
            this.chkAntiAlias.TabIndex = 322;
            this.chkAntiAlias.Text = "ｱﾝﾁｴｲﾘｱｽ";
            // 
            // frmGrid
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(356, 440);
            this.Controls.Add(this.chkAntiAlias);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbAlpha);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpTopBottomColor);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lblGroupCol);
            this.Controls.Add(this.cmbGroupCol);
            this.Controls.Add(this.lblOutPage);
            this.Controls.Add(this.txtRow);
            this.Controls.Add(this.txtCol);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.cmbOutPage);
            this.Controls.Add(this.chkRow);
            this.Controls.Add(this.chkCol);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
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
            this.Name = "frmGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｸﾞﾘｯﾄﾞ登録";
            this.Load += new System.EventHandler(this.frmLine_Load);
            this.Closed += new System.EventHandler(this.frmGrid_Closed);
            this.Activated += new System.EventHandler(this.frmGrid_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.grpTopBottomColor.ResumeLayout(false);
            this.grpTopBottomColor.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        // 呼び元から設定
        public int pub_iPat;                // 0:新規設定、1:再設定
        /// <summary>
        /// Read only on the re-edit path, where frmLine_Load takes this element of
        /// MyClass.objSetGrid as pri_SetGrid.
        /// </summary>
        public int pub_iIndex;              // 変更対象のObjArrayの添え字
        public Point pub_Point;

        /// <summary>
        /// The designer-wired handlers from here down each forward to an overload with the same
        /// name, passing sender where the logic must know which control fired.
        /// </summary>
        private void frmLine_Load(object sender, System.EventArgs e)
		{
            frmLine_Load();
        }
        private void frmGrid_Activated(object sender, System.EventArgs e)
        {
            frmGrid_Activated();
        }
        private void frmGrid_Closed(object sender, System.EventArgs e)
        {
            frmGrid_Closed();
        }
        private void btnEnd_Click(object sender, System.EventArgs e)
		{
            btnEnd_Click();
		}
        /// <summary>
        /// Shared by all nine colour combos; the overload reads the sender's Tag to decide which
        /// colour field it updates.
        /// </summary>
        private void cmbColor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            cmbColor_MouseDown(sender);
        }
        /// <summary>
        /// Wired to txtX and txtY only; the arc radius boxes have no such handler.
        /// </summary>
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            txt_TextChanged(sender);
        }
        private void txtCol_TextChanged(object sender, System.EventArgs e)
        {
            txtCol_TextChanged(sender);
        }
        private void txtRow_TextChanged(object sender, System.EventArgs e)
        {
            txtRow_TextChanged(sender);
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

        private void chkFill_CheckedChanged(object sender, System.EventArgs e)
        {
            chkFill_CheckedChanged(sender);
        }


		/// <summary>
		/// Working colours; these defaults (black line, white fills) apply to a new grid and are
		/// replaced from the stored strings on re-edit. btnSet_Click turns them back into strings
		/// with the same Color TypeConverter.
		/// </summary>
		private Color pri_Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("Black");
        private Color pri_FillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        /// <summary>
        /// Each fill area has a second colour, set by the combos whose Tag is 2, 4, 6 or 8 and
        /// saved as the matching ...ARGBFill1 string.
        /// </summary>
        private Color pri_FillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_MoreTopFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_MoreTopFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_TopFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_TopFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_BottomFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        private Color pri_BottomFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("White");
        /// <summary>
        /// Maps a cmbDashStyle index to the number stored in setGrid.DashStyle. The combo lists Dot
        /// last, so index 4 stores 2 and index 2 (DashDot) stores 3. frmLine_Load fills it in.
        /// </summary>
        private int[] pri_DashStyle = new int[5];
        /// <summary>
        /// The grid being re-edited; it stays null for a new grid, and cmbColor_MouseDown uses that
        /// null to choose black or white as its starting colour.
        /// </summary>
        private setGrid pri_SetGrid;
        /// <summary>
        /// pri_DashStyle is filled first because the re-edit branch searches it to turn the stored
        /// DashStyle back into a combo index.
        /// </summary>
        private void frmLine_Load()
        {
            pri_DashStyle[0] = 0;       // Solid
            pri_DashStyle[1] = 1;       // Dash
            pri_DashStyle[2] = 3;       // DashDot
            pri_DashStyle[3] = 4;       // DashDotDot
            pri_DashStyle[4] = 2;       // Dot


            // Runs with cmbGroupCol before any selection is made on it, so the Items.Count bound
            // check in the re-edit branch sees whatever list this call leaves.
            frmSet.SetKojinCol(cmbGroupCol);

            // A new grid starts as 1 by 1 at 10.00, 10.00 with 3.00 arcs and no page or group
            // choice. Setting these Text values raises the TextChanged handlers, which accept them
            // unchanged.
            if (pub_iPat == 0) // 新規設定
            {
                btnSet.Text = "追加";
                txtCol.Text = "1";
                txtRow.Text = "1";
                txtX.Text = "10.00";
                txtY.Text = "10.00";


                cmbGroupCol.Enabled = false;
                lblGroupCol.Enabled = false;
                // No group selection; btnSet_Click then saves -1 as GroupCol.
                cmbGroupCol.SelectedIndex = -1;
                cmbOutPage.Enabled = true;
                lblOutPage.Enabled = true;
                // No page choice either; the -1 goes as it is to LabelOption.SetOutPage on save.
                cmbOutPage.SelectedIndex = -1;
                // Gradient combos start at index 0 (none), so a selection exists to save for every
                // fill area.
                cmbFillGra.SelectedIndex = 0;
                cmbMoreTopGra.SelectedIndex = 0;
                cmbTopGra.SelectedIndex = 0;
                cmbBottomGra.SelectedIndex = 0;
                txtArcX.Text = "3.00";
                txtArcY.Text = "3.00";
            }
            else if (pub_iPat == 1) // 再設定
            {
                btnSet.Text = "設定";
                
                
                // setGrid is compared with null elsewhere in this form, so it is a reference type
                // and pri_SetGrid is the same object as the array element. The final CopyGridObj
                // in btnSet_Click writes into it.
                pri_SetGrid = MyClass.objSetGrid[pub_iIndex];

                txtCol.Text = pri_SetGrid.sizeWH.Width.ToString();
                txtRow.Text = pri_SetGrid.sizeWH.Height.ToString();
                // Reverses the inversion used on save: a stored Alpha of 200 puts the slider at
                // 55.
                tbAlpha.Value = 255 - pri_SetGrid.Alpha;
                chkAntiAlias.Checked = pri_SetGrid.AntiAlias;
                // Stored colours are strings produced by the Color TypeConverter in btnSet_Click
                // and are parsed back here with the same converter.
                pri_Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGB);
                cmbColor.BackColor = pri_Color;

                pri_FillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGBFill);
                pri_FillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGBFill1);
                // Assigning Checked raises chkFill_CheckedChanged when the value changes, so a
                // stored Fill of true disables the top and bottom colour group here.
                chkFill.Checked = pri_SetGrid.Fill;
                cmbFillColor.BackColor = pri_FillColor;
                cmbFillColor1.BackColor = pri_FillColor1;
                cmbFillGra.SelectedIndex = pri_SetGrid.Gradiention;
                
                pri_MoreTopFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.MoreTopARGBFill);
                pri_MoreTopFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.MoreTopARGBFill1);
                chkMoreTopColor.Checked = pri_SetGrid.MoreTopFill;
                cmbMoreTopColor.BackColor = pri_MoreTopFillColor;
                cmbMoreTopColor1.BackColor = pri_MoreTopFillColor1;
                cmbMoreTopGra.SelectedIndex = pri_SetGrid.MoreTopGradiention;

                pri_TopFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.TopARGBFill);
                pri_TopFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.TopARGBFill1);
                chkTopColor.Checked = pri_SetGrid.TopFill;
                cmbTopColor.BackColor = pri_TopFillColor;
                cmbTopColor1.BackColor = pri_TopFillColor1;
                cmbTopGra.SelectedIndex = pri_SetGrid.TopGradiention;

                pri_BottomFillColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.BottomARGBFill);
                pri_BottomFillColor1 = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.BottomARGBFill1);
                chkBottomColor.Checked = pri_SetGrid.BottomFill;
                cmbBottomColor.BackColor = pri_BottomFillColor;
                cmbBottomColor1.BackColor = pri_BottomFillColor1;
                cmbBottomGra.SelectedIndex = pri_SetGrid.BottomGradiention;

                // NumericUpDown.Value throws for a number outside the control's range, which the
                // designer leaves at the default 0 to 100.
                numUpDown.Value = Convert.ToDecimal(pri_SetGrid.Thick);
                // Format #0.00 always shows two decimals, e.g. 5 becomes 5.00 and 0.5 becomes
                // 0.50.
                txtX.Text = pri_SetGrid.pointX.ToString("#0.00");
                txtY.Text = pri_SetGrid.pointY.ToString("#0.00");
                chkCol.Checked = pri_SetGrid.AdjustCol;
                chkRow.Checked = pri_SetGrid.AdjustRow;
                // 点線種類
                for (int i = 0; i < 5; i++)
                {
                    // Linear search of the five-entry map; if no entry matches, cmbDashStyle keeps
                    // no selection and a later save stores 0.
                    if (pri_DashStyle[i] == pri_SetGrid.DashStyle)
                    {
                        cmbDashStyle.SelectedIndex = i;
                        break;
                    }
                }

                // Per their captions, chkArc1 to chkArc4 are the left-top, left-bottom,
                // right-bottom and right-top corners.
                chkArc1.Checked = pri_SetGrid.objArc.LTChecked;
                chkArc2.Checked = pri_SetGrid.objArc.LBChecked;
                chkArc3.Checked = pri_SetGrid.objArc.RBChecked;
                chkArc4.Checked = pri_SetGrid.objArc.RTChecked;
                txtArcX.Text = pri_SetGrid.objArc.ArcX.ToString("#0.00");
                txtArcY.Text = pri_SetGrid.objArc.ArcY.ToString("#0.00");

                cmbOutPage.Enabled = true;
                lblOutPage.Enabled = true;
                // Assigning SelectedIndex raises cmbOutPage_SelectedIndexChanged, which already
                // toggles cmbGroupCol. The branch below repeats the toggle and restores the stored
                // group.
                cmbOutPage.SelectedIndex = pri_SetGrid.OutPage;
                if (cmbOutPage.SelectedIndex == 1 || cmbOutPage.SelectedIndex == 2)
                {
                    cmbGroupCol.Enabled = true;
                    lblGroupCol.Enabled = true;
                    // A stored GroupCol past the end of the current list becomes -1 instead of
                    // throwing; e.g. GroupCol 5 with 3 items gives no selection.
                    cmbGroupCol.SelectedIndex = pri_SetGrid.GroupCol < cmbGroupCol.Items.Count ? pri_SetGrid.GroupCol : -1;
                }
                else
                {
                    cmbGroupCol.Enabled = false;
                    lblGroupCol.Enabled = false;
                }

            }
            
            // Registers this window with the main form's window menu; frmGrid_Closed removes it
            // again using the same caption.
            MyClass.FrmObj.makeWindowMenu(this);

        }
        private void frmGrid_Activated()
        {
            // Runs each time the dialog gains focus and passes the caption to the main form.
            MyClass.FrmObj.chkWindow(this.Text, null, 1);


        }
        private void frmGrid_Closed()
        {
            MyClass.FrmObj.delWindowMenu(this.Text);

        }


        private void btnEnd_Click()
        {

            // Closing here leaves MyClass.objSetGrid as it was, since only btnSet_Click writes to
            // it.
            this.Close();
        }

        /// <summary>
        /// The dialog's starting colour comes from the saved object, not from the pri_ field. On a
        /// re-edit it therefore starts at the stored colour even after another pick in this
        /// session. For a new grid it starts at black for the line and white for fills.
        /// </summary>
        private void cmbColor_MouseDown(object sender)
        {
            ColorDialog objColorDialog = new ColorDialog();
            ComboBox objComboBox = (ComboBox)sender;

            objColorDialog.AllowFullOpen = true;
            objColorDialog.AnyColor = true;
            // Fallback starting colour for a Tag outside 0 to 8.
            objColorDialog.Color = System.Drawing.Color.Black;
            // Tags map as follows: 0 line colour, 1 and 2 overall fill pair, 3 and 4 top-most row
            // pair, 5 and 6 row-top pair, 7 and 8 row-bottom pair.
            if (objComboBox.Tag.ToString() == "0")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.Black;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGB);
                }
            }
            else if (objComboBox.Tag.ToString() == "1")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGBFill);
                }
            }
            else if (objComboBox.Tag.ToString() == "2")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.ARGBFill1);
                }
            }
            else if (objComboBox.Tag.ToString() == "3")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.MoreTopARGBFill);
                }
            }
            else if (objComboBox.Tag.ToString() == "4")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.MoreTopARGBFill1);
                }
            }
            else if (objComboBox.Tag.ToString() == "5")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.TopARGBFill);
                }
            }
            else if (objComboBox.Tag.ToString() == "6")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.TopARGBFill1);
                }
            }
            else if (objComboBox.Tag.ToString() == "7")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.BottomARGBFill);
                }
            }
            else if (objComboBox.Tag.ToString() == "8")
            {
                if (pri_SetGrid == null)
                {
                    objColorDialog.Color = System.Drawing.Color.White;
                }
                else
                {
                    objColorDialog.Color = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pri_SetGrid.BottomARGBFill1);
                }
            }

            // FullOpen false shows only the basic palette at first; AllowFullOpen still lets the
            // user expand it.
            objColorDialog.CustomColors = null;
            objColorDialog.FullOpen = false;
            objColorDialog.ShowHelp = false;
            objColorDialog.SolidColorOnly = false;

            // Cancel leaves both the swatch and the pri_ field as they were.
            if (objColorDialog.ShowDialog() == DialogResult.OK)
            {
                objComboBox.BackColor = objColorDialog.Color;
                // ForeColor matches BackColor so the combo shows only the colour block.
                objComboBox.ForeColor = objColorDialog.Color;
                if (objComboBox.Tag.ToString() == "0")
                {
                    pri_Color = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "1")
                {
                    pri_FillColor = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "2")
                {
                    pri_FillColor1 = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "3")
                {
                    pri_MoreTopFillColor = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "4")
                {
                    pri_MoreTopFillColor1 = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "5")
                {
                    pri_TopFillColor = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "6")
                {
                    pri_TopFillColor1 = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "7")
                {
                    pri_BottomFillColor = objColorDialog.Color;
                }
                else if (objComboBox.Tag.ToString() == "8")
                {
                    pri_BottomFillColor1 = objColorDialog.Color;
                }

            }

            // A new dialog is built on every mouse press and released here after each one.
            objColorDialog.Dispose();
        }

        /// <summary>
        /// Checking overall fill disables the whole top-most, top and bottom group, as that group's
        /// caption says overall fill takes precedence. The group's check states are still saved as
        /// they stand.
        /// </summary>
        private void chkFill_CheckedChanged(object sender)
        {
            CheckBox objCheckBox = (CheckBox)sender;
            if (objCheckBox.Checked == true)
            {
                grpTopBottomColor.Enabled = false;
            }
            else
            {
                grpTopBottomColor.Enabled = true;
            }

        }
        /// <summary>
        /// Assigning Text inside TextChanged raises the event again; the replacement "1" parses and
        /// is at least 1, so the second call changes nothing and the recursion stops.
        /// </summary>
        private void txtCol_TextChanged(object sender)
        {
            TextBox objTB = (TextBox)sender;
            int intValue;

            // Empty text is handled on its own so a cleared box shows 1 at once; the TryParse test
            // below would also reset it.
            if (objTB.Text == "")
            {
                objTB.Text = "1";
            }
            // Examples: " 0" trims to 0 and is reset to 1, "ab" fails to parse and is reset, and
            // "12" stays.
            if (!int.TryParse(objTB.Text.Trim(), out intValue) || intValue < 1)
            {
                objTB.Text = "1";
            }
        }
        /// <summary>
        /// Same rules as txtCol_TextChanged, applied to the row count.
        /// </summary>
        private void txtRow_TextChanged(object sender)
        {
            TextBox objTB = (TextBox)sender;
            int intValue;

            if (objTB.Text == "")
            {
                objTB.Text = "1";
            }
            if (!int.TryParse(objTB.Text.Trim(), out intValue) || intValue < 1)
            {
                objTB.Text = "1";
            }
        }
        private void txt_TextChanged(object sender)
        {
            TextBox objTB = (TextBox)sender;

            if (objTB.Text == "")
            {
                objTB.Text = "10.00";
            }
        }

        private void cmbGroupCol_SelectedIndexChanged()
        {
            // The tooltip follows the chosen group column's text; when the selection is cleared to
            // -1 the combo's Text is empty and only the suffix remains.
            toolTip.SetToolTip(cmbGroupCol, cmbGroupCol.Text + "の順番でグループ化されます");
        }

        private void cmbOutPage_SelectedIndexChanged()
        {
            // Indexes 1 and 2 are the group-first-page and group-last-page choices, the only ones
            // that use a group column. Any other choice also clears the group, so -1 is saved.
            if (cmbOutPage.SelectedIndex == 1 || cmbOutPage.SelectedIndex == 2)
            {
                cmbGroupCol.Enabled = true;
                lblGroupCol.Enabled = true;
            }
            else
            {
                cmbGroupCol.Enabled = false;
                lblGroupCol.Enabled = false;
                cmbGroupCol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Both branches build the grid from the controls, and the shared steps at the end run only
        /// if no exception occurred. An exception, for example from a non-numeric text box, goes to
        /// the message box and leaves the form open.
        /// </summary>
        private void btnSet_Click()
        {
            try
            {
                #region "新規設定
                // New grid: the whole grid is built from scratch at the fixed 40 by 5 pitch.
                if (pub_iPat == 0) // 新規設定
                {
                    setGrid[] objDummy;
                    int intMax;
                    // The shared array is null before the first grid; an empty copy then makes the
                    // new array hold only this grid.
                    if (MyClass.objSetGrid == null)
                    {
                        objDummy = new setGrid[0];
                        intMax = 0;
                    }
                    else
                    {
                        // Existing grids are copied aside because the shared array is replaced by
                        // a longer one below.
                        objDummy = new setGrid[MyClass.objSetGrid.Length];
                        for (int j = 0; j < MyClass.objSetGrid.Length; j++)
                        {
                            objDummy[j] = MyClass.objSetGrid[j];
                        }
                        intMax = MyClass.objSetGrid.Length;
                    }


                    setGrid objSetGrid = new setGrid();
                    // Same inversion as in frmLine_Load: slider 55 saves Alpha 200.
                    objSetGrid.Alpha = 255 - tbAlpha.Value;
                    objSetGrid.AntiAlias = chkAntiAlias.Checked;
                    objSetGrid.ARGB = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_Color);
                    objSetGrid.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_FillColor);
                    objSetGrid.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_FillColor1);
                    objSetGrid.Fill = chkFill.Checked;
                    objSetGrid.Gradiention = cmbFillGra.SelectedIndex;

                    objSetGrid.MoreTopARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_MoreTopFillColor);
                    objSetGrid.MoreTopARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_MoreTopFillColor1);
                    objSetGrid.MoreTopFill = chkMoreTopColor.Checked;
                    objSetGrid.MoreTopGradiention = cmbMoreTopGra.SelectedIndex;

                    objSetGrid.TopARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_TopFillColor);
                    objSetGrid.TopARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_TopFillColor1);
                    objSetGrid.TopFill = chkTopColor.Checked;
                    objSetGrid.TopGradiention = cmbTopGra.SelectedIndex;

                    objSetGrid.BottomARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_BottomFillColor);
                    objSetGrid.BottomARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_BottomFillColor1);
                    objSetGrid.BottomFill = chkBottomColor.Checked;
                    objSetGrid.BottomGradiention = cmbBottomGra.SelectedIndex;

                    // With no dash choice, 0 is saved, the first map entry (Solid).
                    if (cmbDashStyle.SelectedIndex == -1)
                    {
                        objSetGrid.DashStyle = 0;
                    }
                    else
                    {
                        objSetGrid.DashStyle = pri_DashStyle[cmbDashStyle.SelectedIndex];
                    }
                    objSetGrid.Thick = System.Convert.ToDouble(numUpDown.Value);
                    // Throws for non-numeric text. The catch then reports it, and nothing is added
                    // because the shared array is only replaced further down.
                    objSetGrid.pointX = System.Convert.ToDouble(txtX.Text);
                    objSetGrid.pointY = System.Convert.ToDouble(txtY.Text);

                    // 表示領域での位置座標を求める
                    objSetGrid.pointX_dot = (int)(objSetGrid.pointX / MyClass.AppConfig.PaperSizeX * MyClass.FrmDesignObj.pic.Width + 0.5);
                    // Along with the X line above, this converts the position to pixels on the
                    // design picture by the ratio of paper to picture size and rounds half up.
                    // E.g. pointY 10.2 on a 100-unit paper drawn 400 pixels high gives 40.8 + 0.5
                    // = 41.3, stored as 41.
                    objSetGrid.pointY_dot = (int)(objSetGrid.pointY / MyClass.AppConfig.PaperSizeY * MyClass.FrmDesignObj.pic.Height + 0.5);

                    objSetGrid.Checked = true;

                    ///// 列
                    objSetGrid.sizeWH.Width = Convert.ToInt32(txtCol.Text.Trim());
                    // sizeWH holds counts, Width columns by Height rows, not a physical size; each
                    // cell is 40 wide and 5 high in the units of pointX and pointY.
                    objSetGrid.sizeWH.Height = Convert.ToInt32(txtRow.Text.Trim());
                    objSetGrid.AdjustCol = chkCol.Checked; ;
                    objSetGrid.AdjustRow = chkRow.Checked;

                    objSetGrid.GroupCol = cmbGroupCol.SelectedIndex;
                    LabelOption.SetOutPage(ref objSetGrid.OutPage, cmbOutPage.SelectedIndex);


                    // Outer edges in order left, bottom, right, top. With X 10, Y 10, 3 columns
                    // and 2 rows the edges run from x 10 to 130 and from y 10 to 20.
                    objSetGrid.objSetLine1 = new setLine[4];            // 外枠は設定領域で固定
                    objSetGrid.objSetLine1[0] = new setLine();          // 左
                    // The point order matters to the re-edit path: objSetLine1[3].pointX_ gives
                    // the right edge and objSetLine1[0].pointY_ the bottom edge.
                    LineSet(objSetGrid, objSetGrid.objSetLine1[0], 0 + objSetGrid.pointX, 0 + objSetGrid.pointY, 0 + objSetGrid.pointX, 5 * objSetGrid.sizeWH.Height + objSetGrid.pointY);
                    objSetGrid.objSetLine1[1] = new setLine();          // 下
                    LineSet(objSetGrid, objSetGrid.objSetLine1[1], 0 + objSetGrid.pointX, 5 * objSetGrid.sizeWH.Height + objSetGrid.pointY, 40 * objSetGrid.sizeWH.Width + objSetGrid.pointX, 5 * objSetGrid.sizeWH.Height + objSetGrid.pointY);
                    objSetGrid.objSetLine1[2] = new setLine();          // 右
                    LineSet(objSetGrid, objSetGrid.objSetLine1[2], 40 * objSetGrid.sizeWH.Width + objSetGrid.pointX, 0 + objSetGrid.pointY, 40 * objSetGrid.sizeWH.Width + objSetGrid.pointX, 5 * objSetGrid.sizeWH.Height + objSetGrid.pointY);
                    objSetGrid.objSetLine1[3] = new setLine();          // 上
                    LineSet(objSetGrid, objSetGrid.objSetLine1[3], 0 + objSetGrid.pointX, 0 + objSetGrid.pointY, 40 * objSetGrid.sizeWH.Width + objSetGrid.pointX, 0 + objSetGrid.pointY);

                    // 4角丸め
                    objSetGrid.objArc.LTChecked = chkArc1.Checked;
                    // Corner flags and arc radii come from the check boxes and the two radius
                    // boxes.
                    objSetGrid.objArc.LBChecked = chkArc2.Checked;
                    objSetGrid.objArc.RBChecked = chkArc3.Checked;
                    objSetGrid.objArc.RTChecked = chkArc4.Checked;
                    objSetGrid.objArc.ArcX = Convert.ToDouble(txtArcX.Text.Trim());
                    objSetGrid.objArc.ArcY = Convert.ToDouble(txtArcY.Text.Trim());

                    // One inner vertical line per column boundary, so Width - 1 lines, and a
                    // single column gives an empty array. With X 10 and 3 columns they sit at x 50
                    // and 90.
                    objSetGrid.objSetLine2 = new setLine[objSetGrid.sizeWH.Width - 1];          // 内枠
                    for (int i = 0; i < objSetGrid.objSetLine2.Length; i++)
                    {
                        objSetGrid.objSetLine2[i] = new setLine();
                        LineSet(objSetGrid, objSetGrid.objSetLine2[i], 40 * (i + 1) + objSetGrid.pointX, 0 + objSetGrid.pointY, 40 * (i + 1) + objSetGrid.pointX, 5 * objSetGrid.sizeWH.Height + objSetGrid.pointY);
                    }
                    // Inner horizontal lines likewise number Height - 1; with Y 10 and 2 rows the
                    // one line sits at y 15.
                    objSetGrid.objSetLine3 = new setLine[objSetGrid.sizeWH.Height - 1];
                    for (int i = 0; i < objSetGrid.objSetLine3.Length; i++)
                    {
                        objSetGrid.objSetLine3[i] = new setLine();
                        LineSet(objSetGrid, objSetGrid.objSetLine3[i], 0 + objSetGrid.pointX, 5 * (i + 1) + objSetGrid.pointY, 40 * objSetGrid.sizeWH.Width + objSetGrid.pointX, 5 * (i + 1) + objSetGrid.pointY);
                    }

                    ///////////////////////////////////////////////
                    // 追加
                    MyClass.objSetGrid = new setGrid[intMax + 1];
                    // The new array keeps the old grids in their order and puts the new grid last.
                    for (int j = 0; j < objDummy.Length; j++)
                    {
                        MyClass.objSetGrid[j] = objDummy[j];
                    }
                    MyClass.objSetGrid[objDummy.Length] = objSetGrid;
                    // The new grid is already in the array when SetPrintNumber.SetPrintNumPlus
                    // runs, and its PrintNum is set to 0 before SetPrintNumData runs.
                    SetPrintNumber.SetPrintNumPlus();
                    MyClass.objSetGrid[MyClass.objSetGrid.Length - 1].PrintNum = 0;
                    SetPrintNumber.SetPrintNumData();



                    // Even spacing is applied to the same object that was just stored, so the
                    // stored grid gets the adjusted lines.
                    if (chkCol.Checked == true)
                    {
                        GatherBetweenCol(objSetGrid);
                    }
                    if (chkRow.Checked == true)
                    {
                        GatherBetweenRow(objSetGrid);
                    }

                }
                #endregion


                #region "再設定
                else if (pub_iPat == 1) // 再設定
                {
                    setLine[] objSetLine;
                    setLine objSetLine1;
                    int intOldLength;

                    // All changes are made on objDummySet, filled from pri_SetGrid by CopyGridObj,
                    // and copied back into pri_SetGrid at the end.
                    setGrid objDummySet = new setGrid();
                    CopyObject.CopyGridObj(pri_SetGrid, objDummySet, 1);

                    double dblPointX;
                    double dblPointY;
                    // New top-left position; RoundingOff adjusts it through ref before it is
                    // compared with the stored pointX below.
                    dblPointX = Convert.ToDouble(txtX.Text);
                    MyClass.RoundingOff(ref dblPointX, 2, 0);
                    dblPointY = Convert.ToDouble(txtY.Text);
                    MyClass.RoundingOff(ref dblPointY, 2, 0);

                    // intToumeidoow holds the new column count and intToumeidoo the new row count,
                    // read from txtCol and txtRow.
                    int intToumeidoow = Convert.ToInt32(txtCol.Text.Trim());
                    int intToumeidoo = Convert.ToInt32(txtRow.Text.Trim());

                    
                    double dblPointXmax;
                    double dblPointYmax;
                    // Provisional right and bottom edges: the old edge moved by 40 per added or
                    // removed column and 5 per row. E.g. a right edge at 130 with 3 columns going
                    // to 5 gives 210.
                    dblPointXmax = objDummySet.objSetLine1[3].pointX_ + 40 * (intToumeidoow - objDummySet.sizeWH.Width);
                    dblPointYmax = objDummySet.objSetLine1[0].pointY_ + 5 * (intToumeidoo - objDummySet.sizeWH.Height);

                     
                    ///////////////////////
                    // 枠線の増減
                    ///////////////////////
                    if (intToumeidoow != objDummySet.sizeWH.Width)          // 列数の変更有り
                    {
                        /////////////
                        //縦線
                        objSetLine = new setLine[objDummySet.objSetLine2.Length];
                        // The old inner vertical lines are copied aside before objSetLine2 is
                        // replaced by an array sized for the new count.
                        for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                        {
                            objSetLine[i] = objDummySet.objSetLine2[i];
                        }
                        intOldLength = objDummySet.objSetLine2.Length;
                        objDummySet.objSetLine2 = new setLine[intToumeidoow - 1];
                        if (objDummySet.objSetLine2.Length < intOldLength)
                        {
                            for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                            {
                                objDummySet.objSetLine2[i] = objSetLine[i];
                            }
                            dblPointXmax = objSetLine[objDummySet.objSetLine2.Length].pointX;

                        }
                        else
                        {
                            // More columns: every old line keeps its place, and the loop below
                            // fills the new slots.
                            for (int i = 0; i < intOldLength; i++)
                            {
                                objDummySet.objSetLine2[i] = objSetLine[i];
                            }
                        }

                        // Starts at the old length, so it adds nothing when the count shrank. New
                        // lines start at the old right edge and step 40: with the edge at 130 and
                        // 3 to 5 columns, the added lines sit at 130 and 170 and the edge moves to
                        // 210.
                        for (int i = objSetLine.Length, j = 0; i < objDummySet.objSetLine2.Length; i++, j++)
                        {
                            objSetLine1 = new setLine();

                            double dtemp2 = objDummySet.objSetLine1[2].pointX_ + 40 * j;
                            // LineSet copies the old thickness, colour and dash from pri_SetGrid;
                            // LineSet1 further down replaces them with the new ones. The end y is
                            // the provisional bottom, which is reset for all inner lines later.
                            LineSet(pri_SetGrid, objSetLine1, dtemp2, objDummySet.objSetLine1[0].pointY, dtemp2, dblPointYmax);

                            
                            objDummySet.objSetLine2[i] = objSetLine1;
                        }
                    }

                    // Rows change the same way as columns, with a pitch of 5 and the bottom edge
                    // taken from objSetLine1[0].
                    if (intToumeidoo != objDummySet.sizeWH.Height)       // 行数の変更有り
                    {
                        /////////////
                        //横線
                        objSetLine = new setLine[objDummySet.objSetLine3.Length];
                        for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                        {
                            objSetLine[i] = objDummySet.objSetLine3[i];
                        }
                        intOldLength = objDummySet.objSetLine3.Length;
                        objDummySet.objSetLine3 = new setLine[intToumeidoo - 1];
                        if (objDummySet.objSetLine3.Length < intOldLength)
                        {
                            for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                            {
                                objDummySet.objSetLine3[i] = objSetLine[i];
                            }
                            // When rows shrink, the bottom edge moves to the old horizontal line
                            // at the new length; vertical lines built above with the earlier value
                            // are corrected by the inner-line loop below.
                            dblPointYmax = objSetLine[objDummySet.objSetLine3.Length].pointY;

                        }
                        else
                        {
                            for (int i = 0; i < intOldLength; i++)
                            {
                                objDummySet.objSetLine3[i] = objSetLine[i];
                            }
                        }

                        for (int i = objSetLine.Length, j = 0; i < objDummySet.objSetLine3.Length; i++, j++)
                        {
                            objSetLine1 = new setLine();

                            // Added rows start at the old bottom edge and step 5; their end x uses
                            // dblPointXmax, which already reflects any column change above.
                            double dtemp2 = objDummySet.objSetLine1[0].pointY_ + 5 * j;
                            LineSet(pri_SetGrid, objSetLine1, objDummySet.objSetLine1[0].pointX, dtemp2, dblPointXmax, dtemp2);


                            objDummySet.objSetLine3[i] = objSetLine1;
                        }
                    }

                    


                    ///////////////
                    /// 外枠の変更
                    ///////////////
                    objDummySet.objSetLine1[0].pointY_ = dblPointYmax;
                    // The outer frame stretches to the final right and bottom: the bottom and
                    // right lines are moved whole, while the left and top lines have only their
                    // far end moved.
                    objDummySet.objSetLine1[1].pointX_ = dblPointXmax;
                    objDummySet.objSetLine1[1].pointY = dblPointYmax;
                    objDummySet.objSetLine1[1].pointY_ = dblPointYmax;
                    objDummySet.objSetLine1[2].pointX = dblPointXmax;
                    objDummySet.objSetLine1[2].pointX_ = dblPointXmax;
                    objDummySet.objSetLine1[2].pointY_ = dblPointYmax;
                    objDummySet.objSetLine1[3].pointX_ = dblPointXmax;


                    // 4角丸め
                    objDummySet.objArc.LTChecked = chkArc1.Checked;
                    // Corner flags and arc radii are taken from the controls, as in the add path.
                    objDummySet.objArc.LBChecked = chkArc2.Checked;
                    objDummySet.objArc.RBChecked = chkArc3.Checked;
                    objDummySet.objArc.RTChecked = chkArc4.Checked;
                    objDummySet.objArc.ArcX = Convert.ToDouble(txtArcX.Text.Trim());
                    objDummySet.objArc.ArcY = Convert.ToDouble(txtArcY.Text.Trim());
                    //////////////
                    // 内筋修正
                    //////////////
                    for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                    {
                        // Every inner vertical line, old or new, is made to end on the final
                        // bottom edge, and every horizontal line on the final right edge, so lines
                        // built before the other dimension changed still meet the frame.
                        objDummySet.objSetLine2[i].pointY_ = dblPointYmax;
                    }
                    for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                    {
                        objDummySet.objSetLine3[i].pointX_ = dblPointXmax;
                    }


                    /////
                    //座標移動
                    /////
                    if (dblPointX != objDummySet.pointX)
                    {
                        // The shift is the new position minus objDummySet.pointX, which still
                        // holds the old value until it is assigned further down. E.g. moving from
                        // 10 to 15 adds 5 to both ends of every line.
                        for (int i = 0; i < objDummySet.objSetLine1.Length; i++)
                        {
                            objDummySet.objSetLine1[i].pointX = objDummySet.objSetLine1[i].pointX + (dblPointX - objDummySet.pointX);
                            objDummySet.objSetLine1[i].pointX_ = objDummySet.objSetLine1[i].pointX_ + (dblPointX - objDummySet.pointX);
                        }
                        for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                        {
                            objDummySet.objSetLine2[i].pointX = objDummySet.objSetLine2[i].pointX + (dblPointX - objDummySet.pointX);
                            objDummySet.objSetLine2[i].pointX_ = objDummySet.objSetLine2[i].pointX_ + (dblPointX - objDummySet.pointX);
                        }
                        for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                        {
                            objDummySet.objSetLine3[i].pointX = objDummySet.objSetLine3[i].pointX + (dblPointX - objDummySet.pointX);
                            objDummySet.objSetLine3[i].pointX_ = objDummySet.objSetLine3[i].pointX_ + (dblPointX - objDummySet.pointX);
                        }
                    }

                    if (dblPointY != objDummySet.pointY)
                    {
                        // Same shift for Y, using the old objDummySet.pointY.
                        for (int i = 0; i < objDummySet.objSetLine1.Length; i++)
                        {
                            objDummySet.objSetLine1[i].pointY = objDummySet.objSetLine1[i].pointY + (dblPointY - objDummySet.pointY);
                            objDummySet.objSetLine1[i].pointY_ = objDummySet.objSetLine1[i].pointY_ + (dblPointY - objDummySet.pointY);
                        }
                        for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                        {
                            objDummySet.objSetLine2[i].pointY = objDummySet.objSetLine2[i].pointY + (dblPointY - objDummySet.pointY);
                            objDummySet.objSetLine2[i].pointY_ = objDummySet.objSetLine2[i].pointY_ + (dblPointY - objDummySet.pointY);
                        }
                        for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                        {
                            objDummySet.objSetLine3[i].pointY = objDummySet.objSetLine3[i].pointY + (dblPointY - objDummySet.pointY);
                            objDummySet.objSetLine3[i].pointY_ = objDummySet.objSetLine3[i].pointY_ + (dblPointY - objDummySet.pointY);
                        }
                    }


                    //////////////
                    // 枠線線の初期化
                    //////////////
                    objDummySet.Alpha = 255 - tbAlpha.Value;
                    // Appearance settings are copied from the controls exactly as in the add path.
                    objDummySet.AntiAlias = chkAntiAlias.Checked;
                    objDummySet.ARGB = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_Color);
                    objDummySet.ARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_FillColor);
                    objDummySet.ARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_FillColor1);
                    objDummySet.Fill = chkFill.Checked;
                    objDummySet.Gradiention = cmbFillGra.SelectedIndex;

                    objDummySet.MoreTopARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_MoreTopFillColor);
                    objDummySet.MoreTopARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_MoreTopFillColor1);
                    objDummySet.MoreTopFill = chkMoreTopColor.Checked;
                    objDummySet.MoreTopGradiention = cmbMoreTopGra.SelectedIndex;

                    objDummySet.TopARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_TopFillColor);
                    objDummySet.TopARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_TopFillColor1);
                    objDummySet.TopFill = chkTopColor.Checked;
                    objDummySet.TopGradiention = cmbTopGra.SelectedIndex;

                    objDummySet.BottomARGBFill = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_BottomFillColor);
                    objDummySet.BottomARGBFill1 = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(pri_BottomFillColor1);
                    objDummySet.BottomFill = chkBottomColor.Checked;
                    objDummySet.BottomGradiention = cmbBottomGra.SelectedIndex;

                    if (cmbDashStyle.SelectedIndex == -1)
                    {
                        objDummySet.DashStyle = 0;
                    }
                    else
                    {
                        objDummySet.DashStyle = pri_DashStyle[cmbDashStyle.SelectedIndex];
                    }
                    objDummySet.Thick = System.Convert.ToDouble(numUpDown.Value);
                    objDummySet.sizeWH.Width = intToumeidoow;
                    objDummySet.sizeWH.Height = intToumeidoo;
                    // pointX and pointY are updated only here, after the shift above has used
                    // their old values.
                    objDummySet.pointX = dblPointX;
                    objDummySet.pointY = dblPointY;
                    objDummySet.Checked = true;
                    objDummySet.AdjustCol = chkCol.Checked;
                    objDummySet.AdjustRow = chkRow.Checked;

                    objDummySet.GroupCol = cmbGroupCol.SelectedIndex;
                    LabelOption.SetOutPage(ref objDummySet.OutPage, cmbOutPage.SelectedIndex);

                    // Pushes the new thickness, colour and dash style onto every line, including
                    // those LineSet built with the old settings.
                    for (int i = 0; i < objDummySet.objSetLine1.Length; i++)
                    {
                        LineSet1(objDummySet, objDummySet.objSetLine1[i]);
                    }
                    for (int i = 0; i < objDummySet.objSetLine2.Length; i++)
                    {
                        LineSet1(objDummySet, objDummySet.objSetLine2[i]);
                    }
                    for (int i = 0; i < objDummySet.objSetLine3.Length; i++)
                    {
                        LineSet1(objDummySet, objDummySet.objSetLine3[i]);
                    }

                    // Writes the finished copy back into the grid object that MyClass.objSetGrid
                    // holds at pub_iIndex.
                    CopyObject.CopyGridObj(objDummySet, pri_SetGrid, 1);

                    if (chkCol.Checked == true)
                    {
                        // Even spacing runs on the stored grid after the copy-back and replaces
                        // the inner line positions kept or added above.
                        GatherBetweenCol(pri_SetGrid);
                    }
                    if (chkRow.Checked == true)
                    {
                        GatherBetweenRow(pri_SetGrid);
                    }


                }
                #endregion

                // Shared by both paths and reached only when nothing above threw.
                HistoryManagement.MakeObjHistory();
                frmLabel.ToolUpdateButtonEnabled();
                MyClass.LabelDrawTiming = 1;

                if (pub_iPat == 0) // 新規設定
                {
                    // Only a new grid closes the dialog; after a re-edit the form stays open, and
                    // pri_SetGrid still refers to the edited element.
                    MyClass.WhenMakeNewObjectClosedToUndoMenu();
                    this.Close();
                }
 
           }
            catch (Exception ex)
            {
                // The message names this method as its source; the form stays open so the value
                // can be corrected and the button pressed again.
                MyClass.ExceptionMessageBox(0, ex.Message, "frmGrid.btnSet_Click", "", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets both end points in the order start x, start y, end x, end y, and copies the grid's
        /// thickness, colour string and dash style onto the line.
        /// </summary>
        private void LineSet(setGrid in_SetGrid, setLine in_SetLine, double in_SX, double in_SY, double in_EX, double in_EY)
        {

            in_SetLine.pointX = in_SX;
            in_SetLine.pointY = in_SY;

            in_SetLine.pointX_ = in_EX;
            in_SetLine.pointY_ = in_EY;

            in_SetLine.Thick = in_SetGrid.Thick;
            in_SetLine.ARGB = in_SetGrid.ARGB;
            in_SetLine.DashStyle = in_SetGrid.DashStyle;

        }
        /// <summary>
        /// Refreshes only a line's appearance from the grid and leaves its coordinates alone.
        /// </summary>
        private void LineSet1(setGrid in_SetGrid, setLine in_SetLine)
        {

            in_SetLine.Thick = in_SetGrid.Thick;
            in_SetLine.ARGB = in_SetGrid.ARGB;
            in_SetLine.DashStyle = in_SetGrid.DashStyle;

        }
        // 縦グリッド線を均等割をする
        public static void GatherBetweenCol(setGrid in_SetGrid)
        {

            // The gap is the bottom edge's length divided by the column count. E.g. a bottom edge
            // from x 10 to 250 with 3 columns gives 80, so the inner lines go to 90 and 170.
            double MyRowGap = (in_SetGrid.objSetLine1[1].pointX_ - in_SetGrid.objSetLine1[1].pointX) / in_SetGrid.sizeWH.Width;


            for (int i = 0; i < in_SetGrid.objSetLine2.Length; i++)
            {
                in_SetGrid.objSetLine2[i].pointX = in_SetGrid.objSetLine1[1].pointX + MyRowGap * (i + 1);
                // Copying the start x to the end x makes each line exactly vertical.
                in_SetGrid.objSetLine2[i].pointX_ = in_SetGrid.objSetLine2[i].pointX;
            }

        }


        // 横グリッド線を均等割をする
        public static void GatherBetweenRow(setGrid in_SetGrid)
        {

            // Same rule for rows, using the left edge's height. E.g. a left edge from y 10 to 30
            // with 2 rows gives 10, so the one inner line goes to y 20.
            double MyColumnGap = (in_SetGrid.objSetLine1[0].pointY_ - in_SetGrid.objSetLine1[0].pointY) / in_SetGrid.sizeWH.Height;


            for (int i = 0; i < in_SetGrid.objSetLine3.Length; i++)
            {
                in_SetGrid.objSetLine3[i].pointY = in_SetGrid.objSetLine1[0].pointY + MyColumnGap * (i + 1);
                // Copying the start y to the end y makes each line exactly horizontal.
                in_SetGrid.objSetLine3[i].pointY_ = in_SetGrid.objSetLine3[i].pointY;
            }

        }



	}
}
