/*
 * Lets the user pick an external database kind, connect to it, and build the query that label data
 * is read with. After a connection, MakeDBList fills the tree with tables and their columns.
 * Tables are dragged into ten alias slots A–J, and columns are dragged from those slots as
 * "alias.column" strings into the link, sort, image and barcode lists. btnSet_Click runs MakeSQL
 * to build the SELECT and COUNT texts, then SetDBData to copy every list into DBData and rebuild
 * the per-item arrays through SetData, then serializes the project and data files. GetDBData does
 * the reverse at load, and pri_updateFlag tracks unsaved edits so closing can offer to apply them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;        // OLE DB (Access専用)

namespace PeldaRia
{
    public partial class frmDBSet : Form
    {
        // テーブル情報（ラベル・列一）
        private Label[] pri_Label = new Label[10];
        /// <summary>
        /// Alias labels A–J of the ten slots. Their text is the prefix of every dragged
        /// "alias.column" string, and several methods match it to find a slot index.
        /// </summary>
        private Label[] pri_LabelAlias = new Label[10];
        /// <summary>
        /// Column lists of the ten slots. Index i here, in pri_Label and in pri_LabelAlias all
        /// describe the same slot, and each list's Tag holds that i as text.
        /// </summary>
        private CheckedListBox[] pri_ClbTable = new CheckedListBox[10];

        private int pri_updateFlag = 0;     // 設定が反映されていない時1
        
        /// <summary>
        /// The "=" markers beside the link lists, one per link row. There are 20 of them, matching
        /// the 20-row cap in listLink_DragDrop; marker k is shown once both sides reach k+1 rows.
        /// </summary>
        private Label[] pri_LabelEqual = new Label[20];
        
        /// <summary>
        /// Read by SetData to decide whether new items take numbers from the running total, and
        /// which print-number routine runs at the end.
        /// </summary>
        public int pub_iPat;                // 1:印刷番号を新規に設定する 0:設定しない
        
        //  D&Dで使用
        private Point pri_mouseDownPoint = Point.Empty;
        
        /// <summary>
        /// Set by chkListTable_GotFocus to the list's Name and compared by btnColumnAll_Click. It
        /// stays empty until a column list has had focus, so the all on/off buttons change nothing
        /// before that.
        /// </summary>
        private string pri_ActiveControl = "";      // フォーカスを持っている対象ﾃｰﾌﾞﾙ列一覧
        
        /// <summary>
        /// 0 while frmDBSet_Load runs and 1 after it. btnConn_Click refreshes the toolbar button
        /// only when this is 1, so the reconnect made from GetDBData during load skips that step.
        /// </summary>
        private int pri_Init = 0;

        /// <summary>
        /// The slot arrays are not filled here; frmDBSet_Load fills them, and every handler that
        /// indexes them relies on Load having run.
        /// </summary>
        public frmDBSet()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// frmDBSet_Load
        /// </summary>
        private void frmDBSet_Load()
        {
            // The seven kinds in combo order. Index 0 is None, which Load falls back to and for
            // which btnConn_Click builds no connection string of its own.
            DataBase[] data = { DataBase.None, DataBase.Access, DataBase.DB2, DataBase.Oracle, DataBase.PostgreSQL, DataBase.SQLServer, DataBase.ODBCDataSource };
            // The title comes from the settings key UserApliMenuName, and the same Text is what
            // chkWindow and delWindowMenu are given later.
            this.Text = My.MyClass.ReadSettingFile("UserApliMenuName", "");

            // データベース種別リストの作成
            for (int i = 0; i < 7; i++)
            {
                // The enum values themselves are the items, so every later comparison goes through
                // ToString() against the enum names.
                cmbDBKind.Items.Add(data[i]);
            }
            // 選択状態は初期未選択に
            cmbDBKind.SelectedIndex = -1;
            // The saved kind is stored as the enum name, so it is matched by text; for example, a
            // saved "Oracle" selects index 3. Each SelectedIndex change raises
            // cmbDBKind_SelectedIndexChanged, which lays out the connection fields for that kind.
            for (int i = 0; i < cmbDBKind.Items.Count; i++)
            {
                if (cmbDBKind.Items[i].ToString() == My.MyClass.MyProject.DbConn[(int)DbConnData.Kind])
                {
                    cmbDBKind.SelectedIndex = i;
                    break;
                }
            }
            // Nothing matched, or nothing was saved, so the form falls back to None, which hides
            // the connection group.
            if (cmbDBKind.SelectedIndex == -1)
            {
                cmbDBKind.SelectedIndex = 0;        // DataBase.None
            }

            // データベース接続情報
            txtUser.Text = My.MyClass.MyProject.DbConn[(int)DbConnData.Id];
            // If any of these four fields is non-empty, GetDBData reconnects at the end of
            // loading.
            txtPassword.Text = My.MyClass.MyProject.DbConn[(int)DbConnData.Pw];
            txtSource.Text = My.MyClass.MyProject.DbConn[(int)DbConnData.Src];
            txtDB.Text = My.MyClass.MyProject.DbConn[(int)DbConnData.Di];
            // The driver and port are kept only in the saved connection string; GetDBData's
            // reconnect needs them back to build the same string.
            if (cmbDBKind.Items[cmbDBKind.SelectedIndex].ToString() == DataBase.PostgreSQL.ToString())
            {
                // IndexOf gives -1 when the saved driver is not among the names SetODBCName
                // loaded. That leaves no driver selected, and the PostgreSQL branch of
                // btnConn_Click then builds nothing.
                cmbODBC.SelectedIndex = cmbODBC.Items.IndexOf(My.AppDB.ConnValue(My.MyClass.MyProject.DbConn[(int)DbConnData.Conn], "Driver").Trim('{', '}'));
                txtPort.Text = My.AppDB.ConnValue(My.MyClass.MyProject.DbConn[(int)DbConnData.Conn], "Port");
            }
            // データベース情報取得方法
            if ((My.MyClass.MyProject.DbGetKind & (int)myDBGetKind.Table) == (int)myDBGetKind.Table)
            {
                // DbGetKind is a bit set, and each flag maps to one box. For example, a value with
                // the Table and View bits set checks those two boxes and clears the synonym box.
                chkGetTable.Checked = true;
            }
            else
            {
                chkGetTable.Checked = false;
            }
            if ((My.MyClass.MyProject.DbGetKind & (int)myDBGetKind.View) == (int)myDBGetKind.View)
            {
                chkGetView.Checked = true;
            }
            else
            {
                chkGetView.Checked = false;
            }
            if ((My.MyClass.MyProject.DbGetKind & (int)myDBGetKind.Synonym) == (int)myDBGetKind.Synonym)
            {
                chkGetSynonym.Checked = true;
            }
            else
            {
                chkGetSynonym.Checked = false;
            }

            // ラベル・別名
            // 対象テーブル
            // 項目
            pri_Label[0] = lblTable1; pri_Label[1] = lblTable2; pri_Label[2] = lblTable3; pri_Label[3] = lblTable4; pri_Label[4] = lblTable5;
            // Position i must match the Tag "i" on chkListTable(i+1), because the handlers turn a
            // list's Tag into this index.
            pri_Label[5] = lblTable6; pri_Label[6] = lblTable7; pri_Label[7] = lblTable8; pri_Label[8] = lblTable9; pri_Label[9] = lblTable10;

            // Alias texts come from the designer, A for slot 0 through J for slot 9. Dragged
            // strings start with one of these letters.
            pri_LabelAlias[0] = lblAlias1; pri_LabelAlias[1] = lblAlias2; pri_LabelAlias[2] = lblAlias3; pri_LabelAlias[3] = lblAlias4; pri_LabelAlias[4] = lblAlias5;
            pri_LabelAlias[5] = lblAlias6; pri_LabelAlias[6] = lblAlias7; pri_LabelAlias[7] = lblAlias8; pri_LabelAlias[8] = lblAlias9; pri_LabelAlias[9] = lblAlias10;

            pri_ClbTable[0] = chkListTable1; pri_ClbTable[1] = chkListTable2; pri_ClbTable[2] = chkListTable3; pri_ClbTable[3] = chkListTable4; pri_ClbTable[4] = chkListTable5;
            pri_ClbTable[5] = chkListTable6; pri_ClbTable[6] = chkListTable7; pri_ClbTable[7] = chkListTable8; pri_ClbTable[8] = chkListTable9; pri_ClbTable[9] = chkListTable10;
            // Marker index k belongs to link row k, in the same top-to-bottom order as the
            // designer places them.
            pri_LabelEqual[0] = lblEqual1; pri_LabelEqual[1] = lblEqual2; pri_LabelEqual[2] = lblEqual3; pri_LabelEqual[3] = lblEqual4; pri_LabelEqual[4] = lblEqual5;
            pri_LabelEqual[5] = lblEqual6; pri_LabelEqual[6] = lblEqual7; pri_LabelEqual[7] = lblEqual8; pri_LabelEqual[8] = lblEqual9; pri_LabelEqual[9] = lblEqual10;
            pri_LabelEqual[10] = lblEqual11; pri_LabelEqual[11] = lblEqual12; pri_LabelEqual[12] = lblEqual13; pri_LabelEqual[13] = lblEqual14; pri_LabelEqual[14] = lblEqual15;
            pri_LabelEqual[15] = lblEqual16; pri_LabelEqual[16] = lblEqual17; pri_LabelEqual[17] = lblEqual18; pri_LabelEqual[18] = lblEqual19; pri_LabelEqual[19] = lblEqual20;

            // Clears the grid before GetDBData adds the saved barcode columns through
            // MakeDataGridView.
            dgvBarcode.Rows.Clear();

            // 選択データ
            GetDBData();
            
            // データベースからデータ取得可能か
            if (this.txtSqlRead.Text.Trim() != "" && this.txtSqlCountRead.Text.Trim() != "")
            {
                btnMove.Enabled = true;        // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }
            else
            {
                btnMove.Enabled = false;       // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }
            
            // SQL直接指定はデータ取得文と件数取得文を必ず指定して下さい
            // エラーの時は処理実行不可
            if ((this.txtSql.Text.Trim() == "" && this.txtSqlCount.Text.Trim() != "")
            || (this.txtSql.Text.Trim() != "" && this.txtSqlCount.Text.Trim() == ""))
            {
                // This is the same rule btnSet_Click applies: a direct SQL text without its count
                // text, or a count text without its SQL text, disables data copying.
                btnMove.Enabled = false;       // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }
            else
            {
                btnMove.Enabled = true;        // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }

            // Set only after GetDBData, so its reconnect does not call
            // frmLabel.ToolUpdateButtonEnabled.
            pri_Init = 1;

            // Registers this form in the window menu. Both frmDBSet_Closed and btnCancel_Click
            // remove it again by title.
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        /// <summary>
        /// frmDBSet_Activated
        /// </summary>
        private void frmDBSet_Activated()
        {
            try
            {
                // The title identifies the form. Any exception is only shown in a message box, so
                // activation does not throw.
                My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
            }
            catch (Exception ex)
            {
                // The exception message is passed both as the message and as the detail text.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDBSet.frmDBSet_Activated", ex.Message, MessageBoxIcon.Hand);

            }
        }

        private void frmDBSet_Closed()
        {
            try
            {
                // The menu entry is removed before the prompt, so it goes whether or not the user
                // applies the changes.
                My.MyClass.FrmObj.delWindowMenu(this.Text);
                // 閉じる時に、データ変更されてたら確定するか問い合わせる
                if (pri_updateFlag == 1)
                {
                    // The default button is No (Button2). Yes takes the same path as the Set
                    // button, which can still stop on unequal link sides and show a message.
                    if (MessageBox.Show("設定したﾃﾞｰﾀを確定させますか?", "frmDBSet.frmDBSet_Closed",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnSet_Click(btnSet, new System.EventArgs());    // 設定
                    }
                    // Cleared whether the user chose to apply or not, so the prompt is not
                    // repeated.
                    pri_updateFlag = 0;
                }
            }
            catch (System.Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDBSet.frmDBSet_Closed", "", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// cmbDBKind_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        private void cmbDBKind_SelectedIndexChanged(object sender)
        {
            // Only visibility and captions change here. The connection string itself is built in
            // btnConn_Click from the same kind name.
            ComboBox objSender = (ComboBox)sender;

            // Kinds are compared by ToString() against the enum names, so the combo must hold the
            // DataBase values themselves.
            if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.None.ToString())
            {
                // None hides the whole connection group, but the field texts are left as they
                // were.
                this.grpUserPass.Visible = false;
                this.lblSqlServerInfo.Visible = false;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.Access.ToString())
            {
                this.lblSource.Text = "ﾌｧｲﾙ名";
                this.btnDB.Visible = true;
                this.lblDB.Visible = false;
                this.txtDB.Visible = false;
                this.lblPort.Visible = false;
                this.txtPort.Visible = false;
                this.lblODBC.Visible = false;
                this.cmbODBC.Visible = false;
                this.lblSqlServerInfo.Visible = false;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (OLE DB PROVIDER)";
                this.grpUserPass.Visible = true;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.DB2.ToString())
            {
                this.lblSource.Text = "ｿｰｽ名";
                this.btnDB.Visible = false;
                this.lblDB.Visible = false;
                this.txtDB.Visible = false;
                this.lblPort.Visible = false;
                this.txtPort.Visible = false;
                this.lblODBC.Visible = false;
                this.cmbODBC.Visible = false;
                this.lblSqlServerInfo.Visible = false;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (OLE DB PROVIDER)";
                this.grpUserPass.Visible = true;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.Oracle.ToString())
            {
                this.lblSource.Text = "接続文字列";
                this.btnDB.Visible = false;
                this.lblDB.Visible = false;
                this.txtDB.Visible = false;
                this.lblPort.Visible = false;
                this.txtPort.Visible = false;
                this.lblODBC.Visible = false;
                this.cmbODBC.Visible = false;
                this.lblSqlServerInfo.Visible = false;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (OLE DB PROVIDER)";
                this.grpUserPass.Visible = true;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.PostgreSQL.ToString())
            {
                this.lblSource.Text = "接続先ｻｰﾊﾞ";
                this.btnDB.Visible = false;
                this.lblDB.Visible = true;
                this.txtDB.Visible = true;
                this.lblPort.Visible = true;
                this.txtPort.Visible = true;
                // The port is reset to PostgreSQL's default 5432 each time this kind is chosen;
                // frmDBSet_Load then puts back the port of the saved connection string.
                this.txtPort.Text = "5432";
                this.lblODBC.Visible = true;
                this.cmbODBC.Visible = true;
                // Fills cmbODBC with driver names read from settings. btnConn_Click needs one of
                // them selected before it builds a PostgreSQL string.
                this.SetODBCName("PostgreSQL");
                this.lblSqlServerInfo.Visible = false;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (ODBC DRIVER)";
                this.grpUserPass.Visible = true;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.SQLServer.ToString())
            {
                this.lblSource.Text = "接続先ｻｰﾊﾞ";
                this.btnDB.Visible = false;
                this.lblDB.Visible = true;
                this.txtDB.Visible = true;
                this.lblPort.Visible = false;
                this.txtPort.Visible = false;
                this.lblODBC.Visible = false;
                this.cmbODBC.Visible = false;
                // Only SQL Server shows the note about blank user and password, which matches the
                // Integrated Security branch in btnConn_Click.
                this.lblSqlServerInfo.Visible = true;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (OLE DB PROVIDER)";
                this.grpUserPass.Visible = true;
            }
            else if (objSender.Items[objSender.SelectedIndex].ToString() == DataBase.ODBCDataSource.ToString())
            {
                // For a DSN the source field carries the data source name; user and password are
                // optional here.
                this.lblSource.Text = "ODBCｿｰｽ名";
                this.btnDB.Visible = false;
                this.lblDB.Visible = false;
                this.txtDB.Visible = false;
                this.lblPort.Visible = false;
                this.txtPort.Visible = false;
                this.lblODBC.Visible = false;
                this.cmbODBC.Visible = false;
                this.lblSqlServerInfo.Visible = false;
                this.grpUserPass.Text = "接続ﾃﾞｰﾀ (ODBC DRIVER)";
                this.grpUserPass.Visible = true;
            }
        }

        /// <summary>
        /// btnConn_Click
        /// </summary>
        private void btnConn_Click()
        {
            // Stays empty when the branch for the chosen kind has nothing to build from, for
            // example DB2 with a blank user. It is then passed as it is to OleDbProOpen.
            string strChkConn = "";

            // The wait cursor is reset both on the early return and at the normal end.
            this.Cursor = Cursors.WaitCursor;

            // データベース接続文
            if (this.cmbDBKind.SelectedIndex != 0)
            {
                // Reached only for a kind other than None (index 0).
                if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.Access.ToString())
                {
                    if (My.MyClass.GetOSVersion() < 5)    // 5未満はXP,2003以下
                    {
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnAccess2000", "") + ";Data Source=" + this.txtSource.Text.Trim();
                    }
                    else
                    {
                        // Windows7,2008
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnAccess7", "") + ";Data Source=" + this.txtSource.Text.Trim();
                    }

                    if (this.txtUser.Text.Trim() != "")
                    {
                        strChkConn = strChkConn + ";User Id=" + this.txtUser.Text.Trim();
                    }
                    if (this.txtPassword.Text.Trim() != "")
                    {
                        strChkConn = strChkConn + ";Password=" + this.txtPassword.Text.Trim();
                    }
                }
                else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.DB2.ToString())
                {
                    if (this.txtUser.Text.Trim() != "")
                    {
                        // DB2, Oracle and SQL Server with a user start from a provider string read
                        // from settings. Each non-blank field is then added as ";Key=Value".
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnDB2", "");
                        if (this.txtSource.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";DSN=" + this.txtSource.Text.Trim();
                        }
                        // This repeats the outer test, so User Id is always added on this path.
                        if (this.txtUser.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";User Id=" + this.txtUser.Text.Trim();
                        }
                        if (this.txtPassword.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Password=" + this.txtPassword.Text.Trim();
                        }
                    }
                }
                else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.Oracle.ToString())
                {
                    if (this.txtUser.Text.Trim() != "")
                    {
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnOracle", "");
                        if (this.txtSource.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Data Source=" + this.txtSource.Text.Trim();
                        }
                        if (this.txtUser.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";User Id=" + this.txtUser.Text.Trim();
                        }
                        if (this.txtPassword.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Password=" + this.txtPassword.Text.Trim();
                        }
                    }
                }
                else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.PostgreSQL.ToString())
                {
                    // PostgreSQL needs both a user and a selected driver; otherwise the string
                    // stays empty.
                    if (this.txtUser.Text.Trim() != "" && cmbODBC.SelectedIndex > -1)
                    {
                        strChkConn = My.MyClass.ReadSettingFile("ODBCConnPostgreSQL", "");
                        // The driver name is wrapped in braces, and frmDBSet_Load trims them again
                        // when it reads the saved Driver value. For example, after the settings
                        // base the string continues
                        // {name};Server=h;Database=d;UID=u;PWD=p;Port=5432.
                        strChkConn = strChkConn + "{" + this.cmbODBC.Items[this.cmbODBC.SelectedIndex].ToString() + "}";
                        if (this.txtSource.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Server=" + this.txtSource.Text.Trim();
                        }
                        if (this.txtDB.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Database=" + this.txtDB.Text.Trim();
                        }
                        if (this.txtUser.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";UID=" + this.txtUser.Text.Trim();
                        }
                        if (this.txtPassword.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";PWD=" + this.txtPassword.Text.Trim();
                        }
                        if (this.txtPort.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Port=" + this.txtPort.Text.Trim();
                        }
                    }
                }
                else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.SQLServer.ToString())
                {
                    if (this.txtUser.Text.Trim() != "")
                    {
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnSQLServer", "");
                        if (this.txtSource.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Data Source=" + this.txtSource.Text.Trim();
                        }
                        if (this.txtUser.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";User Id=" + this.txtUser.Text.Trim();
                        }
                        if (this.txtPassword.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Password=" + this.txtPassword.Text.Trim();
                        }
                        if (this.txtDB.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Initial Catalog=" + this.txtDB.Text.Trim();
                        }
                    }
                    else if (this.txtUser.Text.Trim() == "" && this.txtPassword.Text.Trim() == "")
                    {
                        // ユーザ名パスワードともに空の場合は、Windows認証でサーバへのアクセスを行う
                        strChkConn = My.MyClass.ReadSettingFile("OleDbProConnSQLServer", "");
                        if (this.txtSource.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Data Source=" + this.txtSource.Text.Trim();
                        }
                        // No User Id or Password is written on this path; the SSPI key takes their
                        // place.
                        strChkConn += ";Integrated Security=SSPI";
                        if (this.txtDB.Text.Trim() != "")
                        {
                            strChkConn = strChkConn + ";Initial Catalog=" + this.txtDB.Text.Trim();
                        }
                    }
                }
                else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.ODBCDataSource.ToString() && this.txtSource.Text.Trim() != "")
                {
                    // The ODBC data source kind is used only with a non-blank source. The string
                    // starts directly with DSN= and has no settings base.
                    strChkConn = "DSN=" + this.txtSource.Text.Trim();
                    if (this.txtUser.Text.Trim() != "")
                    {
                        strChkConn = strChkConn + ";UID=" + this.txtUser.Text.Trim();
                    }
                    if (this.txtPassword.Text.Trim() != "")
                    {
                        strChkConn = strChkConn + ";PWD=" + this.txtPassword.Text.Trim();
                    }
                }
            }
            // The option text is appended with no separator, so it must start with its own ";", as
            // the field's caption asks (for example ";Key=Value"). This also runs when None is
            // chosen.
            if (this.txtOption.Text.Trim() != "")
            {
                strChkConn = strChkConn + this.txtOption.Text.Trim();
            }

            // 接続方式 OLE DB / ODBC
            if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.Access.ToString()
            || this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.DB2.ToString()
            || this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.Oracle.ToString()
            || this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.SQLServer.ToString())
            {
                // The provider choice is stored before the open attempt, so it changes even when
                // opening fails. None matches neither branch and leaves it as it was.
                My.MyClass.MyProject.DbConnKind = (int)ADOProvider.OLEDB;
            }
            else if (this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.PostgreSQL.ToString()
            || this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString() == DataBase.ODBCDataSource.ToString())
            {
                My.MyClass.MyProject.DbConnKind = (int)ADOProvider.ODBC;
            }

            // Any nonzero result ends here, and none of the connection fields below are saved.
            // ExcelFile is set to "@" on both paths.
            if (My.AppDB.OleDbProOpen(strChkConn) != 0)
            {
                this.Cursor = Cursors.Default;
                My.MyClass.MyProject.ExcelFile = "@";
                return;
            }
            // 設定
            My.MyClass.MyProject.ExcelFile = "@";
            // The built string and the raw fields are saved separately. The fields refill the text
            // boxes on the next load, and frmDBSet_Load reads the PostgreSQL driver and port back
            // from the string.
            My.MyClass.MyProject.DbConn[(int)DbConnData.Conn] = strChkConn;
            My.MyClass.MyProject.DbConn[(int)DbConnData.Kind] = this.cmbDBKind.Items[this.cmbDBKind.SelectedIndex].ToString();
            My.MyClass.MyProject.DbConn[(int)DbConnData.Id] = this.txtUser.Text.Trim();
            My.MyClass.MyProject.DbConn[(int)DbConnData.Pw] = this.txtPassword.Text.Trim();
            My.MyClass.MyProject.DbConn[(int)DbConnData.Src] = this.txtSource.Text.Trim();
            My.MyClass.MyProject.DbConn[(int)DbConnData.Di] = this.txtDB.Text.Trim();

            //-- データベース情報取得
            My.MyClass.MyProject.DbGetKind = 0;
            // DbGetKind is rebuilt from zero, so an unchecked box clears its bit, and each OR
            // result is cast back to byte. MakeDBList below reads this value to choose what to
            // list.
            if (this.chkGetTable.Checked)
            {
                My.MyClass.MyProject.DbGetKind = (byte)(My.MyClass.MyProject.DbGetKind | (int)myDBGetKind.Table);
            }
            if (this.chkGetView.Checked)
            {
                My.MyClass.MyProject.DbGetKind = (byte)(My.MyClass.MyProject.DbGetKind | (int)myDBGetKind.View);
            }
            if (this.chkGetSynonym.Checked)
            {
                My.MyClass.MyProject.DbGetKind = (byte)(My.MyClass.MyProject.DbGetKind | (int)myDBGetKind.Synonym);
            }

            // データベース接続出来たので、ツールバーの外部ﾃﾞｰﾀﾍﾞｰｽ連携のボタン有効に
            if (pri_Init == 1)
            {
                frmLabel.ToolUpdateButtonEnabled();
            }

            // 初期動作
            MakeDBList();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// btnDB_Click
        /// </summary>
        private void btnDB_Click()
        {
            try
            {
                // 送信先のコントロールの作成
                var Fd1 = new OpenFileDialog();

                //「開く」ダイアログの初期フォルダを指定する
                Fd1.InitialDirectory = My.MyClass.PersonalFolder + "DataFile";
                // Access files are listed first. The chosen path goes into txtSource, which
                // btnConn_Click uses as the Data Source.
                Fd1.Filter = "access files (*.mdb;*.accdb)|*.mdb;*.accdb|All files (*.*)|*.*";
                Fd1.RestoreDirectory = false;       // Windows8以上だと、initialDirectoryが無視されて、前回選択ディレクトリが使われるので、指定した場合false固定

                if (Fd1.ShowDialog() == DialogResult.OK)
                {
                    this.txtSource.Text = Fd1.FileName;
                }

                Fd1.Dispose();
            }
            catch (System.Exception ex)
            {
                // Dialog errors are reported and otherwise ignored; txtSource keeps its text.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDBSet.btnDB_Click", "", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// tvDBList_ItemDrag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvDBList_ItemDrag(object sender, ItemDragEventArgs e, int in_Dummy)
        {
            // The int argument is not read. It only gives this overload a signature distinct from
            // the event handler of the same name below.
            TreeView objSource = (TreeView)sender;
            objSource.SelectedNode = (TreeNode)e.Item;
            // The TreeNode itself is the drag data. chkListTable_DragEnter accepts only that type,
            // while the link, sort, image and barcode targets check for a string.
            objSource.DoDragDrop(e.Item, DragDropEffects.All);
        }

        /// <summary>
        /// tvDBList_DragOver
        /// </summary>
        /// <param name="e"></param>
        private void tvDBList_DragOver(DragEventArgs e)
        {
            // Only data that is not a node is refused while it is over the tree.
            if (!e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// chkListTable_DragEnter
        /// </summary>
        /// <param name="e"></param>
        private void chkListTable_DragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Copy is set only for TreeNode data, so a string dragged from a column list is
                // not taken by another column list.
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// chkListTable_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListTable_DragDrop(object sender, System.Windows.Forms.DragEventArgs e, int in_Dummy)
        {
            // Any exception is swallowed, for example from data of another type, so a failed drop
            // ends silently.
            try
            {
                CheckedListBox objToCkList = (CheckedListBox)sender;
                // The Tag is the slot number "0"–"9", which lets one handler serve all ten lists.
                int intTag = Convert.ToInt32(objToCkList.Tag);
                TreeNode nodeSource = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // The node's text becomes the slot's table name and its child texts become the
                // columns. A node with no children, such as a column node, leaves the list empty.
                pri_Label[intTag].Text = nodeSource.Text;
                
                // The slot's earlier columns are replaced. The link, sort, image and barcode lists
                // are not touched here.
                objToCkList.Items.Clear();
                for (int i = 0; i < nodeSource.Nodes.Count; i++)
                {
                    objToCkList.Items.Add(nodeSource.Nodes[i].Text);
                }
                // Every new column starts checked, so it is in the SELECT list until it is
                // unchecked.
                for (int i = 0; i < objToCkList.Items.Count; i++)
                {
                    objToCkList.SetItemChecked(i, true);
                }
                pri_updateFlag = 1;
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// chkListTable_DoubleClick
        /// </summary>
        /// <param name="sender"></param>
        private void chkListTable_DoubleClick(object sender)
        {
            CheckedListBox objToCkList = (CheckedListBox)sender;
            // An empty label marks the slot as unused. MakeSQL skips slots whose label is empty,
            // and SetDBData then saves an empty column list for it.
            objToCkList.Items.Clear();
            pri_Label[Convert.ToInt32(objToCkList.Tag)].Text = "";
            pri_updateFlag = 1;
        }

        /// <summary>
        /// chkListTable_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListTable_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                CheckedListBox objToCkList = (CheckedListBox)sender;
                // Only a press on an actual item arms a drag. IndexFromPoint gives -1 for the
                // empty space below the items.
                if (objToCkList.IndexFromPoint(e.X, e.Y) >= 0)
                {
                    // ドラッグの開始位置として記憶する
                    pri_mouseDownPoint = new Point(e.X, e.Y);
                }
            }
            else
            {
                // 左ボタン以外ではドラッグを開始しないので情報クリア
                pri_mouseDownPoint = System.Drawing.Point.Empty;
            }
        }

        /// <summary>
        /// チェックリストボックスはドラッグに対応していないので、対応させる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListTable_MouseMove(object sender, MouseEventArgs e, int in_Dummy)
        {
            try
            {
                // Point.Empty means no drag is armed.
                if (pri_mouseDownPoint != System.Drawing.Point.Empty)
                {
                    // The box is centred on the press point. For example, with a 4×4 system drag
                    // size and a press at (10,20) it covers x 8–11 and y 18–21, and moving outside
                    // it starts the drag.
                    CheckedListBox objToCkList = (CheckedListBox)sender;
                    int intTag = Convert.ToInt32(objToCkList.Tag);

                    // ドラッグ開始位置から、マウスが動いた距離を計算する
                    Rectangle dragRect = new Rectangle(
                        pri_mouseDownPoint.X - (SystemInformation.DragSize.Width / 2),
                        pri_mouseDownPoint.Y - (SystemInformation.DragSize.Height / 2),
                        SystemInformation.DragSize.Width,
                        SystemInformation.DragSize.Height
                    );

                    // マウスの移動距離がシステムで決められている
                    // マウス移動距離外なら、ドラッグを開始する
                    if (!dragRect.Contains(e.X, e.Y))
                    {
                        // Disarmed before DoDragDrop, which does not return until the drop ends,
                        // so later moves cannot start a second drag.
                        pri_mouseDownPoint = System.Drawing.Point.Empty;
                        // The payload is "alias.column" built from the selected item, for example
                        // "B.NAME". The link, sort, image and barcode targets all compare or split
                        // this form.
                        objToCkList.DoDragDrop((pri_LabelAlias[intTag].Text + "." + objToCkList.SelectedItem.ToString()), DragDropEffects.All);
                    }
                }
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// chkListTable_MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListTable_MouseUp(object sender, MouseEventArgs e, int in_Dummy)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int i;
                CheckedListBox objToCkList = (CheckedListBox)sender;
                int index = objToCkList.IndexFromPoint(e.X, e.Y);
                if (index >= 0)
                {
                    // An item found unchecked is removed from the sort, image and barcode lists by
                    // its "alias.column" text. Only the first match is removed in each, since
                    // drops there refuse duplicates; the link lists are left alone.
                    if (objToCkList.GetItemChecked(index) == false)
                    {
                        // ソート一覧・画像項目・バーコードデータ一覧から削除
                        int intTag = Convert.ToInt32(objToCkList.Tag);
                        for (i = 0; i < this.chkListSort.Items.Count; i++)
                        {
                            if (this.chkListSort.Items[i].ToString() == (pri_LabelAlias[intTag].Text + "." + objToCkList.Items[index].ToString()))
                            {
                                this.chkListSort.Items.RemoveAt(i);
                                break;
                            }
                        }
                        for (i = 0; i < this.listImage.Items.Count; i++)
                        {
                            if (this.listImage.Items[i].ToString() == (pri_LabelAlias[intTag].Text + "." + objToCkList.Items[index].ToString()))
                            {
                                this.listImage.Items.RemoveAt(i);
                                break;
                            }
                        }
                        for (i = 0; i < this.dgvBarcode.Rows.Count; i++)
                        {
                            // Column 0 of the grid holds the "alias.column" text.
                            if (this.dgvBarcode[0, i].Value.ToString() == (pri_LabelAlias[intTag].Text + "." + objToCkList.Items[index].ToString()))
                            {
                                this.dgvBarcode.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // Set on any release over an item, whether it ends up checked or not.
                    pri_updateFlag = 1;
                }
            }
            // ボタンを離したのでドラッグ開始情報クリア
            pri_mouseDownPoint = System.Drawing.Point.Empty;
        }

        /// <summary>
        /// listLink_DragEnter
        /// </summary>
        /// <param name="e"></param>
        private void listLink_DragEnter(DragEventArgs e)
        {
            // Only string data is accepted, which means the "alias.column" drags from the column
            // lists.
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// listLink_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listLink_DragDrop(object sender, DragEventArgs e, int in_Dummy)
        {
            string strTable;
            int i;
            ListBox objToLink = (ListBox)sender;

            // The cap is 20 rows because pri_LabelEqual has twenty markers, indexed by row.
            if (objToLink.Items.Count == 20)
            {
                My.MyClass.ExceptionMessageBox(0, "ﾘﾝｸ一覧の最大設定個数は20個です", "frmDBSet.listLink_DragDrop", "", MessageBoxIcon.Hand);
                return;
            }

            // No check-state test is made here, unlike the sort, image and barcode targets, so a
            // column unchecked in its slot can still be linked.
            string strString = (string)e.Data.GetData(typeof(string));
            objToLink.Items.Add(strString);

            // strTable is filled from the dragged text and matched against the alias labels to
            // find the slot index i.
            My.MyClass.GetBeforeMarkString(strString, ".", out strTable);
            // The loop leaves i at the matching slot, and pri_Label[i] then supplies that slot's
            // table name.
            for (i = 0; i < this.pri_LabelAlias.Length; i++)
            {
                if (pri_LabelAlias[i].Text == strTable)
                {
                    break;
                }
            }
            // これらは項目個数が増えないので、Add,Remove操作はしない
            if (objToLink.Tag.ToString() == "0")        // Left
            {
                // The hidden lists stay row-aligned with the visible ones. listLink11/22 take the
                // alias and listLink111/222 the table name, and MakeLinkRecordNoCutSQL and
                // SetDBData read them by the same row index.
                this.listLink11.Items.Add(strTable);
                this.listLink111.Items.Add(pri_Label[i].Text);
            }
            else if (objToLink.Tag.ToString() == "1")   // Right
            {
                this.listLink22.Items.Add(strTable);
                this.listLink222.Items.Add(pri_Label[i].Text);
            }
            
            // LabelEqual　接続時=表示、切断時=非表示
            if (this.listLink1.Items.Count == listLink2.Items.Count)
            {
                // Both sides now hold n rows, so marker n-1 is shown. For example, when the right
                // side reaches 3 rows to match the left, lblEqual3 appears.
                pri_LabelEqual[listLink1.Items.Count - 1].Visible = true;
            }

            pri_updateFlag = 1;
        }

        /// <summary>
        /// listLink_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listLink_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            ListBox objToLink = (ListBox)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // This is -1 when the press lands below the last item.
                int index = objToLink.IndexFromPoint(e.X, e.Y);
                // e.Clicks is 2 on the second press of a double-click, which deletes the row from
                // every list that has it.
                if (e.Clicks == 2)
                {   // マウスの左ﾀﾞﾌﾞﾙｸﾘｯｸ
                    if (index < 0)
                    {
                        return;     // 項目の無い位置
                    }
                    objToLink.Items.RemoveAt(index);        // 行削除
                    // The partner row on the other side is removed too, but only if that side is
                    // long enough to have it.
                    if (objToLink.Tag.ToString() == "0")    // Left
                    {
                        if (this.listLink2.Items.Count > index)
                        {
                            this.listLink2.Items.RemoveAt(index);        // 行削除
                        }
                    }
                    else if (objToLink.Tag.ToString() == "1")    // Right
                    {
                        if (this.listLink1.Items.Count > index)
                        {
                            this.listLink1.Items.RemoveAt(index);        // 行削除
                        }
                    }
                    // The hidden alias and table lists lose the same row index, which keeps all
                    // six lists aligned where they had that row.
                    if (this.listLink11.Items.Count > index)
                    {
                        this.listLink11.Items.RemoveAt(index);        // 行削除
                    }
                    if (this.listLink22.Items.Count > index)
                    {
                        this.listLink22.Items.RemoveAt(index);        // 行削除
                    }
                    if (this.listLink111.Items.Count > index)
                    {
                        this.listLink111.Items.RemoveAt(index);        // 行削除
                    }
                    // For example, if both sides had 3 rows and row 1 is deleted, each drops to 2
                    // and marker index 2 (lblEqual3) is hidden next.
                    if (this.listLink222.Items.Count > index)
                    {
                        this.listLink222.Items.RemoveAt(index);        // 行削除
                    }
                    // LabelEqual　移動して空いた分は非表示
                    pri_LabelEqual[listLink1.Items.Count].Visible = false;
                    
                    pri_updateFlag = 1;
                }
                else
                {
                    // A single press copies this list's selection to the partner and hidden lists,
                    // but only to those that have a row at the pressed index.
                    if (objToLink.Tag.ToString() == "0")    // Left
                    {
                        if (this.listLink2.Items.Count > index)     // 反対側の件数が足りない場合は選択しない
                        {
                            this.listLink2.SelectedIndex = objToLink.SelectedIndex;
                        }
                    }
                    else if (objToLink.Tag.ToString() == "1")    // Right
                    {
                        if (this.listLink1.Items.Count > index)
                        {
                            this.listLink1.SelectedIndex = objToLink.SelectedIndex;
                        }
                    }
                    if (this.listLink11.Items.Count > index)
                    {
                        this.listLink11.SelectedIndex = objToLink.SelectedIndex;
                    }
                    if (this.listLink22.Items.Count > index)
                    {
                        this.listLink22.SelectedIndex = objToLink.SelectedIndex;
                    }
                    if (this.listLink111.Items.Count > index)
                    {
                        this.listLink111.SelectedIndex = objToLink.SelectedIndex;
                    }
                    if (this.listLink222.Items.Count > index)
                    {
                        this.listLink222.SelectedIndex = objToLink.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// chkListSort_DragEnter
        /// </summary>
        /// <param name="e"></param>
        private void chkListSort_DragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// chkListSort_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListSort_DragDrop(object sender, DragEventArgs e, int in_Dummy)
        {
            CheckedListBox objSortData = (CheckedListBox)sender;

            // The text is split by position: Substring(0, 1) is the one-letter alias and
            // Substring(2) is the column after the dot, so "C.CODE" gives "C" and "CODE". Columns
            // unchecked in their slot are refused.
            string strString = (string)e.Data.GetData(typeof(string));
            
            // 対象ﾃｰﾌﾞﾙ列一覧でチェックを外した列はD&Dさせない
            if (TableListNotCheckDragAndDropStop(strString.Substring(0, 1), strString.Substring(2)) == 1)
            {
                return;
            }

            // An identical entry already in the list makes the drop do nothing, so each column
            // appears at most once.
            for (int i = 0; i < objSortData.Items.Count; i++)
            {
                if (objSortData.Items[i].ToString() == strString)
                {
                    return;
                }
            }
            
            // 個数チェック
            if (objSortData.Items.Count == 10)
            {
                // The list holds ten entries at most; an eleventh drop is refused with a message.
                My.MyClass.ExceptionMessageBox(0, "ｿｰﾄ一覧の最大設定個数は10個です", "frmDBSet.chkListSort_DragDrop", "", MessageBoxIcon.Hand);
                return;
            }

            objSortData.Items.Add(strString);
            // New entries start checked. SetDBData requires each checked sort entry to match a
            // plain label column.
            objSortData.SetItemChecked(objSortData.Items.Count - 1, true);
            pri_updateFlag = 1;
        }

        /// <summary>
        /// chkListSort_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkListSort_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox objToCkList = (CheckedListBox)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.Clicks == 2)
                {   // マウスの左ﾀﾞﾌﾞﾙｸﾘｯｸ
                    // A double-click on an item removes it; no other list changes.
                    int index = objToCkList.IndexFromPoint(e.X, e.Y);
                    if (index >= 0)
                    {
                        objToCkList.Items.RemoveAt(index);        // 行削除
                        pri_updateFlag = 1;
                    }
                }
            }
        }

        /// <summary>
        /// listImage_DragEnter
        /// </summary>
        /// <param name="e"></param>
        private void listImage_DragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// listImage_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listImage_DragDrop(object sender, DragEventArgs e, int in_Dummy)
        {
            ListBox objToList = (ListBox)sender;

            // The same checks as the sort list apply here (unchecked column, duplicate), but there
            // is no count limit.
            string strString = (string)e.Data.GetData(typeof(string));
            
            // チェックを外した列はD&Dさせない、D&D先の重複もさせない
            if (TableListNotCheckDragAndDropStop(strString.Substring(0, 1), strString.Substring(2)) == 1)
            {
                return;
            }

            for (int i = 0; i < objToList.Items.Count; i++)
            {
                if (objToList.Items[i].ToString() == strString)
                {
                    return;
                }
            }

            objToList.Items.Add(strString);
            pri_updateFlag = 1;
        }

        /// <summary>
        /// listImage_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listImage_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            ListBox objSortData = (ListBox)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int index = objSortData.IndexFromPoint(e.X, e.Y);
                // A double-click on an item removes it. If that column is still checked in its
                // slot, MakeSQL then puts it back among the plain SELECT columns.
                if (e.Clicks == 2 && index >= 0)
                {   // マウスの左ﾀﾞﾌﾞﾙｸﾘｯｸ
                    objSortData.Items.RemoveAt(index);        // 行削除
                    pri_updateFlag = 1;
                }
            }
        }

        /// <summary>
        /// dgvBarcode_DragEnter
        /// </summary>
        /// <param name="e"></param>
        private void dgvBarcode_DragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// dgvBarcode_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBarcode_DragDrop(object sender, DragEventArgs e, int in_Dummy)
        {
            DataGridView dgvRef = (DataGridView)sender;
            int i;

            string strString = (string)e.Data.GetData(typeof(string));
            
            // チェックを外した列はD&Dさせない、D&D先の重複もさせない
            if (TableListNotCheckDragAndDropStop(strString.Substring(0, 1), strString.Substring(2)) == 1)
            {
                return;
            }

            // An existing row whose column 0 has the same text makes the drop do nothing.
            for (i = 0; i < dgvRef.Rows.Count; i++)
            {
                if( dgvRef[0, i].Value.ToString() == strString)
                {
                    return;
                }
            }

            // DataGridView作成
            MakeDataGridView(dgvRef, strString);
            pri_updateFlag = 1;
        }

        /// <summary>
        /// dgvBarcode_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBarcode_CellDoubleClick(object sender, DataGridViewCellEventArgs e, int in_Dummy)
        {
            DataGridView dgvRef = (DataGridView)sender;

            if (e.RowIndex < 0)
            {
                return;     // ヘッダ行
            }

            // 行削除
            dgvRef.Rows.RemoveAt(e.RowIndex);

            // Once the last row is gone the columns are removed too, so the next drop makes
            // MakeDataGridView build them again from scratch.
            if (dgvRef.Rows.Count == 0)
            {
                dgvRef.Rows.Clear();
                dgvRef.Columns.Clear();
            }
            pri_updateFlag = 1;
        }

        /// <summary>
        /// btnLinkUe_Click
        /// </summary>
        private void btnLinkUe_Click()
        {
            int i;
            object data, data0;

            // Rows move only while both sides have the same count, because every list is reordered
            // at the same index.
            if (listLink1.Items.Count != listLink2.Items.Count)
            {
                return;
            }

            if (listLink1.SelectedIndex == -1 || listLink2.SelectedIndex == -1
            || listLink1.SelectedIndex == 0 || listLink2.SelectedIndex == 0)
            {
                return;     // 先頭選択中は無視
            }

            // The left list's selection drives the move for all six lists; the right selection
            // only has to be set and not first.
            int intIndex = listLink1.SelectedIndex;
            ListBox[] listLinkData = { listLink1, listLink2, listLink11, listLink22, listLink111, listLink222 }; 
            for (i = 0; i < listLinkData.Length; i++)
            {
                // For example, with intIndex 2, data0 is row 1 and data is row 2. Two RemoveAt(1)
                // calls take out both rows, then data goes in at 1 and data0 at 2, so the rows
                // swap and row 1 is selected.
                data0 = listLinkData[i].Items[intIndex - 1];
                data = listLinkData[i].Items[intIndex];
                listLinkData[i].Items.RemoveAt(intIndex - 1);
                listLinkData[i].Items.RemoveAt(intIndex - 1);
                listLinkData[i].Items.Insert(intIndex - 1, data);
                listLinkData[i].Items.Insert(intIndex, data0);
                listLinkData[i].SelectedIndex = intIndex - 1;
            }
            pri_updateFlag = 1;
        }

        /// <summary>
        /// btnLinkSita_Click
        /// </summary>
        private void btnLinkSita_Click()
        {
            int i;
            object data, data0;

            if (listLink1.Items.Count != listLink2.Items.Count)
            {
                return;
            }

            if (listLink1.SelectedIndex == -1 || listLink2.SelectedIndex == -1
             || listLink1.SelectedIndex == listLink1.Items.Count-1 || listLink2.SelectedIndex == listLink2.Items.Count-1)
            {
                return;           // 最下行選択中は無視
            }

            // This mirrors btnLinkUe_Click: the selected row swaps with the row below it in all
            // six lists.
            int intIndex = listLink1.SelectedIndex;
            ListBox[] listLinkData = { listLink1, listLink2, listLink11, listLink22, listLink111, listLink222 }; 
            for (i = 0; i < listLinkData.Length; i++)
            {
                // For example, with intIndex 1, rows 1 and 2 are removed by two RemoveAt(1) calls
                // and reinserted in swapped order, and the selection moves to 2.
                data = listLinkData[i].Items[intIndex];
                data0 = listLinkData[i].Items[intIndex + 1];
                listLinkData[i].Items.RemoveAt(intIndex);
                listLinkData[i].Items.RemoveAt(intIndex);
                listLinkData[i].Items.Insert(intIndex, data0);
                listLinkData[i].Items.Insert(intIndex + 1, data);
                listLinkData[i].SelectedIndex = intIndex + 1;
            }
            pri_updateFlag = 1;
        }

        /// <summary>
        /// btnSortUe_Click
        /// </summary>
        private void btnSortUe_Click()
        {
            object data, data0;
            bool bdata, bdata0;

            if (chkListSort.SelectedIndex == -1 || chkListSort.SelectedIndex == 0)
            {
                return;     // 先頭選択中は無視
            }

            int intIndex = chkListSort.SelectedIndex;
            data0 = chkListSort.Items[intIndex - 1];
            data = chkListSort.Items[intIndex];
            // Check states are read before the removal because RemoveAt drops them; each is set
            // again right after its Insert.
            bdata0 = chkListSort.GetItemChecked(intIndex - 1);
            bdata = chkListSort.GetItemChecked(intIndex);
            chkListSort.Items.RemoveAt(intIndex - 1);
            chkListSort.Items.RemoveAt(intIndex - 1);
            chkListSort.Items.Insert(intIndex - 1, data);
            chkListSort.SetItemChecked(intIndex - 1, bdata);
            chkListSort.Items.Insert(intIndex, data0);
            chkListSort.SetItemChecked(intIndex, bdata0);
            chkListSort.SelectedIndex = intIndex - 1;
            pri_updateFlag = 1;
        }

        /// <summary>
        /// btnSortSita_Click
        /// </summary>
        private void btnSortSita_Click()
        {
            object data, data0;
            bool bdata, bdata0;

            if (chkListSort.SelectedIndex == -1 || chkListSort.SelectedIndex == chkListSort.Items.Count - 1)
            {
                return;     // 最下行選択中は無視
            }

            int intIndex = chkListSort.SelectedIndex;
            data = chkListSort.Items[intIndex];
            data0 = chkListSort.Items[intIndex + 1];
            // The same swap as btnSortUe_Click, this time with the row below, and each row keeps
            // its check state.
            bdata = chkListSort.GetItemChecked(intIndex);
            bdata0 = chkListSort.GetItemChecked(intIndex + 1);
            chkListSort.Items.RemoveAt(intIndex);
            chkListSort.Items.RemoveAt(intIndex);
            chkListSort.Items.Insert(intIndex, data0);
            chkListSort.SetItemChecked(intIndex, bdata0);
            chkListSort.Items.Insert(intIndex + 1, data);
            chkListSort.SetItemChecked(intIndex + 1, bdata);
            chkListSort.SelectedIndex = intIndex + 1;
            pri_updateFlag = 1;
        }

        /// <summary>
        /// btnSet_Click
        /// </summary>
        private void btnSet_Click()
        {
            // The SQL builders read both link lists by the same index, so saving stops before
            // anything changes if the sides differ.
            if (listLink1.Items.Count != listLink2.Items.Count)
            {
                My.MyClass.ExceptionMessageBox(0, "ﾘﾝｸ一覧の設定数が左右揃っていません", "frmDBSet.btnSet_Click", "", MessageBoxIcon.Hand);
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // お互い変更を許可しない
            if (My.MyClass.FrmObj.pub_frmLabel != null)
            {
                // Each of the forms held in pub_frmLabel, pub_frmDesign, pub_frmLocalDb and
                // pub_frmDB is closed, if still open, before the data is rebuilt.
                if (!My.MyClass.FrmObj.pub_frmLabel.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmLabel.Close();
                }
            }
            if (My.MyClass.FrmObj.pub_frmDesign != null)
            {
                if (!My.MyClass.FrmObj.pub_frmDesign.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmDesign.Close();
                }
            }
            if (My.MyClass.FrmObj.pub_frmLocalDb != null)
            {
                if (!My.MyClass.FrmObj.pub_frmLocalDb.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmLocalDb.Close();
                }
            }
            if (My.MyClass.FrmObj.pub_frmDB != null)
            {
                if (!My.MyClass.FrmObj.pub_frmDB.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmDB.Close();
                }
            }

            // MakeSQL must run first, because it writes txtSqlRead and txtSqlCountRead, which
            // SetDBData copies into DBData.
            MakeSQL();

            // 設定
            SetDBData();
            
            // データを保存する
            My.Serialize.MySerialize(My.MyClass.MyProject, My.MyClass.projectFile);
            // DBData goes to DatabaseSetFile.xml in the project's data folder. Each per-item array
            // below is written only when it has entries.
            My.Serialize.MySerialize(My.MyClass.DBData, My.MyClass.MyProject.dataFile + "DatabaseSetFile.xml");


            if (My.MyClass.objSetDataKojin.Length > 0)
            {
                My.Serialize.MySerialize(My.MyClass.objSetDataKojin, My.MyClass.MyProject.dataFile + "LabelKojin.xml");
            }
            if (My.MyClass.objSetImageKojin.Length > 0)
            {
                My.Serialize.MySerialize(My.MyClass.objSetImageKojin, My.MyClass.MyProject.dataFile + "ImageKojin.xml");
            }
            if (My.MyClass.objSetBarcodeKojin.Length > 0)
            {
                My.Serialize.MySerialize(My.MyClass.objSetBarcodeKojin, My.MyClass.MyProject.dataFile + "BarcodeKojin.xml");
            }

            // The direct SQL pair is checked after saving; a mismatch only shows a message and
            // disables data copying.
            if ((this.txtSql.Text.Trim() == "" && this.txtSqlCount.Text.Trim() != "")
            || (this.txtSql.Text.Trim() != "" && this.txtSqlCount.Text.Trim() == ""))
            {
                My.MyClass.ExceptionMessageBox(0, "SQL直接指定はデータ取得文と件数取得文を必ず指定して下さい", "frmDBSet.btnSet_Click", "", MessageBoxIcon.Hand);
                btnMove.Enabled = false;       // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }
            else
            {
                btnMove.Enabled = true;        // データベースからﾃﾞｰﾀﾊﾞｰｺｰﾄﾞへ
            }

            // 設定したﾃﾞｰﾀを確定させますか?で「はい」を選ばせない様にする
            pri_updateFlag = 0;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// btnMove_Click
        /// </summary>
        private void btnMove_Click()
        {
            // The form stays disabled while DbExtraction runs and is enabled again afterwards.
            // Only three of the other forms are closed here.
            this.Enabled = false;
            // お互い変更を許可しない
            if (My.MyClass.FrmObj.pub_frmLabel != null)
            {
                if (!My.MyClass.FrmObj.pub_frmLabel.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmLabel.Close();
                }
            }
            if (My.MyClass.FrmObj.pub_frmDesign != null)
            {
                if (!My.MyClass.FrmObj.pub_frmDesign.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmDesign.Close();
                }
            }
            if (My.MyClass.FrmObj.pub_frmLocalDb != null)
            {
                if (!My.MyClass.FrmObj.pub_frmLocalDb.IsDisposed)
                {
                    My.MyClass.FrmObj.pub_frmLocalDb.Close();
                }
            }
            // メニュー操作を制限する
            My.MyClass.MenuChoice(3);
            // データ取得 --------------------------------------------------------
            My.AppDB.DbExtraction(My.MyClass.FrmObj);       // データベースに接続し、ラベルデータを取り出す

            this.Enabled = true;
            // 全メニュー操作を復活させる
            My.MyClass.MenuChoice(0);
        }

        /// <summary>
        /// btnCancel_Click
        /// </summary>
        private void btnCancel_Click()
        {
            // The menu entry is removed here and again by frmDBSet_Closed, which also asks about
            // unsaved changes.
            My.MyClass.FrmObj.delWindowMenu(this.Text);
            this.Close();
        }

        /// <summary>
        /// btnColumnAll_Click
        /// </summary>
        /// <param name="sender"></param>
        private void btnColumnAll_Click(object sender)
        {
            int i, j;
            Button objToBtn = (Button)sender;
            // Only the list whose Name equals pri_ActiveControl changes. Tag "0" checks all its
            // items and any other Tag unchecks them; unlike chkListTable_MouseUp, unchecking here
            // leaves the sort, image and barcode lists as they are.
            for (i = 0; i < pri_ClbTable.Length; i++)
            {
                if (pri_ActiveControl == pri_ClbTable[i].Name)
                {
                    for (j = 0; j < pri_ClbTable[i].Items.Count; j++)
                    {
                        if (objToBtn.Tag.ToString() == "0")     // ALL ON
                        {
                            pri_ClbTable[i].SetItemChecked(j, true);
                        }
                        else                                    // ALL OFF
                        {
                            pri_ClbTable[i].SetItemChecked(j, false);
                        }
                    }
                }
            }
            // Set even when no list matched.
            pri_updateFlag = 1;
        }

        /// <summary>
        /// chkListTable_GotFocus
        /// </summary>
        /// <param name="sender"></param>
        private void chkListTable_GotFocus(object sender)
        {
            CheckedListBox objToCkList = (CheckedListBox)sender;
            // The name is kept after focus moves to a button, which is how btnColumnAll_Click
            // finds the list.
            pri_ActiveControl = objToCkList.Name;
        }

        /// <summary>
        /// lblbtnHint_MouseLeave
        /// </summary>
        /// <param name="sender"></param>
        private void lblbtnHint_MouseLeave(object sender)
        {
            Label objToLabel = (Label)sender;
            // Tags "0"–"3" select lblHint1–lblHint4. Each is hidden and its AutoSize turned off
            // again.
            if (objToLabel.Tag.ToString() == "0")
            {
                lblHint1.Visible = false;
                lblHint1.AutoSize = false;
            }
            else if (objToLabel.Tag.ToString() == "1")
            {
                lblHint2.Visible = false;
                lblHint2.AutoSize = false;
            }
            else if (objToLabel.Tag.ToString() == "2")
            {
                lblHint3.Visible = false;
                lblHint3.AutoSize = false;
            }
            else if (objToLabel.Tag.ToString() == "3")
            {
                lblHint4.Visible = false;
                lblHint4.AutoSize = false;
            }
        }

        /// <summary>
        /// lblbtnHint_MouseHover
        /// </summary>
        /// <param name="sender"></param>
        private void lblbtnHint_MouseHover(object sender)
        {
            Label objToLabel = (Label)sender;
            // Hovering shows the hint with the same Tag number and lets it size itself to its
            // text.
            if (objToLabel.Tag.ToString() == "0")
            {
                lblHint1.Visible = true;
                lblHint1.AutoSize = true;
            }
            else if (objToLabel.Tag.ToString() == "1")
            {
                lblHint2.Visible = true;
                lblHint2.AutoSize = true;
            }
            else if (objToLabel.Tag.ToString() == "2")
            {
                lblHint3.Visible = true;
                lblHint3.AutoSize = true;
            }
            else if (objToLabel.Tag.ToString() == "3")
            {
                lblHint4.Visible = true;
                lblHint4.AutoSize = true;
            }
        }

        /// <summary>
        /// データベースの情報をセットするプロシージャ。
        /// </summary>
        /// <param name="in_DbName">データベース名称</param>
        private void SetODBCName(string in_DbName)
        {
            int intCount;

            // For example, for "PostgreSQL" the count comes from PostgreSQLODBCCount; if that is
            // "2", the names from PostgreSQLODBCName1 and PostgreSQLODBCName2 are added.
            string strKeyName = in_DbName + "ODBCCount";
            strKeyName = My.MyClass.ReadSettingFile(strKeyName, "");

            // A count that does not parse adds nothing, and blank names are skipped.
            if (int.TryParse(strKeyName, out intCount))
            {
                for (int i = 0; i < intCount; i++)
                {
                    strKeyName = in_DbName + "ODBCName" + (i + 1).ToString();
                    strKeyName = My.MyClass.ReadSettingFile(strKeyName, "");

                    if (strKeyName != "")
                    {
                        // Names are appended to whatever the combo already holds.
                        cmbODBC.Items.Add(strKeyName);
                    }
                }
            }
        }

        /// <summary>
        /// 対象ﾃｰﾌﾞﾙ列一覧の行をD&Dした時、
        /// チェックを外した状態をD&Dさせない様にするチェック
        /// </summary>
        /// <param name="in_str1">Aliasを取得</param>
        /// <param name="in_str2">行データを取得</param>
        private int TableListNotCheckDragAndDropStop(string in_str1, string in_str2)
        {
            // Returns 1 only when the alias matches a slot that holds the column unchecked. An
            // unknown alias or column gives 0, so such a drop is allowed.
            for (int i = 0; i < pri_LabelAlias.Length; i++)
            {
                if (pri_LabelAlias[i].Text == in_str1)
                {
                    for (int j = 0; j < pri_ClbTable[i].Items.Count; j++)
                    {
                        if (pri_ClbTable[i].Items[j].ToString() == (in_str2))
                        {
                            if (pri_ClbTable[i].GetItemChecked(j) != true)
                            {
                                return 1;
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// DataGridView作成プロシージャ
        /// </summary>
        /// <param name="in_dgv">データグリッドビュー</param>
        /// <param name="in_str">入力値</param>
        private void MakeDataGridView(DataGridView in_dgv, string in_str)
        {
            // Exceptions are swallowed, and a failure leaves the grid as far as it got.
            try
            {
                // Columns are built only when the grid has none: on its first row, or after
                // dgvBarcode_CellDoubleClick cleared them.
                if (in_dgv.Columns.Count == 0)
                {
                    DataGridViewRow dgvRw = new DataGridViewRow();
                    // The row template is set before any row exists, so rows added afterwards use
                    // this 18-pixel height.
                    dgvRw.Height = 18;                  // 指定行の高さを設定
                    dgvRw.MinimumHeight = 18;           // 指定行の最低の高さを設定
                    in_dgv.RowTemplate = dgvRw;
                    in_dgv.AllowUserToResizeColumns = false;
                    in_dgv.AllowUserToResizeRows = false;
                    in_dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    DataGridViewColumn dgvCol = new DataGridViewColumn();

                    DataGridViewTextBoxCell txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = in_str;
                    dgvCol.CellTemplate = txtCell;

                    in_dgv.Columns.Add(dgvCol);
                    in_dgv.Columns[0].HeaderText = "列名";
                    in_dgv.Columns[0].Name = "Col1";
                    in_dgv.Columns[0].Width = 90;
                    in_dgv.Columns[0].ReadOnly = true;

                    dgvCol = new DataGridViewColumn();
                    DataGridViewComboBoxCell comCell = new DataGridViewComboBoxCell();
                    // The names are in the same order as BarKindName in SetDBData, whose index
                    // becomes the saved BarKind; for example, Code39 is 2.
                    comCell.Items.Add("ZIP");
                    comCell.Items.Add("JAN");
                    comCell.Items.Add("Code39");
                    comCell.Items.Add("Code128");
                    comCell.Items.Add("NW7");
                    comCell.Items.Add("ITF");
                    comCell.Items.Add("QR");
                    comCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                    comCell.Value = "JAN";
                    dgvCol.CellTemplate = comCell;

                    in_dgv.Columns.Add(dgvCol);
                    in_dgv.Columns[1].HeaderText = "種別";
                    in_dgv.Columns[1].Name = "Col2";
                    in_dgv.Columns[1].Width = 68;
                }
                // Each new row's kind cell starts as JAN.
                string[] row = { in_str, "JAN" };
                in_dgv.Rows.Add(row);                               // 行追加
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// データ一覧作成プロシージャ
        /// </summary>
        private void MakeDBList()
        {
            try
            {
                // TreeView1ノードをクリアしておく
                tvDBList.Nodes.Clear();

                int i, j;
                // Tables come from GetTableName with the user name and the DbGetKind bits that
                // btnConn_Click has just stored.
                string[] TableName = My.MyClass.pub_Db.GetTableName(txtUser.Text.Trim(), My.MyClass.MyProject.DbGetKind);
                string[] ColumnName;

                // One node per table name. i and j fill the arrays in order, so no entry is left
                // null.
                TreeNode[] t1 = new TreeNode[TableName.Length];
                
                i = 0;
                foreach (string strTableName in TableName)
                {
                    ColumnName = My.MyClass.pub_Db.GetColumnName(strTableName);

                    TreeNode[] t2 = new TreeNode[ColumnName.Length];
                    j = 0;
                    foreach (string strColumnName in ColumnName)
                    {
                        t2[j++] = new TreeNode(strColumnName);
                    }
                    // A table with no columns still gets a node, and dropping it on a slot gives
                    // an empty column list.
                    if (t2.Length == 0)
                    {
                        t1[i++] = new TreeNode(strTableName);
                    }
                    else
                    {
                        t1[i++] = new TreeNode(strTableName, t2);
                    }
                }

                // Collapsed so that only table names show until a node is expanded.
                this.tvDBList.Nodes.AddRange(t1);
                this.tvDBList.CollapseAll();
            }
            catch (Exception e)
            {
                // After a failure the tree has no new nodes, but the connection settings already
                // saved by btnConn_Click remain.
                My.MyClass.ExceptionMessageBox(0, e.Message, "frmDBSet.MakeDBList", "", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// SQL作成プロシージャ
        /// </summary>
        private void MakeSQL()
        {
            int i, j, intCount, intCnt;
            string strKoumoku;

            // strRead1 collects the SELECT list and strRead2 the FROM part, which the count query
            // also uses.
            string strRead1 = "SELECT ";
            // The count query takes strRead2 before ORDER BY is added, so it counts the same rows
            // without sorting them.
            const string strRead1Count = "SELECT COUNT(*) ";
            string strRead2 = " FROM ";

            // データ──────────   
            // SELECT文作成
            for (i = 0; i < pri_ClbTable.Length; i++)
            {
                for (j = 0; j < pri_ClbTable[i].Items.Count; j++)
                {
                    //  チェックがあり、項目リストの中に入ってない項目をselect文に格納する
                    if (this.pri_ClbTable[i].GetItemChecked(j) == true)
                    {
                        // 項目リストの中に入ってるか判定するための変数
                        strKoumoku = pri_LabelAlias[i].Text + "." + this.pri_ClbTable[i].Items[j].ToString();

                        // A checked column that is also in the image list or the barcode grid is
                        // skipped here. Those columns are appended after all plain ones, image
                        // columns first, then barcode columns.
                        intCount = 0;
                        for (intCnt = 0; intCnt < this.listImage.Items.Count; intCnt++)
                        {
                            // 項目リストの中に入ったかの判定
                            if (this.listImage.Items[intCnt].ToString() == strKoumoku)
                            {
                                intCount = 1;
                                break;
                            }
                        }
                        if (intCount != 1)      // 画像項目に無しなので、バーコード項目のチェック
                        {
                            // 再設定
                            intCount = 0;
                            for (intCnt = 0; intCnt < this.dgvBarcode.Rows.Count; intCnt++)
                            {
                                // 項目リストの中に入ったかの判定
                                if (this.dgvBarcode[0, intCnt].Value.ToString() == strKoumoku)
                                {
                                    intCount = 1;
                                    break;
                                }
                            }

                            if (intCount != 1)
                            {    // どちらのﾘｽﾄにも該当しないので
                                strRead1 = strRead1 + strKoumoku;
                                strRead1 += ",";
                            }
                        }
                    }
                }
            }
            // Image and barcode columns are appended whether or not they are still checked in
            // their slot.
            for (i = 0; i < this.listImage.Items.Count; i++)
            {
                strRead1 += this.listImage.Items[i].ToString();
                strRead1 += ",";
            }
            for (i = 0; i < this.dgvBarcode.Rows.Count; i++)
            {
                strRead1 += this.dgvBarcode[0, i].Value.ToString();
                strRead1 += ",";
            }
            // Drops the trailing comma. For example, slot A with ID and NAME checked and PIC in
            // the image list gives "SELECT A.ID,A.NAME,A.PIC".
            strRead1 = strRead1.Substring(0, (strRead1.Length - 1));

            // FROM文作成
            // リンクで見つからないレコードをカットしない場合
            if (this.chkLink.Checked == false)
            {
                if (this.listLink1.Items.Count == 0)     // リンク条件が無い
                {
                    // With no links, each slot with a table name is listed with commas, for
                    // example " FROM CUST AS A ,ORD AS B".
                    for (i = 0; i < pri_ClbTable.Length; i++)
                    {
                        if (this.pri_Label[i].Text != "")     // 空以外は登録有り
                        {
                            TableNameToAlias(this.pri_Label[i].Text, this.pri_LabelAlias[i].Text, ref strRead2);
                            strRead2 += ",";
                        }
                    }
                    strRead2 = strRead2.Substring(0, (strRead2.Length - 1));
                    strRead2 += " ";
                }
                else
                {
                    // With links and no cut, the joins from MakeLinkRecordNoCutSQL form the whole
                    // FROM source, so a slot not named in any link row does not appear.
                    strRead2 += MakeLinkRecordNoCutSQL();
                }
            }
            else
            {
                // With the cut option every used slot is listed as in the no-link case, and the
                // link pairs become a WHERE clause, so rows without a partner drop out.
                for (i = 0; i < pri_ClbTable.Length; i++)
                {
                    if (this.pri_Label[i].Text != "")     // 空以外は登録有り
                    {
                        TableNameToAlias(this.pri_Label[i].Text, this.pri_LabelAlias[i].Text, ref strRead2);
                        strRead2 += ",";
                    }
                }
                strRead2 = strRead2.Substring(0, (strRead2.Length - 1));
                strRead2 += " ";

                strRead2 += MakeLinkRecordCutSQL();
            }

            // カウント数取得
            this.txtSqlCountRead.Text = strRead1Count + strRead2;
            // ORDER BY部分作成
            // カウント取得文にORDER BYは不要
            if (chkListSort.Items.Count > 0)
            {
                // ORDER BY lists every sort entry in list order, checked or not; the check state
                // only matters to SetDBData.
                strRead2 += "ORDER BY ";
                for (i = 0; i < chkListSort.Items.Count; i++)
                {
                    strRead2 += chkListSort.Items[i].ToString();
                    strRead2 += ",";
                }
                strRead2 = strRead2.Substring(0, (strRead2.Length - 1));
            }

            // The read-only boxes hold the built texts, which SetDBData copies into DBData.
            this.txtSqlRead.Text = (strRead1 + strRead2);
        }

        /// <summary>
        /// リンク条件を作るプロシージャ（カット機能なし）
        /// 第１ﾘﾝｸで根を作り、以降は既出のﾃｰﾌﾞﾙに LEFT JOIN で枝をつなぐ
        /// </summary>
        /// <returns></returns>
        private string MakeLinkRecordNoCutSQL()
        {
            int i, j;
            int loopCnt = 0;

            // strRead3 is built without its leading "(" characters. loopCnt counts the closed
            // groups, and the same number of "(" is put in front at the end.
            string strRead3 = "";
            string strRead4 = "";

            for (i = 0; i < this.listLink1.Items.Count; i++)
            {
                // 第1ﾘﾝｸで、根生成
                if (i == 0)     // 先頭
                {
                    // The first row opens the join, for example "T1 AS A LEFT JOIN T2 AS B ON
                    // (A.ID = B.ID", leaving the ON parenthesis open for later AND terms.
                    TableNameToAlias(this.listLink111.Items[i].ToString(), this.listLink11.Items[i].ToString(), ref strRead3);
                    strRead3 += "LEFT JOIN ";
                    TableNameToAlias(this.listLink222.Items[i].ToString(), this.listLink22.Items[i].ToString(), ref strRead3);

                    OnToCondition(this.listLink1.Items[i].ToString(), this.listLink2.Items[i].ToString(), ref strRead3);
                }
                // 前の行と同じテーブルの組み合わせは条件を追加
                else if (this.listLink11.Items[i].ToString() == this.listLink11.Items[i - 1].ToString()
                 && this.listLink22.Items[i].ToString() == this.listLink22.Items[i - 1].ToString())
                {
                    // A row with the same alias pair as the row before adds " AND left = right"
                    // inside the still-open ON parenthesis, giving "ON (A.ID = B.ID AND A.X =
                    // B.X".
                    strRead3 += " AND ";
                    strRead3 += this.listLink1.Items[i].ToString();
                    strRead3 += " = ";
                    strRead3 += this.listLink2.Items[i].ToString();
                }
                else
                {
                    // A new pair first closes the open ON and the current group with "))".
                    strRead3 += ")";
                    strRead3 += ") ";
                    loopCnt++;
                    int k1 = 0;
                    int k2 = 0;
                    // 左テーブルが既出か
                    for (j = 0; j < i; j++)
                    {
                        // k1 is set when this row's left alias appeared on either side of any
                        // earlier row; k2 works the same way for the right alias.
                        if (this.listLink11.Items[i].ToString() == this.listLink11.Items[j].ToString())
                        {
                            k1 = 1;
                        }
                        if (this.listLink11.Items[i].ToString() == this.listLink22.Items[j].ToString())
                        {
                            k1 = 1;
                        }
                    }
                    // 右テーブルが既出か
                    for (j = 0; j < i; j++)
                    {
                        if (this.listLink22.Items[i].ToString() == this.listLink11.Items[j].ToString())
                        {
                            k2 = 1;
                        }
                        if (this.listLink22.Items[i].ToString() == this.listLink22.Items[j].ToString())
                        {
                            k2 = 1;
                        }
                    }

                    // 判定
                    if (k1 == 0 && k2 == 0)
                    {
                        // If neither alias has been joined yet, the row cannot attach to the
                        // existing joins, so a message is shown and an empty string returned.
                        My.MyClass.ExceptionMessageBox(0, "ﾘﾝｸ条件に不正があります", "frmDBSet.MakeSQL", "", MessageBoxIcon.Hand);
                        return "";
                    }
                    else if (k1 == 1 && k2 == 0)    // 左テーブルが既出なので右テーブルを結合
                    {
                        // Only the new table is named after LEFT JOIN; the alias already in the
                        // join appears only in the ON condition.
                        strRead3 += "LEFT JOIN ";
                        TableNameToAlias(this.listLink222.Items[i].ToString(), this.listLink22.Items[i].ToString(), ref strRead3);
                        OnToCondition(this.listLink1.Items[i].ToString(), this.listLink2.Items[i].ToString(), ref strRead3);
                    }
                    else if (k1 == 0 && k2 == 1)    // 右テーブルが既出なので左テーブルを結合
                    {
                        strRead3 += "LEFT JOIN ";
                        TableNameToAlias(this.listLink111.Items[i].ToString(), this.listLink11.Items[i].ToString(), ref strRead3);
                        OnToCondition(this.listLink1.Items[i].ToString(), this.listLink2.Items[i].ToString(), ref strRead3);
                    }
                    else                            // 両方既出
                    {
                        strRead3 += "LEFT JOIN ";
                        OnToCondition(this.listLink1.Items[i].ToString(), this.listLink2.Items[i].ToString(), ref strRead3);
                    }
                }
            }
            // Closes the last ON and group. For example, rows A.ID=B.ID, A.X=B.X and B.K=C.K give
            // loopCnt 2 and "((T1 AS A LEFT JOIN T2 AS B ON (A.ID = B.ID AND A.X = B.X)) LEFT JOIN
            // T3 AS C ON (B.K = C.K)) ".
            strRead3 += ")";
            strRead3 += ") ";
            loopCnt++;

            // 結合の数だけ括弧を付ける
            strRead4 = "";
            for (i = 0; i < loopCnt; i++)
            {
                strRead4 += "(";
            }
            strRead4 += strRead3;
            return strRead4;
        }

        /// <summary>
        /// リンク条件を作るプロシージャ（カットチェックありの場合）
        /// </summary>
        /// <returns></returns>
        private string MakeLinkRecordCutSQL()
        {
            int i;

            // For example, rows A.ID=B.ID and B.K=C.K give "WHERE A.ID = B.ID AND B.K = C.K "; the
            // last " AND " is cut off by its length.
            string strRead3 = "WHERE ";
            for (i = 0; i < this.listLink1.Items.Count; i++)
            {
                strRead3 += this.listLink1.Items[i].ToString();
                strRead3 += " = ";
                strRead3 += this.listLink2.Items[i].ToString();
                strRead3 += " AND ";
            }
            strRead3 = strRead3.Substring(0, (strRead3.Length - " AND ".Length));
            strRead3 += " ";
            return strRead3;
        }

        /// <summary>
        /// テーブル名を別名に直す場合のプロシージャ
        /// </summary>
        /// <param name="in_Table">入力テーブル名</param>
        /// <param name="in_Alias">入力Alias</param>
        /// <param name="in_Sql">対象SQL</param>
        private void TableNameToAlias(string in_Table, string in_Alias, ref string in_Sql)
        {
            // Quoting and AS depend on the saved kind in DbConn, not on the combo's current
            // choice. For table CUST and alias A, PostgreSQL gives CUST in double quotes followed
            // by AS A, Oracle gives "CUST A ", and the others give "CUST AS A ".
            if (My.MyClass.MyProject.DbConn[(int)DbConnData.Kind] == DataBase.PostgreSQL.ToString())
            {
                in_Sql = in_Sql + "\"";
            }
            in_Sql = in_Sql + in_Table;
            if (My.MyClass.MyProject.DbConn[(int)DbConnData.Kind] == DataBase.PostgreSQL.ToString())
            {
                in_Sql = in_Sql + "\"";
            }
            in_Sql = in_Sql + " ";
            if (My.MyClass.MyProject.DbConn[(int)DbConnData.Kind] != DataBase.Oracle.ToString())
            {
                in_Sql = in_Sql + "AS ";
            }

            in_Sql = in_Sql + in_Alias;
            // The text always ends with a space, so the next keyword can be appended directly.
            in_Sql = in_Sql + " ";
        }

        /// <summary>
        /// ON型のSQLを作るプロシージャ
        /// </summary>
        /// <param name="in_Condition1">左条件</param>
        /// <param name="in_Codition2">右条件</param>
        /// <param name="in_Sql">対象SQL</param>
        private void OnToCondition(string in_Condition1, string in_Codition2, ref string in_Sql)
        {
            // Writes "ON (left = right" and leaves the parenthesis open. MakeLinkRecordNoCutSQL
            // may add " AND ..." terms and closes it itself.
            in_Sql = in_Sql + "ON ";
            in_Sql = in_Sql + "(";
            in_Sql = in_Sql + in_Condition1;
            in_Sql = in_Sql + " = ";
            in_Sql = in_Sql + in_Codition2;
        }

        /// <summary>
        /// データを配列に納める
        /// </summary>
        private void SetData()
        {
            int i, j;
            int intCnt = 0;

            // 個数取得
            // ﾃｰﾌﾞﾙ名未入力の場合は先頭列名が空
            for (i = 0; i < My.MyClass.DBData.ListTable.Length; i++)
            {
                // The first pass only counts checked plain label columns so that lblData can be
                // sized, so it must apply the same tests as the second pass. A slot whose first
                // column name is empty counts as unused. It reads the DBData arrays that SetDBData
                // has just written.
                if (My.MyClass.DBData.ListTable[i].ColumnName[0] != "")
                {
                    for (j = 0; j < My.MyClass.DBData.ListTable[i].Checked.Length; j++)
                    {
                        if (My.MyClass.DBData.ListTable[i].Checked[j] == true)
                        {
                            int intCount2 = 0;
                            // Item keys are "alias.column", built from the slot's alias label and
                            // the column name saved in DBData.
                            string strKoumoku = pri_LabelAlias[i].Text + "." + My.MyClass.DBData.ListTable[i].ColumnName[j];
                            for (int k = 0; k < My.MyClass.DBData.ListImageData.Length; k++)
                            {
                                if (My.MyClass.DBData.ListImageData[k] == strKoumoku)
                                {
                                    intCount2 = 1;
                                    break;
                                }
                            }
                            for (int k = 0; k < My.MyClass.DBData.dgvBarcodeData.ColumnName.Length; k++)
                            {
                                if (My.MyClass.DBData.dgvBarcodeData.ColumnName[k] == strKoumoku)
                                {
                                    intCount2 = 1;
                                    break;
                                }
                            }
                            if (intCount2 == 0)
                            {
                                // ラベル項目
                                intCnt++;
                            }
                        }
                    }
                }
            }

            // 個数を設定
            My.setData[] lblData = new My.setData[intCnt];
            // The image and barcode arrays are sized from the form's lists, but the second pass
            // fills them while walking slots and columns, so entries follow slot and column order
            // rather than list order.
            My.setImage[] imgData = new My.setImage[this.listImage.Items.Count];
            My.setBarcode[] barData = new My.setBarcode[this.dgvBarcode.Rows.Count];
            int intCntImg = 0, intCntBar = 0;

            // The second pass makes the same walk and creates one object per checked column in the
            // array its lists place it in.
            intCnt = 0;
            for (i = 0; i < My.MyClass.DBData.ListTable.Length; i++)
            {
                // ﾃｰﾌﾞﾙ名未入力の場合は先頭列名が空
                if (My.MyClass.DBData.ListTable[i].ColumnName[0] != "")
                {
                    for (j = 0; j < My.MyClass.DBData.ListTable[i].Checked.Length; j++)
                    {
                        if (My.MyClass.DBData.ListTable[i].Checked[j] == true)
                        {
                            int intCount2 = 0;
                            string strKoumoku = pri_LabelAlias[i].Text + "." + My.MyClass.DBData.ListTable[i].ColumnName[j];
                            for (int k = 0; k < My.MyClass.DBData.ListImageData.Length; k++)
                            {
                                if (My.MyClass.DBData.ListImageData[k] == strKoumoku)
                                {
                                    intCount2 = 1;
                                    imgData[intCntImg] = new My.setImage();
                                    imgData[intCntImg].str = strKoumoku;
                                    intCntImg++;
                                    break;
                                }
                            }
                            for (int k = 0; k < My.MyClass.DBData.dgvBarcodeData.ColumnName.Length; k++)
                            {
                                if (My.MyClass.DBData.dgvBarcodeData.ColumnName[k] == strKoumoku)
                                {
                                    intCount2 = 1;
                                    barData[intCntBar] = new My.setBarcode();
                                    barData[intCntBar].str = strKoumoku;
                                    barData[intCntBar].Kind = My.MyClass.DBData.dgvBarcodeData.BarKind[k];
                                    // Kind 0 is the first entry of BarKindName (ZIP), and such
                                    // items get labelPat 2.
                                    if (barData[intCntBar].Kind == 0)       // ZIP
                                    {
                                        barData[intCntBar].labelPat = 2;
                                    }
                                    intCntBar++;
                                    break;
                                }
                            }
                            if (intCount2 == 0)
                            {
                                // ラベル項目
                                lblData[intCnt] = new My.setData();
                                lblData[intCnt].str = strKoumoku;
                                // New plain label items get the type text MEMO.
                                lblData[intCnt].kata = "MEMO";
                                intCnt++;
                            }
                        }
                    }
                }
            }

            // 個別項目数取得
            int intTotalNum = My.MyClass.ObjectTotalNumber();

            // ラベル項目　既存の個別設定があれば引き継ぐ
            for (i = 0; i < lblData.Length; i++)
            {
                // An item whose str matches an entry in objSetDataKojin takes that entry whole, so
                // its earlier settings carry over; unmatched items stay new.
                int intEQ = 0;
                for (j = 0; j < My.MyClass.objSetDataKojin.Length; j++)
                {
                    if (lblData[i].str == My.MyClass.objSetDataKojin[j].str)
                    {
                        lblData[i] = My.MyClass.objSetDataKojin[j];
                        intEQ = 1;
                        break;
                    }
                }

                // With pub_iPat 1, new items take consecutive numbers from intTotalNum. For
                // example, if ObjectTotalNumber returned 5, the first new item gets 5 and the next
                // 6, and the counter carries on through the image and barcode items.
                if (pub_iPat == 1 && intEQ == 0)        // 新規項目に印刷番号を設定する
                {
                    lblData[i].PrintNum = intTotalNum;
                    intTotalNum++;
                }
            }
            // Both calls receive the new label array before it replaces objSetDataKojin.
            labelDelete.CalcIndexUpdateLabelKojin(lblData);
            labelDelete.CalcIndexUpdateBarcodeKojin(lblData);

            // The global array is replaced by a fresh one of the new size, so items no longer
            // selected drop out.
            My.MyClass.objSetDataKojin = new My.setData[lblData.Length];
            for (i = 0; i < My.MyClass.objSetDataKojin.Length; i++)
            {
                My.MyClass.objSetDataKojin[i] = lblData[i];
            }

            // 画像データ部（ﾃｰﾌﾞﾙ名.列名）
            for (i = 0; i < imgData.Length; i++)
            {
                int intEQ = 0;
                for (j = 0; j < My.MyClass.objSetImageKojin.Length; j++)
                {
                    if (imgData[i].str == My.MyClass.objSetImageKojin[j].str)
                    {
                        imgData[i] = My.MyClass.objSetImageKojin[j];
                        intEQ = 1;
                        break;
                    }
                }

                if (pub_iPat == 1 && intEQ == 0)
                {
                    imgData[i].PrintNum = intTotalNum;
                    intTotalNum++;
                }
            }

            My.MyClass.objSetImageKojin = new My.setImage[imgData.Length];
            for (i = 0; i < My.MyClass.objSetImageKojin.Length; i++)
            {
                My.MyClass.objSetImageKojin[i] = imgData[i];
            }

            // バーデータ部
            for (i = 0; i < barData.Length; i++)
            {
                int intEQ = 0;
                for (j = 0; j < My.MyClass.objSetBarcodeKojin.Length; j++)
                {
                    if (barData[i].str == My.MyClass.objSetBarcodeKojin[j].str)
                    {
                        barData[i] = My.MyClass.objSetBarcodeKojin[j];
                        intEQ = 1;
                        break;
                    }
                }

                // This also applies to a carried-over entry, which keeps its own Kind rather than
                // the grid's; a kind of 0 gets labelPat 2 either way.
                if (barData[i].Kind == 0)       // ZIP
                {
                    barData[i].labelPat = 2;
                }

                // Only new barcode items get DefaultDataSet_ and, with pub_iPat 1, a new number.
                if (intEQ == 0)
                {
                    // 新規項目は初期値を設定する
                    frmBarcode.DefaultDataSet_(barData[i]);
                    if (pub_iPat == 1)
                    {
                        barData[i].PrintNum = intTotalNum;
                        intTotalNum++;
                    }
                }
            }

            My.MyClass.objSetBarcodeKojin = new My.setBarcode[barData.Length];
            for (i = 0; i < My.MyClass.objSetBarcodeKojin.Length; i++)
            {
                My.MyClass.objSetBarcodeKojin[i] = barData[i];
            }

            // 印刷番号を設定する
            if (pub_iPat == 0)
            {
                // pub_iPat picks the final routine: SetPrintNum for 0 and SetPrintNumData for 1.
                // Any other value runs neither.
                My.SetPrintNumber.SetPrintNum();
            }
            else if (pub_iPat == 1)
            {
                My.SetPrintNumber.SetPrintNumData();
            }
        }

        // Entries past the list's rows are emptied, so rows deleted since the last save are not
        // saved again.
        private static void ClearFrom(string[] in_sList, int in_iStart)
        {
            // For example, with 3 link rows, entries 0–2 keep their values and every later entry
            // becomes empty. GetDBData skips empty entries on reload.
            for (int i = in_iStart; i < in_sList.Length; i++)
            {
                in_sList[i] = "";
            }
        }

        /// <summary>
        /// データベースに設定する。
        /// </summary>
        private void SetDBData()
        {
            int i, j;
            // All ten slots are written, used or not, so DBData.TableName and ListTable must each
            // have at least ten entries.
            for (i = 0; i < pri_Label.Length; i++)
            {
                // テーブル名
                My.MyClass.DBData.TableName[i] = pri_Label[i].Text;
                // リストデータ
                if (pri_ClbTable[i].Items.Count > 0)
                {
                    // New arrays sized to the list replace the old ones, so a shorter list leaves
                    // no old columns behind.
                    My.MyClass.DBData.ListTable[i].Checked = new bool[pri_ClbTable[i].Items.Count];
                    My.MyClass.DBData.ListTable[i].ColumnName = new string[pri_ClbTable[i].Items.Count];
                }
                else
                {
                    // An empty slot gets a fresh CheckList. SetData and GetDBData then rely on its
                    // first column name being empty to treat the slot as unused.
                    My.MyClass.DBData.ListTable[i] = new My.DatabaseData.CheckList();
                }

                for (j = 0; j < pri_ClbTable[i].Items.Count; j++)
                {
                    My.MyClass.DBData.ListTable[i].Checked[j] = pri_ClbTable[i].GetItemChecked(j);
                    My.MyClass.DBData.ListTable[i].ColumnName[j] = pri_ClbTable[i].Items[j].ToString();
                }
            }

            // リンク情報
            for (i = 0; i < this.listLink1.Items.Count; i++)
            {
                // Link rows are copied by index into the existing arrays, and ClearFrom then
                // empties the rest of each one.
                My.MyClass.DBData.ListLinkLeft[i] = this.listLink1.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkLeft, this.listLink1.Items.Count);
            for (i = 0; i < this.listLink11.Items.Count; i++)
            {
                My.MyClass.DBData.ListLinkAliasLeft[i] = this.listLink11.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkAliasLeft, this.listLink11.Items.Count);
            for (i = 0; i < this.listLink111.Items.Count; i++)
            {
                My.MyClass.DBData.ListLinkTableLeft[i] = this.listLink111.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkTableLeft, this.listLink111.Items.Count);

            for (i = 0; i < this.listLink2.Items.Count; i++)
            {
                My.MyClass.DBData.ListLinkRight[i] = this.listLink2.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkRight, this.listLink2.Items.Count);
            for (i = 0; i < this.listLink22.Items.Count; i++)
            {
                My.MyClass.DBData.ListLinkAliasRight[i] = this.listLink22.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkAliasRight, this.listLink22.Items.Count);
            for (i = 0; i < this.listLink222.Items.Count; i++)
            {
                My.MyClass.DBData.ListLinkTableRight[i] = this.listLink222.Items[i].ToString();
            }
            ClearFrom(My.MyClass.DBData.ListLinkTableRight, this.listLink222.Items.Count);

            // 画像情報
            if (this.listImage.Items.Count > 0)
            {
                // An empty image list is saved as a one-element array holding "", which GetDBData
                // reads as no entries.
                My.MyClass.DBData.ListImageData = new string[this.listImage.Items.Count];
            }
            else
            {
                My.MyClass.DBData.ListImageData = new string[] { "" };
            }
            for (i = 0; i < this.listImage.Items.Count; i++)
            {
                My.MyClass.DBData.ListImageData[i] = this.listImage.Items[i].ToString();
            }

            // バーコード情報
            string[] BarKindName = { "ZIP", "JAN", "Code39", "Code128", "NW7", "ITF", "QR" };
            if (this.dgvBarcode.Rows.Count > 0)
            {
                My.MyClass.DBData.dgvBarcodeData.ColumnName = new string[this.dgvBarcode.Rows.Count];
                My.MyClass.DBData.dgvBarcodeData.BarKind = new int[this.dgvBarcode.Rows.Count];
            }
            else
            {
                // With no rows, a fresh dgvBarcode object replaces the old one.
                My.MyClass.DBData.dgvBarcodeData = new My.DatabaseData.dgvBarcode();
            }
            for (i = 0; i < this.dgvBarcode.Rows.Count; i++)
            {
                My.MyClass.DBData.dgvBarcodeData.ColumnName[i] = this.dgvBarcode[0, i].Value.ToString();

                // The kind text becomes its index in BarKindName; for example, "Code128" becomes
                // 3. A text not in the list leaves the entry at the int default 0.
                for (j = 0; j < BarKindName.Length; j++)
                {
                    if (this.dgvBarcode[1, i].Value.ToString() == BarKindName[j])
                    {
                        My.MyClass.DBData.dgvBarcodeData.BarKind[i] = j;
                        break;
                    }
                }
            }

            // 確定時の動作　データ配列格納動作
            SetData();

            // SetData, called just before this line, reads the ListTable, image and barcode arrays
            // written above, so it has to stay after them.
            My.MyClass.DBData.RecCutChecked = this.chkLink.Checked;

            // 並び
            if (this.chkListSort.Items.Count > 0)
            {
                My.MyClass.DBData.ListSort.Checked = new bool[this.chkListSort.Items.Count];
                My.MyClass.DBData.ListSort.ColumnName = new string[this.chkListSort.Items.Count];
                My.MyClass.DBData.ListSort.sortpatSelIndex = new int[this.chkListSort.Items.Count];
            }
            else
            {
                My.MyClass.DBData.ListSort = new My.DatabaseData.CheckListSort();
            }
            for (i = 0; i < this.chkListSort.Items.Count; i++)
            {
                My.MyClass.DBData.ListSort.Checked[i] = this.chkListSort.GetItemChecked(i);
                My.MyClass.DBData.ListSort.ColumnName[i] = this.chkListSort.Items[i].ToString();

                // A checked sort entry must name a plain label column. sortpatSelIndex stores its
                // 1-based position in objSetDataKojin; for example, the third label item gives 3.
                if (My.MyClass.DBData.ListSort.Checked[i] == true)
                {
                    int intHit = 0;
                    for (j = 0; j < My.MyClass.objSetDataKojin.Length; j++)
                    {
                        if (My.MyClass.objSetDataKojin[j].str == My.MyClass.DBData.ListSort.ColumnName[i])
                        {
                            My.MyClass.DBData.ListSort.sortpatSelIndex[i] = (j + 1);
                            intHit = 1;
                            break;
                        }
                    }
                    if (intHit == 0)
                    {
                        // A checked sort entry that is not a plain label column, such as one
                        // unchecked in its slot or an image column, stops here with a message. The
                        // SQL texts and sUserSql below are then not stored by this call.
                        My.MyClass.ExceptionMessageBox(0, "ｿｰﾄでﾃﾞｰﾀ変化時にﾍﾟｰｼﾞ変更する場合は対象ﾃｰﾌﾞﾙ一覧のﾁｪｯｸは外さないで下さい", "frmDBSet.MakeSQL", "", MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    // Unchecked sort entries are stored as -1.
                    My.MyClass.DBData.ListSort.sortpatSelIndex[i] = -1;
                }
            }

            // The generated and direct SQL texts are saved side by side.
            My.MyClass.DBData.SqlRead = this.txtSqlRead.Text;
            My.MyClass.DBData.Sql = this.txtSql.Text;
            My.MyClass.DBData.SqlCountRead = this.txtSqlCountRead.Text;
            My.MyClass.DBData.SqlCount = this.txtSqlCount.Text;

            // SQL取得方法
            My.MyClass.MyProject.sUserSql = "0";

            // 履歴情報の初期化
            My.HistoryManagement.InitialObjHistory();
        }

        /// <summary>
        /// 保存されているデータを元に戻す制御
        /// </summary>
        private void GetDBData()
        {
            int i, j;
            // Refills the ten slots from DBData. It only adds items, so it expects empty lists, as
            // they are on load.
            for (i = 0; i < My.MyClass.DBData.TableName.Length; i++)
            {
                pri_Label[i].Text = My.MyClass.DBData.TableName[i];
                
                for (j = 0; j < My.MyClass.DBData.ListTable[i].Checked.Length; j++)
                {
                    // デフォルト配列の対策
                    if (My.MyClass.DBData.ListTable[i].Checked.Length == 1)
                    {
                        // A one-element array whose only name is empty counts as an unused slot,
                        // so nothing is added.
                        if (My.MyClass.DBData.ListTable[i].ColumnName[j] == "")
                        {
                            break;
                        }
                    }  
                    pri_ClbTable[i].Items.Add(My.MyClass.DBData.ListTable[i].ColumnName[j]);
                    // Items are added in order, so j is also the new item's index for
                    // SetItemChecked.
                    pri_ClbTable[i].SetItemChecked(j, My.MyClass.DBData.ListTable[i].Checked[j]);
                }
            }
            // テーブルリンク条件左
            for (i = 0; i < My.MyClass.DBData.ListLinkLeft.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkLeft[i] != "")
                {
                    // Empty entries, such as those emptied by ClearFrom, are skipped. The six link
                    // lists must come back with equal counts to stay row-aligned.
                    listLink1.Items.Add(My.MyClass.DBData.ListLinkLeft[i]);
                }
            }
            for (i = 0; i < My.MyClass.DBData.ListLinkAliasLeft.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkAliasLeft[i] != "")
                {
                    listLink11.Items.Add(My.MyClass.DBData.ListLinkAliasLeft[i]);
                }
            }
            for (i = 0; i < My.MyClass.DBData.ListLinkTableLeft.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkTableLeft[i] != "")
                {
                    listLink111.Items.Add(My.MyClass.DBData.ListLinkTableLeft[i]);
                }
            }
            // テーブルリンク条件右
            for (i = 0; i < My.MyClass.DBData.ListLinkRight.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkRight[i] != "")
                {
                    listLink2.Items.Add(My.MyClass.DBData.ListLinkRight[i]);
                }
            }
            for (i = 0; i < My.MyClass.DBData.ListLinkAliasRight.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkAliasRight[i] != "")
                {
                    listLink22.Items.Add(My.MyClass.DBData.ListLinkAliasRight[i]);
                }
            }
            for (i = 0; i < My.MyClass.DBData.ListLinkTableRight.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListLinkTableRight[i] != "")
                {
                    listLink222.Items.Add(My.MyClass.DBData.ListLinkTableRight[i]);
                }
            }

            // リンクでNullの為、繋がらないデータを省く
            this.chkLink.Checked = My.MyClass.DBData.RecCutChecked;

            // ｿｰﾄ
            for (i = 0; i < My.MyClass.DBData.ListSort.Checked.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListSort.Checked.Length == 1)
                {
                    if (My.MyClass.DBData.ListSort.ColumnName[i] == "")
                    {
                        break;
                    }
                }
                // Items are added in saved order, so i is also the index used to restore each
                // check state.
                this.chkListSort.Items.Add(My.MyClass.DBData.ListSort.ColumnName[i]);
                this.chkListSort.SetItemChecked(i, My.MyClass.DBData.ListSort.Checked[i]);
            }

            // 画像列
            for (i = 0; i < My.MyClass.DBData.ListImageData.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.ListImageData.Length == 1)
                {
                    if (My.MyClass.DBData.ListImageData[i] == "")
                    {
                        break;
                    }
                }
                this.listImage.Items.Add(My.MyClass.DBData.ListImageData[i]);
            }

            // バーコード列
            for (i = 0; i < My.MyClass.DBData.dgvBarcodeData.ColumnName.Length; i++)
            {
                // デフォルト配列の対策
                if (My.MyClass.DBData.dgvBarcodeData.ColumnName.Length == 1)
                {
                    // Barcode rows are rebuilt from column names only, so each row's kind cell is
                    // the one MakeDataGridView sets.
                    if (My.MyClass.DBData.dgvBarcodeData.ColumnName[i] == "")
                    {
                        break;
                    }
                }
                // DataGridView作成
                MakeDataGridView(this.dgvBarcode, My.MyClass.DBData.dgvBarcodeData.ColumnName[i]);
            }

            
            // データ取得SQL
            this.txtSqlRead.Text = My.MyClass.DBData.SqlRead;
            // カウント数取得SQL
            this.txtSqlCountRead.Text = My.MyClass.DBData.SqlCountRead;
            // 直接指定SQL
            this.txtSql.Text = My.MyClass.DBData.Sql;
            // カウント取得SQL 
            this.txtSqlCount.Text = My.MyClass.DBData.SqlCount;

            // Any saved connection field triggers a reconnect through btnConn_Click, which
            // rebuilds the string from the text boxes and refills the table tree. pri_Init is
            // still 0 at this point.
            if ((this.txtUser.Text != "") || (this.txtPassword.Text != "")
            || (this.txtSource.Text != "") || (this.txtDB.Text != ""))
            {
                btnConn_Click(this.btnConn, new System.EventArgs());
            }
        }

        // イベントハンドラ
        private void frmDBSet_Load(object sender, EventArgs e)
        {
            // Each designer-wired handler below only forwards to the overload of the same name
            // above. Where a 0 is passed, that argument is not read.
            frmDBSet_Load();
        }

        private void frmDBSet_Activated(object sender, EventArgs e)
        {
            frmDBSet_Activated();
        }

        private void frmDBSet_Closed(object sender, EventArgs e)
        {
            frmDBSet_Closed();
        }

        private void cmbDBKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is passed on because the overload reads the combo from it.
            cmbDBKind_SelectedIndexChanged(sender);
        }

        private void btnConn_Click(object sender, EventArgs e)
        {
            // This overload is also reached from GetDBData during load, through the reconnect
            // call.
            btnConn_Click();
        }

        private void btnDB_Click(object sender, EventArgs e)
        {
            btnDB_Click();
        }

        private void tvDBList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            tvDBList_ItemDrag(sender, e, 0);
        }

        private void tvDBList_DragOver(object sender, DragEventArgs e)
        {
            tvDBList_DragOver(e);
        }

        private void chkListTable_DragEnter(object sender, DragEventArgs e)
        {
            chkListTable_DragEnter(e);
        }

        private void chkListTable_DragDrop(object sender, DragEventArgs e)
        {
            // The sender is needed for the target list's Tag, which gives the slot index.
            chkListTable_DragDrop(sender, e, 0);
        }

        private void chkListTable_DoubleClick(object sender, EventArgs e)
        {
            chkListTable_DoubleClick(sender);
        }

        private void chkListTable_MouseDown(object sender, MouseEventArgs e)
        {
            chkListTable_MouseDown(sender, e, 0);
        }

        private void chkListTable_MouseMove(object sender, MouseEventArgs e)
        {
            chkListTable_MouseMove(sender, e, 0);
        }

        private void chkListTable_MouseUp(object sender, MouseEventArgs e)
        {
            chkListTable_MouseUp(sender, e, 0);
        }

        private void listLink_DragEnter(object sender, DragEventArgs e)
        {
            listLink_DragEnter(e);
        }

        private void listLink_DragDrop(object sender, DragEventArgs e)
        {
            listLink_DragDrop(sender, e, 0);
        }

        private void listLink_MouseDown(object sender, MouseEventArgs e)
        {
            listLink_MouseDown(sender, e, 0);
        }

        private void chkListSort_DragEnter(object sender, DragEventArgs e)
        {
            chkListSort_DragEnter(e);
        }

        private void chkListSort_DragDrop(object sender, DragEventArgs e)
        {
            chkListSort_DragDrop(sender, e, 0);
        }

        private void chkListSort_MouseDown(object sender, MouseEventArgs e)
        {
            chkListSort_MouseDown(sender, e, 0);
        }

        private void listImage_DragEnter(object sender, DragEventArgs e)
        {
            listImage_DragEnter(e);
        }

        private void listImage_DragDrop(object sender, DragEventArgs e)
        {
            listImage_DragDrop(sender, e, 0);
        }

        private void listImage_MouseDown(object sender, MouseEventArgs e)
        {
            listImage_MouseDown(sender, e, 0);
        }

        private void dgvBarcode_DragEnter(object sender, DragEventArgs e)
        {
            dgvBarcode_DragEnter(e);
        }

        private void dgvBarcode_DragDrop(object sender, DragEventArgs e)
        {
            dgvBarcode_DragDrop(sender, e, 0);
        }

        private void dgvBarcode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvBarcode_CellDoubleClick(sender, e, 0);
        }

        private void btnLinkUe_Click(object sender, EventArgs e)
        {
            btnLinkUe_Click();
        }

        private void btnLinkSita_Click(object sender, EventArgs e)
        {
            btnLinkSita_Click();
        }

        private void btnSortUe_Click(object sender, EventArgs e)
        {
            btnSortUe_Click();
        }

        private void btnSortSita_Click(object sender, EventArgs e)
        {
            btnSortSita_Click();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // frmDBSet_Closed also comes through here when the user agrees to apply the pending
            // changes.
            btnSet_Click();
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            btnMove_Click();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel_Click();
        }

        private void btnColumnAll_Click(object sender, EventArgs e)
        {
            // The sender's Tag decides between checking all and unchecking all.
            btnColumnAll_Click(sender);
        }

        private void chkListTable_GotFocus(object sender, EventArgs e)
        {
            chkListTable_GotFocus(sender);
        }

        private void lblbtnHint_MouseLeave(object sender, EventArgs e)
        {
            lblbtnHint_MouseLeave(sender);
        }

        private void lblbtnHint_MouseHover(object sender, EventArgs e)
        {
            lblbtnHint_MouseHover(sender);
        }
    }
}
