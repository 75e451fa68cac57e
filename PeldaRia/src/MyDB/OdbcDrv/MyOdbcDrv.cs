/*
 * Runs SQL over one ODBC connection and reads results column by column, turning most failures into
 * a return code plus a message in pub_sOdbcErrMsg instead of an exception. One connection, one
 * current command, one current reader and one current transaction are held in fields and shared by
 * all methods. Open replaces the connection, DataCmdSet builds each command and attaches any open
 * transaction, DataReadSet opens the reader that DataRead and the DataGet overloads consume, and
 * Commit or Rollback drop the transaction. Most methods return 0 on success and -1 on failure, and
 * the column readers add -999 for a NULL value. Table and column lists come from the connection's
 * schema support, with plain SQL queries as a fallback.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Text;

namespace MyDB.OdbcDrv
{
    /*-------------------------------------------------------
    // Program Name : MyOdbcDrv
    // Program Summary : Odbcドライバによるデータベース操作クラス
    //--------------------------------------------------------
    */
    public class MyOdbcDrv
    {
        /// <summary>
        /// データベースとの接続を保持
        /// </summary>
        private OdbcConnection pri_OdbcConn;

        /// <summary>
        /// レコードリード時のデータベースへのコマンドを保持
        /// </summary>
        private OdbcCommand pri_OdbcCmd = null;

        /// <summary>
        /// レコードリードの情報を保持
        /// </summary>
        private OdbcDataReader pri_OdbcRead = null;

        /// <summary>
        /// トランザクションのオブジェクトを保持
        /// </summary>
        private OdbcTransaction pri_OdbcTra = null;

        /// <summary>
        /// エラーメッセージを返します。
        /// </summary>
        public string pub_sOdbcErrMsg;

        /*--------------------------------------------------------
	// Fanction Summary : 初期化
	//--------------------------------------------------------
       */
        public MyOdbcDrv()
        {
        }

        /*--------------------------------------------------------
        // Fanction Summary : 変数をもとにODBC接続データーベースを開けます
        // Argument : in_sConn ( I ) ：データベース接続文字列 
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int Open(string in_sConn)
        {
            int iRc = 0;

            try
            {
                // Calling Open on an instance that already has a connection first closes it, which
                // also forgets its transaction, and then connects anew.
                if (pri_OdbcConn != null)
                {
                    Close();
                }

                pri_OdbcConn = new OdbcConnection(in_sConn);
                // If opening throws, pri_OdbcConn still refers to the new, unopened connection
                // object, so the next Open closes that one first.
                pri_OdbcConn.Open();

                // The message is cleared only once the connection is open, so an empty
                // pub_sOdbcErrMsg after Open goes with a return of 0.
                pub_sOdbcErrMsg = "";
            }
            catch (InvalidOperationException ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            catch (OdbcException ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : ODBC接続を閉じます
        //--------------------------------------------------------
        */
        public void Close()
        {
            try
            {
                pri_OdbcConn.Close();
                // Called after Close so that the pooled ODBC resources for this closed connection
                // can be released by ADO.NET.
                OdbcConnection.ReleaseObjectPool();
                pri_OdbcConn.Dispose();
            }
            catch (System.Exception ex)
            {
                // Close reports no return code; a failure is visible only through this message.
                pub_sOdbcErrMsg = ex.Message;
            }
            finally
            {
                // The fields are cleared even if closing threw, so the next Open always starts from
                // a fresh connection object and no transaction of the old one.
                pri_OdbcConn = null;
                pri_OdbcTra = null;
            }
        }

        /*--------------------------------------------------------
        // Fanction Summary : ODBC接続をして命令オブジェクトを開きます
        // Argument : in_sSql ( I ) ：SQLステートメント
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        private int DataCmdSet(string in_sSql)
        {
            int iRc = 0;

            try
            {
                // Each call replaces pri_OdbcCmd, which DataReadSet and DataExecNonQuery then
                // execute, so only the latest command is kept.
                pri_OdbcCmd = new OdbcCommand(in_sSql, pri_OdbcConn);
                // ADO.NET refuses to run a command on a connection with a pending local
                // transaction unless the command carries that transaction, so it is attached here.
                if (pri_OdbcTra != null)
                {
                    pri_OdbcCmd.Transaction = pri_OdbcTra;
                }
                // Cleared here so a later failure in execution is the only message the caller
                // sees.
                pub_sOdbcErrMsg = "";
            }
            catch (InvalidOperationException ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 複数テーブルを一致して読み込み,更新する場合に使えるデータセットを返す
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // in_sTable ( I ) ：テーブル名
        // in_iCount ( O ) ：取得件数
        // Return : dataset
        //--------------------------------------------------------
        */
        public DataSet DataAdapterSet(string in_sTable, string in_sSql, out int in_iCount)
        {
            DataSet Ds = new DataSet();

            in_iCount = 0;

            try
            {
                OdbcDataAdapter Oda = new OdbcDataAdapter();

                Oda.SelectCommand = new OdbcCommand(in_sSql, pri_OdbcConn);
                // pri_OdbcTra may be null, in which case the select runs outside any transaction.
                Oda.SelectCommand.Transaction = pri_OdbcTra;

                // Fill adds a table named in_sTable to Ds and returns the number of rows loaded;
                // for example, 12 rows give in_iCount = 12.
                in_iCount = Oda.Fill(Ds, in_sTable);

                pub_sOdbcErrMsg = "";

            }
            catch (System.Exception ex)
            {
                // On failure the caller gets null, and in_iCount stays 0 because Fill's result was
                // never assigned.
                Ds = null;
                pub_sOdbcErrMsg = ex.Message;
            }
            return Ds;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 複数テーブルを一致して挿入する場合のデータアダプターを設定する
        // Argument  : in_sSql ( I ) ：SQLステートメント 
        // in_sTable ( I ) ：テーブル名
        // Return   : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataAdapterInsert(string in_sTable, string in_sSql)
        {
            int iRc = 0;

            try
            {
                OdbcDataAdapter Oda = new OdbcDataAdapter();

                Oda.InsertCommand = new OdbcCommand(in_sSql, pri_OdbcConn);

                pub_sOdbcErrMsg = "";

            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 複数テーブルを一致して更新する場合のデータアダプターを設定する
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // in_sTable ( I ) ：テーブル名
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataAdapterUpdate(string in_sTable, string in_sSql)
        {
            int iRc = 0;

            try
            {
                OdbcDataAdapter Oda = new OdbcDataAdapter();

                Oda.UpdateCommand = new OdbcCommand(in_sSql, pri_OdbcConn);

                pub_sOdbcErrMsg = "";

            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 複数テーブルを一致して消去する場合のデータアダプターを設定する
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // in_sTable ( I ) ：テーブル名
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataAdapterDelete(string in_sTable, string in_sSql)
        {
            int iRc = 0;

            try
            {
                OdbcDataAdapter Oda = new OdbcDataAdapter();

                Oda.DeleteCommand = new OdbcCommand(in_sSql, pri_OdbcConn);

                pub_sOdbcErrMsg = "";

            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 読み込み専用で、順方向に向かってのみレコードを返す場合
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataReadSet(string in_sSql)
        {
            int iRc = 0;

            try
            {
                // DataCmdSet reports its own errors. On -1 no reader is opened and its message
                // stands.
                iRc = DataCmdSet(in_sSql);

                if (iRc == 0)
                {
                    // SequentialAccess means the DataGet overloads must be called in ascending
                    // column order within a row. For example, asking for column 2 and then column
                    // 0 breaks that order.
                    pri_OdbcRead = pri_OdbcCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidOperationException ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : パラメータ（?）付きSQLで順方向のみのレコードを返す場合
        // Argument : in_sSql ( I ) ：SQLステートメント  in_Param ( I ) ：パラメータ値
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataReadSet(string in_sSql, object[] in_Param)
        {
            // DataCmdSet sits outside the try because it catches its own exceptions. A -1 from it
            // skips execution and keeps its message.
            int iRc = DataCmdSet(in_sSql);

            try
            {
                if (iRc == 0)
                {
                    foreach (object p in in_Param)
                    {
                        // ODBC binds parameters by position, not by name, so the array order must
                        // match the order of the ? markers. For example, { "A", 3 } fills the
                        // first ? with "A" and the second with 3.
                        pri_OdbcCmd.Parameters.Add(new OdbcParameter("", p));
                    }
                    pri_OdbcRead = pri_OdbcCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : SELECT文以外にUPDATE、INSERT、DELETEなどのコマンドを実行します
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // Return : int  正常に実行・・・影響を受けた行数、異常終了・・・-1
        //--------------------------------------------------------
        */
        public int DataExecNonQuery(string in_sSql)
        {
            int iRc = 0;

            try
            {
                // The command built here carries any open transaction, so statements issued
                // between BeginTran and Commit or Rollback become part of it.
                DataCmdSet(in_sSql);

                // ExecuteNonQuery gives the affected-row count for UPDATE, INSERT and DELETE, and
                // -1 for other kinds of statement.
                iRc = pri_OdbcCmd.ExecuteNonQuery();
                pub_sOdbcErrMsg = "";
            }
            catch (InvalidOperationException ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
                iRc = -1;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 読み込みをします
        // Argument    : NO ARGUMENT
        // Return       : 読込正常時の場合は、true
        // Program Note : 読込異常時の場合は、falseが返る
        //--------------------------------------------------------
        */
        public bool DataRead()
        {
            // Advances to the next row and returns false once the rows run out. It needs a reader
            // opened by a successful DataReadSet.
            return pri_OdbcRead.Read();
        }

        /*--------------------------------------------------------
       // Fanction Summary : 指定されたカラム番号のbool値を返します。
       // Argument : in_iNum( I ) ：カラム番号
       // in_Data( O ) ： 結果
       // Return : int  0：成功、-1：失敗、-999：NULLデータ
       //--------------------------------------------------------
       */
        public int DataGet(int in_iNum, out Boolean in_Data)
        {
            int iRc = 0;
            // Every index-based DataGet overload follows one pattern. The out value gets a default
            // first. A NULL column returns -999 with that default and leaves pub_sOdbcErrMsg as it
            // was. A getter failure, such as a wrong type, an index outside the row or no open
            // reader, returns -1 with the exception text.
            in_Data = false;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetBoolean(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }


        /// <summary>
        /// 指定されたカラム番号のsbyte値を返します。
        /// </summary>
        /// <param name="in_iNum">( I ) ：カラム番号</param>
        /// <param name="in_Data">( O ) ： 結果</param>
        /// <returns>0：成功、-1：失敗、-999：NULLデータ</returns>
        public int DataGet(int in_iNum, out sbyte in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // The column is fetched through GetByte and then cast, so the provider must be
                    // able to supply it as a byte.
                    in_Data = (sbyte)pri_OdbcRead.GetByte(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }


        /*--------------------------------------------------------
       // Fanction Summary : 指定されたカラム番号のbyte値を返します。
       // Argument : in_iNum( I ) ：カラム番号
       // in_Data( O ) ： 結果
       // Return : int  0：成功、-1：失敗、-999：NULLデータ
       //--------------------------------------------------------
       */
        public int DataGet(int in_iNum, out byte in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // GetByte delivers a value from 0 to 255.
                    in_Data = pri_OdbcRead.GetByte(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のshort値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out short in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetInt16(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /// <summary>
        /// 指定されたカラム番号のushort値を返します。
        /// </summary>
        /// <param name="in_iNum">( I ) ：カラム番号</param>
        /// <param name="in_Data">( O ) ： 結果</param>
        /// <returns>0：成功、-1：失敗、-999：NULLデータ</returns>
        public int DataGet(int in_iNum, out ushort in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // Fetched as a signed 16-bit value and then cast, so the column must be
                    // readable through GetInt16.
                    in_Data = (ushort)pri_OdbcRead.GetInt16(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のint値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out int in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetInt32(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /// <summary>
        /// 指定されたカラム番号のuint値を返します。
        /// </summary>
        /// <param name="in_iNum">( I ) ：カラム番号</param>
        /// <param name="in_Data">( O ) ： 結果</param>
        /// <returns>0：成功、-1：失敗、-999：NULLデータ</returns>
        public int DataGet(int in_iNum, out uint in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // Fetched through GetInt32 and then cast, so the column must be readable as a
                    // signed 32-bit value.
                    in_Data = (uint)pri_OdbcRead.GetInt32(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のlong値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out long in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetInt64(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /// <summary>
        /// 指定されたカラム番号のulong値を返します。
        /// </summary>
        /// <param name="in_iNum">( I ) ：カラム番号</param>
        /// <param name="in_Data">( O ) ： 結果</param>
        /// <returns>0：成功、-1：失敗、-999：NULLデータ</returns>
        public int DataGet(int in_iNum, out ulong in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // Fetched through GetInt64 and then cast, so the column must be readable as a
                    // signed 64-bit value.
                    in_Data = (ulong)pri_OdbcRead.GetInt64(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のfloat値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out float in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetFloat(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のdouble値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out double in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetDouble(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
       // Fanction Summary : 指定されたカラム番号のdecimal値を返します。
       // Argument : in_iNum( I ) ：カラム番号
       // in_Data( O ) ： 結果
       // Return : int  0：成功、-1：失敗、-999：NULLデータ
       //--------------------------------------------------------
       */
        public int DataGet(int in_iNum, out decimal in_Data)
        {
            int iRc = 0;
            in_Data = 0;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetDecimal(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のstring値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out string in_Data)
        {
            int iRc = 0;
            // The default is "", so after -999 or -1 the caller holds an empty string rather than
            // null.
            in_Data = "";

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetString(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のDateTime値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out System.DateTime in_Data)
        {
            int iRc = 0;
            // The fallback is the current local time, so after -999 or -1 in_Data holds the moment
            // of the call rather than a column value.
            in_Data = System.DateTime.Now;

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    in_Data = pri_OdbcRead.GetDateTime(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム名のstring値を返します。
        // Argument : in_sColName( I ) ：カラム名
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataGet(string in_sColName, out string in_Data)
        {
            int iRc = 0;
            in_Data = "";

            try
            {
                // The column is looked up by name through the indexer. A NULL column gives DBNull,
                // whose ToString is an empty string, so NULL returns 0 with "" here, unlike the
                // -999 of the index overloads. An unknown name ends in the catch blocks with -1.
                in_Data = pri_OdbcRead[in_sColName].ToString();
                pub_sOdbcErrMsg = "";
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (OdbcException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号のobject値を返します。
        // Argument : in_iNum( I ) ：カラム番号
        // in_Data( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out object in_Data)
        {
            int iRc = 0;
            // Because of this "" default, a NULL column leaves a string in the object out value.
            // Only the -999 code tells it apart from a real empty string.
            in_Data = "";

            try
            {
                if (pri_OdbcRead.IsDBNull(in_iNum))
                {
                    iRc = -999;
                }
                else
                {
                    // GetValue returns the column in the .NET type the provider chooses for it.
                    in_Data = pri_OdbcRead.GetValue(in_iNum);
                    pub_sOdbcErrMsg = "";
                }
            }
            catch (InvalidCastException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }

            return iRc;
        }

        /*--------------------------------------------------------
       // Fanction Summary : 指定されたスキーマが持つテーブル名群を返します。
       // Argument : in_sSchema( I ) ：スキーマ名
       // in_byKind( I ) ：取得種別(Bitでくみあわせ)   1:テーブル名 2:ビュー名
       // Return : string[] テーブル名配列
       //--------------------------------------------------------
       */
        public string[] GetTableName(string in_sSchema, byte in_byKind)
        {
            DataTable dtbl = new DataTable();
            DataTable view = new DataTable();
            string[] Rc = new string[0];

            try
            {
                int iCnt;
                int i;

                iCnt = 0;

                // Bit 0x01 asks for tables and bit 0x02 for views. in_byKind 3 collects both, with
                // tables placed before views in the result.
                if ((in_byKind & 0x01) == 0x01)
                {
                    //'ODBCのスキーマに存在しているテーブル名を取得する
                    dtbl = GetSchemaTable("Tables", null);
                    iCnt = iCnt + dtbl.Rows.Count;
                }
                if ((in_byKind & 0x02) == 0x02)
                {
                    //'ODBCのスキーマに存在しているビュー名を取得する
                    view = GetSchemaTable("Views", null);
                    iCnt = iCnt + view.Rows.Count;

                }

                int iCnt2;

                iCnt2 = 0;

                // This first pass only counts matching rows, so the result array can be sized
                // exactly; the second pass fills it in the same order.
                if ((in_byKind & 0x01) == 0x01)
                {
                    for (i = 0; i < dtbl.Rows.Count; i++)
                    {
                        // Column 3 holds the object type and column 2 its name, both in the ODBC
                        // schema layout and in the fallback table from GetSchemaTable. The type
                        // test also drops other kinds, such as "SYSTEM TABLE" or "INDEX". For
                        // example, 5 table rows with 4 "TABLE" and 1 "SYSTEM TABLE", plus 2 "VIEW"
                        // rows, give an array of 6.
                        if (dtbl.Rows[i].ItemArray[3].ToString().ToUpper() == "TABLE")
                        {
                            iCnt2 = iCnt2 + 1;
                        }
                    }
                }
                if ((in_byKind & 0x02) == 0x02)
                {
                    for (i = 0; i < view.Rows.Count; i++)
                    {
                        if (view.Rows[i].ItemArray[3].ToString().ToUpper() == "VIEW")
                        {
                            iCnt2 = iCnt2 + 1;
                        }
                    }
                }

                Rc = new string[iCnt2];

                // Reset so the fill pass writes from index 0.
                iCnt2 = 0;
                if ((in_byKind & 0x01) == 0x01)
                {
                    for (i = 0; i < dtbl.Rows.Count; i++)
                    {
                        if (dtbl.Rows[i].ItemArray[3].ToString().ToUpper() == "TABLE")
                        {
                            Rc[iCnt2] = System.Convert.ToString(dtbl.Rows[i].ItemArray[2]);
                            iCnt2 = iCnt2 + 1;
                        }
                    }
                }
                if ((in_byKind & 0x02) == 0x02)
                {
                    for (i = 0; i < view.Rows.Count; i++)
                    {
                        if (view.Rows[i].ItemArray[3].ToString().ToUpper() == "VIEW")
                        {
                            Rc[iCnt2] = System.Convert.ToString(view.Rows[i].ItemArray[2]);
                            iCnt2 = iCnt2 + 1;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure the caller gets whatever Rc held at that moment: the empty array, or
                // a sized array with null entries left where the fill pass stopped.
                pub_sOdbcErrMsg = ex.Message;
            }

            return Rc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたテーブルが持つカラム名群を返します
        // Argument : in_sTable( I ) ：テーブル名
        // Return : string[] カラム名配列
        //--------------------------------------------------------
        */
        public string[] GetColumnName(string in_sTable)
        {
            DataTable dtbl = new DataTable();
            string[] Rc = new string[0];

            try
            {
                //'ODBCのスキーマに存在しているカラム名を取得する
                dtbl = GetSchemaTable("Columns", in_sTable);

                Rc = new string[dtbl.Rows.Count];

                for (int i = 0; i < Rc.Length; i++)
                {
                    // Column 3 is the column name in both the ODBC layout and the fallback table.
                    // A table that yields no rows gives an empty array.
                    Rc[i] = System.Convert.ToString(dtbl.Rows[i].ItemArray[3]);
                }
            }
            catch (System.Exception ex)
            {
                pub_sOdbcErrMsg = ex.Message;
            }

            return Rc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : GetSchema の結果を返します。Mono では GetSchema が使えないため、
        //                    SQL で同じ並び（2:名前 3:種類 / 3:カラム名）の表を作ります
        //--------------------------------------------------------
        */
        private DataTable GetSchemaTable(string in_sKind, string in_sTable)
        {
            try
            {
                // The four restrictions are catalog, schema, table and column, and only the table
                // is set. Any exception here falls through to the SQL fallback below.
                return in_sTable == null ? pri_OdbcConn.GetSchema(in_sKind) : pri_OdbcConn.GetSchema(in_sKind, new string[] { null, null, in_sTable, null });
            }
            catch (System.Exception)
            {
            }
            DataTable dtbl = new DataTable();
            // Four unnamed columns reproduce the positions callers read: 2 for a table name, 3 for
            // a type or a column name.
            for (int i = 0; i < 4; i++) dtbl.Columns.Add();
            // For columns, the table is queried with and without double quotes around its name;
            // WHERE 1=0 returns no rows but still exposes the field list. For tables, the queries
            // try SQLite's catalog first and then two information_schema forms that differ in the
            // function naming the current schema.
            string[] sqls = in_sTable != null
                ? new string[] { "SELECT * FROM \"" + in_sTable + "\" WHERE 1=0", "SELECT * FROM " + in_sTable + " WHERE 1=0" }
                : new string[] { "SELECT name, type FROM sqlite_master WHERE name NOT LIKE 'sqlite_%'",
                    "SELECT table_name, table_type FROM information_schema.tables WHERE table_schema = current_schema()",
                    "SELECT table_name, table_type FROM information_schema.tables WHERE table_schema = DATABASE()" };
            // The first query that runs without an exception wins and the loop stops. If all of
            // them fail, the table comes back empty and the callers return empty arrays.
            foreach (string sql in sqls)
            {
                try
                {
                    using (OdbcCommand cmd = new OdbcCommand(sql, pri_OdbcConn))
                    using (OdbcDataReader rd = cmd.ExecuteReader())
                    {
                        for (int i = 0; in_sTable != null && i < rd.FieldCount; i++)
                        {
                            // Each field becomes one row, with the table name at position 2 and
                            // the field name at position 3. Trailing spaces and NUL characters are
                            // trimmed from the name.
                            dtbl.Rows.Add(null, null, in_sTable, rd.GetName(i).TrimEnd(' ', '\0'));
                        }
                        while (in_sTable == null && rd.Read())
                        {
                            string type = System.Convert.ToString(rd.GetValue(1)).ToUpper();
                            // "BASE TABLE", as information_schema reports an ordinary table, is
                            // mapped to "TABLE" so GetTableName's type test matches. SQLite's
                            // "table" and "view" match after upper-casing.
                            dtbl.Rows.Add(null, null, System.Convert.ToString(rd.GetValue(0)), type == "BASE TABLE" ? "TABLE" : type);
                        }
                    }
                    break;
                }
                catch (System.Exception)
                {
                }
            }
            return dtbl;
        }

        /*--------------------------------------------------------
        // Fanction Summary : レコードリードに使用したデータベースのメモリを開放します。
        // Argument : NO ARGUMENT
        //--------------------------------------------------------
        */
        public void DataReadClose()
        {
            // Closes the reader opened by the last DataReadSet. The next DataReadSet replaces it
            // with a new one.
            pri_OdbcRead.Close();
        }

        /*--------------------------------------------------------
        // Fanction Summary : トランザクションの開始
        // Argument : NO ARGUMENT
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int BeginTran()
        {
            int iRc = 0;

            try
            {
                // The transaction is stored so DataCmdSet and DataAdapterSet attach it to later
                // commands on this connection, until Commit, Rollback or Close clears it.
                pri_OdbcTra = pri_OdbcConn.BeginTransaction();
                pub_sOdbcErrMsg = "";
            }
            catch (OdbcException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : トランザクションコミット
        // Argument : NO ARGUMENT
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int Commit()
        {
            int iRc = 0;

            try
            {
                // Without a prior BeginTran pri_OdbcTra is null, and this returns -1 with the
                // exception text.
                pri_OdbcTra.Commit();
                pub_sOdbcErrMsg = "";
            }
            catch (OdbcException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            finally
            {
                // Cleared even when Commit throws, so later commands run outside any transaction
                // and a new BeginTran can start one.
                pri_OdbcTra = null;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : トランザクションキャンセル
        // Argument : NO ARGUMENT
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int Rollback()
        {
            int iRc = 0;

            try
            {
                // Without a prior BeginTran pri_OdbcTra is null, and this returns -1 with the
                // exception text.
                pri_OdbcTra.Rollback();
                pub_sOdbcErrMsg = "";
            }
            catch (OdbcException ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            catch (System.Exception ex)
            {
                iRc = -1;
                pub_sOdbcErrMsg = ex.Message;
            }
            finally
            {
                // Cleared on every path, as in Commit, so no command built afterwards carries the
                // finished transaction.
                pri_OdbcTra = null;
            }
            return iRc;
        }
    }
}
