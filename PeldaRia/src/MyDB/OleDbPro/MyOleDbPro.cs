/*
 * Wraps one OLE DB connection for callers that want status codes instead of exceptions. Open
 * creates the connection, and BeginTran can start a transaction. Commands built through DataCmdSet
 * or DataAdapterSet then pick up that transaction from a shared field. DataReadSet leaves a reader
 * in a field, which DataRead advances and the typed DataGet overloads read column by column until
 * DataReadClose. The int-returning methods catch every exception, return -1 on failure (the
 * DataGet overloads add -999 for a database NULL) and keep the exception text in pub_sOleErrMsg.
 * All state lives in instance fields, so one instance serves one sequence of calls at a time.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MyDB.OleDbPro
{
    
    /// <summary>
    /// OleDbProクラス
    /// </summary>
    public class MyOleDbPro
    {
        //コネクション
        private OleDbConnection pri_OleDbProConn;
        /// <summary>
        /// Holds the command most recently built by DataCmdSet; DataReadSet and DataExecNonQuery
        /// execute it, and GetColumnName disposes it after reading the schema.
        /// </summary>
        private OleDbCommand pri_OleDbProCmd;
        //リード
        private OleDbDataReader pri_OleDbRead;
        //トランザクション
        private OleDbTransaction pri_OleDbTra;
        // エラーメッセージ
        public string pub_sOleErrMsg;

        /// <summary>
        /// OleDbクラスのコンストラクタ
        /// </summary>
        public MyOleDbPro()
        {
        }

        /// <summary>
        /// OleDbProの初期化
        /// </summary>
        ///<return>
        ///0:正常
        ///等:エラー
        ///</return>
        /// <param name="in_sConn">接続文字列</param>
        public int Open(string in_sConn){
            // Returns 0 when the connection opened and -1 otherwise; a malformed connection string
            // or a refused login ends in one of the catches below with its message kept.
            int iRet = 0;
            
            try{
                // Reopening on the same instance first closes the previous connection, which
                // through Close also drops the transaction reference, so at most one connection is
                // held at a time.
                if(pri_OleDbProConn != null){
                    Close();
                }
                pri_OleDbProConn = new OleDbConnection(in_sConn);
                pri_OleDbProConn.Open();
                // Cleared only on success, so after a failure the caller reads the reason from
                // pub_sOleErrMsg.
                pub_sOleErrMsg="";
            }
            catch(System.InvalidOperationException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(OleDbException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            return iRet;
        }
        
        /// <summary>
        /// OleDbProの終了処理
        /// </summary>
        public void Close(){
            // Calling Close before Open, or twice, dereferences a null connection; the
            // NullReferenceException is caught and recorded in pub_sOleErrMsg, and the finally
            // block still resets the fields.
            try{
                pri_OleDbProConn.Close();
                // ReleaseObjectPool lets the OLE DB provider pool be freed once its last
                // underlying connection is released, so pooled resources are given up here rather
                // than kept for a later Open.
                OleDbConnection.ReleaseObjectPool();
                pri_OleDbProConn.Dispose();
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
            }
            finally{
                // The fields are cleared even when closing throws, so a later Open starts fresh
                // instead of closing again, with no transaction of the old connection.
                pri_OleDbProConn = null;
                pri_OleDbTra = null;
            }
        }

        /// <summary>
        /// OleDbコマンド処理
        /// </summary>
        ///<return>
        ///0:正常
        ///等:エラー
        ///</return>
        /// <param name="in_sSql">SQLメッセージ</param>
        private int DataCmdSet(string in_sSql){
            // Builds the command that DataReadSet and DataExecNonQuery then execute, replacing the
            // field each time; building a command seldom throws, so most SQL errors appear later
            // at execution rather than here.
            int iRet = 0;
            
            try{
                pri_OleDbProCmd = new OleDbCommand(in_sSql,pri_OleDbProConn);
                // ADO.NET refuses to execute a command that lacks the connection's pending
                // transaction, throwing InvalidOperationException, so the transaction from
                // BeginTran is attached whenever one exists.
                if(pri_OleDbTra != null)
                {
                    pri_OleDbProCmd.Transaction = pri_OleDbTra;
                }
                pub_sOleErrMsg="";
            }
            catch(System.InvalidOperationException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// テーブル・ビュー名の取得
        /// </summary>
        ///<return>
        ///テーブル・ビュー名の取得
        ///それ以外:テーブル名取得失敗
        ///</return>
        /// <param name="in_sSchema">スキーマ名</param>
        /// <param name="in_byKind">取得種別
        /// ビット1:テーブルを取得する
        /// ビット2:ビューを取得する
        /// ビット3:シノニムを取得する
        /// </param>
        public string[] GetTableName(string in_sSchema,byte in_byKind){
            // Returns an empty array when nothing matches, when no kind bit is set (in_byKind 0),
            // or when the connection or schema query fails, in which case the reason is left in
            // pub_sOleErrMsg.
            DataTable dtTable = new DataTable();
            DataTable dtView = new DataTable();
            DataTable dtSynonym = new DataTable();
            string[] sTblNm = new string[0];

            try{
                if(in_sSchema == "" ){
                    in_sSchema = null;
                }
                else{
                    //スキーマは大文字
                    in_sSchema = in_sSchema.ToUpper();
                }
                // Two passes: the row counts of the selected kinds are summed first so the result
                // array is sized once, then the names are copied in. For example in_byKind 5 with
                // 3 tables and 2 synonyms gives an array of 5, tables at indexes 0 to 2 and
                // synonyms at 3 and 4.
                int iAllCnt=0;
                if((in_byKind & 1) == 1){
                    // The restriction array follows the OLE DB Tables rowset order of catalog,
                    // schema, table name and table type, so only the fourth entry filters here, to
                    // the TABLE type.
                    dtTable = pri_OleDbProConn.GetOleDbSchemaTable(
                        OleDbSchemaGuid.Tables,
                        new object[]{null,null,null,"TABLE"}
                    );
                    iAllCnt += dtTable.Rows.Count;
                }
                if((in_byKind & 2) == 2){
                    dtView = pri_OleDbProConn.GetOleDbSchemaTable(
                        OleDbSchemaGuid.Tables,
                        new object[]{null,null,null,"VIEW"}
                    );
                    iAllCnt += dtView.Rows.Count;
                }
                if((in_byKind & 4) == 4){
                    dtSynonym = pri_OleDbProConn.GetOleDbSchemaTable(
                        OleDbSchemaGuid.Tables,
                        new object[]{null,null,null,"SYNONYM"}
                    );
                    // The ALIAS type is queried only when no SYNONYM rows came back, so the result
                    // holds one set or the other and never both.
                    if(dtSynonym.Rows.Count == 0){
                        dtSynonym = pri_OleDbProConn.GetOleDbSchemaTable(
                            OleDbSchemaGuid.Tables,
                            new object[]{null,null,null,"ALIAS"}
                        );
                    }
                    iAllCnt += dtSynonym.Rows.Count;
                }
                sTblNm = new string[iAllCnt];

                // The counter is reset and reused as the write index; the kind checks and loops
                // run in the same order as the counting pass, so the index ends exactly at the
                // array length.
                iAllCnt = 0;
                if((in_byKind & 1) == 1){
                    for(int ii=0;ii<dtTable.Rows.Count;ii++){
                        // Column 2 of the Tables schema rowset is TABLE_NAME.
                        sTblNm[iAllCnt++] = dtTable.Rows[ii].ItemArray[2].ToString();
                    }
                }
                if((in_byKind & 2) == 2){
                    for(int ii=0;ii<dtView.Rows.Count;ii++){
                        sTblNm[iAllCnt++] = dtView.Rows[ii].ItemArray[2].ToString();
                    }
                }
                if((in_byKind & 4) == 4){
                    for(int ii=0;ii<dtSynonym.Rows.Count;ii++){
                        sTblNm[iAllCnt++] = dtSynonym.Rows[ii].ItemArray[2].ToString();
                    }
                }
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
            }
            finally{
                // All three tables were created up front, so this disposal works whichever kinds
                // were queried and even when a query threw.
                dtTable.Dispose();dtView.Dispose();dtSynonym.Dispose();
            }
            return sTblNm;
        }
        /// <summary>
        /// カラム名の取得
        /// </summary>
        ///<return>
        ///カラム名の取得
        ///それ以外:スキーマ名取得失敗
        ///</return>
        /// <param name="in_sTable">テーブル名</param>
        public string[] GetColumnName(string in_sTable){
            // Runs SELECT * with KeyInfo so the reader's schema table describes every column of
            // in_sTable without this method calling Read; the table name goes into the SQL text
            // exactly as passed.
            DataTable dtSchema = new DataTable();
            string sSql = "";
            string[] sColumnNm = new string[0];

            sSql = "SELECT * FROM " + in_sTable;
            if(DataReadSet(sSql,CommandBehavior.KeyInfo) == 0){
                // GetSchemaTable returns one row per result column with ColumnName as its first
                // column, so index 0 below yields the names in select order. The reader can be
                // closed at once because the schema table is a separate DataTable that stays
                // usable.
                dtSchema = pri_OleDbRead.GetSchemaTable();
                DataReadClose();

                // When DataReadSet failed this block is skipped and the zero-length array from the
                // start is returned, with the reason in pub_sOleErrMsg.
                sColumnNm = new string[dtSchema.Rows.Count];
                for (int ii=0; ii<sColumnNm.Length; ii++){
                    //カラム名の取得
                    sColumnNm[ii] = dtSchema.Rows[ii].ItemArray[0].ToString();
                }
                dtSchema.Dispose();
            }
            pri_OleDbProCmd.Dispose();
            return sColumnNm;
        }

        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// ヌル：失敗
        ///    それ以外：成功
        /// </return>
        /// <param name="in_sTable">テーブル名</param>
        /// <param name="in_sSql">検索文</param>
        /// <param name="in_iCount">取得件数</param>
        public DataSet DataAdapterSet(string in_sTable,string in_sSql,out int in_iCount){
            // Fills a new DataSet through a one-off adapter, bypassing both the reader field and
            // pri_OleDbProCmd. The filled DataTable is named in_sTable, and in_iCount receives the
            // number of rows Fill added.
            DataSet discNm = new DataSet();
            
            in_iCount = 0;

            try{
                OleDbDataAdapter da = new OleDbDataAdapter();

                //SELECTコマンドを生成するインスタンスを作成する
                da.SelectCommand = new OleDbCommand(in_sSql,pri_OleDbProConn);
                // Assigned every time: null outside a transaction, the active one after BeginTran,
                // which keeps the command executable under the rule described in DataCmdSet.
                da.SelectCommand.Transaction = pri_OleDbTra;

                //SELECTコマンドを実行する
                in_iCount = da.Fill(discNm,in_sTable);
                pub_sOleErrMsg="";
            }
            catch(Exception ex){
                // A failed Fill returns null rather than a partial DataSet, and in_iCount stays at
                // the 0 set before the try, so callers test the result for null.
                discNm = null;
                pub_sOleErrMsg = ex.Message;
            }
            return discNm;
        }
        
        /// <summary>
        /// データ行の登録
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sTable">テーブル名</param>
        /// <param name="in_sSql">検索文</param>
        public int DataAdapterInsert(string in_sTable,string in_sSql){
            int iRet=0;
            
            try{
                OleDbDataAdapter da = new OleDbDataAdapter();

                //INSERTコマンドを生成するインスタンスを作成する
                da.InsertCommand = new OleDbCommand(in_sSql,pri_OleDbProConn);
                pub_sOleErrMsg="";
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        
        /// <summary>
        /// データ行の変更
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sTable">テーブル名</param>
        /// <param name="in_sSql">検索文</param>
        public int DataAdapterUpdate(string in_sTable,string in_sSql){
            int iRet=0;
            
            try{
                OleDbDataAdapter da = new OleDbDataAdapter();

                //UPDATEコマンドを生成するインスタンスを作成する
                da.UpdateCommand = new OleDbCommand(in_sSql,pri_OleDbProConn);
                pub_sOleErrMsg="";
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        
        /// <summary>
        /// データ行の削除
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sTable">テーブル名</param>
        /// <param name="in_sSql">検索文</param>
        public int DataAdapterDelete(string in_sTable,string in_sSql){
            int iRet=0;
            
            try{
                OleDbDataAdapter da = new OleDbDataAdapter();

                //DELETEコマンドを生成するインスタンスを作成する
                da.DeleteCommand = new OleDbCommand(in_sSql,pri_OleDbProConn);
                pub_sOleErrMsg="";
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        
        /// <summary>
        /// 検索
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sSql">検索文</param>
        public int DataReadSet(string in_sSql){
            // Runs in_sSql through DataCmdSet and keeps the reader in pri_OleDbRead for DataRead,
            // DataGet and DataReadClose. The field holds only the latest reader.
            int iRet=0;
            
            try{
                // A failure in DataCmdSet returns its -1 directly with its message, and
                // ExecuteReader is not attempted.
                if((iRet = DataCmdSet(in_sSql)) == 0){
                    // SequentialAccess streams each row, so columns must be read in increasing
                    // ordinal order and each value only once; after this overload the DataGet
                    // calls for a row have to go from low to high column numbers.
                    pri_OleDbRead = pri_OleDbProCmd.ExecuteReader(CommandBehavior.SequentialAccess);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidOperationException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            return iRet;
        }
        /// <summary>
        /// 検索
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sSql">検索文</param>
        /// <param name="in_Cb">検索パラメータ
        /// System.Data.CommandBehavior
        ///    Default
        ///    SingleResult
        ///    SchemaOnly
        ///    KeyInfo
        ///    SingleRow
        ///    SequentialAccess
        ///    CloseConnection
        /// </param>
        public int DataReadSet(string in_sSql,CommandBehavior in_Cb){
            // Same flow as the one-argument overload, but the caller picks the behavior:
            // GetColumnName passes KeyInfo, Default lifts the column-order limit of
            // SequentialAccess, and with CloseConnection the later DataReadClose also closes the
            // connection opened by Open.
            int iRet=0;
            
            try{
                if((iRet = DataCmdSet(in_sSql)) == 0){
                    pri_OleDbRead = pri_OleDbProCmd.ExecuteReader(in_Cb);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidOperationException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            return iRet;
        }
        
        /// <summary>
        /// トランザクション中でのExecuteNonQueryメソッド
        /// </summary>
        /// <return>
        /// 0：正常終了
        ///他：失敗
        /// </return>
        /// <param name="in_sSql">実行文</param>
        public int DataExecNonQuery(string in_sSql){
            // On success returns the affected-row count from ExecuteNonQuery rather than 0, and -1
            // on failure. ExecuteNonQuery itself reports -1 for statements without a row count, so
            // that value alone does not show which case occurred. The command picks up the active
            // transaction through DataCmdSet, so after BeginTran the change stays pending until
            // Commit or Rollback.
            int iRet = 0;

            try{
                DataCmdSet(in_sSql);
                iRet = pri_OleDbProCmd.ExecuteNonQuery();
                pub_sOleErrMsg="";
            }
            catch(System.InvalidOperationException ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            catch(Exception ex){
                pub_sOleErrMsg = ex.Message;
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 検索結果が存在する場合：true
        /// 検索結果が存在しない場合：false
        /// </return>
        public bool DataRead(){
            // Unlike most members this does not catch: before any successful DataReadSet, or after
            // DataReadClose, the reader call throws to the caller. Returns false once the rows are
            // used up.
            return pri_OleDbRead.Read();
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out bool in_Data){
            // Each typed DataGet overload works the same way. The out value gets a default first,
            // so it is assigned on every path, then IsDBNull is checked before the typed getter
            // runs. A NULL column returns -999 with the default kept and pub_sOleErrMsg not
            // cleared. The OleDb typed getters do not convert, so a column of another type raises
            // InvalidCastException and returns -1, and a bad index lands in the general catch as
            // -1.
            int iRet = 0;
            in_Data = false;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetBoolean(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out sbyte in_Data){
            // GetByte reads an unsigned byte and the cast reinterprets it without an overflow
            // check in the default unchecked context, so a stored 200 arrives as -56 while 0 to
            // 127 pass through unchanged.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = (sbyte)pri_OleDbRead.GetByte(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out byte in_Data){
            // Reads through GetByte directly, so stored values 0 to 255 arrive unchanged.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetByte(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out short in_Data){
            // GetInt16 needs a 16-bit integer column; an Int32 column is not narrowed here but
            // returns -1.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetInt16(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out ushort in_Data){
            // GetInt16 returns a signed value and the unchecked cast maps negatives onto the upper
            // range: -1 becomes 65535 and -32768 becomes 32768.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = (ushort)pri_OleDbRead.GetInt16(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out int in_Data){
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetInt32(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out uint in_Data){
            // The signed Int32 is reinterpreted by an unchecked cast, so -1 becomes 4294967295
            // while non-negative values pass unchanged.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = (uint)pri_OleDbRead.GetInt32(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out long in_Data){
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetInt64(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out ulong in_Data){
            // The signed Int64 is reinterpreted by an unchecked cast, so -1 becomes
            // 18446744073709551615 while non-negative values pass unchanged.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = (ulong)pri_OleDbRead.GetInt64(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out float in_Data){
            // GetFloat expects a single-precision column; a double column is not narrowed here but
            // raises InvalidCastException and returns -1.
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetFloat(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out double in_Data){
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetDouble(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out decimal in_Data){
            int iRet = 0;
            in_Data = 0;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetDecimal(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out string in_Data){
            // A NULL column keeps the empty string set first and returns -999; GetString needs a
            // character column, so numbers have to go through their own overload or the object
            // one.
            int iRet = 0;
            in_Data = "";
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetString(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out DateTime in_Data){
            // The default here is the current time, not DateTime.MinValue, so after -999 or -1 the
            // out value looks like a real timestamp and only the return code marks it as absent.
            int iRet = 0;
            in_Data = DateTime.Now;
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetDateTime(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_Data">データ</param>
        public int DataGet(string in_sColName,out string in_Data){
            // Looks the column up by name and converts any type with ToString. No NULL check is
            // made: DBNull turns into an empty string and the call returns 0, so -999 never comes
            // from this overload. An unknown name throws IndexOutOfRangeException, which the last
            // catch turns into -1.
            int iRet = 0;
            in_Data = "";
            try{
                in_Data = pri_OleDbRead[in_sColName].ToString();
                pub_sOleErrMsg="";
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(OleDbException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }
        /// <summary>
        /// データ行の取得
        /// </summary>
        /// <return>
        /// 0：正常
        /// -1：その他のエラー
        /// -999：NULL値
        /// </return>
        /// <param name="in_iNum">カラム番号(0始まり)</param>
        /// <param name="in_Data">データ</param>
        public int DataGet(int in_iNum,out object in_Data){
            // Returns the value boxed in the provider's own .NET type; on NULL or failure the out
            // value is the empty string set first rather than null or DBNull, so callers check the
            // return code before casting.
            int iRet = 0;
            in_Data = "";
            try{
                if(pri_OleDbRead.IsDBNull(in_iNum)){
                    iRet = -999;
                }
                else{
                    in_Data = pri_OleDbRead.GetValue(in_iNum);
                    pub_sOleErrMsg="";
                }
            }
            catch(System.InvalidCastException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }

        /// <summary>
        /// データ行の取得終了
        /// </summary>
        public void DataReadClose(){
            // Not guarded: calling this before any successful DataReadSet throws to the caller.
            // GetColumnName calls it right after taking the schema table.
            pri_OleDbRead.Close();
        }

        /// <summary>
        /// トランザクションの開始
        /// </summary>
        /// <return>
        /// 0：正常
        ///他：失敗
        /// </return>
        public int BeginTran(){
            // Stores the transaction in the shared field that DataCmdSet and DataAdapterSet attach
            // to every later command, until Commit or Rollback clears it. Calling this before Open
            // dereferences null and returns -1.
            int iRet = 0;
            
            try{
                // 接続オブジェクトのBeginTransactionメソッドを使用して、
                // トランザクションを開始
                pri_OleDbTra = pri_OleDbProConn.BeginTransaction();
                pub_sOleErrMsg="";
            }
            catch(OleDbException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            return iRet;
        }

        /// <summary>
        /// トランザクションのコミット
        /// </summary>
        /// <return>
        /// 0：正常
        ///他：失敗
        /// </return>
        public int Commit(){
            // With no active transaction the call dereferences null and returns -1 with that
            // message.
            int iRet = 0;
            
            try{
                pri_OleDbTra.Commit();
                pub_sOleErrMsg="";
            }
            catch(OleDbException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            finally{
                // Cleared even when the commit fails, so later commands run outside any
                // transaction rather than on one in an unknown state.
                pri_OleDbTra = null;
            }
            return iRet;
        }

        /// <summary>
        /// トランザクションのロールバック
        /// </summary>
        /// <return>
        /// 0：正常
        ///他：失敗
        /// </return>
        public int Rollback(){
            int iRet = 0;
            
            try{
                pri_OleDbTra.Rollback();
                pub_sOleErrMsg="";
            }
            catch(OleDbException ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            catch(Exception ex){
                iRet = -1;
                pub_sOleErrMsg = ex.Message;
            }
            finally{
                // Cleared on both outcomes for the same reason as in Commit; Rollback without
                // BeginTran returns -1 with the null reference message.
                pri_OleDbTra = null;
            }
            return iRet;
        }
    }
}
