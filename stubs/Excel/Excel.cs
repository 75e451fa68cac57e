// Stand-in for the Microsoft.Office.Interop.Excel members MyExcel.cs calls; reads .xls/.xlsx through NPOI.
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        private bool pri_bVisible;
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible
        {
            get { return pri_bVisible; }
            // Setting Visible to true here opens the file with xdg-open in the desktop's default
            // program, unlike Excel, which shows its own window.
            set
            {
                // Shown to the user in the desktop's own viewer.
                if (value && !pri_bVisible && Workbooks.File != null)
                    System.Diagnostics.Process.Start("xdg-open", "\"" + Workbooks.File + "\"");
                pri_bVisible = value;
            }
        }
        /// <summary>
        /// This does nothing here, unlike Excel, where Quit closes the application.
        /// </summary>
        public void Quit() { }
    }

    public class ApplicationClass : _Application { }

    public class Workbooks
    {
        internal string File;
        private _Workbook pri_oWb;
        /// <summary>
        /// Only Filename is used here, and the file is always opened for reading, unlike Excel,
        /// which honours ReadOnly, Password and the other arguments.
        /// </summary>
        public _Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                pri_oWb = new _Workbook(WorkbookFactory.Create(fs));
            File = Filename;
            return pri_oWb;
        }
        public void Close()
        {
            if (pri_oWb != null) pri_oWb.Close(false, null, null);
            pri_oWb = null;
        }
    }

    public class _Workbook
    {
        private IWorkbook pri_oWb;
        internal _Workbook(IWorkbook wb) { pri_oWb = wb; }
        public object ActiveSheet
        {
            get { return new _Worksheet(pri_oWb.GetSheetAt(pri_oWb.ActiveSheetIndex), pri_oWb); }
        }
        /// <summary>
        /// SaveChanges and Filename are ignored here, so nothing is saved, unlike Excel.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (pri_oWb != null) pri_oWb.Close();
            pri_oWb = null;
        }
    }

    public class _Worksheet
    {
        private ISheet pri_oSheet;
        private DataFormatter pri_oFmt = new DataFormatter();
        private IFormulaEvaluator pri_oEval;
        internal _Worksheet(ISheet sheet, IWorkbook wb)
        {
            pri_oSheet = sheet;
            pri_oEval = wb.GetCreationHelper().CreateFormulaEvaluator();
        }
        public Range Cells { get { return new Range(this, 0, 0); } }

        internal string CellText(int row, int col)
        {
            IRow r = pri_oSheet.GetRow(row - 1);
            ICell c = r == null ? null : r.GetCell(col - 1);
            return c == null ? "" : pri_oFmt.FormatCellValue(c, pri_oEval);
        }
    }

    public class Range
    {
        private _Worksheet pri_oSheet;
        private int pri_iRow, pri_iCol;
        internal Range(_Worksheet sheet, int row, int col) { pri_oSheet = sheet; pri_iRow = row; pri_iCol = col; }
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(pri_oSheet, System.Convert.ToInt32(RowIndex), System.Convert.ToInt32(ColumnIndex)); }
        }
        public object Text { get { return pri_oSheet.CellText(pri_iRow, pri_iCol); } }
    }
}
