namespace PeldaRia
{
    partial class frmHemming
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHemming));
            this.label4 = new System.Windows.Forms.Label();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.cmbWakuColor = new System.Windows.Forms.ComboBox();
            this.grpWaku = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpPaint = new System.Windows.Forms.GroupBox();
            this.cmbPaintColor = new System.Windows.Forms.ComboBox();
            this.lblHatch = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picHatch = new System.Windows.Forms.PictureBox();
            this.btnHatch = new System.Windows.Forms.Button();
            this.btnImage = new System.Windows.Forms.Button();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.cmbPaintGra = new System.Windows.Forms.ComboBox();
            this.cmbPaintColor1 = new System.Windows.Forms.ComboBox();
            this.radioImage = new System.Windows.Forms.RadioButton();
            this.radioGra = new System.Windows.Forms.RadioButton();
            this.radioHatch = new System.Windows.Forms.RadioButton();
            this.radioDefault = new System.Windows.Forms.RadioButton();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.grpHemming = new System.Windows.Forms.GroupBox();
            this.chkShadow = new System.Windows.Forms.CheckBox();
            this.grpShadow = new System.Windows.Forms.GroupBox();
            this.txtShadowColorDecrement = new System.Windows.Forms.TextBox();
            this.txtShadowFontDecrement = new System.Windows.Forms.TextBox();
            this.txtShadowDistance = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtShadowCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbShadowColor = new System.Windows.Forms.ComboBox();
            this.chkHemming = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.grpWaku.SuspendLayout();
            this.grpPaint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHatch)).BeginInit();
            this.grpHemming.SuspendLayout();
            this.grpShadow.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 16);
            this.label4.TabIndex = 54;
            this.label4.Text = "枠線太さ";
            // 
            // numUpDown
            // 
            this.numUpDown.DecimalPlaces = 2;
            this.numUpDown.Location = new System.Drawing.Point(64, 16);
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(96, 19);
            this.numUpDown.TabIndex = 53;
            this.numUpDown.Value = new decimal(new int[] { 25, 0, 0, 131072 });
            // 
            // cmbWakuColor
            // 
            this.cmbWakuColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbWakuColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWakuColor.IntegralHeight = false;
            this.cmbWakuColor.ItemHeight = 12;
            this.cmbWakuColor.Location = new System.Drawing.Point(64, 38);
            this.cmbWakuColor.MaxDropDownItems = 1;
            this.cmbWakuColor.Name = "cmbWakuColor";
            this.cmbWakuColor.Size = new System.Drawing.Size(52, 20);
            this.cmbWakuColor.TabIndex = 312;
            this.cmbWakuColor.Tag = "0";
            this.cmbWakuColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // grpWaku
            // 
            this.grpWaku.Controls.Add(this.label1);
            this.grpWaku.Controls.Add(this.numUpDown);
            this.grpWaku.Controls.Add(this.label4);
            this.grpWaku.Controls.Add(this.cmbWakuColor);
            this.grpWaku.Location = new System.Drawing.Point(12, 20);
            this.grpWaku.Name = "grpWaku";
            this.grpWaku.Size = new System.Drawing.Size(212, 66);
            this.grpWaku.TabIndex = 315;
            this.grpWaku.TabStop = false;
            this.grpWaku.Text = "枠線設定";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 16);
            this.label1.TabIndex = 315;
            this.label1.Text = "色";
            // 
            // grpPaint
            // 
            this.grpPaint.Controls.Add(this.cmbPaintColor);
            this.grpPaint.Controls.Add(this.lblHatch);
            this.grpPaint.Controls.Add(this.label2);
            this.grpPaint.Controls.Add(this.picHatch);
            this.grpPaint.Controls.Add(this.btnHatch);
            this.grpPaint.Controls.Add(this.btnImage);
            this.grpPaint.Controls.Add(this.txtImage);
            this.grpPaint.Controls.Add(this.cmbPaintGra);
            this.grpPaint.Controls.Add(this.cmbPaintColor1);
            this.grpPaint.Controls.Add(this.radioImage);
            this.grpPaint.Controls.Add(this.radioGra);
            this.grpPaint.Controls.Add(this.radioHatch);
            this.grpPaint.Controls.Add(this.radioDefault);
            this.grpPaint.Location = new System.Drawing.Point(12, 94);
            this.grpPaint.Name = "grpPaint";
            this.grpPaint.Size = new System.Drawing.Size(212, 196);
            this.grpPaint.TabIndex = 316;
            this.grpPaint.TabStop = false;
            this.grpPaint.Text = "内部塗りつぶし設定";
            // 
            // cmbPaintColor
            // 
            this.cmbPaintColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPaintColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaintColor.IntegralHeight = false;
            this.cmbPaintColor.ItemHeight = 12;
            this.cmbPaintColor.Location = new System.Drawing.Point(100, 16);
            this.cmbPaintColor.MaxDropDownItems = 1;
            this.cmbPaintColor.Name = "cmbPaintColor";
            this.cmbPaintColor.Size = new System.Drawing.Size(52, 20);
            this.cmbPaintColor.TabIndex = 314;
            this.cmbPaintColor.Tag = "1";
            this.cmbPaintColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // lblHatch
            // 
            this.lblHatch.Location = new System.Drawing.Point(84, 122);
            this.lblHatch.Name = "lblHatch";
            this.lblHatch.Size = new System.Drawing.Size(120, 24);
            this.lblHatch.TabIndex = 322;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 321;
            this.label2.Text = "塗りつぶし使用色";
            // 
            // picHatch
            // 
            this.picHatch.Location = new System.Drawing.Point(6, 120);
            this.picHatch.Name = "picHatch";
            this.picHatch.Size = new System.Drawing.Size(74, 26);
            this.picHatch.TabIndex = 320;
            this.picHatch.TabStop = false;
            // 
            // btnHatch
            // 
            this.btnHatch.Location = new System.Drawing.Point(138, 98);
            this.btnHatch.Name = "btnHatch";
            this.btnHatch.Size = new System.Drawing.Size(68, 22);
            this.btnHatch.TabIndex = 319;
            this.btnHatch.Text = "形状選択";
            this.btnHatch.Click += new System.EventHandler(this.btnHatch_Click);
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(138, 146);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(68, 22);
            this.btnImage.TabIndex = 318;
            this.btnImage.Text = "画像選択";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(6, 168);
            this.txtImage.Name = "txtImage";
            this.txtImage.ReadOnly = true;
            this.txtImage.Size = new System.Drawing.Size(200, 19);
            this.txtImage.TabIndex = 317;
            // 
            // cmbPaintGra
            // 
            this.cmbPaintGra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaintGra.Items.AddRange(new object[] {
            "なし",
            "左から右へ",
            "上から下へ",
            "左上から右下へ",
            "右上から左下へ"});
            this.cmbPaintGra.Location = new System.Drawing.Point(104, 76);
            this.cmbPaintGra.Name = "cmbPaintGra";
            this.cmbPaintGra.Size = new System.Drawing.Size(102, 20);
            this.cmbPaintGra.TabIndex = 316;
            // 
            // cmbPaintColor1
            // 
            this.cmbPaintColor1.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPaintColor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaintColor1.IntegralHeight = false;
            this.cmbPaintColor1.ItemHeight = 12;
            this.cmbPaintColor1.Location = new System.Drawing.Point(152, 16);
            this.cmbPaintColor1.MaxDropDownItems = 1;
            this.cmbPaintColor1.Name = "cmbPaintColor1";
            this.cmbPaintColor1.Size = new System.Drawing.Size(52, 20);
            this.cmbPaintColor1.TabIndex = 315;
            this.cmbPaintColor1.Tag = "2";
            this.cmbPaintColor1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // radioImage
            // 
            this.radioImage.AutoSize = true;
            this.radioImage.Location = new System.Drawing.Point(8, 150);
            this.radioImage.Name = "radioImage";
            this.radioImage.Size = new System.Drawing.Size(105, 16);
            this.radioImage.TabIndex = 3;
            this.radioImage.TabStop = true;
            this.radioImage.Tag = "3";
            this.radioImage.Text = "画像で塗りつぶし";
            this.radioImage.UseVisualStyleBackColor = true;
            this.radioImage.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioGra
            // 
            this.radioGra.AutoSize = true;
            this.radioGra.Location = new System.Drawing.Point(8, 60);
            this.radioGra.Name = "radioGra";
            this.radioGra.Size = new System.Drawing.Size(134, 16);
            this.radioGra.TabIndex = 2;
            this.radioGra.TabStop = true;
            this.radioGra.Tag = "1";
            this.radioGra.Text = "ｸﾞﾗﾃﾞｰｼｮﾝで塗りつぶし";
            this.radioGra.UseVisualStyleBackColor = true;
            this.radioGra.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioHatch
            // 
            this.radioHatch.AutoSize = true;
            this.radioHatch.Location = new System.Drawing.Point(8, 102);
            this.radioHatch.Name = "radioHatch";
            this.radioHatch.Size = new System.Drawing.Size(131, 16);
            this.radioHatch.TabIndex = 1;
            this.radioHatch.TabStop = true;
            this.radioHatch.Tag = "2";
            this.radioHatch.Text = "ﾊｯﾁｽﾀｲﾙで塗りつぶし";
            this.radioHatch.UseVisualStyleBackColor = true;
            this.radioHatch.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioDefault
            // 
            this.radioDefault.AutoSize = true;
            this.radioDefault.Location = new System.Drawing.Point(8, 40);
            this.radioDefault.Name = "radioDefault";
            this.radioDefault.Size = new System.Drawing.Size(95, 16);
            this.radioDefault.TabIndex = 0;
            this.radioDefault.TabStop = true;
            this.radioDefault.Tag = "0";
            this.radioDefault.Text = "通常塗りつぶし";
            this.radioDefault.UseVisualStyleBackColor = true;
            this.radioDefault.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(316, 320);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(68, 28);
            this.btnSet.TabIndex = 317;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(390, 320);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(68, 28);
            this.btnEnd.TabIndex = 318;
            this.btnEnd.Text = "Cancel";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // grpHemming
            // 
            this.grpHemming.Controls.Add(this.chkShadow);
            this.grpHemming.Controls.Add(this.grpShadow);
            this.grpHemming.Controls.Add(this.grpWaku);
            this.grpHemming.Controls.Add(this.grpPaint);
            this.grpHemming.Location = new System.Drawing.Point(12, 12);
            this.grpHemming.Name = "grpHemming";
            this.grpHemming.Size = new System.Drawing.Size(446, 300);
            this.grpHemming.TabIndex = 319;
            this.grpHemming.TabStop = false;
            // 
            // chkShadow
            // 
            this.chkShadow.AutoSize = true;
            this.chkShadow.Location = new System.Drawing.Point(240, 18);
            this.chkShadow.Name = "chkShadow";
            this.chkShadow.Size = new System.Drawing.Size(109, 16);
            this.chkShadow.TabIndex = 321;
            this.chkShadow.Text = "文字に影を付ける";
            this.chkShadow.UseVisualStyleBackColor = true;
            this.chkShadow.CheckedChanged += new System.EventHandler(this.chkShadow_CheckedChanged);
            // 
            // grpShadow
            // 
            this.grpShadow.Controls.Add(this.txtShadowColorDecrement);
            this.grpShadow.Controls.Add(this.txtShadowFontDecrement);
            this.grpShadow.Controls.Add(this.txtShadowDistance);
            this.grpShadow.Controls.Add(this.label8);
            this.grpShadow.Controls.Add(this.label7);
            this.grpShadow.Controls.Add(this.label6);
            this.grpShadow.Controls.Add(this.txtShadowCount);
            this.grpShadow.Controls.Add(this.label3);
            this.grpShadow.Controls.Add(this.label5);
            this.grpShadow.Controls.Add(this.cmbShadowColor);
            this.grpShadow.Location = new System.Drawing.Point(230, 20);
            this.grpShadow.Name = "grpShadow";
            this.grpShadow.Size = new System.Drawing.Size(206, 132);
            this.grpShadow.TabIndex = 317;
            this.grpShadow.TabStop = false;
            // 
            // txtShadowColorDecrement
            // 
            this.txtShadowColorDecrement.Location = new System.Drawing.Point(160, 104);
            this.txtShadowColorDecrement.MaxLength = 5;
            this.txtShadowColorDecrement.Name = "txtShadowColorDecrement";
            this.txtShadowColorDecrement.Size = new System.Drawing.Size(40, 19);
            this.txtShadowColorDecrement.TabIndex = 322;
            this.txtShadowColorDecrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtShadowFontDecrement
            // 
            this.txtShadowFontDecrement.Location = new System.Drawing.Point(160, 82);
            this.txtShadowFontDecrement.MaxLength = 5;
            this.txtShadowFontDecrement.Name = "txtShadowFontDecrement";
            this.txtShadowFontDecrement.Size = new System.Drawing.Size(40, 19);
            this.txtShadowFontDecrement.TabIndex = 321;
            this.txtShadowFontDecrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtShadowDistance
            // 
            this.txtShadowDistance.Location = new System.Drawing.Point(160, 60);
            this.txtShadowDistance.MaxLength = 5;
            this.txtShadowDistance.Name = "txtShadowDistance";
            this.txtShadowDistance.Size = new System.Drawing.Size(40, 19);
            this.txtShadowDistance.TabIndex = 320;
            this.txtShadowDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 16);
            this.label8.TabIndex = 319;
            this.label8.Text = "影色減衰率(×100で%)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 16);
            this.label7.TabIndex = 318;
            this.label7.Text = "ﾌｫﾝﾄｻｲｽﾞ減衰率(×100で%)";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 317;
            this.label6.Text = "影間距離(mm)";
            // 
            // txtShadowCount
            // 
            this.txtShadowCount.Location = new System.Drawing.Point(172, 16);
            this.txtShadowCount.MaxLength = 2;
            this.txtShadowCount.Name = "txtShadowCount";
            this.txtShadowCount.Size = new System.Drawing.Size(28, 19);
            this.txtShadowCount.TabIndex = 316;
            this.txtShadowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 16);
            this.label3.TabIndex = 315;
            this.label3.Text = "影の色";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 16);
            this.label5.TabIndex = 54;
            this.label5.Text = "影の数";
            // 
            // cmbShadowColor
            // 
            this.cmbShadowColor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbShadowColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShadowColor.IntegralHeight = false;
            this.cmbShadowColor.ItemHeight = 12;
            this.cmbShadowColor.Location = new System.Drawing.Point(148, 38);
            this.cmbShadowColor.MaxDropDownItems = 1;
            this.cmbShadowColor.Name = "cmbShadowColor";
            this.cmbShadowColor.Size = new System.Drawing.Size(52, 20);
            this.cmbShadowColor.TabIndex = 312;
            this.cmbShadowColor.Tag = "3";
            this.cmbShadowColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            // 
            // chkHemming
            // 
            this.chkHemming.AutoSize = true;
            this.chkHemming.Location = new System.Drawing.Point(22, 10);
            this.chkHemming.Name = "chkHemming";
            this.chkHemming.Size = new System.Drawing.Size(104, 16);
            this.chkHemming.TabIndex = 320;
            this.chkHemming.Text = "縁取り文字有効";
            this.chkHemming.UseVisualStyleBackColor = true;
            this.chkHemming.CheckedChanged += new System.EventHandler(this.chkHemming_CheckedChanged);
            // 
            // frmHemming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 355);
            this.Controls.Add(this.chkHemming);
            this.Controls.Add(this.grpHemming);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHemming";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "縁取り文字設定";
            this.Load += new System.EventHandler(this.frmHemming_Load);
            this.Closed += new System.EventHandler(this.frmHemming_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.grpWaku.ResumeLayout(false);
            this.grpPaint.ResumeLayout(false);
            this.grpPaint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHatch)).EndInit();
            this.grpHemming.ResumeLayout(false);
            this.grpHemming.PerformLayout();
            this.grpShadow.ResumeLayout(false);
            this.grpShadow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numUpDown;
        private System.Windows.Forms.ComboBox cmbWakuColor;
        private System.Windows.Forms.GroupBox grpWaku;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpPaint;
        private System.Windows.Forms.RadioButton radioImage;
        private System.Windows.Forms.RadioButton radioGra;
        private System.Windows.Forms.RadioButton radioHatch;
        private System.Windows.Forms.RadioButton radioDefault;
        private System.Windows.Forms.ComboBox cmbPaintGra;
        private System.Windows.Forms.ComboBox cmbPaintColor1;
        private System.Windows.Forms.ComboBox cmbPaintColor;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.PictureBox picHatch;
        private System.Windows.Forms.Button btnHatch;
        private System.Windows.Forms.GroupBox grpHemming;
        private System.Windows.Forms.CheckBox chkHemming;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHatch;
        private System.Windows.Forms.GroupBox grpShadow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbShadowColor;
        private System.Windows.Forms.CheckBox chkShadow;
        private System.Windows.Forms.TextBox txtShadowCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtShadowFontDecrement;
        private System.Windows.Forms.TextBox txtShadowDistance;
        private System.Windows.Forms.TextBox txtShadowColorDecrement;
    }
}
