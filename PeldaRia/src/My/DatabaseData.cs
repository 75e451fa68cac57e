/*
 * Holds the settings for an external database as plain public fields, with three nested holder
 * types whose fields are parallel arrays. The two private helpers fill every slot of the 10 table
 * arrays and the 20 link arrays when the object is built. Readers can therefore index any of those
 * slots without meeting null.
 */
namespace My
{
    /// <summary>
    /// 外部データベースの設定（DatabaseSetFile.xml）
    /// </summary>
    public class DatabaseData
    {
        /// <summary>
        /// There are ten table slots. Every name starts as an empty string, and every ListTable
        /// entry is its own CheckList instance.
        /// </summary>
        public string[] TableName = NewStr(10);
        public CheckList[] ListTable = NewList(10);
        /// <summary>
        /// The six ListLink arrays all have 20 entries, so one index reaches the matching slot in
        /// each of them.
        /// </summary>
        public string[] ListLinkLeft = NewStr(20);
        public string[] ListLinkAliasLeft = NewStr(20);
        public string[] ListLinkTableLeft = NewStr(20);
        public string[] ListLinkRight = NewStr(20);
        public string[] ListLinkAliasRight = NewStr(20);
        public string[] ListLinkTableRight = NewStr(20);
        public string[] ListImageData = { "" };
        public dgvBarcode dgvBarcodeData = new dgvBarcode();
        public bool RecCutChecked = false;
        public CheckListSort ListSort = new CheckListSort();
        public string SqlRead = "";
        public string SqlCountRead = "";
        public string Sql = "";
        public string SqlCount = "";

        public class CheckList
        {
            public bool[] Checked = { false };
            public string[] ColumnName = { "" };
        }
        public class CheckListSort
        {
            public bool[] Checked = { false };
            public string[] ColumnName = { "" };
            public int[] sortpatSelIndex = { -1 };
        }
        public class dgvBarcode
        {
            public string[] ColumnName = { "" };
            public int[] BarKind = { 0 };
        }

        private static string[] NewStr(int n)
        {
            string[] _s = new string[n];
            for (int i = 0; i < n; i++) _s[i] = "";
            return _s;
        }
        private static CheckList[] NewList(int n)
        {
            CheckList[] _l = new CheckList[n];
            for (int i = 0; i < n; i++) _l[i] = new CheckList();
            return _l;
        }
    }
}
