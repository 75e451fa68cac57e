/*
 * Opens a workbook in Excel through COM interop, exposes its active sheet and that sheet's cells,
 * reads cell text, and releases the COM objects in reverse order. OpenExcel raises pri_iFlag from
 * 0 to 5 as each object is obtained. CloseExcel lowers it step by step, releasing only what the
 * flag says is held, so one routine undoes both a full and a partial open. Call OpenExcel and
 * check for 0 before RangeRead, then call CloseExcel so Excel quits.
 */
using System;

using Microsoft.Office.Interop.Excel;

namespace My
{
    public class MyExcel
    {
        private _Application pri_oXl;
        private Workbooks pri_oWbs;
        private _Workbook pri_oWb;
        public _Worksheet pub_oSheet;
        public Range pub_oRng;
        private Range pri_oRng;
        private string pri_sFile;
        /// <summary>
        /// Acquisition stage: 1 application created, 2 Workbooks collection held, 3 workbook
        /// opened, 4 sheet held, 5 cells held.
        /// </summary>
        private int pri_iFlag;
        /// <summary>
        /// Kept so CloseExcel can set the same visibility again before closing the workbook.
        /// </summary>
        private bool pri_bVisible;

        public MyExcel(string in_sFile)
        {
            pri_sFile = in_sFile;
        }

        public int OpenExcel(bool in_bVisible)
        {
            int      _r;

            try
            {
                // Reset first so that if creating the application throws, CloseExcel releases
                // nothing.
                pri_iFlag = 0;
                pri_oXl = new ApplicationClass();

                pri_iFlag = 1;
                pri_oWbs = pri_oXl.Workbooks;
                pri_iFlag = 2;
                pri_oWb = pri_oWbs.Open(pri_sFile,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing,
                                        System.Type.Missing);

                pri_iFlag = 3;
                pri_oXl.Visible = in_bVisible;
                pri_bVisible    = in_bVisible;
                pub_oSheet = (_Worksheet)pri_oWb.ActiveSheet;
                pri_iFlag = 4;

                pub_oRng = pub_oSheet.Cells;
                pri_iFlag = 5;

                _r = 0;
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.OpenExcel", "", System.Windows.Forms.MessageBoxIcon.Error);
                _r = -1;
            }
            finally
            {
                // On success the flag is 5 and everything stays open for the caller. For example,
                // if Open throws, the flag is 2, so the Workbooks collection is closed and Excel
                // quits, while the unopened workbook is skipped. The return value is then -1.
                if (pri_iFlag != 5)
                {
                    //中途半端にオープン出来た場合には解放処理を行う
                    CloseExcel();
                }
            }
            return _r;

        }

        public void CloseExcel()
        {
            object misValue = System.Reflection.Missing.Value;

            try
            {
                // セルの解放
                if (pri_iFlag >= 5)
                {
                    // Each block releases one stage and lowers the flag. If a step throws, the
                    // flag keeps the last unreleased stage, so a later call resumes from there.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pub_oRng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pub_oRng);
                    pri_iFlag = 4;
                }

                // シートの解放
                if (pri_iFlag >= 4)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pub_oSheet)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pub_oSheet);
                    pri_iFlag = 3;
                }

                // Excel ブックを閉じる。
                if (pri_iFlag >= 3)
                {
                    pri_oXl.Visible = pri_bVisible;
                    // Passing false closes without saving changes.
                    pri_oWb.Close(false, misValue, misValue);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pri_oWb)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pri_oWb);
                    pri_iFlag = 2;
                }

                // ブック一覧の解放
                if (pri_iFlag >= 2)
                {
                    pri_oWbs.Close();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pri_oWbs)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pri_oWbs);
                    pri_iFlag = 1;
                }

                if (pri_iFlag >= 1)
                {
                    // Excel オブジェクト解放
                    pri_oXl.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pri_oXl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pri_oXl);
                }

                // With the flag at 0, a repeated call matches no block and does nothing.
                pri_iFlag = 0;
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "frmCsv.CloseExcel", "", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Row and column use Excel's 1-based Cells indexing. The result is the cell's displayed,
        /// formatted text, not its raw value. Only valid after a successful OpenExcel, since
        /// pub_oRng is otherwise unset.
        /// </summary>
        public string RangeRead(int in_iRow, int in_iCol)
        {
            string       _sVal;

            pri_oRng = (Range)pub_oRng[in_iRow, in_iCol];
            _sVal = ((object)pri_oRng.Text).ToString();
            // The per-cell Range is released right away so repeated reads do not pile up COM
            // references.
            if (System.Runtime.InteropServices.Marshal.IsComObject(pri_oRng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pri_oRng);

            return _sVal;
        }        
    }
}
