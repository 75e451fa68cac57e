/*
 * Drives frmCsv and frmDBSet through their private handlers by reflection, as a user's clicks
 * would, and checks the static MyClass state they leave behind. The constructor gives each test
 * its own temporary folder and, the first time, creates a frmMain whose folders all point into the
 * temp path. Dispose closes the database and restores spParameter and sFile, so later tests in the
 * MyClass collection start from known state. Call finds a method by name and argument count, and
 * Field reads a private field.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using My;
using PeldaRia;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// Joining data as a user does: the fixed-length layout panel in frmCsv, and reopening frmDBSet on a PostgreSQL project.
    /// </summary>
    [Collection("MyClass")]
    public class DataJoinTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance. The trailing "/" lets paths be built by plain
        /// concatenation, as in dir + "a.dat".
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pdj" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Saved so that Dispose can restore the driver list that the PostgreSQL test replaces.
        /// </summary>
        private readonly settingFile[] settings = MyClass.sFile;

        public DataJoinTests()
        {
            Directory.CreateDirectory(dir);
            // Only while MyClass.FrmObj is null: all four folders are set to one pdt/ folder in
            // the temp path, a Bin folder is created in it, and a frmMain is built.
            if (MyClass.FrmObj == null)
            {
                string b = Path.GetTempPath() + "pdt/";
                Directory.CreateDirectory(b + "Bin");
                MyClass.InstallFolder = MyClass.TempFolder = MyClass.AppDataFolder = MyClass.PersonalFolder = b;
                new frmMain();
            }
            MyClass.spParameter = new PeldaRiaParameter { AutoMode = 2 };   // errors go to err.txt, not to a dialog
        }

        public void Dispose()
        {
            if (MyClass.pub_Db != null) MyClass.pub_Db.Close();
            MyClass.pub_Db = null;
            MyClass.spParameter = new PeldaRiaParameter();
            MyClass.sFile = settings;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Matches on name and parameter count only, and takes the first such non-public instance
        /// method. Call(f, "btnSet_Click", null, EventArgs.Empty) therefore picks the two-parameter
        /// handler and passes the null through as given.
        /// </summary>
        private static object Call(Form f, string name, params object[] args)
        {
            foreach (MethodInfo m in f.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
                if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(f, args);
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// A wrong field name makes GetField return null, so the call throws NullReferenceException
        /// and fails the test.
        /// </summary>
        private static T Field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        // A new .dat opens the layout panel; after 更新 and 終了, DB作成 is offered and the values are trimmed.
        [Fact]
        public void FixedLengthLayoutPanelThenDbCreate()
        {
            // Each line is 12 bytes in Shift_JIS, with two 2-byte characters and two spaces per
            // column. The layout's byte columns 1-6 and 7-12 below therefore cut out "山田  " and
            // "東京  " exactly.
            File.WriteAllText(dir + "a.dat", "山田  東京  \r\n佐藤  大阪  \r\n", Encoding.GetEncoding(932));
            MyClass.MyProject = new myProject { dataFile = dir, mdbFile = "t.mdb", ExcelFile = dir + "a.dat" };
            // Emptied so that no earlier layout or field list carries into this test.
            MyClass.FixLengthFile = new setFixLengthFile[0];
            MyClass.objSetDataKojin = new setData[0];
            MyClass.objSetImageKojin = new setImage[0];
            MyClass.objSetBarcodeKojin = new setBarcode[0];
            using (frmCsv f = new frmCsv { pub_iPat = 0 })
            {
                Call(f, "LoadData", 0);   // what the first Activated does
                DataGridView layout = Field<DataGridView>(f, "dataGridView");
                layout.Rows.Add("1", "6", "氏名");
                layout.Rows.Add("7", "12", "県");
                Call(f, "btnSet_Click", null, EventArgs.Empty);
                // 更新 with a blank row (追加) keeps the layout it last took.
                layout.Rows.Insert(0, 1);
                Call(f, "btnSet_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "氏名", "県" }, MyClass.FixLengthFile.Select(x => x.ColName));
                layout.Rows.RemoveAt(0);
                Call(f, "btnEnd1_Click", null, EventArgs.Empty);
                Assert.True(Field<Button>(f, "btnGet").Enabled);
                // Columns 1 and 2 hold the two layout fields, with their trailing spaces trimmed;
                // column 0 is not checked.
                DataTable t = Field<DataTable>(f, "pri_dataTable");
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal(new object[] { "佐藤", "大阪" }, new[] { t.Rows[1][1], t.Rows[1][2] });
            }
        }

        // A barcode column whose kind is changed in the header (%Bc03 to %Bc05) takes the new kind, and ﾃﾞｰﾀｺﾋﾟｰ copies it.
        [Fact]
        public void BarcodeKindChangedInTheHeaderIsTaken()
        {
            File.WriteAllText(dir + "a.csv", "氏名,%Bc05CODE\r\n山田,1234\r\n", Encoding.GetEncoding(932));
            MyClass.MyProject = new myProject { dataFile = dir, mdbFile = "t.mdb", ExcelFile = dir + "a.csv" };
            MyClass.objSetDataKojin = new[] { new setData { str = "氏名" } };
            MyClass.objSetImageKojin = new setImage[0];
            MyClass.objSetBarcodeKojin = new[] { new setBarcode { str = "CODE", Kind = 3 } };
            Assert.Equal(0, AppDB.OleDbProOpen());
            // Deleted first, so the assertion at the end shows that nothing wrote an error during
            // the import and copy.
            File.Delete(MyClass.TempFolder + ClassConst.ERR);
            using (frmCsv f = new frmCsv { pub_iPat = 1 })
            {
                Call(f, "LoadData", 0);
                Call(f, "btnGet_Click");
                Call(f, "btnMove_Click");
            }
            Assert.Equal(5, MyClass.objSetBarcodeKojin[0].Kind);
            Assert.False(File.Exists(MyClass.TempFolder + ClassConst.ERR));
        }

        // Reopening the database dialog reconnects with the saved driver and port; a failed open keeps the working connection.
        // Needs PostgreSQL as .ci/databases.sh makes it.
        [Fact]
        public void PostgreSqlProjectReopensDatabaseDialog()
        {
            const string conn = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Database=peldaria;UID=peldaria;PWD=peldaria;Port=5432";
            MyClass.MyProject = new myProject { ExcelFile = "@", DbConnKind = (int)ADOProvider.ODBC, dataFile = dir };
            // The list in Bin/SetFile.xml beside the test assembly replaces sFile; Dispose puts
            // the saved list back.
            Serialize.MyDeSerialize(out MyClass.sFile, Path.GetDirectoryName(GetType().Assembly.Location) + "/Bin/SetFile.xml");   // the shipped driver list
            MyClass.MyProject.DbConn = new[] { conn, "PostgreSQL", "peldaria", "peldaria", "127.0.0.1", "peldaria" };
            Assert.Equal(0, AppDB.OleDbProOpen(conn));
            // Dropped and recreated so the table holds exactly the two rows below.
            MyClass.pub_Db.DataExecNonQuery("DROP TABLE IF EXISTS t15_join");
            MyClass.pub_Db.DataExecNonQuery("CREATE TABLE t15_join (name VARCHAR(20))");
            MyClass.pub_Db.DataExecNonQuery("INSERT INTO t15_join VALUES ('山田'),('佐藤')");
            // Only 佐藤 matches, so the extraction at the end must return one record.
            MyClass.DBData = new DatabaseData { SqlRead = "SELECT A.name FROM t15_join AS A WHERE A.name = '佐藤'" };
            MyClass.objSetDataKojin = new[] { new setData { str = "A.name" } };
            MyClass.objSetImageKojin = new setImage[0];
            MyClass.objSetBarcodeKojin = new setBarcode[0];
            using (frmDBSet f = new frmDBSet { pub_iPat = 1 })
            {
                Call(f, "frmDBSet_Load");
                Assert.Equal("PostgreSQL Unicode", Field<ComboBox>(f, "cmbODBC").Text);
            }
            // -1 for the unknown driver, yet the extraction after it still reads 佐藤 through the
            // connection opened earlier.
            Assert.Equal(-1, AppDB.OleDbProOpen("Driver={NoSuchDriver}"));
            Assert.Equal(1, AppDB.DbExtraction(null));
            Assert.Equal("佐藤", MyClass.dbKojinInput.dbKojinData[0, 0]);
        }
    }
}
