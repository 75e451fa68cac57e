/*
 * Builds a data-extraction dialog with two modes. In condition mode, the user picks up to four
 * column conditions joined by AND/OR and up to four sort keys. In SQL mode, the user types a query
 * and its count query. Load fills the column lists from the enabled entries of
 * My.MyClass.objSetDataKojin, then restores the settings saved in DbCondition.xml. dbConditionSet
 * copies the controls into the shared My.MyClass.objDb, and it runs before saving (btnOk) and
 * before extracting (btnDb), since both read objDb. Picking a column queries T_EVERYBODY for its
 * distinct values to fill that row's value list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
	public class frmDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbPat1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbPat2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbSortPat1_;
		private System.Windows.Forms.ComboBox cmbSortPat2_;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cmbSortPat2;
		private System.Windows.Forms.ComboBox cmbSortPat3_;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cmbSortPat3;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCansel;
		private System.Windows.Forms.ComboBox cmbPat3;
		private System.Windows.Forms.Button btnDb;
		private System.Windows.Forms.Label lblKensu;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ComboBox cmbPat11;
		private System.Windows.Forms.ComboBox cmbPat22;
		private System.Windows.Forms.ComboBox cmbPat33;
		private System.Windows.Forms.ComboBox cmbAndOr1;
		private System.Windows.Forms.ComboBox cmbAndOr2;
		private System.Windows.Forms.TextBox txtSql;
		private System.Windows.Forms.GroupBox grpSql;
		private System.Windows.Forms.RadioButton radioCondition;
		private System.Windows.Forms.RadioButton radioSql;
		private System.Windows.Forms.TextBox lblSql;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtSqlCount;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox grpCondition;
		private System.Windows.Forms.CheckBox chkSortPat1;
		private System.Windows.Forms.CheckBox chkSortPat2;
		private System.Windows.Forms.CheckBox chkSortPat3;
		private System.Windows.Forms.ComboBox cmbSortPat1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cmbAndOr3;
		private System.Windows.Forms.ComboBox cmbPat44;
		private System.Windows.Forms.ComboBox cmbPat4;
		private System.Windows.Forms.CheckBox chkSortPat4;
		private System.Windows.Forms.ComboBox cmbSortPat4_;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox cmbSortPat4;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The arrays are indexed by row 0–3 and filled in frmDB_Load, so they are null until the
		/// form loads. cmbAndOr has three entries because it holds the joins between the four rows.
		/// Each row's Tag, set in InitializeComponent, equals its array index.
		/// </summary>
		private System.Windows.Forms.ComboBox[] cmbPat = new System.Windows.Forms.ComboBox[4];
		private System.Windows.Forms.ComboBox[] cmbPat_ = new System.Windows.Forms.ComboBox[4];
		private System.Windows.Forms.ComboBox[] cmbAndOr = new System.Windows.Forms.ComboBox[3];
		private System.Windows.Forms.ComboBox[] cmbSortPat = new System.Windows.Forms.ComboBox[4];
		private System.Windows.Forms.ComboBox[] cmbSortPat_ = new System.Windows.Forms.ComboBox[4];
		private System.Windows.Forms.CheckBox[] chkSortPat = new System.Windows.Forms.CheckBox[4];
		public frmDB()
		{
			InitializeComponent();
		}

		private void frmDB_Load()
		{
			int i;
			
			try {
				
				My.MyClass.FrmCenterSet(this);
				
				toolTip.SetToolTip(btnOk, "上記条件を確定させるのは、ここを押下しなければなりません");
				toolTip.SetToolTip(btnDb, "印刷ﾃﾞｰﾀの絞込みを行ないます");
				
				
				// Comboboxをｾｯﾄします。
				
				cmbPat[0] = this.cmbPat1;
				cmbPat[1] = this.cmbPat2;
				cmbPat[2] = this.cmbPat3;
				cmbPat[3] = this.cmbPat4;
				
				cmbPat_[0] = this.cmbPat11;
				cmbPat_[1] = this.cmbPat22;
				cmbPat_[2] = this.cmbPat33;
				cmbPat_[3] = this.cmbPat44;
				
				
				cmbAndOr[0] = cmbAndOr1;
				cmbAndOr[1] = cmbAndOr2;
				cmbAndOr[2] = cmbAndOr3;
				
				cmbSortPat[0] = this.cmbSortPat1;
				cmbSortPat[1] = this.cmbSortPat2;
				cmbSortPat[2] = this.cmbSortPat3;
				cmbSortPat[3] = this.cmbSortPat4;
				
				cmbSortPat_[0] = this.cmbSortPat1_;
				cmbSortPat_[1] = this.cmbSortPat2_;
				cmbSortPat_[2] = this.cmbSortPat3_;
				cmbSortPat_[3] = this.cmbSortPat4_;
				
				chkSortPat[0] = this.chkSortPat1;
				chkSortPat[1] = this.chkSortPat2;
				chkSortPat[2] = this.chkSortPat3;
				chkSortPat[3] = this.chkSortPat4;
				
				// 20080802
				for (i = 0; i < cmbPat.Length; i++) {
					
					// Index 0 of each column list is a blank entry meaning the row is unused. The
					// saved SelectedIndex values count this entry, so it must be added before the
					// restore below.
					cmbPat[i].Items.Add("");
					cmbSortPat[i].Items.Add("");
					cmbSortPat_[i].Items.Add("昇順");
					cmbSortPat_[i].Items.Add("降順");
				}
				
				
				// Only entries whose yuko is true are listed, in array order, and the same list
				// goes into all eight column combos. Restored indices are positions in this list,
				// so they match the saved columns only while the same entries stay enabled.
				for (i = 0; i < My.MyClass.objSetDataKojin.Length; i++) {
					
					if (My.MyClass.objSetDataKojin[i].yuko) {
						
						for (int po = 0; po < cmbPat.Length; po++) {
							cmbPat[po].Items.Add(My.MyClass.objSetDataKojin[i].str);
							cmbSortPat[po].Items.Add(My.MyClass.objSetDataKojin[i].str);
						}
					}
				}
				
				// Defaults every join to AND (index 0) in case no saved settings are loaded.
				for (i = 0; i < cmbAndOr.Length; i++) {
					cmbAndOr[i].SelectedIndex = 0;
				}
				
				
				// ﾃﾞｭｰﾀ表示をします
				if (My.Serialize.MyDeSerialize(out My.MyClass.objDb, My.MyClass.MyProject.dataFile + "DbCondition.xml") == 0) {
					for (i = 0; i < cmbPat.Length; i++) {
						
						// Setting SelectedIndex fires cmbPat_SelectedIndexChanged, which clears
						// and refills the value list. The saved value text is therefore assigned
						// after it, or the refill would wipe it.
						cmbPat[i].SelectedIndex = My.MyClass.objDb.patSelIndex[i];
						cmbPat_[i].Text = My.MyClass.objDb.patData[i];
						
						cmbSortPat[i].SelectedIndex = My.MyClass.objDb.sortpatSelIndex[i];
						cmbSortPat_[i].SelectedIndex = My.MyClass.objDb.sortpat_SelIndex[i];
						chkSortPat[i].Checked = My.MyClass.objDb.sortPatChgPage[i];
					}
					
					for (i = 0; i < cmbAndOr.Length; i++) {
						cmbAndOr[i].SelectedIndex = My.MyClass.objDb.andOr[i];
					}
					
					// Both branches restore the same three texts; only the radio state and which
					// group is enabled differ.
					if (My.MyClass.objDb.Choice) {
						radioSql.Checked = true;     // SQL文発行
						radioCondition.Checked = false;  // 選択条件
						grpSql.Enabled = true;
						grpCondition.Enabled = false;
						
						lblSql.Text = My.MyClass.objDb.SQLCodition;
						txtSql.Text = My.MyClass.objDb.SQL;
						txtSqlCount.Text = My.MyClass.objDb.SQLCount;
					} else {
						radioSql.Checked = false;  // SQL文発行
						radioCondition.Checked = true;    // 選択条件
						grpSql.Enabled = false;
						grpCondition.Enabled = true;
						
						// 2007.09.30 Val to Text
						lblSql.Text = My.MyClass.objDb.SQLCodition;
						txtSql.Text = My.MyClass.objDb.SQL;
						txtSqlCount.Text = My.MyClass.objDb.SQLCount;
					}
				}
			} catch (Exception ex) {
				// A failure part-way leaves later rows unrestored, but the window menu below is
				// still registered.
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDB.frmDB_Load", "", System.Windows.Forms.MessageBoxIcon.Hand);
			}
			My.MyClass.FrmObj.makeWindowMenu(this);

		}
		
		private void frmDB_Activated()
		{
			// Registers the window under its title text, which is also the key used for removal on
			// close.
			My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
		}
		
		private void frmDB_Closed()
		{
			My.MyClass.FrmObj.delWindowMenu(this.Text);
		}
		
		private void btnCansel_Click()
		{
			
			Close();
		}
		
		/// <summary>
		/// Saves the current settings without running an extraction.
		/// </summary>
		private void btnOk_Click()
		{
			dbConditionSet();
			
			My.Serialize.MySerialize(My.MyClass.objDb, My.MyClass.MyProject.dataFile + "DbCondition.xml");
		}
		
		private void radioSql_CheckedChanged()
		{
			if (radioSql.Checked) {
				grpSql.Enabled = true;
				grpCondition.Enabled = false;
			}
		}
		
		private void radioCondition_CheckedChanged()
		{
			if (radioCondition.Checked) {
				grpSql.Enabled = false;
				grpCondition.Enabled = true;
			}
		}
		
		/// <summary>
		/// Runs an extraction with the current controls and shows the row count.
		/// </summary>
		private void btnDb_Click()
		{
			int kensu;
			
			dbConditionSet();
			
			// データベース抽出処理
			kensu = My.AppDB.DbExtraction(this);
			
			lblKensu.Text = Convert.ToString(kensu) + "件抽出しました";
			
			// In condition mode, shows the condition text held in objDb after extraction; in SQL
			// mode the box keeps its text.
			if (My.MyClass.objDb.Choice == false) {
				// 20080330
				lblSql.Text = My.MyClass.objDb.SQLCodition;
			}
			
			// On a non-empty result, the record and page positions reset to the first record, then
			// its bitmap and barcode text are refreshed.
			if (kensu > 0) {
				My.MyClass.dbNum = 0;
				My.MyClass.nowPage = 0;

				My.ColorChange.SetBmpArray(0, My.MyClass.dbNum);

				My.MyClass.SetKojinBarcodeBarText(My.MyClass.dbNum);
			} else {
				// 強制ｴﾗｰは何もしない
				if (My.MyClass.dbNum != -2) {
					
					My.MyClass.dbNum = -1;
				}
			}
		}
		
		/// <summary>
		/// Refills the value list of the row whose column changed; the row is found from the
		/// sender's Tag.
		/// </summary>
		private void cmbPat_SelectedIndexChanged(System.Object sender)
		{
			System.Windows.Forms.ComboBox pa;
			string strsql;
			object val;
			int tag;
			
			try {
				
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				
				pa = (System.Windows.Forms.ComboBox)sender;
				
				tag = Convert.ToInt32(pa.Tag);
				
				cmbPat_[tag].Items.Clear();
				
				// The non-short-circuit | evaluates both tests, and the value list stays empty for
				// no selection or the blank entry. Returning inside try still runs finally, which
				// restores the cursor.
				if (pa.SelectedIndex == -1 | pa.Text == "") {
					return;
				}
				
				// Example: with Tag "2" and column X picked in cmbPat3, the query SELECT X FROM
				// T_EVERYBODY GROUP BY X lists each distinct X once into cmbPat33.
				strsql = "SELECT " + pa.Text + " FROM T_EVERYBODY GROUP BY " + pa.Text;
				
				// A nonzero result means the reader could not be opened; the error text comes from
				// pub_sErrMsg.
				if (My.MyClass.pub_Db.DataReadSet(strsql) != 0) {
					My.MyClass.ExceptionMessageBox(0, My.MyClass.pub_Db.pub_sErrMsg, "frmDB.cmbPat_SelectedIndexChanged", "", System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}
				
				while (My.MyClass.pub_Db.DataRead()) {
					// Only values that DataGet reads with result 0 are added.
					if (My.MyClass.pub_Db.DataGet(0, out val) == 0) {
						
						cmbPat_[tag].Items.Add(val.ToString());
					}
				}
				My.MyClass.pub_Db.DataReadClose();
				
				

			} catch (Exception exc) {
				My.MyClass.ExceptionMessageBox(0, exc.Message, "frmDB.cmbPat_SelectedIndexChanged", "", System.Windows.Forms.MessageBoxIcon.Hand);
			}
				finally {this.Cursor = System.Windows.Forms.Cursors.Default;}
		}
		
		// データべースのコンディションを取得する
		
		private void dbConditionSet()
		{
			
			int i;
			
			for (i = 0; i < cmbPat.Length; i++) {
				
				My.MyClass.objDb.patStr[i] = cmbPat[i].Text;
				My.MyClass.objDb.patSelIndex[i] = cmbPat[i].SelectedIndex;
				My.MyClass.objDb.patData[i] = cmbPat_[i].Text;
				
				My.MyClass.objDb.sortpatStr[i] = cmbSortPat[i].Text;
				My.MyClass.objDb.sortpatSelIndex[i] = cmbSortPat[i].SelectedIndex;
				My.MyClass.objDb.sortpat_SelIndex[i] = cmbSortPat_[i].SelectedIndex;
				My.MyClass.objDb.sortPatChgPage[i] = chkSortPat[i].Checked;
			}
			for (i = 0; i < cmbAndOr.Length; i++) {
				My.MyClass.objDb.andOr[i] = cmbAndOr[i].SelectedIndex;
			}
			
			if (radioCondition.Checked) {
				
				My.MyClass.objDb.Choice = false;
				
			} else {
				
				My.MyClass.objDb.Choice = true;
				My.MyClass.objDb.SQL = txtSql.Text.Trim();
				My.MyClass.objDb.SQLCount = txtSqlCount.Text.Trim();
			}
		}


		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			if (disposing) {
				if (!((components == null))) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region "Windows フォーム デザイナで生成されたコード "
		
		
		/// <summary>
		/// Rows are paired by Tag: cmbPat1–4 and cmbPat11–44 carry 0–3. Only the four column combos
		/// subscribe to cmbPat_SelectedIndexChanged, so editing a value combo triggers no query.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDB));

			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmbPat44 = new System.Windows.Forms.ComboBox();
			this.cmbPat4 = new System.Windows.Forms.ComboBox();
			this.cmbAndOr3 = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.cmbAndOr2 = new System.Windows.Forms.ComboBox();
			this.cmbAndOr1 = new System.Windows.Forms.ComboBox();
			this.cmbPat33 = new System.Windows.Forms.ComboBox();
			this.cmbPat22 = new System.Windows.Forms.ComboBox();
			this.cmbPat11 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbPat3 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbPat2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbPat1 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkSortPat4 = new System.Windows.Forms.CheckBox();
			this.cmbSortPat4_ = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cmbSortPat4 = new System.Windows.Forms.ComboBox();
			this.chkSortPat3 = new System.Windows.Forms.CheckBox();
			this.chkSortPat2 = new System.Windows.Forms.CheckBox();
			this.chkSortPat1 = new System.Windows.Forms.CheckBox();
			this.cmbSortPat3_ = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbSortPat3 = new System.Windows.Forms.ComboBox();
			this.cmbSortPat2_ = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbSortPat2 = new System.Windows.Forms.ComboBox();
			this.cmbSortPat1_ = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbSortPat1 = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCansel = new System.Windows.Forms.Button();
			this.btnDb = new System.Windows.Forms.Button();
			this.lblKensu = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.txtSql = new System.Windows.Forms.TextBox();
			this.grpCondition = new System.Windows.Forms.GroupBox();
			this.lblSql = new System.Windows.Forms.TextBox();
			this.grpSql = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtSqlCount = new System.Windows.Forms.TextBox();
			this.radioCondition = new System.Windows.Forms.RadioButton();
			this.radioSql = new System.Windows.Forms.RadioButton();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpCondition.SuspendLayout();
			this.grpSql.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmbPat44);
			this.groupBox4.Controls.Add(this.cmbPat4);
			this.groupBox4.Controls.Add(this.cmbAndOr3);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.cmbAndOr2);
			this.groupBox4.Controls.Add(this.cmbAndOr1);
			this.groupBox4.Controls.Add(this.cmbPat33);
			this.groupBox4.Controls.Add(this.cmbPat22);
			this.groupBox4.Controls.Add(this.cmbPat11);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.cmbPat3);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.cmbPat2);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.cmbPat1);
			this.groupBox4.Location = new System.Drawing.Point(8, 18);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(310, 172);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "条件";
			// 
			// cmbPat44
			// 
			this.cmbPat44.Location = new System.Drawing.Point(146, 144);
			this.cmbPat44.Name = "cmbPat44";
			this.cmbPat44.Size = new System.Drawing.Size(124, 20);
			this.cmbPat44.TabIndex = 20;
			this.cmbPat44.Tag = "3";
			// 
			// cmbPat4
			// 
			this.cmbPat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPat4.Location = new System.Drawing.Point(28, 144);
			this.cmbPat4.Name = "cmbPat4";
			this.cmbPat4.Size = new System.Drawing.Size(98, 20);
			this.cmbPat4.TabIndex = 19;
			this.cmbPat4.Tag = "3";
			this.cmbPat4.SelectedIndexChanged += new System.EventHandler(this.cmbPat_SelectedIndexChanged);
			// 
			// cmbAndOr3
			// 
			this.cmbAndOr3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAndOr3.Items.AddRange(new object[]
			{
				"AND",
				"OR"
			});
			this.cmbAndOr3.Location = new System.Drawing.Point(28, 122);
			this.cmbAndOr3.Name = "cmbAndOr3";
			this.cmbAndOr3.Size = new System.Drawing.Size(84, 20);
			this.cmbAndOr3.TabIndex = 18;
			this.cmbAndOr3.Tag = "1";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(272, 148);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(36, 14);
			this.label15.TabIndex = 17;
			this.label15.Text = "である";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(128, 148);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(16, 14);
			this.label16.TabIndex = 16;
			this.label16.Text = "が";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(10, 146);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 14);
			this.label17.TabIndex = 15;
			this.label17.Text = "4";
			// 
			// cmbAndOr2
			// 
			this.cmbAndOr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAndOr2.Items.AddRange(new object[]
			{
				"AND",
				"OR"
			});
			this.cmbAndOr2.Location = new System.Drawing.Point(28, 78);
			this.cmbAndOr2.Name = "cmbAndOr2";
			this.cmbAndOr2.Size = new System.Drawing.Size(84, 20);
			this.cmbAndOr2.TabIndex = 5;
			this.cmbAndOr2.Tag = "1";
			// 
			// cmbAndOr1
			// 
			this.cmbAndOr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAndOr1.Items.AddRange(new object[]
			{
				"AND",
				"OR"
			});
			this.cmbAndOr1.Location = new System.Drawing.Point(28, 34);
			this.cmbAndOr1.Name = "cmbAndOr1";
			this.cmbAndOr1.Size = new System.Drawing.Size(84, 20);
			this.cmbAndOr1.TabIndex = 2;
			this.cmbAndOr1.Tag = "1";
			// 
			// cmbPat33
			// 
			this.cmbPat33.Location = new System.Drawing.Point(146, 100);
			this.cmbPat33.Name = "cmbPat33";
			this.cmbPat33.Size = new System.Drawing.Size(124, 20);
			this.cmbPat33.TabIndex = 7;
			this.cmbPat33.Tag = "2";
			// 
			// cmbPat22
			// 
			this.cmbPat22.Location = new System.Drawing.Point(146, 56);
			this.cmbPat22.Name = "cmbPat22";
			this.cmbPat22.Size = new System.Drawing.Size(124, 20);
			this.cmbPat22.TabIndex = 4;
			this.cmbPat22.Tag = "1";
			// 
			// cmbPat11
			// 
			this.cmbPat11.Location = new System.Drawing.Point(146, 12);
			this.cmbPat11.Name = "cmbPat11";
			this.cmbPat11.Size = new System.Drawing.Size(124, 20);
			this.cmbPat11.TabIndex = 1;
			this.cmbPat11.Tag = "0";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(272, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(36, 14);
			this.label7.TabIndex = 14;
			this.label7.Text = "である";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(128, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 14);
			this.label8.TabIndex = 12;
			this.label8.Text = "が";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 102);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 14);
			this.label9.TabIndex = 11;
			this.label9.Text = "3";
			// 
			// cmbPat3
			// 
			this.cmbPat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPat3.Location = new System.Drawing.Point(28, 100);
			this.cmbPat3.Name = "cmbPat3";
			this.cmbPat3.Size = new System.Drawing.Size(98, 20);
			this.cmbPat3.TabIndex = 6;
			this.cmbPat3.Tag = "2";
			this.cmbPat3.SelectedIndexChanged += new System.EventHandler(this.cmbPat_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(272, 60);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "である";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(128, 60);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 14);
			this.label5.TabIndex = 7;
			this.label5.Text = "が";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 14);
			this.label6.TabIndex = 6;
			this.label6.Text = "2";
			// 
			// cmbPat2
			// 
			this.cmbPat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPat2.Location = new System.Drawing.Point(28, 56);
			this.cmbPat2.Name = "cmbPat2";
			this.cmbPat2.Size = new System.Drawing.Size(98, 20);
			this.cmbPat2.TabIndex = 3;
			this.cmbPat2.Tag = "1";
			this.cmbPat2.SelectedIndexChanged += new System.EventHandler(this.cmbPat_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(272, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "である";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "が";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "1";
			// 
			// cmbPat1
			// 
			this.cmbPat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPat1.Location = new System.Drawing.Point(28, 12);
			this.cmbPat1.Name = "cmbPat1";
			this.cmbPat1.Size = new System.Drawing.Size(98, 20);
			this.cmbPat1.TabIndex = 0;
			this.cmbPat1.Tag = "0";
			this.cmbPat1.SelectedIndexChanged += new System.EventHandler(this.cmbPat_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkSortPat4);
			this.groupBox2.Controls.Add(this.cmbSortPat4_);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.cmbSortPat4);
			this.groupBox2.Controls.Add(this.chkSortPat3);
			this.groupBox2.Controls.Add(this.chkSortPat2);
			this.groupBox2.Controls.Add(this.chkSortPat1);
			this.groupBox2.Controls.Add(this.cmbSortPat3_);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.cmbSortPat3);
			this.groupBox2.Controls.Add(this.cmbSortPat2_);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.cmbSortPat2);
			this.groupBox2.Controls.Add(this.cmbSortPat1_);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.cmbSortPat1);
			this.groupBox2.Location = new System.Drawing.Point(324, 18);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(358, 108);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "並べ替え(ｸﾞﾙｰﾌﾟ設定)";
			// 
			// chkSortPat4
			// 
			this.chkSortPat4.Location = new System.Drawing.Point(198, 84);
			this.chkSortPat4.Name = "chkSortPat4";
			this.chkSortPat4.Size = new System.Drawing.Size(158, 18);
			this.chkSortPat4.TabIndex = 20;
			this.chkSortPat4.Text = "ﾃﾞｰﾀ変化でﾍﾟｰｼﾞ更新する";
			// 
			// cmbSortPat4_
			// 
			this.cmbSortPat4_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat4_.Location = new System.Drawing.Point(130, 82);
			this.cmbSortPat4_.Name = "cmbSortPat4_";
			this.cmbSortPat4_.Size = new System.Drawing.Size(62, 20);
			this.cmbSortPat4_.TabIndex = 19;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(10, 86);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 14);
			this.label18.TabIndex = 17;
			this.label18.Text = "4";
			// 
			// cmbSortPat4
			// 
			this.cmbSortPat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat4.Location = new System.Drawing.Point(28, 82);
			this.cmbSortPat4.Name = "cmbSortPat4";
			this.cmbSortPat4.Size = new System.Drawing.Size(98, 20);
			this.cmbSortPat4.TabIndex = 18;
			// 
			// chkSortPat3
			// 
			this.chkSortPat3.Location = new System.Drawing.Point(198, 62);
			this.chkSortPat3.Name = "chkSortPat3";
			this.chkSortPat3.Size = new System.Drawing.Size(158, 18);
			this.chkSortPat3.TabIndex = 16;
			this.chkSortPat3.Text = "ﾃﾞｰﾀ変化でﾍﾟｰｼﾞ更新する";
			// 
			// chkSortPat2
			// 
			this.chkSortPat2.Location = new System.Drawing.Point(198, 40);
			this.chkSortPat2.Name = "chkSortPat2";
			this.chkSortPat2.Size = new System.Drawing.Size(158, 18);
			this.chkSortPat2.TabIndex = 15;
			this.chkSortPat2.Text = "ﾃﾞｰﾀ変化でﾍﾟｰｼﾞ更新する";
			// 
			// chkSortPat1
			// 
			this.chkSortPat1.Location = new System.Drawing.Point(198, 18);
			this.chkSortPat1.Name = "chkSortPat1";
			this.chkSortPat1.Size = new System.Drawing.Size(158, 18);
			this.chkSortPat1.TabIndex = 14;
			this.chkSortPat1.Text = "ﾃﾞｰﾀ変化でﾍﾟｰｼﾞ更新する";
			// 
			// cmbSortPat3_
			// 
			this.cmbSortPat3_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat3_.Location = new System.Drawing.Point(130, 60);
			this.cmbSortPat3_.Name = "cmbSortPat3_";
			this.cmbSortPat3_.Size = new System.Drawing.Size(62, 20);
			this.cmbSortPat3_.TabIndex = 13;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(10, 64);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 14);
			this.label12.TabIndex = 11;
			this.label12.Text = "3";
			// 
			// cmbSortPat3
			// 
			this.cmbSortPat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat3.Location = new System.Drawing.Point(28, 60);
			this.cmbSortPat3.Name = "cmbSortPat3";
			this.cmbSortPat3.Size = new System.Drawing.Size(98, 20);
			this.cmbSortPat3.TabIndex = 12;
			// 
			// cmbSortPat2_
			// 
			this.cmbSortPat2_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat2_.Location = new System.Drawing.Point(130, 38);
			this.cmbSortPat2_.Name = "cmbSortPat2_";
			this.cmbSortPat2_.Size = new System.Drawing.Size(62, 20);
			this.cmbSortPat2_.TabIndex = 11;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 42);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 14);
			this.label11.TabIndex = 8;
			this.label11.Text = "2";
			// 
			// cmbSortPat2
			// 
			this.cmbSortPat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat2.Location = new System.Drawing.Point(28, 38);
			this.cmbSortPat2.Name = "cmbSortPat2";
			this.cmbSortPat2.Size = new System.Drawing.Size(98, 20);
			this.cmbSortPat2.TabIndex = 10;
			// 
			// cmbSortPat1_
			// 
			this.cmbSortPat1_.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat1_.Location = new System.Drawing.Point(130, 16);
			this.cmbSortPat1_.Name = "cmbSortPat1_";
			this.cmbSortPat1_.Size = new System.Drawing.Size(62, 20);
			this.cmbSortPat1_.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 14);
			this.label10.TabIndex = 5;
			this.label10.Text = "1";
			// 
			// cmbSortPat1
			// 
			this.cmbSortPat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPat1.Location = new System.Drawing.Point(28, 16);
			this.cmbSortPat1.Name = "cmbSortPat1";
			this.cmbSortPat1.Size = new System.Drawing.Size(98, 20);
			this.cmbSortPat1.TabIndex = 8;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(298, 434);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(126, 28);
			this.btnOk.TabIndex = 14;
			this.btnOk.Text = "条件並べ替え保存";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCansel
			// 
			this.btnCansel.Location = new System.Drawing.Point(630, 434);
			this.btnCansel.Name = "btnCansel";
			this.btnCansel.Size = new System.Drawing.Size(70, 28);
			this.btnCansel.TabIndex = 16;
			this.btnCansel.Text = "終了";
			this.btnCansel.Click += new System.EventHandler(this.btnCansel_Click);
			// 
			// btnDb
			// 
			this.btnDb.Location = new System.Drawing.Point(434, 434);
			this.btnDb.Name = "btnDb";
			this.btnDb.Size = new System.Drawing.Size(126, 28);
			this.btnDb.TabIndex = 15;
			this.btnDb.Text = "上記条件でﾃﾞｰﾀ抽出";
			this.btnDb.Click += new System.EventHandler(this.btnDb_Click);
			// 
			// lblKensu
			// 
			this.lblKensu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblKensu.Location = new System.Drawing.Point(12, 408);
			this.lblKensu.Name = "lblKensu";
			this.lblKensu.Size = new System.Drawing.Size(688, 16);
			this.lblKensu.TabIndex = 15;
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 10000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			// 
			// txtSql
			// 
			this.txtSql.Location = new System.Drawing.Point(9, 30);
			this.txtSql.Multiline = true;
			this.txtSql.Name = "txtSql";
			this.txtSql.Size = new System.Drawing.Size(673, 44);
			this.txtSql.TabIndex = 17;
			// 
			// grpCondition
			// 
			this.grpCondition.Controls.Add(this.groupBox4);
			this.grpCondition.Controls.Add(this.groupBox2);
			this.grpCondition.Controls.Add(this.lblSql);
			this.grpCondition.Location = new System.Drawing.Point(12, 6);
			this.grpCondition.Name = "grpCondition";
			this.grpCondition.Size = new System.Drawing.Size(690, 248);
			this.grpCondition.TabIndex = 18;
			this.grpCondition.TabStop = false;
			// 
			// lblSql
			// 
			this.lblSql.Location = new System.Drawing.Point(10, 194);
			this.lblSql.Multiline = true;
			this.lblSql.Name = "lblSql";
			this.lblSql.ReadOnly = true;
			this.lblSql.Size = new System.Drawing.Size(672, 46);
			this.lblSql.TabIndex = 14;
			// 
			// grpSql
			// 
			this.grpSql.Controls.Add(this.label14);
			this.grpSql.Controls.Add(this.label13);
			this.grpSql.Controls.Add(this.txtSqlCount);
			this.grpSql.Controls.Add(this.txtSql);
			this.grpSql.Location = new System.Drawing.Point(12, 260);
			this.grpSql.Name = "grpSql";
			this.grpSql.Size = new System.Drawing.Size(690, 144);
			this.grpSql.TabIndex = 19;
			this.grpSql.TabStop = false;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(10, 80);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(220, 14);
			this.label14.TabIndex = 20;
			this.label14.Text = "上記SQL文の件数取得SQL文(COUNT(*))";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(10, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(83, 14);
			this.label13.TabIndex = 19;
			this.label13.Text = "発行SQL文";
			// 
			// txtSqlCount
			// 
			this.txtSqlCount.Location = new System.Drawing.Point(8, 94);
			this.txtSqlCount.Multiline = true;
			this.txtSqlCount.Name = "txtSqlCount";
			this.txtSqlCount.Size = new System.Drawing.Size(674, 44);
			this.txtSqlCount.TabIndex = 18;
			// 
			// radioCondition
			// 
			this.radioCondition.Location = new System.Drawing.Point(18, 4);
			this.radioCondition.Name = "radioCondition";
			this.radioCondition.Size = new System.Drawing.Size(78, 16);
			this.radioCondition.TabIndex = 20;
			this.radioCondition.Text = "条件選択";
			this.radioCondition.CheckedChanged += new System.EventHandler(this.radioCondition_CheckedChanged);
			// 
			// radioSql
			// 
			this.radioSql.Location = new System.Drawing.Point(20, 258);
			this.radioSql.Name = "radioSql";
			this.radioSql.Size = new System.Drawing.Size(88, 16);
			this.radioSql.TabIndex = 21;
			this.radioSql.Text = "SQL文発行";
			this.radioSql.CheckedChanged += new System.EventHandler(this.radioSql_CheckedChanged);
			// 
			// frmDB
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(714, 472);
			this.Controls.Add(this.radioSql);
			this.Controls.Add(this.radioCondition);
			this.Controls.Add(this.grpSql);
			this.Controls.Add(this.grpCondition);
			this.Controls.Add(this.lblKensu);
			this.Controls.Add(this.btnDb);
			this.Controls.Add(this.btnCansel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDB";
			this.Text = "ﾃﾞｰﾀﾍﾞｰｽ抽出";
			this.Load += new EventHandler(frmDB_Load);
			this.Closed += new EventHandler(frmDB_Closed);
			this.Activated += new EventHandler(frmDB_Activated);
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.grpCondition.ResumeLayout(false);
			this.grpCondition.PerformLayout();
			this.grpSql.ResumeLayout(false);
			this.grpSql.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion
		
		/// <summary>
		/// Each handler below adapts the EventHandler signature to the parameterless method of the
		/// same name.
		/// </summary>
		private void frmDB_Load(object eventSender, EventArgs eventArgs)
		{
			frmDB_Load();
		}
		
		private void frmDB_Activated(object eventSender, EventArgs eventArgs)
		{
			frmDB_Activated();
		}
		
		private void frmDB_Closed(object eventSender, EventArgs eventArgs)
		{
			frmDB_Closed();
		}
		
		private void btnCansel_Click(object eventSender, EventArgs eventArgs)
		{
			btnCansel_Click();
		}
		
		private void btnOk_Click(object eventSender, EventArgs eventArgs)
		{
			btnOk_Click();
		}
		
		private void radioSql_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			radioSql_CheckedChanged();
		}
		
		private void radioCondition_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			radioCondition_CheckedChanged();
		}
		
		private void btnDb_Click(object eventSender, EventArgs eventArgs)
		{
			btnDb_Click();
		}
		
		/// <summary>
		/// Forwards the sender, because the target needs its Tag to find the row.
		/// </summary>
		private void cmbPat_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
		{
			cmbPat_SelectedIndexChanged(eventSender);
		}
	}
}
