using System.Windows.Forms;
using System.Drawing;

namespace PeldaRia
{
	partial class frmDBSet
	{
        private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDBSet));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDBKind = new System.Windows.Forms.ComboBox();
            this.grpUserPass = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkGetSynonym = new System.Windows.Forms.CheckBox();
            this.chkGetView = new System.Windows.Forms.CheckBox();
            this.chkGetTable = new System.Windows.Forms.CheckBox();
            this.cmbODBC = new System.Windows.Forms.ComboBox();
            this.lblODBC = new System.Windows.Forms.Label();
            this.txtOption = new System.Windows.Forms.TextBox();
            this.lblOption = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblSqlServerInfo = new System.Windows.Forms.Label();
            this.txtDB = new System.Windows.Forms.TextBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.btnConn = new System.Windows.Forms.Button();
            this.btnDB = new System.Windows.Forms.Button();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.tvDBList = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.chkListTable1 = new System.Windows.Forms.CheckedListBox();
            this.lblTable1 = new System.Windows.Forms.Label();
            this.lblTable2 = new System.Windows.Forms.Label();
            this.chkListTable2 = new System.Windows.Forms.CheckedListBox();
            this.lblTable3 = new System.Windows.Forms.Label();
            this.chkListTable3 = new System.Windows.Forms.CheckedListBox();
            this.lblTable4 = new System.Windows.Forms.Label();
            this.chkListTable4 = new System.Windows.Forms.CheckedListBox();
            this.lblTable5 = new System.Windows.Forms.Label();
            this.chkListTable5 = new System.Windows.Forms.CheckedListBox();
            this.lblTable6 = new System.Windows.Forms.Label();
            this.chkListTable6 = new System.Windows.Forms.CheckedListBox();
            this.lblTable7 = new System.Windows.Forms.Label();
            this.chkListTable7 = new System.Windows.Forms.CheckedListBox();
            this.lblTable8 = new System.Windows.Forms.Label();
            this.chkListTable8 = new System.Windows.Forms.CheckedListBox();
            this.lblTable9 = new System.Windows.Forms.Label();
            this.chkListTable9 = new System.Windows.Forms.CheckedListBox();
            this.lblTable10 = new System.Windows.Forms.Label();
            this.chkListTable10 = new System.Windows.Forms.CheckedListBox();
            this.listLink1 = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.listLink2 = new System.Windows.Forms.ListBox();
            this.btnLinkUe = new System.Windows.Forms.Button();
            this.btnLinkSita = new System.Windows.Forms.Button();
            this.btnSortSita = new System.Windows.Forms.Button();
            this.btnSortUe = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.chkListSort = new System.Windows.Forms.CheckedListBox();
            this.txtSqlRead = new System.Windows.Forms.TextBox();
            this.txtSql = new System.Windows.Forms.TextBox();
            this.grpDirectSql = new System.Windows.Forms.GroupBox();
            this.txtSqlCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.lblEqual1 = new System.Windows.Forms.Label();
            this.lblEqual2 = new System.Windows.Forms.Label();
            this.lblEqual3 = new System.Windows.Forms.Label();
            this.lblEqual4 = new System.Windows.Forms.Label();
            this.lblEqual5 = new System.Windows.Forms.Label();
            this.lblEqual6 = new System.Windows.Forms.Label();
            this.lblEqual7 = new System.Windows.Forms.Label();
            this.lblEqual8 = new System.Windows.Forms.Label();
            this.lblEqual9 = new System.Windows.Forms.Label();
            this.lblEqual10 = new System.Windows.Forms.Label();
            this.lblEqual11 = new System.Windows.Forms.Label();
            this.lblEqual12 = new System.Windows.Forms.Label();
            this.lblEqual13 = new System.Windows.Forms.Label();
            this.lblEqual14 = new System.Windows.Forms.Label();
            this.lblEqual15 = new System.Windows.Forms.Label();
            this.lblEqual16 = new System.Windows.Forms.Label();
            this.lblEqual17 = new System.Windows.Forms.Label();
            this.lblEqual18 = new System.Windows.Forms.Label();
            this.lblEqual19 = new System.Windows.Forms.Label();
            this.lblEqual20 = new System.Windows.Forms.Label();
            this.lblAlias1 = new System.Windows.Forms.Label();
            this.lblAlias2 = new System.Windows.Forms.Label();
            this.lblAlias3 = new System.Windows.Forms.Label();
            this.lblAlias4 = new System.Windows.Forms.Label();
            this.lblAlias5 = new System.Windows.Forms.Label();
            this.lblAlias6 = new System.Windows.Forms.Label();
            this.lblAlias7 = new System.Windows.Forms.Label();
            this.lblAlias8 = new System.Windows.Forms.Label();
            this.lblAlias9 = new System.Windows.Forms.Label();
            this.lblAlias10 = new System.Windows.Forms.Label();
            this.listLink11 = new System.Windows.Forms.ListBox();
            this.listLink22 = new System.Windows.Forms.ListBox();
            this.listLink111 = new System.Windows.Forms.ListBox();
            this.listLink222 = new System.Windows.Forms.ListBox();
            this.chkLink = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnColumnAllOn = new System.Windows.Forms.Button();
            this.btnColumnAllOff = new System.Windows.Forms.Button();
            this.txtSqlCountRead = new System.Windows.Forms.TextBox();
            this.btnMove = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvBarcode = new System.Windows.Forms.DataGridView();
            this.listImage = new System.Windows.Forms.ListBox();
            this.lblHint1 = new System.Windows.Forms.Label();
            this.lblHint2 = new System.Windows.Forms.Label();
            this.lblHint3 = new System.Windows.Forms.Label();
            this.lblHint4 = new System.Windows.Forms.Label();
            this.lblbtnHint1 = new System.Windows.Forms.Label();
            this.lblbtnHint2 = new System.Windows.Forms.Label();
            this.lblbtnHint3 = new System.Windows.Forms.Label();
            this.lblbtnHint4 = new System.Windows.Forms.Label();
            this.grpUserPass.SuspendLayout();
            this.grpDirectSql.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ﾃﾞｰﾀﾍﾞｰｽ";
            // 
            // cmbDBKind
            // 
            this.cmbDBKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDBKind.FormattingEnabled = true;
            this.cmbDBKind.Location = new System.Drawing.Point(6, 22);
            this.cmbDBKind.Name = "cmbDBKind";
            this.cmbDBKind.Size = new System.Drawing.Size(122, 20);
            this.cmbDBKind.TabIndex = 1;
            this.cmbDBKind.SelectedIndexChanged += new System.EventHandler(this.cmbDBKind_SelectedIndexChanged);
            // 
            // grpUserPass
            // 
            this.grpUserPass.Controls.Add(this.label8);
            this.grpUserPass.Controls.Add(this.label3);
            this.grpUserPass.Controls.Add(this.chkGetSynonym);
            this.grpUserPass.Controls.Add(this.chkGetView);
            this.grpUserPass.Controls.Add(this.chkGetTable);
            this.grpUserPass.Controls.Add(this.cmbODBC);
            this.grpUserPass.Controls.Add(this.lblODBC);
            this.grpUserPass.Controls.Add(this.txtOption);
            this.grpUserPass.Controls.Add(this.lblOption);
            this.grpUserPass.Controls.Add(this.lblPort);
            this.grpUserPass.Controls.Add(this.txtPort);
            this.grpUserPass.Controls.Add(this.lblSqlServerInfo);
            this.grpUserPass.Controls.Add(this.txtDB);
            this.grpUserPass.Controls.Add(this.lblDB);
            this.grpUserPass.Controls.Add(this.btnConn);
            this.grpUserPass.Controls.Add(this.btnDB);
            this.grpUserPass.Controls.Add(this.txtSource);
            this.grpUserPass.Controls.Add(this.txtPassword);
            this.grpUserPass.Controls.Add(this.txtUser);
            this.grpUserPass.Controls.Add(this.lblSource);
            this.grpUserPass.Controls.Add(this.lblPassword);
            this.grpUserPass.Controls.Add(this.lblUser);
            this.grpUserPass.Location = new System.Drawing.Point(136, 12);
            this.grpUserPass.Name = "grpUserPass";
            this.grpUserPass.Size = new System.Drawing.Size(506, 118);
            this.grpUserPass.TabIndex = 2;
            this.grpUserPass.TabStop = false;
            this.grpUserPass.Text = "接続ﾃﾞｰﾀ";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(416, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 24);
            this.label8.TabIndex = 23;
            this.label8.Text = "ODBCはﾃｰﾌﾞﾙとﾋﾞｭｰのみ有効";
            this.label8.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(418, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "取得種別";
            // 
            // chkGetSynonym
            // 
            this.chkGetSynonym.AutoSize = true;
            this.chkGetSynonym.Location = new System.Drawing.Point(418, 66);
            this.chkGetSynonym.Name = "chkGetSynonym";
            this.chkGetSynonym.Size = new System.Drawing.Size(72, 16);
            this.chkGetSynonym.TabIndex = 20;
            this.chkGetSynonym.Text = "別名取得";
            this.chkGetSynonym.UseVisualStyleBackColor = true;
            this.chkGetSynonym.Visible = false;
            // 
            // chkGetView
            // 
            this.chkGetView.AutoSize = true;
            this.chkGetView.Location = new System.Drawing.Point(418, 48);
            this.chkGetView.Name = "chkGetView";
            this.chkGetView.Size = new System.Drawing.Size(71, 16);
            this.chkGetView.TabIndex = 19;
            this.chkGetView.Text = "ﾋﾞｭｰ取得";
            this.chkGetView.UseVisualStyleBackColor = true;
            // 
            // chkGetTable
            // 
            this.chkGetTable.AutoSize = true;
            this.chkGetTable.Location = new System.Drawing.Point(418, 30);
            this.chkGetTable.Name = "chkGetTable";
            this.chkGetTable.Size = new System.Drawing.Size(81, 16);
            this.chkGetTable.TabIndex = 18;
            this.chkGetTable.Text = "ﾃｰﾌﾞﾙ取得";
            this.chkGetTable.UseVisualStyleBackColor = true;
            // 
            // cmbODBC
            // 
            this.cmbODBC.FormattingEnabled = true;
            this.cmbODBC.Location = new System.Drawing.Point(280, 14);
            this.cmbODBC.Name = "cmbODBC";
            this.cmbODBC.Size = new System.Drawing.Size(132, 20);
            this.cmbODBC.TabIndex = 17;
            // 
            // lblODBC
            // 
            this.lblODBC.AutoSize = true;
            this.lblODBC.Location = new System.Drawing.Point(206, 18);
            this.lblODBC.Name = "lblODBC";
            this.lblODBC.Size = new System.Drawing.Size(71, 12);
            this.lblODBC.TabIndex = 15;
            this.lblODBC.Text = "ODBCﾄﾞﾗｲﾊﾞ";
            // 
            // txtOption
            // 
            this.txtOption.Location = new System.Drawing.Point(166, 94);
            this.txtOption.Name = "txtOption";
            this.txtOption.Size = new System.Drawing.Size(104, 19);
            this.txtOption.TabIndex = 14;
            // 
            // lblOption
            // 
            this.lblOption.AutoSize = true;
            this.lblOption.Location = new System.Drawing.Point(8, 98);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(157, 12);
            this.lblOption.TabIndex = 13;
            this.lblOption.Text = "ｵﾌﾟｼｮﾝ(未必須 ；から入力する)";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(204, 78);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(44, 12);
            this.lblPort.TabIndex = 12;
            this.lblPort.Text = "ﾎﾟｰﾄNo";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(258, 74);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(39, 19);
            this.txtPort.TabIndex = 11;
            this.txtPort.Text = "00000";
            // 
            // lblSqlServerInfo
            // 
            this.lblSqlServerInfo.Location = new System.Drawing.Point(204, 16);
            this.lblSqlServerInfo.Name = "lblSqlServerInfo";
            this.lblSqlServerInfo.Size = new System.Drawing.Size(170, 26);
            this.lblSqlServerInfo.TabIndex = 10;
            this.lblSqlServerInfo.Text = "ﾕｰｻﾞ名・ﾊﾟｽﾜｰﾄﾞ空白でWindows認証となります";
            this.lblSqlServerInfo.Visible = false;
            // 
            // txtDB
            // 
            this.txtDB.Location = new System.Drawing.Point(86, 74);
            this.txtDB.Name = "txtDB";
            this.txtDB.Size = new System.Drawing.Size(106, 19);
            this.txtDB.TabIndex = 9;
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Location = new System.Drawing.Point(10, 78);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(55, 12);
            this.lblDB.TabIndex = 8;
            this.lblDB.Text = "ﾃﾞｰﾀﾍﾞｰｽ";
            // 
            // btnConn
            // 
            this.btnConn.Location = new System.Drawing.Point(366, 90);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(46, 20);
            this.btnConn.TabIndex = 7;
            this.btnConn.Text = "接続";
            this.btnConn.UseVisualStyleBackColor = true;
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // btnDB
            // 
            this.btnDB.Location = new System.Drawing.Point(296, 90);
            this.btnDB.Name = "btnDB";
            this.btnDB.Size = new System.Drawing.Size(68, 20);
            this.btnDB.TabIndex = 6;
            this.btnDB.Text = "ﾌｧｲﾙ選択";
            this.btnDB.UseVisualStyleBackColor = true;
            this.btnDB.Click += new System.EventHandler(this.btnDB_Click);
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(86, 54);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(326, 19);
            this.txtSource.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(86, 34);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(106, 19);
            this.txtPassword.TabIndex = 4;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(86, 14);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(106, 19);
            this.txtUser.TabIndex = 3;
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(10, 58);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(50, 12);
            this.lblSource.TabIndex = 2;
            this.lblSource.Text = "OPOPOP";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 38);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(48, 12);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(10, 18);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(44, 12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "ﾕｰｻﾞ名";
            // 
            // tvDBList
            // 
            this.tvDBList.AllowDrop = true;
            this.tvDBList.Location = new System.Drawing.Point(8, 74);
            this.tvDBList.Name = "tvDBList";
            this.tvDBList.Size = new System.Drawing.Size(120, 224);
            this.tvDBList.TabIndex = 3;
            this.tvDBList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvDBList_ItemDrag);
            this.tvDBList.DragOver += new System.Windows.Forms.DragEventHandler(this.tvDBList_DragOver);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "ﾃﾞｰﾀﾍﾞｰｽ一覧";
            // 
            // chkListTable1
            // 
            this.chkListTable1.AllowDrop = true;
            this.chkListTable1.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable1.HorizontalScrollbar = true;
            this.chkListTable1.Location = new System.Drawing.Point(136, 174);
            this.chkListTable1.Name = "chkListTable1";
            this.chkListTable1.Size = new System.Drawing.Size(80, 102);
            this.chkListTable1.TabIndex = 5;
            this.chkListTable1.Tag = "0";
            this.chkListTable1.ThreeDCheckBoxes = true;
            this.chkListTable1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable1.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable1.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable1.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable1.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable1
            // 
            this.lblTable1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable1.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable1.Location = new System.Drawing.Point(136, 158);
            this.lblTable1.Name = "lblTable1";
            this.lblTable1.Size = new System.Drawing.Size(68, 16);
            this.lblTable1.TabIndex = 6;
            this.lblTable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTable2
            // 
            this.lblTable2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable2.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable2.Location = new System.Drawing.Point(216, 158);
            this.lblTable2.Name = "lblTable2";
            this.lblTable2.Size = new System.Drawing.Size(68, 16);
            this.lblTable2.TabIndex = 8;
            this.lblTable2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable2
            // 
            this.chkListTable2.AllowDrop = true;
            this.chkListTable2.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable2.HorizontalScrollbar = true;
            this.chkListTable2.Location = new System.Drawing.Point(216, 174);
            this.chkListTable2.Name = "chkListTable2";
            this.chkListTable2.Size = new System.Drawing.Size(80, 102);
            this.chkListTable2.TabIndex = 7;
            this.chkListTable2.Tag = "1";
            this.chkListTable2.ThreeDCheckBoxes = true;
            this.chkListTable2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable2.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable2.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable2.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable2.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable3
            // 
            this.lblTable3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable3.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable3.Location = new System.Drawing.Point(296, 158);
            this.lblTable3.Name = "lblTable3";
            this.lblTable3.Size = new System.Drawing.Size(68, 16);
            this.lblTable3.TabIndex = 10;
            this.lblTable3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable3
            // 
            this.chkListTable3.AllowDrop = true;
            this.chkListTable3.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable3.HorizontalScrollbar = true;
            this.chkListTable3.Location = new System.Drawing.Point(296, 174);
            this.chkListTable3.Name = "chkListTable3";
            this.chkListTable3.Size = new System.Drawing.Size(80, 102);
            this.chkListTable3.TabIndex = 9;
            this.chkListTable3.Tag = "2";
            this.chkListTable3.ThreeDCheckBoxes = true;
            this.chkListTable3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable3.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable3.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable3.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable3.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable4
            // 
            this.lblTable4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable4.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable4.Location = new System.Drawing.Point(376, 158);
            this.lblTable4.Name = "lblTable4";
            this.lblTable4.Size = new System.Drawing.Size(68, 16);
            this.lblTable4.TabIndex = 12;
            this.lblTable4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable4
            // 
            this.chkListTable4.AllowDrop = true;
            this.chkListTable4.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable4.HorizontalScrollbar = true;
            this.chkListTable4.Location = new System.Drawing.Point(376, 174);
            this.chkListTable4.Name = "chkListTable4";
            this.chkListTable4.Size = new System.Drawing.Size(80, 102);
            this.chkListTable4.TabIndex = 11;
            this.chkListTable4.Tag = "3";
            this.chkListTable4.ThreeDCheckBoxes = true;
            this.chkListTable4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable4.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable4.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable4.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable4.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable5
            // 
            this.lblTable5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable5.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable5.Location = new System.Drawing.Point(456, 158);
            this.lblTable5.Name = "lblTable5";
            this.lblTable5.Size = new System.Drawing.Size(68, 16);
            this.lblTable5.TabIndex = 14;
            this.lblTable5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable5
            // 
            this.chkListTable5.AllowDrop = true;
            this.chkListTable5.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable5.HorizontalScrollbar = true;
            this.chkListTable5.Location = new System.Drawing.Point(456, 174);
            this.chkListTable5.Name = "chkListTable5";
            this.chkListTable5.Size = new System.Drawing.Size(80, 102);
            this.chkListTable5.TabIndex = 13;
            this.chkListTable5.Tag = "4";
            this.chkListTable5.ThreeDCheckBoxes = true;
            this.chkListTable5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable5.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable5.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable5.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable5.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable6
            // 
            this.lblTable6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable6.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable6.Location = new System.Drawing.Point(136, 276);
            this.lblTable6.Name = "lblTable6";
            this.lblTable6.Size = new System.Drawing.Size(68, 16);
            this.lblTable6.TabIndex = 16;
            this.lblTable6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable6
            // 
            this.chkListTable6.AllowDrop = true;
            this.chkListTable6.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable6.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable6.HorizontalScrollbar = true;
            this.chkListTable6.Location = new System.Drawing.Point(136, 292);
            this.chkListTable6.Name = "chkListTable6";
            this.chkListTable6.Size = new System.Drawing.Size(80, 102);
            this.chkListTable6.TabIndex = 15;
            this.chkListTable6.Tag = "5";
            this.chkListTable6.ThreeDCheckBoxes = true;
            this.chkListTable6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable6.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable6.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable6.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable6.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable7
            // 
            this.lblTable7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable7.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable7.Location = new System.Drawing.Point(216, 276);
            this.lblTable7.Name = "lblTable7";
            this.lblTable7.Size = new System.Drawing.Size(68, 16);
            this.lblTable7.TabIndex = 18;
            this.lblTable7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable7
            // 
            this.chkListTable7.AllowDrop = true;
            this.chkListTable7.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable7.HorizontalScrollbar = true;
            this.chkListTable7.Location = new System.Drawing.Point(216, 292);
            this.chkListTable7.Name = "chkListTable7";
            this.chkListTable7.Size = new System.Drawing.Size(80, 102);
            this.chkListTable7.TabIndex = 17;
            this.chkListTable7.Tag = "6";
            this.chkListTable7.ThreeDCheckBoxes = true;
            this.chkListTable7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable7.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable7.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable7.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable7.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable8
            // 
            this.lblTable8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable8.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable8.Location = new System.Drawing.Point(296, 276);
            this.lblTable8.Name = "lblTable8";
            this.lblTable8.Size = new System.Drawing.Size(68, 16);
            this.lblTable8.TabIndex = 20;
            this.lblTable8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable8
            // 
            this.chkListTable8.AllowDrop = true;
            this.chkListTable8.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable8.HorizontalScrollbar = true;
            this.chkListTable8.Location = new System.Drawing.Point(296, 292);
            this.chkListTable8.Name = "chkListTable8";
            this.chkListTable8.Size = new System.Drawing.Size(80, 102);
            this.chkListTable8.TabIndex = 19;
            this.chkListTable8.Tag = "7";
            this.chkListTable8.ThreeDCheckBoxes = true;
            this.chkListTable8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable8.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable8.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable8.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable8.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable9
            // 
            this.lblTable9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable9.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable9.Location = new System.Drawing.Point(376, 276);
            this.lblTable9.Name = "lblTable9";
            this.lblTable9.Size = new System.Drawing.Size(68, 16);
            this.lblTable9.TabIndex = 22;
            this.lblTable9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable9
            // 
            this.chkListTable9.AllowDrop = true;
            this.chkListTable9.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable9.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable9.HorizontalScrollbar = true;
            this.chkListTable9.Location = new System.Drawing.Point(376, 292);
            this.chkListTable9.Name = "chkListTable9";
            this.chkListTable9.Size = new System.Drawing.Size(80, 102);
            this.chkListTable9.TabIndex = 21;
            this.chkListTable9.Tag = "8";
            this.chkListTable9.ThreeDCheckBoxes = true;
            this.chkListTable9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable9.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable9.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable9.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable9.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // lblTable10
            // 
            this.lblTable10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTable10.Font = new System.Drawing.Font("MS UI Gothic", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTable10.Location = new System.Drawing.Point(456, 276);
            this.lblTable10.Name = "lblTable10";
            this.lblTable10.Size = new System.Drawing.Size(68, 16);
            this.lblTable10.TabIndex = 24;
            this.lblTable10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkListTable10
            // 
            this.chkListTable10.AllowDrop = true;
            this.chkListTable10.BackColor = System.Drawing.SystemColors.Window;
            this.chkListTable10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListTable10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListTable10.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListTable10.HorizontalScrollbar = true;
            this.chkListTable10.Location = new System.Drawing.Point(456, 292);
            this.chkListTable10.Name = "chkListTable10";
            this.chkListTable10.Size = new System.Drawing.Size(80, 102);
            this.chkListTable10.TabIndex = 23;
            this.chkListTable10.Tag = "9";
            this.chkListTable10.ThreeDCheckBoxes = true;
            this.chkListTable10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseUp);
            this.chkListTable10.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragDrop);
            this.chkListTable10.DoubleClick += new System.EventHandler(this.chkListTable_DoubleClick);
            this.chkListTable10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseMove);
            this.chkListTable10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListTable_MouseDown);
            this.chkListTable10.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListTable_DragEnter);
            this.chkListTable10.GotFocus += new System.EventHandler(this.chkListTable_GotFocus);
            // 
            // listLink1
            // 
            this.listLink1.AllowDrop = true;
            this.listLink1.FormattingEnabled = true;
            this.listLink1.HorizontalScrollbar = true;
            this.listLink1.ItemHeight = 12;
            this.listLink1.Location = new System.Drawing.Point(650, 30);
            this.listLink1.Name = "listLink1";
            this.listLink1.Size = new System.Drawing.Size(74, 244);
            this.listLink1.TabIndex = 25;
            this.listLink1.Tag = "0";
            this.listLink1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listLink_DragDrop);
            this.listLink1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listLink_MouseDown);
            this.listLink1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listLink_DragEnter);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(652, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(160, 16);
            this.label11.TabIndex = 26;
            this.label11.Text = "ﾘﾝｸ一覧";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listLink2
            // 
            this.listLink2.AllowDrop = true;
            this.listLink2.FormattingEnabled = true;
            this.listLink2.HorizontalScrollbar = true;
            this.listLink2.ItemHeight = 12;
            this.listLink2.Location = new System.Drawing.Point(738, 30);
            this.listLink2.Name = "listLink2";
            this.listLink2.Size = new System.Drawing.Size(74, 244);
            this.listLink2.TabIndex = 27;
            this.listLink2.Tag = "1";
            this.listLink2.DragDrop += new System.Windows.Forms.DragEventHandler(this.listLink_DragDrop);
            this.listLink2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listLink_MouseDown);
            this.listLink2.DragEnter += new System.Windows.Forms.DragEventHandler(this.listLink_DragEnter);
            // 
            // btnLinkUe
            // 
            this.btnLinkUe.Location = new System.Drawing.Point(812, 30);
            this.btnLinkUe.Name = "btnLinkUe";
            this.btnLinkUe.Size = new System.Drawing.Size(16, 122);
            this.btnLinkUe.TabIndex = 29;
            this.btnLinkUe.Text = "↑";
            this.btnLinkUe.UseVisualStyleBackColor = true;
            this.btnLinkUe.Click += new System.EventHandler(this.btnLinkUe_Click);
            // 
            // btnLinkSita
            // 
            this.btnLinkSita.Location = new System.Drawing.Point(812, 152);
            this.btnLinkSita.Name = "btnLinkSita";
            this.btnLinkSita.Size = new System.Drawing.Size(16, 122);
            this.btnLinkSita.TabIndex = 30;
            this.btnLinkSita.Text = "↓";
            this.btnLinkSita.UseVisualStyleBackColor = true;
            this.btnLinkSita.Click += new System.EventHandler(this.btnLinkSita_Click);
            // 
            // btnSortSita
            // 
            this.btnSortSita.Location = new System.Drawing.Point(814, 406);
            this.btnSortSita.Name = "btnSortSita";
            this.btnSortSita.Size = new System.Drawing.Size(16, 86);
            this.btnSortSita.TabIndex = 33;
            this.btnSortSita.Text = "↓";
            this.btnSortSita.UseVisualStyleBackColor = true;
            this.btnSortSita.Click += new System.EventHandler(this.btnSortSita_Click);
            // 
            // btnSortUe
            // 
            this.btnSortUe.Location = new System.Drawing.Point(814, 318);
            this.btnSortUe.Name = "btnSortUe";
            this.btnSortUe.Size = new System.Drawing.Size(16, 86);
            this.btnSortUe.TabIndex = 32;
            this.btnSortUe.Text = "↑";
            this.btnSortUe.UseVisualStyleBackColor = true;
            this.btnSortUe.Click += new System.EventHandler(this.btnSortUe_Click);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(660, 298);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(170, 16);
            this.label13.TabIndex = 34;
            this.label13.Text = "ｿｰﾄ一覧(ｸﾞﾙｰﾌﾟ設定)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkListSort
            // 
            this.chkListSort.AllowDrop = true;
            this.chkListSort.BackColor = System.Drawing.Color.SeaShell;
            this.chkListSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkListSort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkListSort.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.chkListSort.HorizontalScrollbar = true;
            this.chkListSort.Location = new System.Drawing.Point(670, 318);
            this.chkListSort.Name = "chkListSort";
            this.chkListSort.Size = new System.Drawing.Size(144, 172);
            this.chkListSort.TabIndex = 36;
            this.chkListSort.ThreeDCheckBoxes = true;
            this.chkListSort.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListSort_DragDrop);
            this.chkListSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListSort_MouseDown);
            this.chkListSort.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListSort_DragEnter);
            // 
            // txtSqlRead
            // 
            this.txtSqlRead.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSqlRead.Location = new System.Drawing.Point(8, 420);
            this.txtSqlRead.Multiline = true;
            this.txtSqlRead.Name = "txtSqlRead";
            this.txtSqlRead.ReadOnly = true;
            this.txtSqlRead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSqlRead.Size = new System.Drawing.Size(654, 66);
            this.txtSqlRead.TabIndex = 37;
            // 
            // txtSql
            // 
            this.txtSql.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSql.Location = new System.Drawing.Point(4, 16);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSql.Size = new System.Drawing.Size(654, 66);
            this.txtSql.TabIndex = 38;
            // 
            // grpDirectSql
            // 
            this.grpDirectSql.Controls.Add(this.txtSqlCount);
            this.grpDirectSql.Controls.Add(this.label5);
            this.grpDirectSql.Controls.Add(this.txtSql);
            this.grpDirectSql.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpDirectSql.Location = new System.Drawing.Point(4, 538);
            this.grpDirectSql.Name = "grpDirectSql";
            this.grpDirectSql.Size = new System.Drawing.Size(662, 154);
            this.grpDirectSql.TabIndex = 40;
            this.grpDirectSql.TabStop = false;
            this.grpDirectSql.Text = "SQL直接指定(ｿｰﾄ指定している場合は、同じ内容でｿｰﾄ一覧にも登録して下さい)";
            // 
            // txtSqlCount
            // 
            this.txtSqlCount.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSqlCount.Location = new System.Drawing.Point(4, 102);
            this.txtSqlCount.Multiline = true;
            this.txtSqlCount.Name = "txtSqlCount";
            this.txtSqlCount.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSqlCount.Size = new System.Drawing.Size(654, 50);
            this.txtSqlCount.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(4, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(592, 12);
            this.label5.TabIndex = 82;
            this.label5.Text = "ﾃﾞｰﾀ件数をｶｳﾝﾄするSQL文もここに記して下さい(必ず上記SQL文と全く同じで内容で件数を取得するSQL文を記して下さい)";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(606, 696);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(70, 28);
            this.btnSet.TabIndex = 41;
            this.btnSet.Text = "設定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(760, 696);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 28);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(266, 136);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(142, 16);
            this.label15.TabIndex = 43;
            this.label15.Text = "対象ﾃｰﾌﾞﾙ列一覧";
            // 
            // lblEqual1
            // 
            this.lblEqual1.Location = new System.Drawing.Point(726, 32);
            this.lblEqual1.Name = "lblEqual1";
            this.lblEqual1.Size = new System.Drawing.Size(11, 10);
            this.lblEqual1.TabIndex = 45;
            this.lblEqual1.Text = "=";
            this.lblEqual1.Visible = false;
            // 
            // lblEqual2
            // 
            this.lblEqual2.Location = new System.Drawing.Point(726, 44);
            this.lblEqual2.Name = "lblEqual2";
            this.lblEqual2.Size = new System.Drawing.Size(11, 10);
            this.lblEqual2.TabIndex = 46;
            this.lblEqual2.Text = "=";
            this.lblEqual2.Visible = false;
            // 
            // lblEqual3
            // 
            this.lblEqual3.Location = new System.Drawing.Point(726, 56);
            this.lblEqual3.Name = "lblEqual3";
            this.lblEqual3.Size = new System.Drawing.Size(11, 10);
            this.lblEqual3.TabIndex = 47;
            this.lblEqual3.Text = "=";
            this.lblEqual3.Visible = false;
            // 
            // lblEqual4
            // 
            this.lblEqual4.Location = new System.Drawing.Point(726, 66);
            this.lblEqual4.Name = "lblEqual4";
            this.lblEqual4.Size = new System.Drawing.Size(11, 10);
            this.lblEqual4.TabIndex = 48;
            this.lblEqual4.Text = "=";
            this.lblEqual4.Visible = false;
            // 
            // lblEqual5
            // 
            this.lblEqual5.Location = new System.Drawing.Point(726, 80);
            this.lblEqual5.Name = "lblEqual5";
            this.lblEqual5.Size = new System.Drawing.Size(11, 10);
            this.lblEqual5.TabIndex = 49;
            this.lblEqual5.Text = "=";
            this.lblEqual5.Visible = false;
            // 
            // lblEqual6
            // 
            this.lblEqual6.Location = new System.Drawing.Point(726, 92);
            this.lblEqual6.Name = "lblEqual6";
            this.lblEqual6.Size = new System.Drawing.Size(11, 10);
            this.lblEqual6.TabIndex = 50;
            this.lblEqual6.Text = "=";
            this.lblEqual6.Visible = false;
            // 
            // lblEqual7
            // 
            this.lblEqual7.Location = new System.Drawing.Point(726, 104);
            this.lblEqual7.Name = "lblEqual7";
            this.lblEqual7.Size = new System.Drawing.Size(11, 10);
            this.lblEqual7.TabIndex = 51;
            this.lblEqual7.Text = "=";
            this.lblEqual7.Visible = false;
            // 
            // lblEqual8
            // 
            this.lblEqual8.Location = new System.Drawing.Point(726, 116);
            this.lblEqual8.Name = "lblEqual8";
            this.lblEqual8.Size = new System.Drawing.Size(11, 10);
            this.lblEqual8.TabIndex = 52;
            this.lblEqual8.Text = "=";
            this.lblEqual8.Visible = false;
            // 
            // lblEqual9
            // 
            this.lblEqual9.Location = new System.Drawing.Point(726, 128);
            this.lblEqual9.Name = "lblEqual9";
            this.lblEqual9.Size = new System.Drawing.Size(11, 10);
            this.lblEqual9.TabIndex = 53;
            this.lblEqual9.Text = "=";
            this.lblEqual9.Visible = false;
            // 
            // lblEqual10
            // 
            this.lblEqual10.Location = new System.Drawing.Point(726, 140);
            this.lblEqual10.Name = "lblEqual10";
            this.lblEqual10.Size = new System.Drawing.Size(11, 10);
            this.lblEqual10.TabIndex = 54;
            this.lblEqual10.Text = "=";
            this.lblEqual10.Visible = false;
            // 
            // lblEqual11
            // 
            this.lblEqual11.Location = new System.Drawing.Point(726, 152);
            this.lblEqual11.Name = "lblEqual11";
            this.lblEqual11.Size = new System.Drawing.Size(11, 10);
            this.lblEqual11.TabIndex = 55;
            this.lblEqual11.Text = "=";
            this.lblEqual11.Visible = false;
            // 
            // lblEqual12
            // 
            this.lblEqual12.Location = new System.Drawing.Point(726, 164);
            this.lblEqual12.Name = "lblEqual12";
            this.lblEqual12.Size = new System.Drawing.Size(11, 10);
            this.lblEqual12.TabIndex = 56;
            this.lblEqual12.Text = "=";
            this.lblEqual12.Visible = false;
            // 
            // lblEqual13
            // 
            this.lblEqual13.Location = new System.Drawing.Point(726, 176);
            this.lblEqual13.Name = "lblEqual13";
            this.lblEqual13.Size = new System.Drawing.Size(11, 10);
            this.lblEqual13.TabIndex = 57;
            this.lblEqual13.Text = "=";
            this.lblEqual13.Visible = false;
            // 
            // lblEqual14
            // 
            this.lblEqual14.Location = new System.Drawing.Point(726, 188);
            this.lblEqual14.Name = "lblEqual14";
            this.lblEqual14.Size = new System.Drawing.Size(11, 10);
            this.lblEqual14.TabIndex = 58;
            this.lblEqual14.Text = "=";
            this.lblEqual14.Visible = false;
            // 
            // lblEqual15
            // 
            this.lblEqual15.Location = new System.Drawing.Point(726, 200);
            this.lblEqual15.Name = "lblEqual15";
            this.lblEqual15.Size = new System.Drawing.Size(11, 10);
            this.lblEqual15.TabIndex = 59;
            this.lblEqual15.Text = "=";
            this.lblEqual15.Visible = false;
            // 
            // lblEqual16
            // 
            this.lblEqual16.Location = new System.Drawing.Point(726, 212);
            this.lblEqual16.Name = "lblEqual16";
            this.lblEqual16.Size = new System.Drawing.Size(11, 10);
            this.lblEqual16.TabIndex = 60;
            this.lblEqual16.Text = "=";
            this.lblEqual16.Visible = false;
            // 
            // lblEqual17
            // 
            this.lblEqual17.Location = new System.Drawing.Point(726, 224);
            this.lblEqual17.Name = "lblEqual17";
            this.lblEqual17.Size = new System.Drawing.Size(11, 10);
            this.lblEqual17.TabIndex = 61;
            this.lblEqual17.Text = "=";
            this.lblEqual17.Visible = false;
            // 
            // lblEqual18
            // 
            this.lblEqual18.Location = new System.Drawing.Point(726, 236);
            this.lblEqual18.Name = "lblEqual18";
            this.lblEqual18.Size = new System.Drawing.Size(11, 10);
            this.lblEqual18.TabIndex = 62;
            this.lblEqual18.Text = "=";
            this.lblEqual18.Visible = false;
            // 
            // lblEqual19
            // 
            this.lblEqual19.Location = new System.Drawing.Point(726, 248);
            this.lblEqual19.Name = "lblEqual19";
            this.lblEqual19.Size = new System.Drawing.Size(11, 10);
            this.lblEqual19.TabIndex = 63;
            this.lblEqual19.Text = "=";
            this.lblEqual19.Visible = false;
            // 
            // lblEqual20
            // 
            this.lblEqual20.Location = new System.Drawing.Point(726, 260);
            this.lblEqual20.Name = "lblEqual20";
            this.lblEqual20.Size = new System.Drawing.Size(11, 10);
            this.lblEqual20.TabIndex = 64;
            this.lblEqual20.Text = "=";
            this.lblEqual20.Visible = false;
            // 
            // lblAlias1
            // 
            this.lblAlias1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias1.Location = new System.Drawing.Point(204, 158);
            this.lblAlias1.Name = "lblAlias1";
            this.lblAlias1.Size = new System.Drawing.Size(12, 16);
            this.lblAlias1.TabIndex = 65;
            this.lblAlias1.Text = "A";
            this.lblAlias1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias2
            // 
            this.lblAlias2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias2.Location = new System.Drawing.Point(284, 158);
            this.lblAlias2.Name = "lblAlias2";
            this.lblAlias2.Size = new System.Drawing.Size(12, 16);
            this.lblAlias2.TabIndex = 66;
            this.lblAlias2.Text = "B";
            this.lblAlias2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias3
            // 
            this.lblAlias3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias3.Location = new System.Drawing.Point(364, 158);
            this.lblAlias3.Name = "lblAlias3";
            this.lblAlias3.Size = new System.Drawing.Size(12, 16);
            this.lblAlias3.TabIndex = 67;
            this.lblAlias3.Text = "C";
            this.lblAlias3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias4
            // 
            this.lblAlias4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias4.Location = new System.Drawing.Point(444, 158);
            this.lblAlias4.Name = "lblAlias4";
            this.lblAlias4.Size = new System.Drawing.Size(12, 16);
            this.lblAlias4.TabIndex = 68;
            this.lblAlias4.Text = "D";
            this.lblAlias4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias5
            // 
            this.lblAlias5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias5.Location = new System.Drawing.Point(524, 158);
            this.lblAlias5.Name = "lblAlias5";
            this.lblAlias5.Size = new System.Drawing.Size(12, 16);
            this.lblAlias5.TabIndex = 69;
            this.lblAlias5.Text = "E";
            this.lblAlias5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias6
            // 
            this.lblAlias6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias6.Location = new System.Drawing.Point(204, 276);
            this.lblAlias6.Name = "lblAlias6";
            this.lblAlias6.Size = new System.Drawing.Size(12, 16);
            this.lblAlias6.TabIndex = 70;
            this.lblAlias6.Text = "F";
            this.lblAlias6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias7
            // 
            this.lblAlias7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias7.Location = new System.Drawing.Point(284, 276);
            this.lblAlias7.Name = "lblAlias7";
            this.lblAlias7.Size = new System.Drawing.Size(12, 16);
            this.lblAlias7.TabIndex = 71;
            this.lblAlias7.Text = "G";
            this.lblAlias7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias8
            // 
            this.lblAlias8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias8.Location = new System.Drawing.Point(364, 276);
            this.lblAlias8.Name = "lblAlias8";
            this.lblAlias8.Size = new System.Drawing.Size(12, 16);
            this.lblAlias8.TabIndex = 72;
            this.lblAlias8.Text = "H";
            this.lblAlias8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias9
            // 
            this.lblAlias9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias9.Location = new System.Drawing.Point(444, 276);
            this.lblAlias9.Name = "lblAlias9";
            this.lblAlias9.Size = new System.Drawing.Size(12, 16);
            this.lblAlias9.TabIndex = 73;
            this.lblAlias9.Text = "I";
            this.lblAlias9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAlias10
            // 
            this.lblAlias10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAlias10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAlias10.Location = new System.Drawing.Point(524, 276);
            this.lblAlias10.Name = "lblAlias10";
            this.lblAlias10.Size = new System.Drawing.Size(12, 16);
            this.lblAlias10.TabIndex = 74;
            this.lblAlias10.Text = "J";
            this.lblAlias10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listLink11
            // 
            this.listLink11.AllowDrop = true;
            this.listLink11.FormattingEnabled = true;
            this.listLink11.HorizontalScrollbar = true;
            this.listLink11.ItemHeight = 12;
            this.listLink11.Location = new System.Drawing.Point(648, -2);
            this.listLink11.Name = "listLink11";
            this.listLink11.Size = new System.Drawing.Size(74, 64);
            this.listLink11.TabIndex = 76;
            this.listLink11.Tag = "0";
            this.listLink11.Visible = false;
            // 
            // listLink22
            // 
            this.listLink22.AllowDrop = true;
            this.listLink22.FormattingEnabled = true;
            this.listLink22.HorizontalScrollbar = true;
            this.listLink22.ItemHeight = 12;
            this.listLink22.Location = new System.Drawing.Point(738, -4);
            this.listLink22.Name = "listLink22";
            this.listLink22.Size = new System.Drawing.Size(74, 64);
            this.listLink22.TabIndex = 77;
            this.listLink22.Tag = "1";
            this.listLink22.Visible = false;
            // 
            // listLink111
            // 
            this.listLink111.AllowDrop = true;
            this.listLink111.FormattingEnabled = true;
            this.listLink111.HorizontalScrollbar = true;
            this.listLink111.ItemHeight = 12;
            this.listLink111.Location = new System.Drawing.Point(662, -2);
            this.listLink111.Name = "listLink111";
            this.listLink111.Size = new System.Drawing.Size(74, 64);
            this.listLink111.TabIndex = 78;
            this.listLink111.Tag = "0";
            this.listLink111.Visible = false;
            // 
            // listLink222
            // 
            this.listLink222.AllowDrop = true;
            this.listLink222.FormattingEnabled = true;
            this.listLink222.HorizontalScrollbar = true;
            this.listLink222.ItemHeight = 12;
            this.listLink222.Location = new System.Drawing.Point(752, 0);
            this.listLink222.Name = "listLink222";
            this.listLink222.Size = new System.Drawing.Size(74, 64);
            this.listLink222.TabIndex = 79;
            this.listLink222.Tag = "1";
            this.listLink222.Visible = false;
            // 
            // chkLink
            // 
            this.chkLink.AutoSize = true;
            this.chkLink.Location = new System.Drawing.Point(650, 276);
            this.chkLink.Name = "chkLink";
            this.chkLink.Size = new System.Drawing.Size(171, 16);
            this.chkLink.TabIndex = 80;
            this.chkLink.Text = "ﾘﾝｸで見つからないﾚｺｰﾄﾞはｶｯﾄ";
            this.chkLink.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(134, 398);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(204, 15);
            this.label4.TabIndex = 81;
            this.label4.Text = "ﾌｫｰｶｽのある対象ﾃｰﾌﾞﾙ列一覧のﾁｪｯｸ";
            // 
            // btnColumnAllOn
            // 
            this.btnColumnAllOn.Location = new System.Drawing.Point(340, 396);
            this.btnColumnAllOn.Name = "btnColumnAllOn";
            this.btnColumnAllOn.Size = new System.Drawing.Size(44, 20);
            this.btnColumnAllOn.TabIndex = 82;
            this.btnColumnAllOn.Tag = "0";
            this.btnColumnAllOn.Text = "全ｵﾝ";
            this.btnColumnAllOn.UseVisualStyleBackColor = true;
            this.btnColumnAllOn.Click += new System.EventHandler(this.btnColumnAll_Click);
            // 
            // btnColumnAllOff
            // 
            this.btnColumnAllOff.Location = new System.Drawing.Point(382, 396);
            this.btnColumnAllOff.Name = "btnColumnAllOff";
            this.btnColumnAllOff.Size = new System.Drawing.Size(44, 20);
            this.btnColumnAllOff.TabIndex = 83;
            this.btnColumnAllOff.Tag = "1";
            this.btnColumnAllOff.Text = "全ｵﾌ";
            this.btnColumnAllOff.UseVisualStyleBackColor = true;
            this.btnColumnAllOff.Click += new System.EventHandler(this.btnColumnAll_Click);
            // 
            // txtSqlCountRead
            // 
            this.txtSqlCountRead.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSqlCountRead.Location = new System.Drawing.Point(8, 490);
            this.txtSqlCountRead.Multiline = true;
            this.txtSqlCountRead.Name = "txtSqlCountRead";
            this.txtSqlCountRead.ReadOnly = true;
            this.txtSqlCountRead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSqlCountRead.Size = new System.Drawing.Size(654, 42);
            this.txtSqlCountRead.TabIndex = 84;
            // 
            // btnMove
            // 
            this.btnMove.Location = new System.Drawing.Point(684, 696);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(70, 28);
            this.btnMove.TabIndex = 85;
            this.btnMove.Text = "ﾃﾞｰﾀｺﾋﾟｰ";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(672, 496);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(156, 16);
            this.label6.TabIndex = 87;
            this.label6.Text = "画像ﾃﾞｰﾀ設定列";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(672, 586);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 16);
            this.label7.TabIndex = 88;
            this.label7.Text = "ﾊﾞｰｺｰﾄﾞﾃﾞｰﾀ設定列";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvBarcode
            // 
            this.dgvBarcode.AllowDrop = true;
            this.dgvBarcode.AllowUserToAddRows = false;
            this.dgvBarcode.AllowUserToDeleteRows = false;
            this.dgvBarcode.AllowUserToResizeColumns = false;
            this.dgvBarcode.AllowUserToResizeRows = false;
            this.dgvBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcode.Location = new System.Drawing.Point(670, 606);
            this.dgvBarcode.Name = "dgvBarcode";
            this.dgvBarcode.RowHeadersVisible = false;
            this.dgvBarcode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBarcode.RowTemplate.Height = 21;
            this.dgvBarcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvBarcode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBarcode.Size = new System.Drawing.Size(158, 84);
            this.dgvBarcode.TabIndex = 89;
            this.dgvBarcode.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBarcode_CellDoubleClick);
            this.dgvBarcode.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvBarcode_DragEnter);
            this.dgvBarcode.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvBarcode_DragDrop);
            // 
            // listImage
            // 
            this.listImage.AllowDrop = true;
            this.listImage.FormattingEnabled = true;
            this.listImage.HorizontalScrollbar = true;
            this.listImage.ItemHeight = 12;
            this.listImage.Location = new System.Drawing.Point(670, 516);
            this.listImage.Name = "listImage";
            this.listImage.Size = new System.Drawing.Size(158, 64);
            this.listImage.TabIndex = 90;
            this.listImage.Tag = "1";
            this.listImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.listImage_DragDrop);
            this.listImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listImage_MouseDown);
            this.listImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.listImage_DragEnter);
            // 
            // lblHint1
            // 
            this.lblHint1.BackColor = System.Drawing.Color.Aquamarine;
            this.lblHint1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHint1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHint1.Location = new System.Drawing.Point(16, 356);
            this.lblHint1.Name = "lblHint1";
            this.lblHint1.Size = new System.Drawing.Size(104, 46);
            this.lblHint1.TabIndex = 93;
            this.lblHint1.Text = resources.GetString("lblHint1.Text");
            this.lblHint1.Visible = false;
            // 
            // lblHint2
            // 
            this.lblHint2.BackColor = System.Drawing.Color.Aquamarine;
            this.lblHint2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHint2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHint2.Location = new System.Drawing.Point(248, 208);
            this.lblHint2.Name = "lblHint2";
            this.lblHint2.Size = new System.Drawing.Size(400, 22);
            this.lblHint2.TabIndex = 95;
            this.lblHint2.Text = resources.GetString("lblHint2.Text");
            this.lblHint2.Visible = false;
            // 
            // lblHint3
            // 
            this.lblHint3.BackColor = System.Drawing.Color.Aquamarine;
            this.lblHint3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHint3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHint3.Location = new System.Drawing.Point(248, 272);
            this.lblHint3.Name = "lblHint3";
            this.lblHint3.Size = new System.Drawing.Size(400, 22);
            this.lblHint3.TabIndex = 97;
            this.lblHint3.Text = resources.GetString("lblHint3.Text");
            this.lblHint3.Visible = false;
            // 
            // lblHint4
            // 
            this.lblHint4.BackColor = System.Drawing.Color.Aquamarine;
            this.lblHint4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHint4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHint4.Location = new System.Drawing.Point(198, 334);
            this.lblHint4.Name = "lblHint4";
            this.lblHint4.Size = new System.Drawing.Size(450, 24);
            this.lblHint4.TabIndex = 99;
            this.lblHint4.Text = resources.GetString("lblHint4.Text");
            this.lblHint4.Visible = false;
            // 
            // lblbtnHint1
            // 
            this.lblbtnHint1.BackColor = System.Drawing.SystemColors.Control;
            this.lblbtnHint1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbtnHint1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbtnHint1.Font = new System.Drawing.Font("ARゴシック体S", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblbtnHint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.lblbtnHint1.Location = new System.Drawing.Point(16, 304);
            this.lblbtnHint1.Name = "lblbtnHint1";
            this.lblbtnHint1.Size = new System.Drawing.Size(104, 52);
            this.lblbtnHint1.TabIndex = 100;
            this.lblbtnHint1.Tag = "0";
            this.lblbtnHint1.Text = "？\r\nヒント１";
            this.lblbtnHint1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblbtnHint1.MouseLeave += new System.EventHandler(this.lblbtnHint_MouseLeave);
            this.lblbtnHint1.MouseHover += new System.EventHandler(this.lblbtnHint_MouseHover);
            // 
            // lblbtnHint2
            // 
            this.lblbtnHint2.BackColor = System.Drawing.SystemColors.Control;
            this.lblbtnHint2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbtnHint2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbtnHint2.Font = new System.Drawing.Font("ARゴシック体S", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblbtnHint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.lblbtnHint2.Location = new System.Drawing.Point(542, 158);
            this.lblbtnHint2.Name = "lblbtnHint2";
            this.lblbtnHint2.Size = new System.Drawing.Size(104, 52);
            this.lblbtnHint2.TabIndex = 101;
            this.lblbtnHint2.Tag = "1";
            this.lblbtnHint2.Text = "？\r\nヒント２";
            this.lblbtnHint2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblbtnHint2.MouseLeave += new System.EventHandler(this.lblbtnHint_MouseLeave);
            this.lblbtnHint2.MouseHover += new System.EventHandler(this.lblbtnHint_MouseHover);
            // 
            // lblbtnHint3
            // 
            this.lblbtnHint3.BackColor = System.Drawing.SystemColors.Control;
            this.lblbtnHint3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbtnHint3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbtnHint3.Font = new System.Drawing.Font("ARゴシック体S", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblbtnHint3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.lblbtnHint3.Location = new System.Drawing.Point(542, 220);
            this.lblbtnHint3.Name = "lblbtnHint3";
            this.lblbtnHint3.Size = new System.Drawing.Size(104, 52);
            this.lblbtnHint3.TabIndex = 102;
            this.lblbtnHint3.Tag = "2";
            this.lblbtnHint3.Text = "？\r\nヒント３";
            this.lblbtnHint3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblbtnHint3.MouseLeave += new System.EventHandler(this.lblbtnHint_MouseLeave);
            this.lblbtnHint3.MouseHover += new System.EventHandler(this.lblbtnHint_MouseHover);
            // 
            // lblbtnHint4
            // 
            this.lblbtnHint4.BackColor = System.Drawing.SystemColors.Control;
            this.lblbtnHint4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbtnHint4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblbtnHint4.Font = new System.Drawing.Font("ARゴシック体S", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblbtnHint4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            this.lblbtnHint4.Location = new System.Drawing.Point(542, 282);
            this.lblbtnHint4.Name = "lblbtnHint4";
            this.lblbtnHint4.Size = new System.Drawing.Size(104, 52);
            this.lblbtnHint4.TabIndex = 103;
            this.lblbtnHint4.Tag = "3";
            this.lblbtnHint4.Text = "？\r\nヒント４";
            this.lblbtnHint4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblbtnHint4.MouseLeave += new System.EventHandler(this.lblbtnHint_MouseLeave);
            this.lblbtnHint4.MouseHover += new System.EventHandler(this.lblbtnHint_MouseHover);
            // 
            // frmDBSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 733);
            this.Controls.Add(this.lblHint1);
            this.Controls.Add(this.lblHint4);
            this.Controls.Add(this.lblHint3);
            this.Controls.Add(this.lblHint2);
            this.Controls.Add(this.lblbtnHint4);
            this.Controls.Add(this.lblbtnHint3);
            this.Controls.Add(this.lblbtnHint2);
            this.Controls.Add(this.lblbtnHint1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblEqual3);
            this.Controls.Add(this.lblEqual2);
            this.Controls.Add(this.lblEqual1);
            this.Controls.Add(this.listImage);
            this.Controls.Add(this.dgvBarcode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.txtSqlCountRead);
            this.Controls.Add(this.btnColumnAllOff);
            this.Controls.Add(this.btnColumnAllOn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkLink);
            this.Controls.Add(this.listLink1);
            this.Controls.Add(this.listLink111);
            this.Controls.Add(this.listLink2);
            this.Controls.Add(this.listLink222);
            this.Controls.Add(this.lblAlias10);
            this.Controls.Add(this.lblAlias9);
            this.Controls.Add(this.lblAlias8);
            this.Controls.Add(this.lblAlias7);
            this.Controls.Add(this.lblAlias6);
            this.Controls.Add(this.lblAlias5);
            this.Controls.Add(this.lblAlias4);
            this.Controls.Add(this.lblAlias3);
            this.Controls.Add(this.lblAlias2);
            this.Controls.Add(this.lblAlias1);
            this.Controls.Add(this.lblEqual20);
            this.Controls.Add(this.lblEqual19);
            this.Controls.Add(this.lblEqual18);
            this.Controls.Add(this.lblEqual17);
            this.Controls.Add(this.lblEqual16);
            this.Controls.Add(this.lblEqual15);
            this.Controls.Add(this.lblEqual14);
            this.Controls.Add(this.lblEqual13);
            this.Controls.Add(this.lblEqual12);
            this.Controls.Add(this.lblEqual11);
            this.Controls.Add(this.lblEqual10);
            this.Controls.Add(this.lblEqual9);
            this.Controls.Add(this.lblEqual8);
            this.Controls.Add(this.lblEqual7);
            this.Controls.Add(this.lblEqual6);
            this.Controls.Add(this.lblEqual5);
            this.Controls.Add(this.lblEqual4);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.grpDirectSql);
            this.Controls.Add(this.txtSqlRead);
            this.Controls.Add(this.chkListSort);
            this.Controls.Add(this.btnSortSita);
            this.Controls.Add(this.btnSortUe);
            this.Controls.Add(this.btnLinkSita);
            this.Controls.Add(this.btnLinkUe);
            this.Controls.Add(this.lblTable10);
            this.Controls.Add(this.chkListTable10);
            this.Controls.Add(this.lblTable9);
            this.Controls.Add(this.chkListTable9);
            this.Controls.Add(this.lblTable8);
            this.Controls.Add(this.chkListTable8);
            this.Controls.Add(this.lblTable7);
            this.Controls.Add(this.chkListTable7);
            this.Controls.Add(this.lblTable6);
            this.Controls.Add(this.chkListTable6);
            this.Controls.Add(this.lblTable5);
            this.Controls.Add(this.chkListTable5);
            this.Controls.Add(this.lblTable4);
            this.Controls.Add(this.chkListTable4);
            this.Controls.Add(this.lblTable3);
            this.Controls.Add(this.chkListTable3);
            this.Controls.Add(this.lblTable2);
            this.Controls.Add(this.chkListTable2);
            this.Controls.Add(this.lblTable1);
            this.Controls.Add(this.chkListTable1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tvDBList);
            this.Controls.Add(this.grpUserPass);
            this.Controls.Add(this.cmbDBKind);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listLink11);
            this.Controls.Add(this.listLink22);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBSet";
            this.Text = "外部ﾃﾞｰﾀﾍﾞｰｽ連携";
            this.Load += new System.EventHandler(this.frmDBSet_Load);
            this.Closed += new System.EventHandler(this.frmDBSet_Closed);
            this.Activated += new System.EventHandler(this.frmDBSet_Activated);
            this.grpUserPass.ResumeLayout(false);
            this.grpUserPass.PerformLayout();
            this.grpDirectSql.ResumeLayout(false);
            this.grpDirectSql.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        private Label label1;
        private ComboBox cmbDBKind;
        private GroupBox grpUserPass;
        private TextBox txtSource;
        private TextBox txtPassword;
        private TextBox txtUser;
        private Label lblSource;
        private Label lblPassword;
        private Label lblUser;
        private Button btnDB;
        private Button btnConn;
        private TextBox txtDB;
        private Label lblDB;
        private TreeView tvDBList;
        private Label label2;
        private Label lblTable1;
        private Label lblTable2;
        private Label lblTable3;
        private Label lblTable4;
        private Label lblTable5;
        private Label lblTable6;
        private Label lblTable7;
        private Label lblTable8;
        private Label lblTable9;
        private Label lblTable10;
        private ListBox listLink1;
        private Label label11;
        private ListBox listLink2;
        private Button btnLinkUe;
        private Button btnLinkSita;
        private Button btnSortSita;
        private Button btnSortUe;
        private Label label13;
        public  CheckedListBox chkListSort;
        private TextBox txtSqlRead;
        private TextBox txtSql;
        private GroupBox grpDirectSql;
        private Button btnSet;
        private Button btnCancel;
        private Label label15;
        private CheckedListBox chkListTable5;
        private CheckedListBox chkListTable1;
        private CheckedListBox chkListTable2;
        private CheckedListBox chkListTable3;
        private CheckedListBox chkListTable4;
        private CheckedListBox chkListTable6;
        private CheckedListBox chkListTable7;
        private CheckedListBox chkListTable8;
        private CheckedListBox chkListTable9;
        private CheckedListBox chkListTable10;
        private Label lblEqual1;
        private Label lblEqual2;
        private Label lblEqual3;
        private Label lblEqual4;
        private Label lblEqual5;
        private Label lblEqual6;
        private Label lblEqual7;
        private Label lblEqual8;
        private Label lblEqual9;
        private Label lblEqual10;
        private Label lblEqual11;
        private Label lblEqual12;
        private Label lblEqual13;
        private Label lblEqual14;
        private Label lblEqual15;
        private Label lblEqual16;
        private Label lblEqual17;
        private Label lblEqual18;
        private Label lblEqual19;
        private Label lblEqual20;
        private Label lblAlias1;
        private Label lblAlias2;
        private Label lblAlias3;
        private Label lblAlias4;
        private Label lblAlias5;
        private Label lblAlias6;
        private Label lblAlias7;
        private Label lblAlias8;
        private Label lblAlias9;
        private Label lblAlias10;
        private ListBox listLink11;
        private ListBox listLink22;
        private ListBox listLink111;
        private ListBox listLink222;
        private CheckBox chkLink;
        private Label label4;
        private Button btnColumnAllOn;
        private Button btnColumnAllOff;
        private Label label5;
        private TextBox txtSqlCount;
        private TextBox txtSqlCountRead;
        private Button btnMove;
        private Label label6;
        private Label label7;
        private DataGridView dgvBarcode;
        private ListBox listImage;
        private Label lblSqlServerInfo;
        private Label lblPort;
        private TextBox txtPort;
        private Label lblOption;
        private TextBox txtOption;
        private Label lblODBC;
        private ComboBox cmbODBC;
        private Label lblHint1;
        private Label lblHint2;
        private Label lblHint3;
        private Label lblHint4;
        private CheckBox chkGetView;
        private CheckBox chkGetTable;
        private CheckBox chkGetSynonym;
        private Label label3;
        private Label label8;
        private Label lblbtnHint1;
        private Label lblbtnHint2;
        private Label lblbtnHint3;
        private Label lblbtnHint4;

    }
}
