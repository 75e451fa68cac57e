namespace PeldaRia
{
    partial class frmSetFolder
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.TextBox txtPro;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.CheckBox chkImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.RadioButton radioExcel;
        private System.Windows.Forms.RadioButton radioDb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblExcel;
        private System.Windows.Forms.RadioButton radioFile;
        private System.Windows.Forms.RadioButton radioWhite;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRec;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioKind;
        private System.Windows.Forms.RadioButton radioKind1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHRec;
        private System.Windows.Forms.TextBox txtWRec;
        private System.Windows.Forms.PictureBox picPrintSeq2;
        private System.Windows.Forms.Label lblPrintSeq;
        private System.Windows.Forms.PictureBox picPrintSeq1;
        private System.Windows.Forms.Label lblPattern2;
        private System.Windows.Forms.Label lblPattern1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picPrintSeq3;
        private System.Windows.Forms.Label lblPattern3;
        private System.Windows.Forms.Button btnChkClr;
        private System.Windows.Forms.GroupBox grpOpen;
        private System.Windows.Forms.RadioButton radioManualOpen;
        private System.Windows.Forms.RadioButton radioAutoOpen;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetFolder));
            this.btn1 = new System.Windows.Forms.Button();
            this.txt = new System.Windows.Forms.TextBox();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.txtPro = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImage = new System.Windows.Forms.Button();
            this.lblImage = new System.Windows.Forms.Label();
            this.chkImage = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnChkClr = new System.Windows.Forms.Button();
            this.lblExcel = new System.Windows.Forms.Label();
            this.btnFile = new System.Windows.Forms.Button();
            this.radioExcel = new System.Windows.Forms.RadioButton();
            this.radioDb = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.radioWhite = new System.Windows.Forms.RadioButton();
            this.radioFile = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRec = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picPrintSeq3 = new System.Windows.Forms.PictureBox();
            this.lblPattern3 = new System.Windows.Forms.Label();
            this.lblPattern2 = new System.Windows.Forms.Label();
            this.picPrintSeq1 = new System.Windows.Forms.PictureBox();
            this.lblPrintSeq = new System.Windows.Forms.Label();
            this.picPrintSeq2 = new System.Windows.Forms.PictureBox();
            this.txtWRec = new System.Windows.Forms.TextBox();
            this.txtHRec = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioKind1 = new System.Windows.Forms.RadioButton();
            this.radioKind = new System.Windows.Forms.RadioButton();
            this.lblPattern1 = new System.Windows.Forms.Label();
            this.grpOpen = new System.Windows.Forms.GroupBox();
            this.radioManualOpen = new System.Windows.Forms.RadioButton();
            this.radioAutoOpen = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq2)).BeginInit();
            this.grpOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(310, 28);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(62, 24);
            this.btn1.TabIndex = 1;
            this.btn1.Text = "参照";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // txt
            // 
            this.txt.Location = new System.Drawing.Point(6, 28);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(288, 19);
            this.txt.TabIndex = 0;
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(304, 334);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(68, 24);
            this.btn2.TabIndex = 3;
            this.btn2.Text = "OK";
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(304, 360);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(68, 24);
            this.btn3.TabIndex = 4;
            this.btn3.Text = "Cancel";
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // txtPro
            // 
            this.txtPro.Location = new System.Drawing.Point(6, 84);
            this.txtPro.Name = "txtPro";
            this.txtPro.Size = new System.Drawing.Size(158, 19);
            this.txtPro.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "このプロジェクトのフォルダを選択して下さい(最後に\\を入れて下さい)";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 26);
            this.label2.TabIndex = 6;
            this.label2.Text = "プロジェクト名を入力して下さい。拡張子は入れないで下さい。（自動で.yrzとなります）";
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(18, 112);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(94, 20);
            this.btnImage.TabIndex = 10;
            this.btnImage.Text = "台紙画像選択";
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblImage
            // 
            this.lblImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblImage.Location = new System.Drawing.Point(6, 56);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(124, 30);
            this.lblImage.TabIndex = 8;
            // 
            // chkImage
            // 
            this.chkImage.Location = new System.Drawing.Point(8, 90);
            this.chkImage.Name = "chkImage";
            this.chkImage.Size = new System.Drawing.Size(120, 18);
            this.chkImage.TabIndex = 9;
            this.chkImage.Text = "台紙画像印刷する";
            this.chkImage.CheckedChanged += new System.EventHandler(this.chkImage_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnChkClr);
            this.groupBox1.Controls.Add(this.lblExcel);
            this.groupBox1.Controls.Add(this.btnFile);
            this.groupBox1.Controls.Add(this.radioExcel);
            this.groupBox1.Controls.Add(this.radioDb);
            this.groupBox1.Location = new System.Drawing.Point(6, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 74);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "使用ﾃﾞｰﾀ選択";
            // 
            // btnChkClr
            // 
            this.btnChkClr.Location = new System.Drawing.Point(152, 14);
            this.btnChkClr.Name = "btnChkClr";
            this.btnChkClr.Size = new System.Drawing.Size(74, 20);
            this.btnChkClr.TabIndex = 10;
            this.btnChkClr.Text = "ﾁｪｯｸｸﾘｱ";
            this.btnChkClr.Click += new System.EventHandler(this.btnChkClr_Click);
            // 
            // lblExcel
            // 
            this.lblExcel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExcel.Location = new System.Drawing.Point(4, 56);
            this.lblExcel.Name = "lblExcel";
            this.lblExcel.Size = new System.Drawing.Size(220, 14);
            this.lblExcel.TabIndex = 9;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(152, 34);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(74, 20);
            this.btnFile.TabIndex = 6;
            this.btnFile.Text = "ﾌｧｲﾙ選択";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // radioExcel
            // 
            this.radioExcel.AutoSize = true;
            this.radioExcel.Location = new System.Drawing.Point(4, 35);
            this.radioExcel.Name = "radioExcel";
            this.radioExcel.Size = new System.Drawing.Size(138, 16);
            this.radioExcel.TabIndex = 5;
            this.radioExcel.Text = "差込みﾌｧｲﾙを使用する";
            this.radioExcel.CheckedChanged += new System.EventHandler(this.radioExcel_CheckedChanged);
            // 
            // radioDb
            // 
            this.radioDb.AutoSize = true;
            this.radioDb.Location = new System.Drawing.Point(4, 16);
            this.radioDb.Name = "radioDb";
            this.radioDb.Size = new System.Drawing.Size(125, 16);
            this.radioDb.TabIndex = 4;
            this.radioDb.Text = "ﾃﾞｰﾀﾍﾞｰｽを使用する";
            this.radioDb.CheckedChanged += new System.EventHandler(this.radioDb_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblHeight);
            this.groupBox2.Controls.Add(this.lblWidth);
            this.groupBox2.Controls.Add(this.txtHeight);
            this.groupBox2.Controls.Add(this.txtWidth);
            this.groupBox2.Controls.Add(this.cmbSize);
            this.groupBox2.Controls.Add(this.radioWhite);
            this.groupBox2.Controls.Add(this.radioFile);
            this.groupBox2.Controls.Add(this.btnImage);
            this.groupBox2.Controls.Add(this.chkImage);
            this.groupBox2.Controls.Add(this.lblImage);
            this.groupBox2.Location = new System.Drawing.Point(238, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(134, 194);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ﾒｲﾝ画像";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(72, 156);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(50, 12);
            this.lblHeight.TabIndex = 16;
            this.lblHeight.Text = "縦(mm)";
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(14, 156);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(50, 12);
            this.lblWidth.TabIndex = 15;
            this.lblWidth.Text = "横(mm)";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(70, 168);
            this.txtHeight.MaxLength = 4;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(52, 19);
            this.txtHeight.TabIndex = 13;
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(12, 168);
            this.txtWidth.MaxLength = 4;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(52, 19);
            this.txtWidth.TabIndex = 12;
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // cmbSize
            // 
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Location = new System.Drawing.Point(4, 134);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(126, 20);
            this.cmbSize.TabIndex = 11;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            // 
            // radioWhite
            // 
            this.radioWhite.Location = new System.Drawing.Point(4, 35);
            this.radioWhite.Name = "radioWhite";
            this.radioWhite.Size = new System.Drawing.Size(128, 18);
            this.radioWhite.TabIndex = 8;
            this.radioWhite.Text = "台紙ｻｲｽﾞを選択する";
            this.radioWhite.CheckedChanged += new System.EventHandler(this.radioWhite_CheckedChanged);
            // 
            // radioFile
            // 
            this.radioFile.Location = new System.Drawing.Point(4, 16);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(126, 18);
            this.radioFile.TabIndex = 7;
            this.radioFile.Text = "台紙画像を選択する";
            this.radioFile.CheckedChanged += new System.EventHandler(this.radioFile_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(78, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 14);
            this.label3.TabIndex = 12;
            this.label3.Text = "ﾍﾟｰｼﾞあたりﾚｺｰﾄﾞ数";
            // 
            // txtRec
            // 
            this.txtRec.Location = new System.Drawing.Point(180, 16);
            this.txtRec.MaxLength = 4;
            this.txtRec.Name = "txtRec";
            this.txtRec.Size = new System.Drawing.Size(44, 19);
            this.txtRec.TabIndex = 14;
            this.txtRec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picPrintSeq3);
            this.groupBox3.Controls.Add(this.lblPattern3);
            this.groupBox3.Controls.Add(this.lblPattern2);
            this.groupBox3.Controls.Add(this.picPrintSeq1);
            this.groupBox3.Controls.Add(this.lblPrintSeq);
            this.groupBox3.Controls.Add(this.picPrintSeq2);
            this.groupBox3.Controls.Add(this.txtWRec);
            this.groupBox3.Controls.Add(this.txtHRec);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtRec);
            this.groupBox3.Controls.Add(this.radioKind1);
            this.groupBox3.Controls.Add(this.radioKind);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lblPattern1);
            this.groupBox3.Location = new System.Drawing.Point(6, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(228, 194);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "1ﾍﾟｰｼﾞあたり複数ﾚｺｰﾄﾞ表示";
            // 
            // picPrintSeq3
            // 
            this.picPrintSeq3.Image = ((System.Drawing.Image)(resources.GetObject("picPrintSeq3.Image")));
            this.picPrintSeq3.Location = new System.Drawing.Point(12, 130);
            this.picPrintSeq3.Name = "picPrintSeq3";
            this.picPrintSeq3.Size = new System.Drawing.Size(98, 40);
            this.picPrintSeq3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPrintSeq3.TabIndex = 28;
            this.picPrintSeq3.TabStop = false;
            this.picPrintSeq3.Tag = "2";
            this.picPrintSeq3.Click += new System.EventHandler(this.picInputSeq_Click);
            // 
            // lblPattern3
            // 
            this.lblPattern3.Location = new System.Drawing.Point(14, 172);
            this.lblPattern3.Name = "lblPattern3";
            this.lblPattern3.Size = new System.Drawing.Size(96, 14);
            this.lblPattern3.TabIndex = 27;
            this.lblPattern3.Text = "左上から下へ印字";
            this.lblPattern3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPattern2
            // 
            this.lblPattern2.Location = new System.Drawing.Point(120, 112);
            this.lblPattern2.Name = "lblPattern2";
            this.lblPattern2.Size = new System.Drawing.Size(96, 14);
            this.lblPattern2.TabIndex = 26;
            this.lblPattern2.Text = "右上から下へ印字";
            this.lblPattern2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picPrintSeq1
            // 
            this.picPrintSeq1.Image = ((System.Drawing.Image)(resources.GetObject("picPrintSeq1.Image")));
            this.picPrintSeq1.Location = new System.Drawing.Point(12, 70);
            this.picPrintSeq1.Name = "picPrintSeq1";
            this.picPrintSeq1.Size = new System.Drawing.Size(98, 40);
            this.picPrintSeq1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPrintSeq1.TabIndex = 25;
            this.picPrintSeq1.TabStop = false;
            this.picPrintSeq1.Tag = "0";
            this.picPrintSeq1.Click += new System.EventHandler(this.picInputSeq_Click);
            // 
            // lblPrintSeq
            // 
            this.lblPrintSeq.Location = new System.Drawing.Point(12, 56);
            this.lblPrintSeq.Name = "lblPrintSeq";
            this.lblPrintSeq.Size = new System.Drawing.Size(126, 14);
            this.lblPrintSeq.TabIndex = 24;
            this.lblPrintSeq.Text = "印字順序を選択(ｸﾘｯｸ)";
            // 
            // picPrintSeq2
            // 
            this.picPrintSeq2.Image = ((System.Drawing.Image)(resources.GetObject("picPrintSeq2.Image")));
            this.picPrintSeq2.Location = new System.Drawing.Point(118, 70);
            this.picPrintSeq2.Name = "picPrintSeq2";
            this.picPrintSeq2.Size = new System.Drawing.Size(98, 40);
            this.picPrintSeq2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPrintSeq2.TabIndex = 23;
            this.picPrintSeq2.TabStop = false;
            this.picPrintSeq2.Tag = "1";
            this.picPrintSeq2.Click += new System.EventHandler(this.picInputSeq_Click);
            // 
            // txtWRec
            // 
            this.txtWRec.Location = new System.Drawing.Point(180, 36);
            this.txtWRec.MaxLength = 4;
            this.txtWRec.Name = "txtWRec";
            this.txtWRec.Size = new System.Drawing.Size(44, 19);
            this.txtWRec.TabIndex = 21;
            this.txtWRec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHRec
            // 
            this.txtHRec.Location = new System.Drawing.Point(106, 36);
            this.txtHRec.MaxLength = 4;
            this.txtHRec.Name = "txtHRec";
            this.txtHRec.Size = new System.Drawing.Size(44, 19);
            this.txtHRec.TabIndex = 20;
            this.txtHRec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 16);
            this.label5.TabIndex = 19;
            this.label5.Text = "横数";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(76, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "縦数";
            // 
            // radioKind1
            // 
            this.radioKind1.Location = new System.Drawing.Point(4, 16);
            this.radioKind1.Name = "radioKind1";
            this.radioKind1.Size = new System.Drawing.Size(72, 20);
            this.radioKind1.TabIndex = 17;
            this.radioKind1.Tag = "0";
            this.radioKind1.Text = "通常ﾓｰﾄﾞ";
            this.radioKind1.CheckedChanged += new System.EventHandler(this.radioKind_CheckedChanged);
            // 
            // radioKind
            // 
            this.radioKind.Location = new System.Drawing.Point(4, 36);
            this.radioKind.Name = "radioKind";
            this.radioKind.Size = new System.Drawing.Size(72, 20);
            this.radioKind.TabIndex = 16;
            this.radioKind.Tag = "1";
            this.radioKind.Text = "名刺ﾓｰﾄﾞ";
            // 
            // lblPattern1
            // 
            this.lblPattern1.Location = new System.Drawing.Point(14, 112);
            this.lblPattern1.Name = "lblPattern1";
            this.lblPattern1.Size = new System.Drawing.Size(96, 14);
            this.lblPattern1.TabIndex = 23;
            this.lblPattern1.Text = "左上から右へ印字";
            this.lblPattern1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOpen
            // 
            this.grpOpen.Controls.Add(this.radioManualOpen);
            this.grpOpen.Controls.Add(this.radioAutoOpen);
            this.grpOpen.Location = new System.Drawing.Point(238, 254);
            this.grpOpen.Name = "grpOpen";
            this.grpOpen.Size = new System.Drawing.Size(134, 76);
            this.grpOpen.TabIndex = 16;
            this.grpOpen.TabStop = false;
            // 
            // radioManualOpen
            // 
            this.radioManualOpen.Location = new System.Drawing.Point(4, 44);
            this.radioManualOpen.Name = "radioManualOpen";
            this.radioManualOpen.Size = new System.Drawing.Size(126, 28);
            this.radioManualOpen.TabIndex = 9;
            this.radioManualOpen.Text = "手動でﾃﾞｰﾀ登録を行う";
            // 
            // radioAutoOpen
            // 
            this.radioAutoOpen.Location = new System.Drawing.Point(4, 12);
            this.radioAutoOpen.Name = "radioAutoOpen";
            this.radioAutoOpen.Size = new System.Drawing.Size(126, 30);
            this.radioAutoOpen.TabIndex = 8;
            this.radioAutoOpen.Text = "自動でﾃﾞｻﾞｲﾝ画面まで開ける";
            // 
            // frmSetFolder
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(378, 392);
            this.Controls.Add(this.grpOpen);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtPro);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾌﾟﾛｼﾞｪｸﾄ新規作成";
            this.Load += new System.EventHandler(this.frmSetFolder_Load);
            this.Closed += new System.EventHandler(this.frmSetFolder_Closed);
            this.Activated += new System.EventHandler(this.frmSetFolder_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintSeq2)).EndInit();
            this.grpOpen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
   }
}
