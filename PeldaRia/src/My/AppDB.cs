/*
 * Opens the application's database and loads records for output. OleDbProOpen chooses the
 * provider, turning an Access file into a SQLite copy read over ODBC, and DbOpen replaces the
 * connection held in MyClass.pub_Db. MdbCreateTable rebuilds three work tables with one TEXT
 * column per field. DbExtraction and DbSet both go through DbRead, which builds or takes the
 * query, reads the rows and passes them to Store. Store lays the rows onto pages, padding with
 * blank records where a page-break key changes, and publishes the results in MyClass. Failures in
 * these paths are shown with ExceptionMessageBox and return -1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PeldaRia;

namespace My
{
    /// <summary>
    /// データベース接続・ワークテーブル作成・レコード取得
    /// </summary>
    public static class AppDB
    {
        /// <summary>
        /// ローカルDB（SQLite）の ODBC 接続文字列
        /// </summary>
        private const string LOCALCONN = "Driver={SQLite3};Database=";

        /// <summary>
        /// 外部データベースを開きます（0:成功）
        /// </summary>
        public static int OleDbProOpen(string in_sConn)
        {
            int pat = MyClass.MyProject.DbConnKind;
            string conn = in_sConn;

            if (pat == (int)ADOProvider.OLEDB)
            {
                // OLE DB は Mono では使えない。Access ファイルは SQLite の写しを ODBC で開く
                string src = ConnValue(in_sConn, "Data Source");
                string ext = Path.GetExtension(src).ToLower();
                if (ext != ".mdb" && ext != ".accdb")
                {
                    MyClass.ExceptionMessageBox(0, "OLE DB接続はこの環境では使用できません（Accessファイルを除く）", "AppDB.OleDbProOpen", "", MessageBoxIcon.Hand);
                    return -1;
                }
                conn = AccessToSqlite(src);
                if (conn == null) return -1;
                // After conversion, the connection string points at the SQLite copy, so the ODBC
                // provider is used.
                pat = (int)ADOProvider.ODBC;
            }
            return DbOpen(pat, conn);
        }

        /// <summary>
        /// プロジェクトのローカルDB（dataFile + mdbFile）を開きます（0:成功）
        /// </summary>
        public static int OleDbProOpen()
        {
            // The local database path is dataFile and mdbFile joined with no separator.
            return DbOpen((int)ADOProvider.ODBC, LOCALCONN + LocalPath(MyClass.MyProject.dataFile + MyClass.MyProject.mdbFile));
        }

        private static int DbOpen(int in_pat, string in_sConn)
        {
            MyDB.MyOleDbOdbc db = new MyDB.MyOleDbOdbc(in_pat);
            if (db.Open(in_sConn) != 0)
            {
                MyClass.ExceptionMessageBox(0, db.pub_sErrMsg, "AppDB.OleDbProOpen", "", MessageBoxIcon.Hand);
                return -1;
            }
            // The new connection opens before the old one closes, so a failed open leaves the
            // previous pub_Db in place.
            if (MyClass.pub_Db != null) MyClass.pub_Db.Close();
            MyClass.pub_Db = db;
            return 0;
        }

        private static string LocalPath(string in_sPath)
        {
            // Backslashes become slashes only where '/' is the directory separator.
            return Path.DirectorySeparatorChar == '/' ? in_sPath.Replace('\\', '/') : in_sPath;
        }

        public static string ConnValue(string in_sConn, string in_sKey)
        {
            foreach (string s in in_sConn.Split(';'))
            {
                int i = s.IndexOf('=');
                // i > 0 skips pieces with no '=' or a leading '='. Keys match case-insensitively
                // and the first match wins, so "Provider=X; Data Source = C:\a.mdb" gives
                // "C:\a.mdb" for "data source".
                if (i > 0 && s.Substring(0, i).Trim().Equals(in_sKey, StringComparison.OrdinalIgnoreCase))
                    return s.Substring(i + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Access ファイルを mdbtools で SQLite ファイルに写し、その接続文字列を返します（失敗時 null）
        /// </summary>
        private static string AccessToSqlite(string in_sFile)
        {
            string file = LocalPath(in_sFile);
            // "sales.accdb" becomes TempFolder + "sales.sqlite". The two are concatenated
            // directly, so TempFolder must end with a separator.
            string db = LocalPath(MyClass.TempFolder) + Path.GetFileNameWithoutExtension(file) + ".sqlite";
            MyDB.MyOleDbOdbc dbs = new MyDB.MyOleDbOdbc((int)ADOProvider.ODBC);
            try
            {
                // Any earlier copy is deleted, so the tables are rebuilt from an empty file.
                if (File.Exists(db)) File.Delete(db);
                if (dbs.Open(LOCALCONN + db) != 0) throw new Exception(dbs.pub_sErrMsg);
                // The schema and all inserts run inside one transaction, committed only after
                // every statement succeeds.
                dbs.BeginTran();
                string sql = "";
                foreach (string s in Run("mdb-schema", file, "sqlite").Split('\n'))
                {
                    // Comment lines from mdb-schema are dropped so they do not merge into the
                    // statements split out below.
                    if (!s.TrimStart().StartsWith("--")) sql += s + "\n";
                }
                foreach (string t in Run("mdb-tables", "-1", file).Split('\n'))
                {
                    // mdb-tables -1 lists one table name per line. For each table, mdb-export -I
                    // sqlite writes INSERT statements that are added to the same script.
                    if (t.Trim() != "") sql += Run("mdb-export", "-I", "sqlite", "-q", "'", file, t.Trim());
                }
                // Statements are cut at a semicolon that ends a line, and blank pieces are
                // skipped.
                foreach (string s in sql.Split(new string[] { ";\n" }, StringSplitOptions.None))
                {
                    if (s.Trim() != "" && dbs.DataExecNonQuery(s) == -1) throw new Exception(dbs.pub_sErrMsg);
                }
                if (dbs.Commit() != 0) throw new Exception(dbs.pub_sErrMsg);
                return LOCALCONN + db;
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "AppDB.AccessToSqlite", in_sFile, MessageBoxIcon.Hand);
                return null;
            }
            finally
            {
                // The copy's connection is closed on every path; DbOpen reopens it from the
                // returned string.
                dbs.Close();
            }
        }

        private static string Run(string in_sExe, params string[] in_sArg)
        {
            // Each argument is wrapped in double quotes: ("-1", f) becomes "-1" "f".
            ProcessStartInfo psi = new ProcessStartInfo(in_sExe, "\"" + string.Join("\" \"", in_sArg) + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = System.Text.Encoding.UTF8;
            using (Process p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit code throws with the stderr text, which AccessToSqlite catches
                // and shows.
                if (p.ExitCode != 0) throw new Exception(in_sExe + ": " + err);
                return s;
            }
        }

        private static string Quote(string in_sName)
        {
            // a"b becomes "a""b", so field names can serve as SQL identifiers.
            return "\"" + in_sName.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// ワークテーブル T_EVERYBODY / T_EVERYBODY1 / T_EVERYBODY2 を作り直します（0:成功、-1:失敗）
        /// </summary>
        public static int MdbCreateTable(MyDB.MyOleDbOdbc in_Db, setData[] in_Data, setImage[] in_Image, setBarcode[] in_Barcode)
        {
            try
            {
                // With no connection given, the project's local database is opened and then used.
                if (in_Db == null)
                {
                    if (OleDbProOpen() != 0) return -1;
                    in_Db = MyClass.pub_Db;
                }
                string[] tbl = { "T_EVERYBODY", "T_EVERYBODY1", "T_EVERYBODY2" };
                string[] col = { "", "", "" };
                // Fields Name and Zip give CREATE TABLE T_EVERYBODY (ID INTEGER PRIMARY KEY,"Name"
                // TEXT,"Zip" TEXT). Images go to T_EVERYBODY1 and barcodes to T_EVERYBODY2.
                foreach (setData d in in_Data) col[0] += "," + Quote(d.str) + " TEXT";
                foreach (setImage d in in_Image) col[1] += "," + Quote(d.str) + " TEXT";
                foreach (setBarcode d in in_Barcode) col[2] += "," + Quote(d.str) + " TEXT";
                for (int i = 0; i < tbl.Length; i++)
                {
                    if (in_Db.DataExecNonQuery("DROP TABLE IF EXISTS " + tbl[i]) == -1
                        || in_Db.DataExecNonQuery("CREATE TABLE " + tbl[i] + " (ID INTEGER PRIMARY KEY" + col[i] + ")") == -1)
                    {
                        throw new Exception(in_Db.pub_sErrMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "AppDB.MdbCreateTable", "", MessageBoxIcon.Hand);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 抽出条件でレコードを取り出し dbKojinInput/Image/Barcode に格納します（件数、-1:エラー）
        /// </summary>
        public static int DbExtraction(Form in_Form)
        {
            // Reads without the periodic stop check that DbSet uses.
            return DbRead(false);
        }

        /// <summary>
        /// プロジェクトを開いた時のレコード取得（件数、-1:エラー・中止）
        /// </summary>
        public static int DbSet(Form in_Form)
        {
            return DbRead(true);
        }

        private static int DbRead(bool in_bStop)
        {
            int nData = MyClass.objSetDataKojin.Length;
            int nImage = MyClass.objSetImageKojin.Length;
            int nBar = MyClass.objSetBarcodeKojin.Length;
            // ExcelFile "@" selects the external query. Each row then holds the data, image and
            // barcode columns together, with no ID column.
            bool ext = MyClass.MyProject.ExcelFile == "@";
            List<object> prm = new List<object>();
            List<int> keys = new List<int>();
            List<bool> chg = new List<bool>();
            string sql;

            try
            {
                if (ext)
                {
                    // A non-empty Sql takes precedence over SqlRead.
                    sql = MyClass.DBData.Sql != "" ? MyClass.DBData.Sql : MyClass.DBData.SqlRead;
                    DatabaseData.CheckListSort sort = MyClass.DBData.ListSort;
                    // Sort indexes are 1-based. Collection stops at the first entry that is 0 or
                    // beyond nData. A missing Checked flag counts as false.
                    for (int i = 0; i < sort.sortpatSelIndex.Length && sort.sortpatSelIndex[i] > 0 && sort.sortpatSelIndex[i] <= nData; i++)
                    {
                        keys.Add(sort.sortpatSelIndex[i] - 1);
                        chg.Add(sort.Checked.Length > i && sort.Checked[i]);
                    }
                }
                else if (MyClass.objDb.Choice)
                {
                    // The stored SQL is run with no parameters. Its rows are read like local ones,
                    // with the ID first and then nData fields.
                    sql = MyClass.objDb.SQL;
                }
                else
                {
                    sql = LocalSql(prm, keys, chg);
                }

                List<string[]> rec = new List<string[]>();
                List<int> ids = new List<int>();
                // External rows hold nData+nImage+nBar columns; local rows hold the ID plus nData.
                int nCol = ext ? nData + nImage + nBar : nData + 1;
                if (MyClass.pub_Db.DataReadSet(sql, prm.ToArray()) != 0)
                {
                    throw new Exception(MyClass.pub_Db.pub_sErrMsg);
                }
                try
                {
                    while (MyClass.pub_Db.DataRead())
                    {
                        string[] r = new string[nCol];
                        for (int i = 0; i < nCol; i++)
                        {
                            object val;
                            // A column that DataGet cannot read becomes "".
                            r[i] = MyClass.pub_Db.DataGet(i, out val) == 0 ? Convert.ToString(val) : "";
                        }
                        if (ext)
                        {
                            // External rows have no ID, so they are numbered 1, 2, … in read
                            // order.
                            ids.Add(rec.Count + 1);
                            rec.Add(r);
                        }
                        else
                        {
                            int id;
                            // An ID that does not parse becomes 0.
                            int.TryParse(r[0], out id);
                            ids.Add(id);
                            string[] d = new string[nData];
                            Array.Copy(r, 1, d, 0, nData);
                            rec.Add(d);
                        }
                        // Every 100 rows, pending UI messages are processed so a stop request can
                        // set DbStop. The request is then cleared and -1 is returned before Store,
                        // leaving the earlier MyClass data as it was.
                        if (in_bStop && rec.Count % 100 == 0)
                        {
                            Application.DoEvents();
                            if (MyClass.DbStop == 1)
                            {
                                MyClass.DbStop = 0;
                                return -1;
                            }
                        }
                    }
                }
                finally
                {
                    MyClass.pub_Db.DataReadClose();
                }

                Dictionary<int, string[]> img = null, bar = null;
                if (!ext)
                {
                    // In local mode, image and barcode values come from the work tables, looked up
                    // by ID.
                    img = ReadById("T_EVERYBODY1", nImage);
                    bar = ReadById("T_EVERYBODY2", nBar);
                }
                Store(rec, ids, keys, chg, nData, nImage, nBar, img, bar);
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "AppDB.DbExtraction", "", MessageBoxIcon.Hand);
                return -1;
            }
            // The count excludes the blank records added for page breaks.
            return MyClass.RealRecCount;
        }

        /// <summary>
        /// ローカルDBの抽出SQL（条件値はパラメータ）を作り、objDb.SQLCodition に表示用の条件を入れます
        /// </summary>
        private static string LocalSql(List<object> in_prm, List<int> in_keys, List<bool> in_chg)
        {
            dbCondition c = MyClass.objDb;
            string where = "", disp = "", order = "";
            for (int i = 0; i < c.patStr.Length; i++)
            {
                if (c.patStr[i] == "") continue;
                if (where != "")
                {
                    // The joiner comes from andOr[i-1], the entry before this index. With patStr
                    // ["City","","Zip"] and andOr[1] = 1, the clause is "City" = ? OR "Zip" = ?.
                    string ao = c.andOr[i - 1] == 1 ? " OR " : " AND ";
                    where += ao;
                    disp += ao;
                }
                where += Quote(c.patStr[i]) + " = ?";
                disp += c.patStr[i] + " = '" + c.patData[i] + "'";
                // The values are bound as parameters, in the same order as the ?s. The quoted text
                // in disp is used only for display.
                in_prm.Add(c.patData[i]);
            }
            for (int i = 0; i < c.sortpatStr.Length; i++)
            {
                if (c.sortpatStr[i] == "") continue;
                // A sort on Name descending gives ORDER BY "Name" DESC,ID. The trailing comma is
                // kept because ID is always appended as the last key.
                order += Quote(c.sortpatStr[i]) + (c.sortpat_SelIndex[i] == 1 ? " DESC" : "") + ",";
                int k = Array.FindIndex(MyClass.objSetDataKojin, d => d.str == c.sortpatStr[i]);
                // A sort column that is not a data field still orders the rows but gives no
                // page-break key.
                if (k < 0) continue;
                in_keys.Add(k);
                in_chg.Add(c.sortPatChgPage[i]);
            }
            c.SQLCodition = (disp != "" ? "WHERE " + disp + " " : "") + (order != "" ? "ORDER BY " + order.TrimEnd(',') : "");
            string sql = "SELECT ID";
            foreach (setData d in MyClass.objSetDataKojin) sql += "," + Quote(d.str);
            return sql + " FROM T_EVERYBODY" + (where != "" ? " WHERE " + where : "") + " ORDER BY " + order + "ID";
        }

        private static Dictionary<int, string[]> ReadById(string in_sTable, int in_iCnt)
        {
            Dictionary<int, string[]> ret = new Dictionary<int, string[]>();
            // Zero columns yields an empty map without running a query.
            if (in_iCnt == 0) return ret;
            if (MyClass.pub_Db.DataReadSet("SELECT * FROM " + in_sTable) != 0)
            {
                throw new Exception(MyClass.pub_Db.pub_sErrMsg);
            }
            try
            {
                while (MyClass.pub_Db.DataRead())
                {
                    object val;
                    MyClass.pub_Db.DataGet(0, out val);
                    // Column 0 is the ID, and a repeated ID keeps the last row read.
                    int id = Convert.ToInt32(val);
                    string[] r = new string[in_iCnt];
                    for (int i = 0; i < in_iCnt; i++)
                    {
                        r[i] = MyClass.pub_Db.DataGet(i + 1, out val) == 0 ? Convert.ToString(val) : "";
                    }
                    ret[id] = r;
                }
            }
            finally
            {
                MyClass.pub_Db.DataReadClose();
            }
            return ret;
        }

        /// <summary>
        /// 読んだレコードを格納します。改ページ指定のソートキーが変わると空レコードで頁を埋めます
        /// </summary>
        private static void Store(List<string[]> in_rec, List<int> in_ids, List<int> in_keys, List<bool> in_chg,
            int nData, int nImage, int nBar, Dictionary<int, string[]> in_img, Dictionary<int, string[]> in_bar)
        {
            // A PageRecordCnt below 1 is treated as 1.
            int pageCnt = Math.Max(1, MyClass.MyProject.PageRecordCnt);
            int n = in_rec.Count;
            // 前レコードと何番目のソートキーで変わったか（先頭・末尾の後 -1、変化なし MaxValue）
            int[] diff = new int[n + 1];
            for (int r = 0; r <= n; r++)
            {
                diff[r] = (r == 0 || r == n) ? -1 : int.MaxValue;
                // With keys [Pref, City] and rows (A,x), (A,y), (B,y), diff is [-1, 1, 0, -1].
                for (int k = 0; r > 0 && r < n && k < in_keys.Count; k++)
                {
                    if (in_rec[r][in_keys[k]] != in_rec[r - 1][in_keys[k]]) { diff[r] = k; break; }
                }
            }
            List<int> pos = new List<int>();    // 実レコード番号（-1 = 改ページ用の空レコード）
            for (int r = 0; r < n; r++)
            {
                bool brk = false;
                for (int k = 0; r > 0 && k < in_chg.Count; k++)
                {
                    // A break comes before row r when some key k with its flag set has diff[r] <=
                    // k. A change in an earlier key therefore also breaks on a later flagged key.
                    if (in_chg[k] && diff[r] <= k) brk = true;
                }
                while (brk && pos.Count % pageCnt != 0) pos.Add(-1);
                pos.Add(r);
            }

            int all = pos.Count;
            DBKojin inp = new DBKojin();
            inp.dbKojinData = new string[all, nData];
            inp.yuko = new bool[all];
            inp.meisiYuko = new bool[all];
            inp.dbKojinDetail = new DBKojinDetail[all];
            DBKojin image = new DBKojin { dbKojinData = new string[all, nImage], yuko = new bool[all] };
            DBKojin barcode = new DBKojin { dbKojinData = new string[all, nBar], yuko = new bool[all] };
            for (int p = 0; p < all; p++)
            {
                int r = pos[p];
                DBKojinDetail det = new DBKojinDetail();
                // Entry 5 with pageCnt 4 lands on page 1, slot 1.
                det.Page = p / pageCnt;
                det.PageInId = p % pageCnt;
                inp.dbKojinDetail[p] = det;
                string[] im = null, bc = null;
                // in_img is null in external mode, where the image and barcode values follow the
                // data columns in the same row.
                if (r >= 0 && in_img != null)
                {
                    in_img.TryGetValue(in_ids[r], out im);
                    in_bar.TryGetValue(in_ids[r], out bc);
                }
                for (int i = 0; i < nData; i++) inp.dbKojinData[p, i] = r < 0 ? "" : in_rec[r][i];
                for (int i = 0; i < nImage; i++) image.dbKojinData[p, i] = r < 0 ? "" : in_img == null ? in_rec[r][nData + i] : im == null ? "" : im[i];
                for (int i = 0; i < nBar; i++) barcode.dbKojinData[p, i] = r < 0 ? "" : in_img == null ? in_rec[r][nData + nImage + i] : bc == null ? "" : bc[i];
                // Blank entries keep yuko false and no Id.
                if (r < 0) continue;
                inp.yuko[p] = image.yuko[p] = barcode.yuko[p] = true;
                // Id is the 1-based record number in read order; RecId is the database ID.
                det.Id = r + 1;
                det.RecId = in_ids[r];
                // グループの先頭 1、終わり 2、途中 0、先頭かつ終わり -1
                for (int g = 0; g < det.GROUPOUTPAGE.Length; g++)
                {
                    // With diff [-1, 1, 0, -1] at level 0, the flags for the three rows are 1, 2
                    // and -1.
                    bool top = diff[r] <= g, end = diff[r + 1] <= g;
                    det.GROUPOUTPAGE[g] = (short)(top && end ? -1 : top ? 1 : end ? 2 : 0);
                }
            }
            MyClass.dbKojinInput = inp;
            MyClass.dbKojinImage = image;
            MyClass.dbKojinBarcode = barcode;
            // AllRecCount includes the blank padding entries; RealRecCount counts only the rows
            // read.
            MyClass.AllRecCount = all;
            MyClass.RealRecCount = n;
        }
    }
}
