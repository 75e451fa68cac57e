/*
 * Wraps one of two database backends, an OLE DB one or an ODBC one, and gives callers a single set
 * of methods over whichever was chosen by the constructor. Each public method forwards to the
 * backend field that is non-null, checking the OLE DB one first. It then copies that backend's
 * error text into pub_sErrMsg, so callers read errors from one place. The usual order is Open,
 * then DataReadSet, a DataRead loop with DataGet per column, DataReadClose and finally Close.
 * BeginTran, Commit and Rollback bracket DataExecNonQuery calls.
 */
using System.Data.OleDb;
using System.Data.Odbc;
using MyDB.OdbcDrv;
using MyDB.OleDbPro;

namespace MyDB
{
    /*-------------------------------------------------------
    // Program Name : MyOleDbOdbc
    // Program Summary : OleDB/ODBCを切り替えてデータベースを操作するクラス
    //--------------------------------------------------------
    */
    public class MyOleDbOdbc
    {
        /// <summary>
        /// At most one of these two fields is set, and only by the constructor; which one is
        /// non-null decides the branch taken in every method below.
        /// </summary>
        private MyOleDbPro pri_OleDbPro = null;
        private MyOdbcDrv pri_OdbcDrv = null;

        /// <summary>
        /// Refreshed from the active backend after each forwarded call, so it holds the outcome of
        /// the latest operation only. It stays null until the first call and is left unchanged when
        /// no backend exists.
        /// </summary>
        public string pub_sErrMsg;

        /// <summary>
        /// サーバーのデータベースを読込を指定します
        /// </summary>
        /// <param name="in_pat">0:OleDB 1:ODBC</param>
        public MyOleDbOdbc(int in_pat)
        {
            // Any in_pat other than 0 or 1 creates no backend, so later calls forward nothing and
            // return their starting values: -1, false, an empty array or "".
            if (in_pat == 0)
            {
                //OleDBによる読込
                pri_OleDbPro = new MyOleDbPro();
            }
            else if (in_pat == 1)
            {
                //ODBCによる読込
                pri_OdbcDrv = new MyOdbcDrv();
            }
        }

        /*--------------------------------------------------------
        // Fanction Summary : 変数をもとにデーターベースを開けます
        // Argument : in_sConn ( I ) ：データベース接続文字列 
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int Open(string in_sConn)
        {
            // Starts at -1 so an instance without a backend reports failure instead of success.
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.Open(in_sConn);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                // The ODBC backend clears its message when the connection opens, so a successful
                // Open also leaves pub_sErrMsg empty.
                iRc = pri_OdbcDrv.Open(in_sConn);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }

            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : データベースを閉じます
        // Argument : NO ARGUMENT 
        //--------------------------------------------------------
        */
        public void Close()
        {
            // Only the connection is closed; the backend object is kept, so Open may be called
            // again on this same instance.
            if (pri_OleDbPro != null)
            {
                pri_OleDbPro.Close();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                pri_OdbcDrv.Close();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }
        }

        /*--------------------------------------------------------
        // Fanction Summary : 読み込みをします
        // Argument : NO ARGUMENT
        // Return : 読込正常時の場合は、true
        //--------------------------------------------------------
        */
        public bool DataRead()
        {
            // Without a backend this stays false, which ends a caller's read loop before the first
            // row.
            bool Rc = false;

            if (pri_OleDbPro != null)
            {
                Rc = pri_OleDbPro.DataRead();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                Rc = pri_OdbcDrv.DataRead();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }

            return Rc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : 指定されたカラム番号の、object値を返します。
        // Argument : in_iNum ( I ) ：カラム番号
        // in_Data ( O ) ： 結果
        // Return : int  0：成功、-1：失敗、-999：NULLデータ
        //--------------------------------------------------------
        */
        public int DataGet(int in_iNum, out object in_Data)
        {
            int iRc = -1;
            // Callers get "" rather than null when no backend exists. The ODBC backend also hands
            // back "" for a NULL column, with -999 as the return code.
            in_Data = "";

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.DataGet(in_iNum, out in_Data);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.DataGet(in_iNum, out in_Data);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }
            return iRc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : レコードリードに使用したデータベースのメモリを開放します。
        // Argument : NO ARGUMENT
        //--------------------------------------------------------
        */
        public void DataReadClose()
        {
            if (pri_OleDbPro != null)
            {
                pri_OleDbPro.DataReadClose();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                pri_OdbcDrv.DataReadClose();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }
        }

        /*--------------------------------------------------------
        // Fanction Summary : 読み込み専用で、順方向に向かってのみレコードを返す場合
        // Argument : in_sSql ( I ) ：SQLステートメント 
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int DataReadSet(string in_sSql)
        {
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.DataReadSet(in_sSql);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.DataReadSet(in_sSql);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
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
            int iRc = -1;

            // Only the ODBC backend accepts parameters, so it is tested first here, unlike the
            // other methods.
            if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.DataReadSet(in_sSql, in_Param);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }
            else if (in_Param.Length == 0)
            {
                iRc = DataReadSet(in_sSql);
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
            // in_byKind is a bit mask: 1 asks for tables, 2 for views, 3 for both; without a
            // backend the caller gets this empty array.
            string[] Rc = new string[0];

            if (pri_OleDbPro != null)
            {
                Rc = pri_OleDbPro.GetTableName(in_sSchema, in_byKind);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                Rc = pri_OdbcDrv.GetTableName(in_sSchema, in_byKind);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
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
            string[] Rc = new string[0];

            if (pri_OleDbPro != null)
            {
                Rc = pri_OleDbPro.GetColumnName(in_sTable);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                Rc = pri_OdbcDrv.GetColumnName(in_sTable);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }

            return Rc;
        }

        /*--------------------------------------------------------
        // Fanction Summary : トランザクションの開始
        // Argument : NO ARGUMENT
        // Return : int  0：成功、-1：失敗
        //--------------------------------------------------------
        */
        public int BeginTran()
        {
            // With the ODBC backend, commands issued through DataReadSet and DataExecNonQuery
            // after this call run inside the transaction until Commit or Rollback.
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.BeginTran();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.BeginTran();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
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
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.Commit();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.Commit();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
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
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.Rollback();
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.Rollback();
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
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
            // The backend's affected-row count is passed through unchanged, so -1 stays the
            // failure value callers test for.
            int iRc = -1;

            if (pri_OleDbPro != null)
            {
                iRc = pri_OleDbPro.DataExecNonQuery(in_sSql);
                pub_sErrMsg = pri_OleDbPro.pub_sOleErrMsg;
            }
            else if (pri_OdbcDrv != null)
            {
                iRc = pri_OdbcDrv.DataExecNonQuery(in_sSql);
                pub_sErrMsg = pri_OdbcDrv.pub_sOdbcErrMsg;
            }

            return iRc;
        }
    }
}
