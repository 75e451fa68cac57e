/*
 * Shows the shared per-person records held in My.MyClass as an editable grid and writes the grid's
 * check marks and cell text back into the same arrays. Each grid row has a number column, a check
 * column, and then one text column per column definition. On load and on refresh,
 * MakeKojinTableDataGrid builds a new DataSet, table and table style, and DspGridDb fills one row
 * per record from dbKojinInput. The set button runs SetGridDb to copy the grid back into the
 * arrays. The all-on and all-off buttons change the flags directly and then rebuild the grid, and
 * the load, activation and close handlers keep a window menu in step with the form's title.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace PeldaRia
{
	/// <summary>
	/// Each designer-wired handler at the end of the class takes sender and event arguments and
	/// calls the parameterless method of the same name, which holds the actual work.
	/// </summary>
	public class frmLocalDB : System.Windows.Forms.Form
	{
		#region 宣言
        /// <summary>
        /// The table currently bound to the grid, replaced on every rebuild: column 0 is "No",
        /// column 1 is the bool "C", and column k+2 matches column definition k, the layout
        /// SetGridDb relies on.
        /// </summary>
        private System.Data.DataTable pri_dataTable;
        /// <summary>
        /// MakeKojinTableDataGrid checks whether this is non-null to decide if a previous table and
        /// style must be torn down; gridKosin reassigns it to a fresh empty set after a successful
        /// build.
        /// </summary>
        private System.Data.DataSet pri_dataSet;
        /// <summary>
        /// Table style mapped to pri_dataTable by table name; it holds the column widths, alignment
        /// and null text for the grid.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle pri_dgTableStyle;
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Only lays out the controls; the grid is filled later by the Load handler, not here.
		/// </summary>
		public frmLocalDB() : base()
		{
			//この呼び出しは、Windows Form デザイナで必要です。
			InitializeComponent();
		}
		
		//frmLocalDB は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released on an explicit dispose; the base form always
			// runs its own cleanup afterwards.
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


        #region コンポーネント

        //コンポーネント デザイナで必要です
        private System.ComponentModel.Container components;

        //メモ: 以下のプロシージャはコンポーネント デザイナで必要です
        //Windows フォーム デザイナを使用して変更可能です。  
        //コード エディタは使用しないでください。


        private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblKensu;
		private System.Windows.Forms.ComboBox cmbFont;

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnOn;
		private System.Windows.Forms.Button btnOff;
		private System.Windows.Forms.Button btnKosin;

        /// <summary>
        /// Besides the layout, this wires the Load, Activated and Closed events and every button
        /// and combo handler, so removing a line here silently disconnects that behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLocalDB));
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lblKensu = new System.Windows.Forms.Label();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnOn = new System.Windows.Forms.Button();
            this.btnOff = new System.Windows.Forms.Button();
            this.btnKosin = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AllowSorting = false;
            this.dataGrid.CaptionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGrid.CaptionVisible = false;
            this.dataGrid.DataMember = "";
            this.dataGrid.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Location = new System.Drawing.Point(18, 18);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(582, 340);
            this.dataGrid.TabIndex = 0;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(448, 396);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(72, 24);
            this.btnSet.TabIndex = 6;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(530, 396);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(72, 24);
            this.btnEnd.TabIndex = 7;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(372, 372);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 14);
            this.label7.TabIndex = 16;
            this.label7.Text = "件";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKensu
            // 
            this.lblKensu.Location = new System.Drawing.Point(330, 372);
            this.lblKensu.Name = "lblKensu";
            this.lblKensu.Size = new System.Drawing.Size(42, 14);
            this.lblKensu.TabIndex = 15;
            this.lblKensu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.Location = new System.Drawing.Point(86, 368);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(124, 20);
            this.cmbFont.TabIndex = 1;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 372);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 14);
            this.label6.TabIndex = 18;
            this.label6.Text = "表示ﾌｫﾝﾄ";
            // 
            // btnOn
            // 
            this.btnOn.Location = new System.Drawing.Point(206, 396);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(72, 24);
            this.btnOn.TabIndex = 4;
            this.btnOn.Text = "全ﾁｪｯｸｵﾝ";
            this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
            // 
            // btnOff
            // 
            this.btnOff.Location = new System.Drawing.Point(286, 396);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(72, 24);
            this.btnOff.TabIndex = 5;
            this.btnOff.Text = "全ﾁｪｯｸｵﾌ";
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            // 
            // btnKosin
            // 
            this.btnKosin.Location = new System.Drawing.Point(366, 396);
            this.btnKosin.Name = "btnKosin";
            this.btnKosin.Size = new System.Drawing.Size(72, 24);
            this.btnKosin.TabIndex = 27;
            this.btnKosin.Text = "表示更新";
            this.btnKosin.Click += new System.EventHandler(this.btnKosin_Click);
            // 
            // frmLocalDB
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(614, 431);
            this.Controls.Add(this.btnKosin);
            this.Controls.Add(this.btnOff);
            this.Controls.Add(this.btnOn);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblKensu);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.dataGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLocalDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾛｰｶﾙDB";
            this.Load += new System.EventHandler(this.frmLocalDB_Load);
            this.Closed += new System.EventHandler(this.frmLocalDB_Closed);
            this.Activated += new System.EventHandler(this.frmLocalDB_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #region 初期値取得処理
        //'************************************************************************
        //'　関　数　名：frmLocalDB_Load
        //'
        //'　処理説明　：フォームのLoadEvent
        //'
        //'　備　　　考：
        //'
        //'　作　成　日：09/11/10
        //'************************************************************************
        #endregion
        private void frmLocalDB_Load()
		{
			
			// The font list is filled first; if SetFontToCmb returns anything but 0, the grid is
			// never built and the editing buttons stay enabled.
			try
			{
				//表示位置設定
                My.MyClass.FrmCenterSet(this);

                //フォントリスト生成
                if (My.MyClass.SetFontToCmb(this.cmbFont) != 0)
				{
				}
				else 
                {
                    //一覧表示
                    gridKosin();


                    //印刷モード（賞状のページ数）が１以上であれば、入力ボタン使用禁止する
                    if (My.MyClass.MyProject.PageRecordCnt > 1)
                    {
                        // When PageRecordCnt is greater than 1, the check-all and set buttons are
                        // disabled so the arrays can't be changed; refresh and end stay usable.
                        btnOn.Enabled = false;
                        btnOff.Enabled = false;
                        btnSet.Enabled = false;
                    }

                    // Scans the fixed settings; the first entry whose OutPage is 1 or 2 disables
                    // the same three buttons and ends the loop, and an empty array disables
                    // nothing.
                    for (int i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
                    {
                        if (My.MyClass.objSetDataKotei[i].OutPage == 1 || My.MyClass.objSetDataKotei[i].OutPage == 2)
                        {
                            btnOn.Enabled = false;
                            btnOff.Enabled = false;
                            btnSet.Enabled = false;
                            break;
                        }
                    }
                }

            }
            //例外処理
            catch (Exception e)
            {
                My.MyClass.ExceptionMessageBox(0, e.Message, "frmDBSet.frmLocalDB_Load", "", MessageBoxIcon.Error);

            }
            //最後に行う処理
            finally
            {
                // Runs even after a failed load, so the form is always registered in the window
                // menu and frmLocalDB_Closed can remove it.
                My.MyClass.FrmObj.makeWindowMenu(this);
            }
		}

        #region ウィンドウメニュー関係

        private void frmLocalDB_Activated()
        {
            // Passes the form title so the shared window menu can mark this window as the active
            // one.
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        private void frmLocalDB_Closed()
        {
            // Removes the menu entry by the form's current title, the same text used when it was
            // added at load.
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }
        #endregion

        #region コマンドボタンクリック処理

        // ********************************
        // 設定
        // ********************************
        private void btnSet_Click()
		{
            // The returned count is ignored, so a failure shows only the message box raised inside
            // SetGridDb; rows copied before the failure remain written.
            SetGridDb(pri_dataTable);
        }

        // ********************************
        // 終了
        // ********************************
        private void btnEnd_Click()
		{
			// Closing fires the Closed event, which removes this form's window-menu entry.
			this.Close();
		}

        /// <summary>
        /// Rebuilds the grid from the arrays, so grid edits not yet saved with the set button are
        /// discarded.
        /// </summary>
        private void btnKosin_Click()
        {
            //テスト用一覧作成
            gridKosin();

        }

        #region ファンクション
        //'************************************************************************
        //'　関　数　名：cmbFont_SelectedIndexChanged
        //'
        //'　引　数　：フォントの選択
        //'
        //'　処理説明　：フォントセット
        //'
        //'　備　　　考：
        //'
        //'　作　成　日：08/04/13
        //''************************************************************************
        #endregion

        private void cmbFont_SelectedIndexChanged()
        {
            //グリッド用sourceTableにフォントとサイズセット
            this.dataGrid.Font = new Font(this.cmbFont.Text,9,FontStyle.Regular,GraphicsUnit.Point,((byte)(128)));
            // The face comes from the combo's text at a fixed size of 9 points and charset 128; a
            // later rebuild through gridKosin resets the face while the combo keeps showing the
            // old choice.
            this.dataGrid.Update();

        }

        //全チェックオン
        private void btnOn_Click()
        {     
            // Flags are changed in the arrays first and the grid is rebuilt from them, so unsaved
            // text edits are lost and the count label is not refreshed.
            checkOnOff(1);
            //テスト用一覧作成
            MakeKojinTableDataGrid(My.MyClass.objSetDataKojin);

        }

        //全チェックオフ
        private void btnOff_Click()
        {
            // Same order as the all-on button, but it clears every flag.
            checkOnOff(0);
            //テスト用一覧作成
            MakeKojinTableDataGrid(My.MyClass.objSetDataKojin);
        }

        /// <summary>
        /// Builds the grid from objSetDataKojin; only a successful build updates the count label
        /// and resets the grid font, and on -1 the label keeps its old value.
        /// </summary>
        private void gridKosin()
        {
            int iRet;
            //テスト用一覧作成
            if ((iRet = MakeKojinTableDataGrid(My.MyClass.objSetDataKojin)) != -1)
            {
                lblKensu.Text = iRet.ToString();

                //グリッド用sourceTableにフォントとサイズセット
                this.dataGrid.Font = new Font("MS UI Gothic",9,FontStyle.Regular,GraphicsUnit.Point,((byte)(128)));
                // After the build, the bound table stays in the previous DataSet while this field
                // points to a new empty one.
                this.pri_dataSet = new DataSet("テーブル群");

            }
        }
        #endregion
        #region ファンクション

        //'**************************************************************
        //'　関　数　名：SetGridDb
        //'
        //'　引　数　　：in_dataTable / 個人情報のデータテーブル
        //'
        //'　戻り値　　：件数 - 成功, -1 - 失敗
        //'
        //'　処理説明　：個人情報のgridの文字列の内容を構造体にセットする
        //'
        //'　補　　足　：（表示変更なし）
        //'　　　　　　：一覧チェックボックスのカラムと表示最大数は独自のため、
        //'　　　　　　　配列はカラム数-2となっている。
        //'　　　　　　　（在校生一覧と文字入力・イメージ情報は表示されているが、
        //'　　　　　　　　　バーコードは非表示カラム'カラム数=2）
        //'　　　　　　　yukoのみ、表示の一番左のチェックボックスが対応
        //'
        //'　作　成　日：09/11/02
        //'**************************************************************
        #endregion
        private int SetGridDb(DataTable in_dataTable)
        {
            // Walks the first AllRecCount rows by index and copies each cell back by column
            // position: column 0 is skipped, column 1 goes to the yuko flags, and column j goes to
            // dbKojinData[i, j-2]. For example, row 4, column 3 lands in dbKojinData[4, 1].
            int i, j;
            int iRecCnt = 0;


            try
            {
                // The wait cursor is put back in the finally block whether or not the copy
                // succeeds.
                this.Cursor = Cursors.WaitCursor;

                //件数分ループ###
                for (i = 0; i < My.MyClass.AllRecCount; i++)
                {
                    //１レコード
                    DataRow row = in_dataTable.Rows[i];

                    //要素数分ループ***
                    for (j = 0; j < row.ItemArray.Length; j++)
                    {
                        // チェックボックスカラムはフラグセット
                        if (j == 1)
                        {
                            // One check mark drives all of that record's flags; the image and
                            // barcode flags are only written when their setting arrays are
                            // non-empty.
                            My.MyClass.dbKojinInput.yuko[i] = (bool)row.ItemArray[j];

                            //文字入力情報がある場合は（文字入力情報のチェック値で代用しており大丈夫なはず、よくわからない不具合の対応で追加）
                            if (My.MyClass.objSetImageKojin.Length > 0)
                            {
                                // This guard tests the image settings array and writes the image
                                // flags.
                                My.MyClass.dbKojinImage.yuko[i] = (bool)row.ItemArray[j];
                            }
                            //イメージ情報がある場合は
                            if (My.MyClass.objSetBarcodeKojin.Length > 0)
                            {
                                // This guard tests the barcode settings array and writes the
                                // barcode flags.
                                My.MyClass.dbKojinBarcode.yuko[i] = (bool)row.ItemArray[j];
                            }
                        }
                        //No.カラムはスキップ
                        else if (j == 0)
                        {
                        }
                        else
                        {

                            //null値の場合はnull文字
                            if ((object)(DBNull.Value) == row.ItemArray[j])
                            {
                                // DBNull.Value is a single shared instance, so the reference
                                // comparison detects empty cells, which are stored as "" rather
                                // than null.
                                My.MyClass.dbKojinInput.dbKojinData[i, j - 2] = "";
                            }
                            //データの場合
                            else
                            {
                                // The cast works because text columns are added without a type and
                                // so default to string.
                                My.MyClass.dbKojinInput.dbKojinData[i, j - 2] = (string)row.ItemArray[j];
                            }
                        }
                    }

                    // Counts only fully copied rows; on success this equals AllRecCount.
                    iRecCnt++;
                }
            }
            catch (Exception e)
            {
                My.MyClass.ExceptionMessageBox(0, e.Message, "frmDBSet.SetGridDb", "", MessageBoxIcon.Error);

                // Any exception, such as the table having fewer rows than AllRecCount, yields -1,
                // but rows copied before it stay written.
                iRecCnt = -1;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return iRecCnt;
        }

        #region ファンクション

        //'***********************************************************
        //'　関　数　名：DspGridDb
        //'
        //'　引　数　　：in_sCol / 構造体（設定ファイルより所得）
        //'　引　数　　：in_dataTable / 個人情報のデータテーブル
        //'
        //'　戻り値　　：件数 - 成功, -1 - 失敗
        //'
        //'　処理説明　：個人情報の構造体の文字列の内容をGridにセットする
        //'
        //'　補　　足　：
        //'
        //'　作　成　日：09/11/02
        //'***********************************************************
        #endregion
        private int DspGridDb(My.setData[] in_sCol, DataTable in_dataTable)
        {
            // Adds one row per record, in record order, to the given table, which must already
            // have the No, C and definition columns built by MakeKojinTableDataGrid.
            int i, j;
            int iRecCnt = 0;


            try
            {
                //件数分ループ###
                for (i = 0; i < My.MyClass.AllRecCount; i++)
                {
                    //１レコード
                    DataRow row = in_dataTable.NewRow();

                    // Numbers are 1-based text, so record 0 shows "1".
                    row[0] = (i + 1).ToString();
                    row[1] = My.MyClass.dbKojinInput.yuko[i];

                    //要素数分ループ***
                    for (j = 0; j < in_sCol.Length; j++)
                    {
                        // Definition j fills column j+2, the inverse of the j-2 mapping in
                        // SetGridDb.
                        row[j + 2] = My.MyClass.dbKojinInput.dbKojinData[i, j];
                    }
                    // A row is added only after all its cells are set, so a failure leaves earlier
                    // rows in the table but no partial row.
                    in_dataTable.Rows.Add(row);
                    iRecCnt++;
                }
            }
            catch (Exception e)
            {
                My.MyClass.ExceptionMessageBox(0, e.Message, "frmDBSet.DspGridDb", "", MessageBoxIcon.Error);

                // Unlike SetGridDb, there is no cursor change to undo here, so no finally block is
                // needed.
                iRecCnt = -1;
            }

            return iRecCnt;
        }

        #region ファンクション

        //'**********************************************
        //'　関　数　名：checkOnOff
        //'
        //'　引　数　　：in_iPat 有効無効判別   0:オフ / 1:オン
        //'
        //'　戻り値　　：なし
        //'
        //'　処理説明　：一覧の全部チェックボックスを切り替えを行う処理
        //'
        //'　補　　足　：
        //'
        //'　作　成　日：09/11/04
        //'**********************************************
        #endregion

        private void checkOnOff(int in_iPat)
        {
            //件数分ループ###
            for (int i = 0; i < My.MyClass.AllRecCount; i++)
            {
                //チェックオフの場合は
                if (in_iPat == 0)
                {
                    My.MyClass.dbKojinInput.yuko[i] = false;

                    //文字入力情報
                    if (My.MyClass.objSetImageKojin.Length > 0)
                    {
                        My.MyClass.dbKojinImage.yuko[i] = false;
                    }
                    //イメージ情報がある場合は
                    if (My.MyClass.objSetBarcodeKojin.Length > 0)
                    {
                        My.MyClass.dbKojinBarcode.yuko[i] = false;
                    }
                }
                //チェックオンの場合は
                else
                {
                    My.MyClass.dbKojinInput.yuko[i] = true;

                    //文字入力情報
                    if (My.MyClass.objSetImageKojin.Length > 0)
                    {
                        My.MyClass.dbKojinImage.yuko[i] = true;
                    }
                    //イメージ情報がある場合は
                    if (My.MyClass.objSetBarcodeKojin.Length > 0)
                    {
                        My.MyClass.dbKojinBarcode.yuko[i] = true;
                    }
                }
            }
        }

        #region ファンクション
        //'**************************************************************
        //'　関　数　名：MakeKojinTableDataGrid
        //'
        //'　引　数　　：in_sCol / 構造体（設定ファイルより所得）
        //'
        //'　戻り値　　：件数 - 成功, -1 - 失敗
        //'
        //'　処理説明　：Dafa Gridに表示を行う処理
        //'
        //'　補　　足　：
        //'
        //'　作　成　日：09/11/02
        //'**************************************************************
        #endregion
        private int MakeKojinTableDataGrid(My.setData[] in_sCol)
        {
            // Builds columns from in_sCol, fills them through DspGridDb, and binds the grid only
            // if that fill succeeds; the return value is the row count, or -1.
            int i;
            int iRecCnt = 0;

            try
            {
                //一覧部クリア
                if (pri_dataSet != null)
                {
                    // On the first call pri_dataSet is null and this teardown is skipped; later
                    // calls clear and dispose the old table, style and set and unbind the grid.
                    pri_dataTable.Rows.Clear();
                    this.pri_dgTableStyle.GridColumnStyles.Clear();

                    this.pri_dgTableStyle.Dispose();
                    this.dataGrid.TableStyles.Clear();

                    this.pri_dataTable.Clear();
                    this.pri_dataTable.Dispose();
                    this.pri_dataSet.Clear();
                    this.pri_dataSet.Dispose();

                    this.dataGrid.DataSource = null; //データソースを解除
                }

                // The table name becomes the style's MappingName, which is how the grid matches
                // the style to the table.
                this.pri_dataSet = new DataSet("テーブル群");
                this.pri_dataTable = pri_dataSet.Tables.Add("賞状候補者");

                // With n column definitions there are n+2 columns; with none, only No and C are
                // created.
                DataColumn[] dataColumns = new DataColumn[in_sCol.Length + 2];
                

                //要素数＋Noとチェック分ループ（カラムの設定）
                for (i = 0; i < in_sCol.Length + 2; i++)
                {
                    //No.の場合は
                    if (i == 0)
                    {
                        dataColumns[i] = this.pri_dataTable.Columns.Add("No");
                    }
                    //チェックの場合は
                    else if (i == 1)
                    {
                        // Typing the check column as bool is what SetGridDb's (bool) cast and
                        // DspGridDb's yuko values rely on.
                        dataColumns[i] = this.pri_dataTable.Columns.Add("C", typeof(bool));
                    }
                    //その他
                    else 
                    {
                        // Column names come from the definitions' str values; a repeated name
                        // makes the add throw, so the call returns -1 and the grid stays unbound.
                        dataColumns[i] = this.pri_dataTable.Columns.Add(in_sCol[i - 2].str);
                    }
                    
                }

                pri_dgTableStyle = new DataGridTableStyle();
                this.pri_dgTableStyle.MappingName = this.pri_dataTable.TableName;
                this.dataGrid.TableStyles.Add(pri_dgTableStyle);

                // Column styles are created in one pass, configured in a second and attached in a
                // third; the index in al must match the column index in every pass.
                ArrayList al = new ArrayList();

                //要素数＋Noとチェック分ループ（カラムの設定）
                for (i = 0; i < in_sCol.Length + 2; i++)
                {
                    //チェックの場合は
                    if (i == 1)
                    {
                        //オブジェクト生成
                        al.Add(new DataGridBoolColumn());
                    }
                    else
                    {
                        al.Add(new DataGridTextBoxColumn());
                    }
                }

                for (i = 0; i < in_sCol.Length + 2; ++i)
                {
                    if (i == 0)
                    {
                        DataGridTextBoxColumn secondCol = (DataGridTextBoxColumn)al[i];
                        secondCol.MappingName = dataColumns[i].ColumnName;
                        secondCol.HeaderText = dataColumns[i].ColumnName;

                        //No.の場合は
                        if (i == 0)
                        {
                            secondCol.Alignment = HorizontalAlignment.Right;
                            secondCol.Width = 40;
                        }
                    }
                    //チェックの場合は
                    else if (i == 1)
                    {
                        DataGridBoolColumn secondCol = (DataGridBoolColumn)al[i];
                        secondCol.MappingName = dataColumns[i].ColumnName;
                        // Disallowing null keeps the check box two-state, so each cell holds true
                        // or false.
                        secondCol.AllowNull = false;             // Not allow null values.
                        secondCol.HeaderText = dataColumns[i].ColumnName;
                    }

                    else
                    {
                        DataGridTextBoxColumn secondCol = (DataGridTextBoxColumn)al[i];
                        secondCol.MappingName = dataColumns[i].ColumnName;
                        secondCol.HeaderText = dataColumns[i].ColumnName;

                    }
                }

                for (i = 0; i < in_sCol.Length + 2; ++i)
                {
                    if (i == 0)
                    {
                        this.pri_dgTableStyle.GridColumnStyles.Add((DataGridTextBoxColumn)al[i]);
                    }
                    else if (i == 1)
                    {
                        this.pri_dgTableStyle.GridColumnStyles.Add((DataGridBoolColumn)al[i]);
                        // Index 1 here is the bool column just added, because the styles are
                        // attached in column order.
                        this.pri_dgTableStyle.GridColumnStyles[i].Width = 20;  //シングルフォント
                    }
                    else
                    {
                        this.pri_dgTableStyle.GridColumnStyles.Add((DataGridTextBoxColumn)al[i]);
                        // The style indexer looks the column up by its mapping name, which equals
                        // the definition's str.
                        DataGridTextBoxColumn tbCol = (DataGridTextBoxColumn)pri_dgTableStyle.GridColumnStyles[in_sCol[i - 2].str];
                        // Empty cells display as blank text rather than the default null text.
                        tbCol.NullText = "";
                    }

                }

                // If filling fails, the grid is not bound and stays empty until the next
                // successful rebuild.
                if ((iRecCnt = DspGridDb(in_sCol, this.pri_dataTable)) != -1)
                {
                    this.dataGrid.SetDataBinding(this.pri_dataSet, this.pri_dataTable.TableName);
                }
            }
            catch (Exception e)
            {
                My.MyClass.ExceptionMessageBox(0, e.Message, "frmDBSet.MakeKojinTableDataGrid", "", MessageBoxIcon.Error);

                iRecCnt = -1;
            }

            return iRecCnt;
        }

        #region イベントハンドラ

        /// <summary>
        /// Forwards the Load event to the parameterless setup method above.
        /// </summary>
        private void frmLocalDB_Load(object sender, System.EventArgs e)
        {
            frmLocalDB_Load();
        }

        /// <summary>
        /// Forwards the Activated event to the window-menu update.
        /// </summary>
        private void frmLocalDB_Activated(object sender, System.EventArgs e)
        {
            frmLocalDB_Activated();
        }

        /// <summary>
        /// Forwards the Closed event to the window-menu removal.
        /// </summary>
        private void frmLocalDB_Closed(object sender, System.EventArgs e)
        {
            frmLocalDB_Closed();
        }

        /// <summary>
        /// Forwards the set button click to the copy back into the arrays.
        /// </summary>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            btnSet_Click();
        }

        /// <summary>
        /// Forwards the end button click to the form close.
        /// </summary>
        private void btnEnd_Click(object sender, System.EventArgs e)
        {
            btnEnd_Click();
        }

        /// <summary>
        /// Forwards a combo selection change to the grid font change.
        /// </summary>
        private void cmbFont_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbFont_SelectedIndexChanged();
        }

        /// <summary>
        /// Forwards the all-on button click.
        /// </summary>
        private void btnOn_Click(object sender, System.EventArgs e)
        {
            btnOn_Click();
        }

        /// <summary>
        /// Forwards the all-off button click.
        /// </summary>
        private void btnOff_Click(object sender, System.EventArgs e)
        {
            btnOff_Click();
        }

        /// <summary>
        /// Forwards the refresh button click to the grid rebuild.
        /// </summary>
        private void btnKosin_Click(object sender, System.EventArgs e)
        {
            btnKosin_Click();
        }
        #endregion
    }
}
