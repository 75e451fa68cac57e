/*
 * Imports three records from CSV, Excel, fixed-length and XML files through frmCsv, using its
 * unattended path, into a local store. It then filters and sorts them with AppDB.DbExtraction.
 * Other tests check page breaks on a sort-key change, reading from external databases over ODBC,
 * and logging of failed connections. All of these work on static MyClass state, so each test sets
 * every field it depends on, and the shared collection keeps them from running in parallel with
 * other classes that use MyClass. Each instance gets a fresh folder, which Dispose deletes after
 * closing the database.
 */
using System;
using System.IO;
using System.Text;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// Record data: each file kind imported by frmCsv into the local store, an external database, a wrong connection.
    /// </summary>
    [Collection("MyClass")]
    public class DataTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder unique per test, and the trailing "/" lets file names be
        /// appended by concatenation.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdt" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Two of the three rows are in 東京, so extraction by 県 expects 2.
        /// </summary>
        private static readonly string[][] rows = { new[] { "山田", "東京" }, new[] { "佐藤", "大阪" }, new[] { "鈴木", "東京" } };

        public DataTests()
        {
            Directory.CreateDirectory(dir);
            // The frmMain set-up runs only while MyClass.FrmObj is null, with every folder pointed
            // at one temporary folder that has a Bin subfolder.
            if (MyClass.FrmObj == null)
            {
                string b = Path.GetTempPath() + "pdt/";
                Directory.CreateDirectory(b + "Bin");
                MyClass.InstallFolder = MyClass.TempFolder = MyClass.AppDataFolder = MyClass.PersonalFolder = b;
                new frmMain();
            }
            // spParameter is reset for each test, so an AutoMode set by one test does not carry
            // over.
            MyClass.spParameter = new PeldaRiaParameter();
        }

        public void Dispose()
        {
            // The database is closed and cleared so that the next test opens its own.
            if (MyClass.pub_Db != null) MyClass.pub_Db.Close();
            MyClass.pub_Db = null;
            Directory.Delete(dir, true);
        }

        // frmCsv's unattended path (DB作成 + ｺﾋﾟｰ), then 県 = 東京 sorted by 氏名 descending.
        private void ImportAndExtract(string file)
        {
            MyClass.MyProject = new myProject { dataFile = dir, mdbFile = "t.mdb", ExcelFile = file };
            MyClass.objSetDataKojin = new setData[0];
            MyClass.objSetImageKojin = new setImage[0];
            MyClass.objSetBarcodeKojin = new setBarcode[0];
            MyClass.objDb = new dbCondition();
            MyClass.AutoManualOpen = true;
            Assert.Equal(0, AppDB.OleDbProOpen());
            // Reading Handle creates the window without showing it. With AutoManualOpen set, that
            // is enough for frmCsv to import unattended before the form is disposed.
            using (frmCsv f = new frmCsv { pub_iPat = 0 }) { IntPtr h = f.Handle; }
            MyClass.AutoManualOpen = false;
            // The header row is not counted, so three records remain.
            Assert.Equal(3, MyClass.RealRecCount);
            MyClass.objDb.patStr[0] = "県";
            MyClass.objDb.patData[0] = "東京";
            MyClass.objDb.sortpatStr[0] = "氏名";
            MyClass.objDb.sortpat_SelIndex[0] = 1;
            // Two rows have 県 = 東京, and sorting them by 氏名 in descending order puts 鈴木 ahead of
            // 山田.
            Assert.Equal(2, AppDB.DbExtraction(null));
            Assert.Equal("鈴木", MyClass.dbKojinInput.dbKojinData[0, 0]);
            Assert.Equal("山田", MyClass.dbKojinInput.dbKojinData[1, 0]);
            Assert.Equal("東京", MyClass.dbKojinInput.dbKojinData[1, 1]);
        }

        [Fact]
        public void CsvFile()
        {
            string f = dir + "a.csv";
            StringBuilder sb = new StringBuilder("氏名,県\r\n");
            foreach (string[] r in rows) sb.Append(r[0] + "," + r[1] + "\r\n");
            // The file is written in code page 932, Shift-JIS.
            File.WriteAllText(f, sb.ToString(), Encoding.GetEncoding(932));
            ImportAndExtract(f);
        }

        [Fact]
        public void ExcelFile()
        {
            string f = dir + "a.xlsx";
            NPOI.XSSF.UserModel.XSSFWorkbook wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.SS.UserModel.ISheet sh = wb.CreateSheet("S");
            sh.CreateRow(0).CreateCell(0).SetCellValue("氏名");
            sh.GetRow(0).CreateCell(1).SetCellValue("県");
            for (int i = 0; i < rows.Length; i++)
            {
                sh.CreateRow(i + 1).CreateCell(0).SetCellValue(rows[i][0]);
                sh.GetRow(i + 1).CreateCell(1).SetCellValue(rows[i][1]);
            }
            using (FileStream fs = File.Create(f)) wb.Write(fs);
            ImportAndExtract(f);
        }

        [Fact]
        public void FixedLengthFile()
        {
            string f = dir + "a.dat";
            StringBuilder sb = new StringBuilder();
            foreach (string[] r in rows) sb.Append(r[0] + r[1] + "\r\n");
            File.WriteAllText(f, sb.ToString(), Encoding.GetEncoding(932));
            // Each name and each prefecture is two kanji, or 4 bytes in Shift-JIS, so the columns
            // are bytes 1–4 and 5–8. There is no header row; ColName names the columns.
            MyClass.FixLengthFile = new[] {
                new setFixLengthFile { Start = 1, End = 4, ColName = "氏名" },
                new setFixLengthFile { Start = 5, End = 8, ColName = "県" } };
            ImportAndExtract(f);
        }

        [Fact]
        public void XmlFile()
        {
            string f = dir + "a.xml";
            // The header record names the columns, and each row becomes one XMLReadRecord.
            XMLReadFile x = new XMLReadFile { Header = new XMLReadRecord { Data = new[] { "氏名", "県" } }, Rec = new XMLReadRecord[rows.Length] };
            for (int i = 0; i < rows.Length; i++) x.Rec[i] = new XMLReadRecord { Data = rows[i] };
            Assert.Equal(0, Serialize.MySerialize(x, f));
            ImportAndExtract(f);
        }

        [Fact]
        public void SortKeyChangeStartsNewPage()
        {
            MyClass.MyProject = new myProject { dataFile = dir, mdbFile = "t.mdb", ExcelFile = dir + "a.csv", PageRecordCnt = 2 };
            MyClass.objSetDataKojin = new[] { new setData { str = "氏名" }, new setData { str = "県" }, new setData { str = "点" } };
            MyClass.objSetImageKojin = new setImage[0];
            MyClass.objSetBarcodeKojin = new setBarcode[0];
            Assert.Equal(0, AppDB.OleDbProOpen());
            Assert.Equal(0, AppDB.MdbCreateTable(MyClass.pub_Db, MyClass.objSetDataKojin, MyClass.objSetImageKojin, MyClass.objSetBarcodeKojin));
            for (int i = 0; i < rows.Length; i++)
                MyClass.pub_Db.DataExecNonQuery("INSERT INTO T_EVERYBODY VALUES (" + i + ",'" + rows[i][0] + "','" + rows[i][1] + "'," + (i + 1) + ")");
            MyClass.objDb = new dbCondition();
            MyClass.objDb.sortpatStr[0] = "県";
            // With two records per page, the single 大阪 record leaves slot 1 blank and invalid, so
            // 東京 starts at slot 2. That makes 4 slots while the extracted count stays 3.
            MyClass.objDb.sortPatChgPage[0] = true;
            Assert.Equal(3, AppDB.DbExtraction(null));
            // 大阪 | (blank) || 東京 山田 (group top) | 東京 鈴木 (group end)
            Assert.Equal(4, MyClass.AllRecCount);
            Assert.False(MyClass.dbKojinInput.yuko[1]);
            Assert.Equal(new short[] { 1, 2 }, new[] { MyClass.dbKojinInput.dbKojinDetail[2].GROUPOUTPAGE[0], MyClass.dbKojinInput.dbKojinDetail[3].GROUPOUTPAGE[0] });
            // A group total takes the group's last record, also where it is the last of all: 山田 1 + 鈴木 3.
            Assert.Equal(4, LabelOption.CalcSumAve(new setData { OutPage = 1, GroupCol = 0 }, new frmCalc.OperatorAnaly { Index = 2, FuncString = "SUM" }, 2));
        }

        // SQLite stands for any ODBC database; PostgreSQL and MariaDB need the services and DSN .ci/run sets up.
        [Theory]
        [InlineData("Driver={SQLite3};Database=/tmp/peldaria_ext.db")]
        [InlineData("Driver={PostgreSQL Unicode};Server=127.0.0.1;Database=peldaria;UID=peldaria;PWD=peldaria;Port=5432")]
        [InlineData("DSN=peldaria_mariadb;UID=peldaria;PWD=peldaria")]
        public void ExternalDatabaseThroughOdbc(string conn)
        {
            MyClass.MyProject = new myProject { ExcelFile = "@", DbConnKind = (int)ADOProvider.ODBC };
            MyClass.spParameter.AutoMode = 2;   // a failure goes to err.txt, not to a message box
            Assert.Equal(0, AppDB.OleDbProOpen(conn));
            MyDB.MyOleDbOdbc db = MyClass.pub_Db;
            // The view is dropped before the table it reads, and everything is dropped first so
            // that a database kept between runs starts empty.
            db.DataExecNonQuery("DROP VIEW IF EXISTS tokyo");
            db.DataExecNonQuery("DROP TABLE IF EXISTS member");
            db.DataExecNonQuery("DROP TABLE IF EXISTS photo");
            db.DataExecNonQuery("CREATE TABLE member (id INTEGER, name VARCHAR(20), pref VARCHAR(20))");
            db.DataExecNonQuery("CREATE TABLE photo (id INTEGER, img VARCHAR(20))");
            db.DataExecNonQuery("CREATE VIEW tokyo AS SELECT * FROM member WHERE pref = '東京'");
            for (int i = 0; i < rows.Length; i++)
            {
                db.DataExecNonQuery("INSERT INTO member VALUES (" + i + ",'" + rows[i][0] + "','" + rows[i][1] + "')");
                db.DataExecNonQuery("INSERT INTO photo VALUES (" + i + ",'p" + i + ".png')");
            }
            // Asked for tables, GetTableName returns member but not the view tokyo. Asked for
            // views, it returns tokyo.
            Assert.Contains("member", db.GetTableName("", (byte)myDBGetKind.Table));
            Assert.DoesNotContain("tokyo", db.GetTableName("", (byte)myDBGetKind.Table));
            Assert.Contains("tokyo", db.GetTableName("", (byte)myDBGetKind.View));
            Assert.Equal(new[] { "id", "name", "pref" }, db.GetColumnName("member"));
            MyClass.DBData = new DatabaseData();
            // Sorting by pref and then name puts 大阪's 佐藤 first. Under 東京, 山田 comes before 鈴木, so
            // row 2 carries p2.png.
            MyClass.DBData.SqlRead = "SELECT A.name,A.pref,B.img FROM ( member AS A LEFT JOIN photo AS B ON ( A.id = B.id ) ) ORDER BY A.pref,A.name";
            // These names choose which query columns go to text data and which one goes to image
            // data in dbKojinImage.
            MyClass.objSetDataKojin = new[] { new setData { str = "name" }, new setData { str = "pref" } };
            MyClass.objSetImageKojin = new[] { new setImage { str = "img" } };
            MyClass.objSetBarcodeKojin = new setBarcode[0];
            Assert.Equal(3, AppDB.DbExtraction(null));
            Assert.Equal("佐藤", MyClass.dbKojinInput.dbKojinData[0, 0]);
            Assert.Equal("p2.png", MyClass.dbKojinImage.dbKojinData[2, 0]);
        }

        [Fact]
        public void WrongConnectionIsReported()
        {
            // Unattended, so ExceptionMessageBox writes to TempFolder\err.txt instead of a dialog.
            MyClass.spParameter.AutoMode = 2;
            // The log is deleted first so that only this test's failures are counted.
            string ef = MyClass.TempFolder + ClassConst.ERR;
            File.Delete(ef);
            MyClass.MyProject = new myProject { ExcelFile = "@", DbConnKind = (int)ADOProvider.ODBC };
            Assert.Equal(-1, AppDB.OleDbProOpen("Driver={NoSuchDriver};Server=127.0.0.1"));
            // The second failure goes through the OLEDB kind.
            MyClass.MyProject.DbConnKind = (int)ADOProvider.OLEDB;
            Assert.Equal(-1, AppDB.OleDbProOpen("Provider=SQLOLEDB;Data Source=127.0.0.1;Initial Catalog=x"));
            string[] err = File.ReadAllLines(ef);
            // Each failed open writes one line: one for ODBC and one for OLEDB.
            Assert.Equal(2, err.Length);
            Assert.Contains("NoSuchDriver", err[0]);
        }
    }
}
