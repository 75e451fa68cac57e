/*
 * A dialog for editing the sequence-number settings held in pub_frmSet.pub_MakeSequenceNo. On Load
 * it copies each setting into the controls. The change handlers enable or disable the dependent
 * controls, such as the digit box, the fixed-text box versus the date format list, and the group
 * column. btnSet_Click parses the control values back into the same settings object and closes the
 * form, while Cancel closes it without writing anything. pub_frmSet must be assigned before the
 * form is shown, because Load reads it straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
	public class frmSequence : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkSeqAdd;
		private System.Windows.Forms.GroupBox grpSeq;
		private System.Windows.Forms.RadioButton radioAfter;
		private System.Windows.Forms.RadioButton radioBefore;
		private System.Windows.Forms.Label lblKeta;
		private System.Windows.Forms.TextBox txtKeta;
		private System.Windows.Forms.CheckBox chkKotei;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioAdd2;
		private System.Windows.Forms.TextBox txtKotei;
		private System.Windows.Forms.RadioButton radioAdd1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbFormat;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtStartNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbAddStr;
		private System.Windows.Forms.CheckBox chkZenkaku;
		private System.Windows.Forms.Label lblGroupCol;
		private System.Windows.Forms.Label lblOutPage;
		private System.Windows.Forms.ComboBox cmbOutPage;
		private System.Windows.Forms.ComboBox cmbGroupCol;
		private System.Windows.Forms.CheckBox chkStartNoGroup;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSequence));
			this.chkSeqAdd = new System.Windows.Forms.CheckBox();
			this.grpSeq = new System.Windows.Forms.GroupBox();
			this.chkStartNoGroup = new System.Windows.Forms.CheckBox();
			this.lblGroupCol = new System.Windows.Forms.Label();
			this.lblOutPage = new System.Windows.Forms.Label();
			this.cmbOutPage = new System.Windows.Forms.ComboBox();
			this.cmbGroupCol = new System.Windows.Forms.ComboBox();
			this.chkZenkaku = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbAddStr = new System.Windows.Forms.ComboBox();
			this.txtStartNo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbFormat = new System.Windows.Forms.ComboBox();
			this.radioAdd2 = new System.Windows.Forms.RadioButton();
			this.txtKotei = new System.Windows.Forms.TextBox();
			this.radioAdd1 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioBefore = new System.Windows.Forms.RadioButton();
			this.radioAfter = new System.Windows.Forms.RadioButton();
			this.lblKeta = new System.Windows.Forms.Label();
			this.txtKeta = new System.Windows.Forms.TextBox();
			this.chkKotei = new System.Windows.Forms.CheckBox();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpSeq.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkSeqAdd
			// 
			this.chkSeqAdd.AutoSize = true;
			this.chkSeqAdd.Location = new System.Drawing.Point(8, 8);
			this.chkSeqAdd.Name = "chkSeqAdd";
			this.chkSeqAdd.Size = new System.Drawing.Size(172, 16);
			this.chkSeqAdd.TabIndex = 0;
			this.chkSeqAdd.Text = "ｼｰｹﾝｽNoに文字列を付加する";
			this.chkSeqAdd.UseVisualStyleBackColor = true;
			this.chkSeqAdd.CheckedChanged += new System.EventHandler(this.chkSeqAdd_CheckedChanged);
			// 
			// grpSeq
			// 
			this.grpSeq.Controls.Add(this.chkStartNoGroup);
			this.grpSeq.Controls.Add(this.lblGroupCol);
			this.grpSeq.Controls.Add(this.lblOutPage);
			this.grpSeq.Controls.Add(this.cmbOutPage);
			this.grpSeq.Controls.Add(this.cmbGroupCol);
			this.grpSeq.Controls.Add(this.chkZenkaku);
			this.grpSeq.Controls.Add(this.label1);
			this.grpSeq.Controls.Add(this.cmbAddStr);
			this.grpSeq.Controls.Add(this.txtStartNo);
			this.grpSeq.Controls.Add(this.label2);
			this.grpSeq.Controls.Add(this.groupBox2);
			this.grpSeq.Controls.Add(this.groupBox1);
			this.grpSeq.Controls.Add(this.lblKeta);
			this.grpSeq.Controls.Add(this.txtKeta);
			this.grpSeq.Controls.Add(this.chkKotei);
			this.grpSeq.Location = new System.Drawing.Point(8, 28);
			this.grpSeq.Name = "grpSeq";
			this.grpSeq.Size = new System.Drawing.Size(294, 314);
			this.grpSeq.TabIndex = 1;
			this.grpSeq.TabStop = false;
			// 
			// chkStartNoGroup
			// 
			this.chkStartNoGroup.AutoSize = true;
			this.chkStartNoGroup.Location = new System.Drawing.Point(14, 290);
			this.chkStartNoGroup.Name = "chkStartNoGroup";
			this.chkStartNoGroup.Size = new System.Drawing.Size(275, 16);
			this.chkStartNoGroup.TabIndex = 290;
			this.chkStartNoGroup.Text = "指定ｸﾞﾙｰﾌﾟのﾃﾞｰﾀ変更時にｼｰｹﾝｽ開始番号にする";
			this.chkStartNoGroup.UseVisualStyleBackColor = true;
			this.chkStartNoGroup.CheckedChanged += new System.EventHandler(this.chkStartNoGroup_CheckedChanged);
			// 
			// lblGroupCol
			// 
			this.lblGroupCol.AutoSize = true;
			this.lblGroupCol.Location = new System.Drawing.Point(10, 244);
			this.lblGroupCol.Name = "lblGroupCol";
			this.lblGroupCol.Size = new System.Drawing.Size(64, 12);
			this.lblGroupCol.TabIndex = 288;
			this.lblGroupCol.Text = "ｸﾞﾙｰﾌﾟ選択";
			// 
			// lblOutPage
			// 
			this.lblOutPage.AutoSize = true;
			this.lblOutPage.Location = new System.Drawing.Point(10, 268);
			this.lblOutPage.Name = "lblOutPage";
			this.lblOutPage.Size = new System.Drawing.Size(63, 12);
			this.lblOutPage.TabIndex = 286;
			this.lblOutPage.Text = "更新ﾀｲﾐﾝｸﾞ";
			// 
			// cmbOutPage
			// 
			this.cmbOutPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutPage.Items.AddRange(new object[] {
			"ﾍﾟｰｼﾞ毎",
			"指定ｸﾞﾙｰﾌﾟのﾃﾞｰﾀ変更時"});
			this.cmbOutPage.Location = new System.Drawing.Point(80, 264);
			this.cmbOutPage.Name = "cmbOutPage";
			this.cmbOutPage.Size = new System.Drawing.Size(204, 20);
			this.cmbOutPage.TabIndex = 289;
			this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
			// 
			// cmbGroupCol
			// 
			this.cmbGroupCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroupCol.Location = new System.Drawing.Point(80, 240);
			this.cmbGroupCol.Name = "cmbGroupCol";
			this.cmbGroupCol.Size = new System.Drawing.Size(204, 20);
			this.cmbGroupCol.TabIndex = 287;
			// 
			// chkZenkaku
			// 
			this.chkZenkaku.AutoSize = true;
			this.chkZenkaku.Location = new System.Drawing.Point(14, 218);
			this.chkZenkaku.Name = "chkZenkaku";
			this.chkZenkaku.Size = new System.Drawing.Size(160, 16);
			this.chkZenkaku.TabIndex = 12;
			this.chkZenkaku.Text = "ｼｰｹﾝｽNoを全角表示にする";
			this.chkZenkaku.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 102);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 12);
			this.label1.TabIndex = 11;
			this.label1.Text = "ｼｰｹﾝｽNoの前又は後に付加する文字列";
			// 
			// cmbAddStr
			// 
			this.cmbAddStr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAddStr.FormattingEnabled = true;
			this.cmbAddStr.Items.AddRange(new object[] {
			"無し",
			"-",
			"_"});
			this.cmbAddStr.Location = new System.Drawing.Point(210, 98);
			this.cmbAddStr.Name = "cmbAddStr";
			this.cmbAddStr.Size = new System.Drawing.Size(58, 20);
			this.cmbAddStr.TabIndex = 10;
			// 
			// txtStartNo
			// 
			this.txtStartNo.Location = new System.Drawing.Point(102, 18);
			this.txtStartNo.Name = "txtStartNo";
			this.txtStartNo.Size = new System.Drawing.Size(46, 19);
			this.txtStartNo.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 12);
			this.label2.TabIndex = 8;
			this.label2.Text = "ｼｰｹﾝｽ開始番号";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbFormat);
			this.groupBox2.Controls.Add(this.radioAdd2);
			this.groupBox2.Controls.Add(this.txtKotei);
			this.groupBox2.Controls.Add(this.radioAdd1);
			this.groupBox2.Location = new System.Drawing.Point(6, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(282, 68);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "付加する文字列";
			// 
			// cmbFormat
			// 
			this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormat.FormattingEnabled = true;
			this.cmbFormat.Items.AddRange(new object[] {
			"yyyyMMdd",
			"yyyyMM",
			"yyyy",
			"MMdd",
			"MM",
			"dd",
			"HHmmss",
			"HHmm",
			"HH",
			"mmss",
			"mm",
			"ss",
			"yyyyMMddHHmmss",
			"yyyyMMddHHmm",
			"YYYYMMDDHH"});
			this.cmbFormat.Location = new System.Drawing.Point(88, 38);
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Size = new System.Drawing.Size(190, 20);
			this.cmbFormat.TabIndex = 7;
			// 
			// radioAdd2
			// 
			this.radioAdd2.AutoSize = true;
			this.radioAdd2.Location = new System.Drawing.Point(6, 40);
			this.radioAdd2.Name = "radioAdd2";
			this.radioAdd2.Size = new System.Drawing.Size(77, 16);
			this.radioAdd2.TabIndex = 6;
			this.radioAdd2.TabStop = true;
			this.radioAdd2.Text = "日付/時間";
			this.radioAdd2.UseVisualStyleBackColor = true;
			// 
			// txtKotei
			// 
			this.txtKotei.Location = new System.Drawing.Point(88, 14);
			this.txtKotei.Name = "txtKotei";
			this.txtKotei.Size = new System.Drawing.Size(190, 19);
			this.txtKotei.TabIndex = 5;
			// 
			// radioAdd1
			// 
			this.radioAdd1.AutoSize = true;
			this.radioAdd1.Location = new System.Drawing.Point(6, 16);
			this.radioAdd1.Name = "radioAdd1";
			this.radioAdd1.Size = new System.Drawing.Size(83, 16);
			this.radioAdd1.TabIndex = 1;
			this.radioAdd1.TabStop = true;
			this.radioAdd1.Text = "固定文字列";
			this.radioAdd1.UseVisualStyleBackColor = true;
			this.radioAdd1.CheckedChanged += new System.EventHandler(this.radioAdd1_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioBefore);
			this.groupBox1.Controls.Add(this.radioAfter);
			this.groupBox1.Location = new System.Drawing.Point(6, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(128, 56);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// radioBefore
			// 
			this.radioBefore.AutoSize = true;
			this.radioBefore.Location = new System.Drawing.Point(6, 16);
			this.radioBefore.Name = "radioBefore";
			this.radioBefore.Size = new System.Drawing.Size(113, 16);
			this.radioBefore.TabIndex = 0;
			this.radioBefore.TabStop = true;
			this.radioBefore.Text = "前に文字列を付加";
			this.radioBefore.UseVisualStyleBackColor = true;
			// 
			// radioAfter
			// 
			this.radioAfter.AutoSize = true;
			this.radioAfter.Location = new System.Drawing.Point(6, 34);
			this.radioAfter.Name = "radioAfter";
			this.radioAfter.Size = new System.Drawing.Size(113, 16);
			this.radioAfter.TabIndex = 1;
			this.radioAfter.TabStop = true;
			this.radioAfter.Text = "後に文字列を付加";
			this.radioAfter.UseVisualStyleBackColor = true;
			// 
			// lblKeta
			// 
			this.lblKeta.AutoSize = true;
			this.lblKeta.Location = new System.Drawing.Point(250, 124);
			this.lblKeta.Name = "lblKeta";
			this.lblKeta.Size = new System.Drawing.Size(17, 12);
			this.lblKeta.TabIndex = 5;
			this.lblKeta.Text = "桁";
			// 
			// txtKeta
			// 
			this.txtKeta.Location = new System.Drawing.Point(204, 120);
			this.txtKeta.Name = "txtKeta";
			this.txtKeta.Size = new System.Drawing.Size(46, 19);
			this.txtKeta.TabIndex = 4;
			// 
			// chkKotei
			// 
			this.chkKotei.AutoSize = true;
			this.chkKotei.Location = new System.Drawing.Point(12, 122);
			this.chkKotei.Name = "chkKotei";
			this.chkKotei.Size = new System.Drawing.Size(193, 16);
			this.chkKotei.TabIndex = 3;
			this.chkKotei.Text = "ｼｰｹﾝｽNoを固定桁にして0を埋める";
			this.chkKotei.UseVisualStyleBackColor = true;
			this.chkKotei.CheckedChanged += new System.EventHandler(this.chkKotei_CheckedChanged);
			// 
			// btnSet
			// 
			this.btnSet.Location = new System.Drawing.Point(158, 348);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(68, 26);
			this.btnSet.TabIndex = 2;
			this.btnSet.Text = "設定";
			this.btnSet.UseVisualStyleBackColor = true;
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(234, 348);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 26);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSequence
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(309, 382);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.grpSeq);
			this.Controls.Add(this.chkSeqAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSequence";
			this.Text = "ｼｰｹﾝｽNo作成";
			this.Load += new System.EventHandler(this.frmSequence_Load);
			this.grpSeq.ResumeLayout(false);
			this.grpSeq.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public frmSequence()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Owner whose pub_MakeSequenceNo is both the source of the initial values and the target
		/// of btnSet_Click; it is read without a null check.
		/// </summary>
		public frmSet pub_frmSet;

		private void frmSequence_Load(object sender, EventArgs e)
		{
			// シーケンスNoを付加する　設定
			this.grpSeq.Enabled = this.pub_frmSet.pub_MakeSequenceNo.Checked;
			this.chkSeqAdd.Checked = this.pub_frmSet.pub_MakeSequenceNo.Checked;

			this.txtStartNo.Text = this.pub_frmSet.pub_MakeSequenceNo.StartNo.ToString();

			//Format元位置の設定
			if (this.pub_frmSet.pub_MakeSequenceNo.AddBeforeAfter)
				this.radioBefore.Checked = true;
			else
				this.radioAfter.Checked = true;

			// 付加する文字列の設定
			this.cmbAddStr.SelectedIndex = this.pub_frmSet.pub_MakeSequenceNo.AddStrIndex;

			//桁数指定の設定
			if (this.pub_frmSet.pub_MakeSequenceNo.Kotei)
			{
				this.txtKeta.Text = this.pub_frmSet.pub_MakeSequenceNo.Keta.ToString();
				this.txtKeta.Enabled = true;
				this.lblKeta.Enabled = true;
			}
			else
			{
				this.txtKeta.Text = this.pub_frmSet.pub_MakeSequenceNo.Keta.ToString();
				this.txtKeta.Enabled = false;
				this.lblKeta.Enabled = false;
			}
			// If this changes the check state, chkKotei_CheckedChanged runs and reapplies the same
			// enabled state and digit text set just above.
			this.chkKotei.Checked = this.pub_frmSet.pub_MakeSequenceNo.Kotei;

			// 付加する文字列の種類
			if (this.pub_frmSet.pub_MakeSequenceNo.AddTextKind)
			{
				// Checking one radio button unchecks the other, so radioAdd1_CheckedChanged can
				// fire here and sets the same text and enabled states as this branch.
				this.radioAdd1.Checked = true;
				this.txtKotei.Text = this.pub_frmSet.pub_MakeSequenceNo.Text;
				this.txtKotei.Enabled = true;
				this.cmbFormat.Enabled = false;
			}
			else
			{
				this.radioAdd2.Checked = true;
				this.cmbFormat.Text = this.pub_frmSet.pub_MakeSequenceNo.Format;
				this.txtKotei.Enabled = false;
				this.cmbFormat.Enabled = true;
			}

			// ｼｰｹﾝｽNo作成　全角数字を表示させる
			this.chkZenkaku.Checked = pub_frmSet.pub_MakeSequenceNo.Zenkaku;

			// グループ単位・データ変更単位　シーケンスＮｏを作成する
			// ﾕｰｻﾞｰ持ちの場合は個人情報を作成　項目のセット
			frmSet.SetKojinCol(this.cmbGroupCol);
			// Setting this index fires cmbOutPage_SelectedIndexChanged, which clears cmbGroupCol's
			// selection. The saved group column must therefore be restored after this line, and
			// SetKojinCol must fill the list before it.
			cmbOutPage.SelectedIndex = pub_frmSet.pub_MakeSequenceNo.OutPage;
			if (this.cmbOutPage.SelectedIndex == 1)
			{
				cmbGroupCol.Enabled = true;
				lblGroupCol.Enabled = true;
				// Keeps the index within the list. For example, with 3 items and a saved GroupCol
				// of 3, the selection falls back to -1 (no selection).
				if (this.cmbGroupCol.Items.Count > this.pub_frmSet.pub_MakeSequenceNo.GroupCol)
				{
					this.cmbGroupCol.SelectedIndex = this.pub_frmSet.pub_MakeSequenceNo.GroupCol;
				}
				else
				{
					this.cmbGroupCol.SelectedIndex = -1;
				}
				chkStartNoGroup.Enabled = false;
			}
			else
			{
				cmbGroupCol.Enabled = false;
				lblGroupCol.Enabled = false;
				cmbGroupCol.SelectedIndex = (this.cmbGroupCol.Items.Count > this.pub_frmSet.pub_MakeSequenceNo.GroupCol) ? this.pub_frmSet.pub_MakeSequenceNo.GroupCol : -1;
				chkStartNoGroup.Enabled = true;
			}
			//開始番号をグループ単位変更時に実施
			chkStartNoGroup.Checked = this.pub_frmSet.pub_MakeSequenceNo.StartNoGroup;
		}

		private void chkSeqAdd_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = (CheckBox)sender;

			//ｼｰｹﾝｽNoを付加するのチェック状態←→グループ　利用可不可
			if (chk.Checked)
			{
				this.grpSeq.Enabled = true;
			}
			else
			{
				this.grpSeq.Enabled = false;
			}
		}

		/// <summary>
		/// The digit count shown comes from the saved settings in both branches, so unchecking and
		/// rechecking discards any unsaved edit in txtKeta.
		/// </summary>
		private void chkKotei_CheckedChanged(object sender, EventArgs e)
		{
			//桁数の指定
			CheckBox chk = (CheckBox)sender;

			if (chk.Checked)
			{
				// 固定桁を表示
				this.txtKeta.Text = this.pub_frmSet.pub_MakeSequenceNo.Keta.ToString();
				this.txtKeta.Enabled = true;
				this.lblKeta.Enabled = true;
			}
			else
			{
				// 固定桁を表示させない
				this.txtKeta.Text = this.pub_frmSet.pub_MakeSequenceNo.Keta.ToString();
				this.txtKeta.Enabled = false;
				this.lblKeta.Enabled = false;
			}

		}

		/// <summary>
		/// Wired only to radioAdd1. Selecting radioAdd2 reaches this handler through radioAdd1
		/// becoming unchecked, which is when the else branch runs.
		/// </summary>
		private void radioAdd1_CheckedChanged(object sender, EventArgs e)
		{
			// 付加する文字列の指定
			RadioButton rdo = (RadioButton)sender;

			if (rdo.Checked == true)
			{
				// 固定文字列のテキストボックスを利用可能にする
				this.txtKotei.Text = this.pub_frmSet.pub_MakeSequenceNo.Text;
				this.txtKotei.Enabled = true;
				this.cmbFormat.Enabled = false;
			}
			else
			{
				// 日付/時間の書式を利用可能にする
				this.cmbFormat.Text = this.pub_frmSet.pub_MakeSequenceNo.Format;
				this.txtKotei.Enabled = false;
				this.cmbFormat.Enabled = true;
			}
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			//ｼｰｹﾝｽNoを付加する
			this.pub_frmSet.pub_MakeSequenceNo.Checked = this.chkSeqAdd.Checked;

			//ｼｰｹﾝｽNo開始番号
			int parsed;

			// Text that is not an integer, including an empty box, stores 1. Negative numbers
			// parse and are stored as they are.
			if (int.TryParse(this.txtStartNo.Text, out parsed))
			{
				this.pub_frmSet.pub_MakeSequenceNo.StartNo = parsed;
			}
			else
			{
				this.pub_frmSet.pub_MakeSequenceNo.StartNo = 1;
			}

			//Format元位置
			this.pub_frmSet.pub_MakeSequenceNo.AddBeforeAfter = this.radioBefore.Checked;

			//付加する文字列
			this.pub_frmSet.pub_MakeSequenceNo.AddStrIndex = this.cmbAddStr.SelectedIndex;

			//桁数指定
			this.pub_frmSet.pub_MakeSequenceNo.Kotei = this.chkKotei.Checked;

			// The digit count is saved even when fixed digits is off, and unparsable text falls
			// back to 1.
			if (int.TryParse(this.txtKeta.Text, out parsed))
			{
				this.pub_frmSet.pub_MakeSequenceNo.Keta = parsed;
			}
			else
			{
				this.pub_frmSet.pub_MakeSequenceNo.Keta = 1;
			}

			//付加する文字列の種類
			this.pub_frmSet.pub_MakeSequenceNo.AddTextKind = this.radioAdd1.Checked;
			// Both the fixed text and the date format are stored whichever kind is selected;
			// AddTextKind decides which one applies.
			this.pub_frmSet.pub_MakeSequenceNo.Text = this.txtKotei.Text;
			this.pub_frmSet.pub_MakeSequenceNo.Format = this.cmbFormat.Text;

			//ｼｰｹﾝｽNo作成　全角数字を表示させる
			this.pub_frmSet.pub_MakeSequenceNo.Zenkaku = this.chkZenkaku.Checked;

			//グループ単位
			this.pub_frmSet.pub_MakeSequenceNo.GroupCol = this.cmbGroupCol.SelectedIndex;
			//更新ﾀｲﾐﾝｸﾞ変更
			this.pub_frmSet.pub_MakeSequenceNo.OutPage = this.cmbOutPage.SelectedIndex;
			// OutPage is assigned and then passed by reference, together with the selected index,
			// to My.LabelOption.SetOutPage, which may change it further.
			My.LabelOption.SetOutPage(ref this.pub_frmSet.pub_MakeSequenceNo.OutPage, this.cmbOutPage.SelectedIndex);
			// 開始番号をグループ単位で更新
			this.pub_frmSet.pub_MakeSequenceNo.StartNoGroup = this.chkStartNoGroup.Checked;

			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void cmbOutPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			//更新ﾀｲﾐﾝｸﾞ
			ComboBox cmb = (ComboBox)sender;

			// Index 1 is the "when the chosen group's data changes" timing. Only that timing
			// enables the group column and disables the start-number-per-group option.
			if (cmb.SelectedIndex == 1)
			{
				cmbGroupCol.Enabled = true;
				lblGroupCol.Enabled = true;
				// Both branches clear the group selection, so changing the timing always drops the
				// previous group choice.
				cmbGroupCol.SelectedIndex = -1;
				chkStartNoGroup.Enabled = false;
			}
			else
			{
				cmbGroupCol.Enabled = false;
				lblGroupCol.Enabled = false;
				cmbGroupCol.SelectedIndex = -1;
				chkStartNoGroup.Enabled = true;
			}
		}

		private void chkStartNoGroup_CheckedChanged(object sender, EventArgs e)
		{
			// グループ単位で開始番号を更新する
			CheckBox chk = (CheckBox)sender;

			// The group combo follows this checkbox, and unchecking it also clears the chosen
			// column.
			cmbGroupCol.Enabled = chk.Checked;
			lblGroupCol.Enabled = chk.Checked;
			if (!chk.Checked)
				cmbGroupCol.SelectedIndex = -1;
		}
	}
}
