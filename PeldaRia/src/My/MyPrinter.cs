/*
 * Wraps one PrintDocument that the constructor configures from MyClass.AdjustParam and
 * MyClass.spParameter, with page drawing handed to MyPrinterSub.pd_PrintPage. Print either shows a
 * PrintDialog (AutoMode 0) or takes the range and output mode from spParameter (AutoMode 1 or 2).
 * Before printing it sets the shared counters pub_iRecCnt and MyClass.nowPageGroup1 to the first
 * page's position. In formula mode it reaches that position by running MyPrinterSub.pd_PrintPage1
 * once per skipped page instead. Print disposes the document in its finally block, so each
 * instance can print only once; Preview only opens a separate print form.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace My
{
    public class MyPrinter
    {
        /// <summary>
        /// Static, so the settings accepted in the last OK'd dialog carry over to the next
        /// MyPrinter instance's dialog and to its auto preview; null until a dialog has been
        /// confirmed once.
        /// </summary>
        private static PrinterSettings pri_ps = null;
        private PrintDocument pri_pd;
        /// <summary>
        /// True until Print's finally block disposes pri_pd; Dispose checks it so the document is
        /// not disposed a second time after Print.
        /// </summary>
        private bool pri_bFlag;
        public static PeldaRia.frmPBar pri_FrmPBar = null;
        public static System.Threading.Thread pri_Thread = null;
        /// <summary>
        /// Position from which printing starts, taken as a zero-based page index from the chosen
        /// range before PrintDocument.Print runs.
        /// </summary>
        public static int pub_iRecCnt;
        public static int pub_iDataCnt;

        public MyPrinter()
        {
            pri_pd = new PrintDocument();
            pri_bFlag = true;
            // Must run before Print so the PrintPage handler, printer, paper and range are in
            // place when the dialog or auto mode reads them.
            PrintSet(pri_pd);
        }

        public void Dispose()
        {
            // close all resources
            if (pri_bFlag) pri_pd.Dispose();
        }

        public int Print()
        {
            int o_e2;
            o_e2 = 0;
            try
            {
                if (MyClass.spParameter.AutoMode == 0)
                {
                    //PrintDialogにプリンタの設定を表示
                    PrintDialog pd = new PrintDialog();
                    pd.Document = pri_pd;

                    // The document's settings are replaced before the dialog opens so it shows the
                    // printer, range and copies chosen last time.
                    if (pri_ps != null)
                    {
                        pd.Document.PrinterSettings = pri_ps;
                        pd.Document.DefaultPageSettings.PrinterSettings = pri_ps;
                    }

                    pd.Document = pri_pd;
                    pd.AllowSelection = true;
                    pd.AllowSomePages = true;
                    pd.AllowCurrentPage = true;
                    pd.ShowNetwork = true;

                    if (pd.ShowDialog() == DialogResult.OK)
                    {
                        //エラー対策　プリント設定後にDefaultが初期化されていた
                        pd.Document.DefaultPageSettings.PrinterSettings = pd.PrinterSettings;
                        // The accepted settings are copied to the document too, so the PrintRange,
                        // FromPage and ToPage read below are the ones the user picked.
                        pd.Document.PrinterSettings = pd.PrinterSettings;
                        pub_iDataCnt = MyPrinterSub.PrintCount();
                        if (pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.AllPages)
                        {
                            // All pages starts from the first record; ToPage becomes MaximumPage
                            // so the range has no practical upper limit.
                            pub_iRecCnt = 0;
                            MyClass.nowPageGroup1 = 0;
                            pri_pd.DefaultPageSettings.PrinterSettings.FromPage = 1;
                            pri_pd.DefaultPageSettings.PrinterSettings.ToPage = pri_pd.PrinterSettings.MaximumPage;
                        }
                        else if (pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
                        {
                            // FromPage is one-based while the counter is zero-based: From 3 gives
                            // pub_iRecCnt 2 and nowPageGroup1 2.
                            pub_iRecCnt = pri_pd.DefaultPageSettings.PrinterSettings.FromPage - 1;
                            MyClass.nowPageGroup1 = pub_iRecCnt;
                        }
                        else if (pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.Selection)
                        {
                            // MyClass.nowPage is treated as a zero-based current page, so nowPage
                            // 4 prints only page 5 with the counter set to 4.
                            pub_iRecCnt = MyClass.nowPage;
                            MyClass.nowPageGroup1 = pub_iRecCnt;
                            pri_pd.DefaultPageSettings.PrinterSettings.FromPage = MyClass.nowPage + 1;
                            pri_pd.DefaultPageSettings.PrinterSettings.ToPage = MyClass.nowPage + 1;
                        }

                        if (MyClass.IsFormula())
                        {
                            // Formula output cannot jump straight to a page, so the counters go
                            // back to 0 and pd_PrintPage1 runs FromPage - 1 times to step over the
                            // earlier pages: From 3 gives two calls. A nonzero result ends Print
                            // with 0 and nothing is printed.
                            if (pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.SomePages || pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.Selection)
                            {
                                pub_iRecCnt = 0;
                                MyClass.nowPageGroup1 = 0;
                                for (int i = 0; i < pri_pd.DefaultPageSettings.PrinterSettings.FromPage - 1; i++)
                                {
                                    if (MyPrinterSub.pd_PrintPage1(pri_pd.DefaultPageSettings.PrinterSettings.PrintRange, pri_pd.DefaultPageSettings.PrinterSettings.FromPage, pri_pd.DefaultPageSettings.PrinterSettings.ToPage) != 0) return 0;
                                }
                            }
                        }
                        pri_pd.Print();
                        // Stored only after an OK and a print, so a cancelled dialog leaves the
                        // previous settings in place.
                        pri_ps = pd.PrinterSettings;
                    }
                    pd.Dispose();
                }
                else if (MyClass.spParameter.AutoMode == 1 || MyClass.spParameter.AutoMode == 2)
                {
                    pub_iRecCnt = 0;
                    MyClass.nowPageGroup1 = 0;
                    // Auto modes always reset the counters first; the range comes from spParameter
                    // instead of a dialog.
                    pub_iDataCnt = MyPrinterSub.PrintCount();
                    if (MyClass.spParameter.PrintAllPage)
                    {
                        pri_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.AllPages;
                        pri_pd.DefaultPageSettings.PrinterSettings.FromPage = 1;
                        pri_pd.DefaultPageSettings.PrinterSettings.ToPage = pri_pd.PrinterSettings.MaximumPage;
                    }
                    else
                    {
                        pri_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.SomePages;
                        // PrintMinPage and PrintMaxPage are used as they are, one-based like the
                        // dialog's page fields.
                        pri_pd.DefaultPageSettings.PrinterSettings.FromPage = MyClass.spParameter.PrintMinPage;
                        pri_pd.DefaultPageSettings.PrinterSettings.ToPage = MyClass.spParameter.PrintMaxPage;
                    }
                    MyPrinterSub.SetPBar();
                    if (MyClass.IsFormula())
                    {
                        // Only SomePages needs the skip loop here, because AllPages has FromPage 1
                        // and the loop would run zero times.
                        if (pri_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
                        {
                            for (int i = 0; i < pri_pd.DefaultPageSettings.PrinterSettings.FromPage - 1; i++)
                            {
                                if (MyPrinterSub.pd_PrintPage1(pri_pd.DefaultPageSettings.PrinterSettings.PrintRange, pri_pd.DefaultPageSettings.PrinterSettings.FromPage, pri_pd.DefaultPageSettings.PrinterSettings.ToPage) != 0) return 0;
                            }
                        }
                    }
                    else
                    {
                        // Non-formula output jumps straight to the start: PrintMinPage 4 gives
                        // both counters the value 3.
                        pub_iRecCnt = pri_pd.DefaultPageSettings.PrinterSettings.FromPage - 1;
                        MyClass.nowPageGroup1 = pri_pd.DefaultPageSettings.PrinterSettings.FromPage - 1;
                    }
                    // With any MoveMode other than AutoPrint or AutoPreview, the document is set
                    // up but nothing is printed or shown.
                    if (MyClass.spParameter.MoveMode == PeldaRia.MoveModes.AutoPrint)
                    {
                        pri_pd.Print();
                    }
                    else if (MyClass.spParameter.MoveMode == PeldaRia.MoveModes.AutoPreview)
                    {
                        PrintPreviewDialog ppd = new PrintPreviewDialog();
                        ppd.Document = pri_pd;
                        if (pri_ps != null)
                        {
                            ppd.Document.PrinterSettings = pri_ps;
                        }

                        ppd.ShowDialog();
                        ppd.Document.Dispose();
                        ppd.Dispose();
                    }
                    // When PBar is set, the thread held in pri_Thread is aborted once printing or
                    // preview has finished.
                    if (MyClass.spParameter.PBar) pri_Thread.Abort();
                }
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyPrinter.Print", "", MessageBoxIcon.Hand);
                // Errors are shown in a message box and reported to the caller as -1; a normal
                // run, or a stop from pd_PrintPage1, returns 0.
                o_e2 = -1;
            }
            finally
            {
                // Runs on every path, including the early return 0, which is why the instance
                // cannot print again.
                pri_pd.Dispose();
                pri_bFlag = false;
            }
            return o_e2;
        }

        /// <summary>
        /// Does not use pri_pd; it opens the frmPrintDlg child form and leaves the work to it.
        /// </summary>
        public void Preview()
        {
            PrintExec();
        }

        private void PrintSet(PrintDocument in_pd)
        {
            try
            {
                in_pd.PrintPage += new PrintPageEventHandler(MyPrinterSub.pd_PrintPage);
                // An empty UsePrinterName keeps the system's default printer.
                if (MyClass.AdjustParam.UsePrinterName != "")
                {
                    in_pd.PrinterSettings.PrinterName = MyClass.AdjustParam.UsePrinterName;
                }
                in_pd.DocumentName = "萬屋！ぴったりプリント";
                if (MyClass.spParameter.AutoMode == 1 || MyClass.spParameter.AutoMode == 2)
                {
                    if (MyClass.spParameter.PrintAllPage)
                    {
                        in_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.AllPages;
                    }
                    else
                    {
                        in_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.SomePages;
                    }
                    // In auto mode FromPage and ToPage are set even for AllPages; Print later
                    // replaces them with 1 and MaximumPage.
                    in_pd.DefaultPageSettings.PrinterSettings.FromPage = MyClass.spParameter.PrintMinPage;
                    in_pd.DefaultPageSettings.PrinterSettings.ToPage = MyClass.spParameter.PrintMaxPage;
                    in_pd.DefaultPageSettings.PrinterSettings.Copies = MyClass.spParameter.Copies;
                }
                else
                {
                    // Interactive mode starts from one copy of page 1 until the dialog changes it.
                    in_pd.DefaultPageSettings.PrinterSettings.FromPage = 1;
                    in_pd.DefaultPageSettings.PrinterSettings.ToPage = 1;
                    in_pd.DefaultPageSettings.PrinterSettings.Copies = 1;
                }
                in_pd.DefaultPageSettings.Landscape = MyClass.AdjustParam.bWH;
                int i;
                if (MyClass.AdjustParam.PaperSize != "")
                {
                    // The configured paper name is looked up among the printer's sizes by exact
                    // match; with no match the document keeps its default size.
                    for (i = 0; i < in_pd.PrinterSettings.PaperSizes.Count; i++)
                    {
                        if (MyClass.AdjustParam.PaperSize == in_pd.PrinterSettings.PaperSizes[i].PaperName)
                        {
                            in_pd.DefaultPageSettings.PaperSize = in_pd.PrinterSettings.PaperSizes[i];
                            break;
                        }
                    }
                    if (in_pd.DefaultPageSettings.PaperSize.Kind == PaperKind.Custom)
                    {
                        // A Custom size is replaced by a new PaperSize built from the matched
                        // entry's name, width and height.
                        in_pd.DefaultPageSettings.PaperSize = new PaperSize(in_pd.DefaultPageSettings.PaperSize.PaperName, in_pd.PrinterSettings.PaperSizes[i].Width, in_pd.PrinterSettings.PaperSizes[i].Height);
                    }
                }

                // Toray is matched against each paper source's SourceName, and the first match
                // becomes the default tray.
                if (MyClass.AdjustParam.Toray != "")
                {
                    for (i = 0; i < in_pd.PrinterSettings.PaperSources.Count; i++)
                    {
                        if (MyClass.AdjustParam.Toray == in_pd.PrinterSettings.PaperSources[i].SourceName)
                        {
                            in_pd.DefaultPageSettings.PaperSource = in_pd.PrinterSettings.PaperSources[i];
                            break;
                        }
                    }
                }
                // Zero margins so the PrintPage handler's drawing is not shifted by default
                // margins.
                in_pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(0, e.Message, "MyPrinter.PrintSet", "", MessageBoxIcon.Hand);
            }
        }

        private void PrintExec()
        {
            // 印刷画面を表示
            MyClass.CreateChildForm(new PeldaRia.frmPrintDlg(), true, 0);
        }
    }
}
