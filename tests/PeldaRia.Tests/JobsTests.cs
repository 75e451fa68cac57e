/*
 * Runs the user's jobs end to end through the main window, one test per job. Each test builds or
 * opens a project, works the menus and dialogs by calling their private handlers through
 * reflection, and then checks the saved project, the serialized files or the pixels of the drawn
 * page. A modal dialog blocks the thread that opened it, so Answering starts a WinForms Timer
 * before the step; on each tick it acts on any newly shown modal form and answers message boxes.
 * Shown and Open prepare the main window, and Close saves and closes the project so the next test
 * finds none open. The shared Collection keeps these tests from running in parallel with the
 * others that use MyClass's static state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using My;
using PdfSharp;
using Xunit;
using static PeldaRia.Tests.NewFormsTests;

namespace PeldaRia.Tests
{
    /// <summary>
    /// The user's jobs, each through its menu, dialog or handler, judged by the stored project or the saved page.
    /// </summary>
    [Collection("MyClass")]
    public class JobsTests
    {
        /// <summary>
        /// The private menu handler, looked up once. Menu passes it the menu item itself as sender,
        /// so the handler sees the same sender as on a real click.
        /// </summary>
        private static readonly MethodInfo click = typeof(frmMain).GetMethod("menuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void Menu(int m, int i)
        {
            // m and i index pub_menuItem. For example, Close uses Menu(0, 4) for File's 保存 and
            // Menu(0, 3) for its 閉じる.
            click.Invoke(Job.Main(), new object[] { Job.Main().pub_menuItem[m, i], EventArgs.Empty });
        }

        // A menu item that opens modal dialogs: each act is done on the next one shown (see Answering).
        private static void Modal(int m, int i, params Action<Form>[] acts)
        {
            // Menu runs inside Answering, so the timer is already ticking when the handler blocks
            // on its first ShowDialog.
            Answering(() => Menu(m, i), acts);
        }

        // Runs a step in which each act is done on the next modal dialog shown, out of the timer's Tick
        // (Mono does not re-enter it), and message boxes are answered Yes or OK.
        private static void Answering(Action step, params Action<Form>[] acts)
        {
            // Holds the modal forms already given an act. A dialog still open on later ticks is
            // not acted on twice, and acts are handed out in the order the dialogs first appear.
            var seen = new System.Collections.Generic.List<Form>();
            // A modal dialog runs its own message loop, so this Tick keeps firing every 50 ms
            // while step is blocked inside ShowDialog.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The form list is copied because pressing or closing a form changes OpenForms
                // during the loop. Message boxes are found by their type name, and First throws if
                // no Yes or OK button exists. Modal forms beyond acts.Length are left alone.
                // BeginInvoke posts the act to run after Tick returns rather than inside it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm") f.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
                    else if (f.Modal && !seen.Contains(f) && seen.Count < acts.Length) { seen.Add(f); f.BeginInvoke(acts[seen.Count - 1], f); }
            };
            // With no acts, as in the registration test, only message boxes are answered.
            t.Start();
            step();
            // Disposing the timer once step returns stops the ticks, so later dialogs in the test
            // are not touched.
            t.Dispose();
        }

        // File>印刷ﾌﾟﾚﾋﾞｭｰ: the pages of the preview, once Mono's preview control has made them.
        private static int PreviewPages(Action<System.Drawing.Printing.PreviewPageInfo> look = null)
        {
            // n stays -1 if the preview form is never reached and counted.
            int n = -1;
            // count is declared null first so the lambda can call itself again from its retry
            // timer.
            Action<Form> count = null;
            count = f =>
            {
                // Reads the preview control and its page list from private fields of the
                // PrintPreviewDialog, so these field names must match the runtime's own.
                Control c = (Control)typeof(PrintPreviewDialog).GetField("print_preview", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Array pages = (Array)c.GetType().GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
                Timer w = new Timer { Interval = 100 };  // a wait that lets the control paint, which makes the pages
                // Each retry timer disposes itself before trying again, so only one wait is
                // pending at a time.
                w.Tick += (s, e) => { w.Dispose(); count(f); };
                // page_infos stays null until the control has painted. Once the pages exist, n
                // takes their count, look is given page 1, and the preview is closed so Menu can
                // return.
                if (pages == null) w.Start();
                else { n = pages.Length; look?.Invoke((System.Drawing.Printing.PreviewPageInfo)pages.GetValue(0)); f.Close(); }
            };
            // The first dialog shown is confirmed with btnOk_Click and closed. The second is the
            // preview itself, which goes to count.
            Modal(0, 6, f => { Press(f, "btnOk_Click"); f.Close(); }, count);
            // By this point Menu has returned, which happens only after the preview has closed.
            return n;
        }

        // A Job.Project whose records are the names in a.csv, taken in by frmCsv as File>新規 does.
        private static string Records(string name, params object[] objs)
        {
            // Job.Main is called before the project is built, so the main window exists for
            // dataDeSerialize below.
            frmMain frm = Job.Main();
            string prj = Job.Project(name, FileKind.Png, PageSize.A4, objs);
            string d = Path.GetDirectoryName(prj) + "/";
            // A header row plus three records, written in code page 932. Two of the records share
            // the same 県 value, which the selection test relies on.
            File.WriteAllText(d + "a.csv", "氏名,県\r\n山田,東京\r\n佐藤,大阪\r\n鈴木,東京\r\n", Encoding.GetEncoding(932));
            // projectFile is set before dataDeSerialize so that it loads this project.
            MyClass.projectFile = prj;
            frm.dataDeSerialize();
            MyClass.MyProject.ExcelFile = d + "a.csv";
            AppDB.OleDbProOpen();
            // frmCsv is created and given a handle but never shown while AutoManualOpen is set.
            // The flag is cleared straight after so later opens behave normally.
            MyClass.AutoManualOpen = true;
            using (frmCsv f = new frmCsv { pub_iPat = 0 }) { IntPtr h = f.Handle; }
            MyClass.AutoManualOpen = false;
            // Stores the fields taken in from the CSV with the project. The database is then
            // closed and left for the caller's Open.
            Serialize.SetDataSirialize();
            MyClass.pub_Db.Close();
            return prj;
        }

        // The main window as a licensed user sees it.
        private static frmMain Shown()
        {
            frmMain frm = Job.Main();
            // Lineup and the File folder are set up as Open expects before the window is shown.
            MyClass.Lineup = 0;
            Directory.CreateDirectory(Job.Dir + "File");
            frm.Show();
            // Cleared before 閉じる, so the close below starts with no pending update.
            MyClass.updateFlag = false;
            Menu(0, 3);  // 閉じる what a failed test left open
            return frm;
        }

        // File>Open's OpenProject, with the designer shown.
        private static frmMain Open(string prj)
        {
            frmMain frm = Shown();
            // Calling the private OpenProject directly skips the file dialog that File>Open would
            // show.
            typeof(frmMain).GetMethod("OpenProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { prj });
            return frm;
        }

        // File>Save and Close.
        private static void Close()
        {
            Menu(0, 4);  // 保存
            Menu(0, 3);  // 閉じる
            // Hides the main window so the next test's Shown or Open starts from a closed, hidden
            // window.
            Job.Main().Hide();
        }

        // Dark pixels of page 1 in a box given in mm (the pages are at 50 dpi).
        private static int Dark(string prj, double x, double y, double w, double h)
        {
            // Converts mm to pixels as mm * 50 / 25.4. For example, x 19 and w 2 give columns 37
            // (from 37.4 truncated) up to below 41.3, which is columns 37 to 41. Only 1_out.png
            // next to the project is read. A pixel counts as dark when its brightness is below
            // 0.5.
            int n = 0;
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(prj) + "/1_out.png"))
                for (int i = (int)(x * 50 / 25.4); i < (x + w) * 50 / 25.4; i++)
                    for (int j = (int)(y * 50 / 25.4); j < (y + h) * 50 / 25.4; j++)
                        if (b.GetPixel(i, j).GetBrightness() < 0.5) n++;
            return n;
        }

        [Fact]
        public void NewProjectMakesTheStoreFromTheCsvAndOpensIt()
        {
            // Only Job.Dir is prepared here; the new folder and project are made by the 新規 dialog
            // itself.
            frmMain frm = Shown();
            string d = Job.Dir + "new";  // made on the user's Yes
            // Two records under the header; the header row supplies the field names checked below.
            File.WriteAllText(Job.Dir + "a.csv", "氏名,県\r\n山田,東京\r\n佐藤,大阪\r\n", Encoding.GetEncoding(932));
            Modal(0, 1, f =>  // 新規
            {
                Ctl<TextBox>(f, "txt").Text = d;
                Ctl<TextBox>(f, "txtPro").Text = "n";
                Ctl<RadioButton>(f, "radioWhite").Checked = true;
                Ctl<ComboBox>(f, "cmbSize").SelectedIndex = 16;  // A4縦
                Ctl<RadioButton>(f, "radioExcel").Checked = true;
                ((frmSetFolder)f).pri_ExcelFile = Job.Dir + "a.csv";
                Ctl<RadioButton>(f, "radioAutoOpen").Checked = true;
                // btn2 is the dialog's confirm button. Any message box it raises is answered Yes
                // by Answering, which is what creates the folder.
                Press(f, "btn2_Click");
            });
            Assert.True(File.Exists(d + "/n.yrz"));
            // The history file's first entry must be the new project's path.
            string[] h; Serialize.MyDeSerialize(out h, MyClass.AppDataFolder + ClassConst.FILEFOLDER + "/" + ClassConst.HISTORYFILE);
            Assert.Equal(d + "/n.yrz", h[0]);
            Assert.Equal(new[] { "氏名", "県" }, MyClass.objSetDataKojin.Select(k => k.str));
            // The header row is not counted, so the two data rows give 2. dbKojinData[1, 0] is the
            // first field of the second record.
            Assert.Equal(2, MyClass.RealRecCount);
            Assert.Equal("佐藤", MyClass.dbKojinInput.dbKojinData[1, 0]);
            // A label form that is not disposed shows the project was opened automatically
            // (radioAutoOpen).
            Assert.False(frm.pub_frmLabel.IsDisposed);
            Close();
        }

        // 参照 in File>新規 gives the folder with the system separator, as 開く gives a project's.
        [Fact]
        public void FolderFromTheBrowserEndsInTheSystemSeparator()
        {
            Shown();
            Directory.CreateDirectory(Job.Dir + "Pdata");
            string folder = null;
            // Two acts are given. The first presses 参照 in the 新規 dialog, which opens the folder
            // browser as a second modal dialog; the second act closes that browser with OK. Only
            // after that does the text box hold the chosen folder, which the first act then reads.
            Modal(0, 1, f => { Press(f, "btn1_Click"); folder = Ctl<TextBox>(f, "txt").Text; f.Close(); }, b => b.DialogResult = DialogResult.OK);
            // The expected text ends in '/', the separator on the system the tests run on.
            Assert.Equal(Job.Dir + "Pdata/", folder);
        }

        [Fact]
        public void ShapeAndTableAddedThroughTheirDialogsAreOnThePage()
        {
            string prj = Job.Project("shapes", FileKind.Png, PageSize.A4);
            Open(prj);
            // Each tool form is shown, filled in and confirmed with btnSet_Click, then closed
            // before the next.
            frmLine l = new frmLine { pub_iPat = 0 };
            l.Show();
            Ctl<ComboBox>(l, "cmbShape").SelectedIndex = 2;  // 長方形 20,20 - 60,40
            Ctl<TextBox>(l, "txtX").Text = "20";
            Ctl<TextBox>(l, "txtY").Text = "20";
            Ctl<TextBox>(l, "txtX_").Text = "60";
            Ctl<TextBox>(l, "txtY_").Text = "40";
            // A width of 3, which the pixel checks below read as 3 mm, about 6 px at 50 dpi.
            Ctl<NumericUpDown>(l, "numUpDown").Value = 3;
            Press(l, "btnSet_Click");
            l.Close();
            frmGrid g = new frmGrid { pub_iPat = 0 };
            g.Show();
            Ctl<TextBox>(g, "txtY").Text = "100";  // 2 x 2 cells of 40 x 5 mm at 10,100
            Ctl<TextBox>(g, "txtCol").Text = "2";
            Ctl<TextBox>(g, "txtRow").Text = "2";
            Ctl<NumericUpDown>(g, "numUpDown").Value = 3;
            Press(g, "btnSet_Click");
            g.Close();
            Close();
            // Job.Run renders the saved project, and Dark reads page 1 of the result.
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            Assert.True(Dark(prj, 19, 25, 2, 10) > 5);    // left side
            Assert.True(Dark(prj, 59, 25, 2, 10) > 5);    // right side
            // The rectangle is drawn as an outline only, so its inside stays light.
            Assert.Equal(0, Dark(prj, 25, 25, 30, 10));   // inside
            // The two 40 mm columns span x 10 to 90, so the box from 89 to 91 mm straddles the
            // outer right line. The 5 mm rows span y 100 to 110, with the middle line at 105.
            Assert.True(Dark(prj, 89, 101, 2, 8) > 5);    // right side of the second column
            Assert.True(Dark(prj, 20, 104, 20, 2) > 5);   // middle row line
            // A 1 mm column covers about 3 px, and a 3 mm line is about 6 px tall, so crossing the
            // line at y 100 gives roughly 18 dark pixels, above 12.
            Assert.True(Dark(prj, 20, 97, 1, 6) > 12);    // outline, row and column lines 3 mm (6 px) wide
            Assert.True(Dark(prj, 20, 102, 1, 6) > 12);
            // This box spans x 47 to 53 at y 102, crossing the column line at x 50.
            Assert.True(Dark(prj, 47, 102, 6, 1) > 12);
            // The bottom line at 110 mm reaches only about 111.5 mm with half its width, so
            // nothing is dark from 113 mm down.
            Assert.Equal(0, Dark(prj, 20, 113, 60, 10));  // below
        }

        // DB > Excel読込: 本ﾌﾟﾛｼﾞｪｸﾄからﾃﾞｰﾀﾌｧｲﾙをはずす, then DB作成 as the form asks, takes the data file off the project.
        [Fact]
        public void RemovingTheDataFileTakesItOffTheProject()
        {
            Open(Records("unlink"));
            bool get = false;
            Modal(3, 1, f =>
            {
                Ctl<CheckBox>(f, "chkDelExcel").Checked = true;
                // The button state is read before any press, so a disabled button fails the test
                // instead of letting it pass with nothing done.
                get = Ctl<Button>(f, "btnGet").Enabled;
                if (get) Press(f, "btnGet_Click");
                f.Close();
            });
            Assert.True(get);
            // "NOT" is the value ExcelFile takes once the data file is taken off the project.
            Assert.Equal("NOT", MyClass.MyProject.ExcelFile);
            Close();
        }

        // Main with a parameter file: it is read into spParameter and the job runs (the licence is passed as tests do).
        [Fact]
        public void ParameterFileMakesOneImagePerRecord()
        {
            // n counts the pages drawn: a layout that carries a result from page to page (IsFormula)
            // (frmCalc's tokens: [n] + 1)
            var n = new frmCalc.OperatorAnaly { Checked = true, OpeKind = OperatorKind.SetData, ObjKind = 1, Index = 0 };
            // With n reading the label itself (ObjKind 1, Index 0) and a start of "0", pages show
            // 1, 2, 3 in turn.
            var plus = new frmCalc.OperatorAnaly { Checked = true, Operator = "+", OpeKind = OperatorKind.AddSub, ObjKind = -1, Index = -1 };
            var one = new frmCalc.OperatorAnaly { Checked = true, Operator = "1", OpeKind = OperatorKind.Num, ObjKind = -1, Index = -1, Data = 1 };
            string prj = Records("param", new setData { str = "n", sData = "0", Kind = 5, pointX = 20, pointY = 20,
                CalcData = new frmCalc.Calc { Kind = OpeKind.Usually, Compile = true, OpeAnal = new[] { n, plus, one } } });
            string d = Path.GetDirectoryName(prj) + "/";
            // The parameter goes through an XML file and back, as a parameter file given to Main
            // would.
            Serialize.MySerialize(new PeldaRiaParameter { Project = prj, AutoMode = 2, MoveMode = MoveModes.AutoMakeImageFile, ExcelFile = d + "a.csv" }, d + "prm.xml");
            Serialize.MyDeSerialize(out MyClass.spParameter, d + "prm.xml");
            Job.Main().RunAutoJob();
            // spParameter is reset after each run so later tests see the default parameter.
            MyClass.spParameter = new PeldaRiaParameter();
            Assert.False(File.Exists(MyClass.TempFolder + ClassConst.ERR));
            // One image per CSV record; the header row gives none.
            Assert.Equal(new[] { "1_out.png", "2_out.png", "3_out.png" }, Directory.GetFiles(d, "*_out.png").Select(Path.GetFileName).OrderBy(f => f));
            // Page 2 alone is drawn after page 1 only, so it shows the same count as in the whole run.
            File.Move(d + "2_out.png", d + "whole2.png");
            // PrintMinPage and PrintMaxPage both set to 2, with PrintAllPage false, render page 2
            // only.
            MyClass.spParameter = new PeldaRiaParameter { Project = prj, AutoMode = 2, MoveMode = MoveModes.AutoMakeImageFile, ExcelFile = d + "a.csv", PrintAllPage = false, PrintMinPage = 2, PrintMaxPage = 2 };
            Job.Main().RunAutoJob();
            MyClass.spParameter = new PeldaRiaParameter();
            // The two page-2 images must match pixel by pixel, compared in row-major order.
            using (Bitmap a = new Bitmap(d + "whole2.png"), b = new Bitmap(d + "2_out.png"))
                Assert.True(Enumerable.Range(0, a.Width * a.Height).All(k => a.GetPixel(k % a.Width, k / a.Width) == b.GetPixel(k % a.Width, k / a.Width)));
        }

        // 印刷イメージ保存's キャンセル during a run stops it after the page in hand and keeps the window open.
        [Fact]
        public void CancelDuringImageSaveStopsTheRun()
        {
            string prj = Records("cancel");
            string d = Path.GetDirectoryName(prj) + "/";
            Open(prj);
            using (frmPrintImageSave f = new frmPrintImageSave())
            {
                f.Show();
                // Asks for pages 1 to 3, so that a run not cancelled would also write 2_out.png.
                MyClass.MyProject.SavePrintImageToFile.Min = 1;
                MyClass.MyProject.SavePrintImageToFile.Max = 3;
                // The posted cancel runs only once MakeImageFile lets the message loop run, which
                // is during the run itself.
                f.BeginInvoke((Action)(() => Press(f, "btnCansel_Click")));
                f.MakeImageFile();
                Assert.False(f.IsDisposed);
            }
            Assert.True(File.Exists(d + "1_out.png"));
            Assert.False(File.Exists(d + "2_out.png"));
            Close();
        }

        [Fact]
        public void DragAndResizeOnTheDesignerChangeTheStoredMillimetres()
        {
            Job.Main();
            string png = Job.Dir + "red.png";
            // A solid red 40 x 30 bitmap, used as the image item's file.
            using (Bitmap b = new Bitmap(40, 30)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(png); }
            frmMain frm = Open(Job.Project("drag", FileKind.Png, PageSize.A4, new setImage { str = "img1", ImageFile = png, pointX = 20, pointY = 20 }));
            frmDesign d = frm.pub_frmDesign;
            Application.DoEvents();
            frm.pub_frmLabel.chkStopMouse.Checked = false;  // ﾏｳｽ移動ﾛｯｸ off
            setImage im = MyClass.objSetImage[0];
            // Calls the designer's private mouse handlers with its picture box as sender, picking
            // the two-argument overload by parameter types.
            Action<string, int, int> mouse = (h, x, y) => typeof(frmDesign).GetMethod(h, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(MouseEventArgs) }, null)
                .Invoke(d, new object[] { d.pic, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            // A point 9 px right of and 7 px below the image's top left corner, inside the image,
            // so the press starts a move.
            int cx = (int)(im.pointX_dot + 9), cy = (int)(im.pointY_dot + 7);
            mouse("pic_MouseMove", cx, cy);
            mouse("pic_MouseDown", cx, cy);
            mouse("pic_MouseMove", cx + 20, cy + 10);
            mouse("pic_MouseUp", cx + 20, cy + 10);
            // 20 px * 210 / 339 is 12.39 mm, so 20 mm gives 32. 10 px gives 6.19 mm, so 20 mm
            // gives 26.
            Assert.Equal(new[] { 32.0, 26.0 }, new[] { im.pointX, im.pointY });  // 20 mm + 20 and 10 px of 339 px for 210 mm, to the mm
            // The bottom right corner, where a press starts a resize instead of a move.
            int rx = (int)(im.pointX_dot + im.pointWidth), ry = (int)(im.pointY_dot + im.pointHeight);
            mouse("pic_MouseMove", rx, ry);
            mouse("pic_MouseDown", rx, ry);
            mouse("pic_MouseMove", rx + 20, ry + 10);
            mouse("pic_MouseUp", rx + 20, ry + 10);
            // 37 / 17 is about 2.18.
            Assert.InRange(im.nowRatioX, 2.1, 2.3);  // the 17 px wide image is now 37 px
            Close();
        }

        [Fact]
        public void NewPaperSizeIsKeptAfterSaveAndReopen()
        {
            string prj = Job.Project("paper", FileKind.Png, PageSize.A4);
            Open(prj);
            Modal(2, 7, f =>  // ﾒｲﾝｲﾒｰｼﾞの変更
            {
                Ctl<RadioButton>(f, "radioWhite").Checked = true;
                Ctl<ComboBox>(f, "cmbSize").SelectedIndex = 20;  // A5縦
                Press(f, "btn2_Click");
            });
            Close();
            Open(prj);
            // A5 portrait is 148 x 210 mm. It must survive the save in Close and the reopen.
            Assert.Equal(new[] { 148.0, 210.0 }, new[] { MyClass.AppConfig.PaperSizeX, MyClass.AppConfig.PaperSizeY });
            Close();
        }

        [Fact]
        public void DatabaseSelectionGivesTheRecordsOfTheConditionInTheSortOrder()
        {
            frmMain frm = Open(Records("dbsel"));
            Menu(3, 3);  // ﾃﾞｰﾀﾍﾞｰｽ選択
            frmDB f = frm.pub_frmDB;
            Ctl<RadioButton>(f, "radioCondition").Checked = true;
            // Only records whose 県 equals 東京 are kept, which is two of the three in Records' CSV.
            Ctl<ComboBox>(f, "cmbPat1").SelectedItem = "県";
            Ctl<ComboBox>(f, "cmbPat11").Text = "東京";
            Ctl<ComboBox>(f, "cmbSortPat1").SelectedItem = "氏名";
            // Descending order by 氏名 decides which of the two records is at index 0.
            Ctl<ComboBox>(f, "cmbSortPat1_").SelectedIndex = 1;  // 降順
            Press(f, "btnDb_Click");
            Assert.Equal("2件抽出しました", Ctl<Label>(f, "lblKensu").Text);
            Assert.Equal(new[] { "鈴木", "山田" }, new[] { MyClass.dbKojinInput.dbKojinData[0, 0], MyClass.dbKojinInput.dbKojinData[1, 0] });
            f.Close();
            Close();
        }

        [Fact]
        public void PreviewHasOnePagePerRecordAndOnlyTickedRecordsArePrinted()
        {
            frmMain frm = Open(Records("ticks"));
            // One page per record before any ticks change.
            Assert.Equal(3, PreviewPages());
            Menu(3, 2);  // localDB
            frmLocalDB f = frm.pub_frmLocalDb;
            // btnOff_Click and then ticking row 1's C column leaves one record to print.
            // btnSet_Click applies the ticks before the second preview counts them.
            Press(f, "btnOff_Click");
            System.Data.DataTable t = (System.Data.DataTable)typeof(frmLocalDB).GetField("pri_dataTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            t.Rows[1]["C"] = true;
            Press(f, "btnSet_Click");
            f.Close();
            Assert.Equal(1, PreviewPages());
            Close();
        }

        [Fact]
        public void DatabaseRegistrationPutsTheValuesInTheFixedLabels()
        {
            string prj = Job.Project("comdata", FileKind.Png, PageSize.A4, new setData { str = "a", sData = "x" }, new setData { str = "b", sData = "y" });
            frmMain frm = Open(prj);
            Menu(3, 4);  // ﾃﾞｰﾀﾍﾞｰｽ登録
            // pri_txt holds one text box per fixed label, in label order, so index 1 is label b.
            TextBox[] txt = Ctl<TextBox[]>(frm.pub_frmSetComData, "pri_txt");
            txt[1].Text = "東京都";
            // No acts are given, so Answering only answers the message boxes that the set raises.
            Answering(() => Press(frm.pub_frmSetComData, "btnSet_Click"));
            frm.pub_frmSetComData.Close();
            Close();
            setData[] kotei;
            // The fixed labels' values are read back from the LABELKOTEI file: a keeps x, and b
            // now has the new text.
            Serialize.MyDeSerialize(out kotei, Path.GetDirectoryName(prj) + "/" + ClassConst.LABELKOTEI);
            Assert.Equal(new[] { "x", "東京都" }, kotei.Select(k => k.sData));
        }

        [Fact]
        public void ToolbarNextAndPreviousShowEachRecordInTurn()
        {
            frmMain frm = Open(Records("paging"));
            ToolStrip ts = frm.toolStrip;
            MethodInfo tool = typeof(frmMain).GetMethod("toolStrip_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            string seen = "";
            // Starting at record 1, 次 goes to 2 and then 3, then wraps to 1. 前 from 1 wraps back
            // to 3, which gives the expected string.
            foreach (string b in new[] { "次", "次", "次", "前" })
            {
                tool.Invoke(frm, new object[] { ts.Items.Cast<ToolStripItem>().First(x => x.Text == b), EventArgs.Empty });
                Application.DoEvents();
                // Each step records the toolbar's record number followed by that record's first
                // field.
                seen += frm.tstbNo.Text + MyClass.dbKojinInput.dbKojinData[MyClass.dbNum, 0] + " ";
            }
            Assert.Equal("2佐藤 3鈴木 1山田 3鈴木 ", seen);
            Close();
        }

        [Fact]
        public void BaseImageCopyPutsTheFilesInTheImageAndDataFileFolders()
        {
            frmMain frm = Shown();
            string src = Job.Dir + "src/";
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(Job.Dir + "Image");  // made by Main at start
            Directory.CreateDirectory(Job.Dir + "DataFile");
            // the dialog starts at C:\, which falls back to the Desktop; Mono asks the user to mend a missing one
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("HOME") + "/Desktop");
            Menu(4, 2);  // ベースイメージコピー
            // The copy form opens as an MDI child, not a modal dialog, so it is found among
            // MdiChildren.
            frmBaseImageCopy f = frm.MdiChildren.OfType<frmBaseImageCopy>().Single();
            Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
            // Flattens a control tree, the control first, by recursion. all is declared null first
            // so the lambda can refer to itself.
            all = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(all));
            foreach (string file in new[] { "0a.png", "1b.csv" })  // button Tag and file
            {
                File.WriteAllText(src + file, file);
                // The choose button whose Tag equals the file's first character is pressed. The
                // file dialog it opens is given the full path in its empty file-name box and then
                // opened.
                Answering(() => Press(f, "btnChoise_Click", all(f).OfType<Button>().First(b => file.Substring(0, 1).Equals(b.Tag))), d =>
                {
                    all(d).OfType<ComboBox>().First(c => c.Text == "").Text = src + file;  // File name:
                    all(d).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                });
            }
            f.Close();
            frm.Hide();
            // Each file holds its own name, so a matching text shows the right file reached each
            // folder.
            Assert.Equal("0a.png", File.ReadAllText(Job.Dir + "Image/0a.png"));
            Assert.Equal("1b.csv", File.ReadAllText(Job.Dir + "DataFile/1b.csv"));
        }

        [Fact]
        public void AdjustOffsetsMoveThePrintedPageByMillimetres()
        {
            Job.Main();
            string png = Job.Dir + "red.png";
            using (Bitmap b = new Bitmap(40, 40)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(png); }
            frmMain frm = Open(Job.Project("adjust", FileKind.Png, PageSize.A4, new setImage { str = "img1", ImageFile = png, pointX = 30, pointY = 30 }));
            Func<double[]> redAt = () =>  // mm of the red square's top left corner on the previewed page
            {
                double[] r = null;
                PreviewPages(p =>
                {
                    Bitmap b = (Bitmap)p.Image;
                    // PhysicalSize is in hundredths of an inch, so multiplying by 0.254 gives mm,
                    // and dividing by the bitmap width gives mm per pixel. For example, 827
                    // hundredths is about 210 mm.
                    double mm = p.PhysicalSize.Width * 0.254 / b.Width;
                    // The first red pixel in row-major order is the square's top left corner.
                    int i = Enumerable.Range(0, b.Width * b.Height).First(k => b.GetPixel(k % b.Width, k / b.Width).ToArgb() == Color.Red.ToArgb());
                    r = new[] { i % b.Width * mm, i / b.Width * mm };
                });
                return r;
            };
            double[] before = redAt();
            Menu(4, 3);  // フィールドイメージ調整
            frmAdjust f = frm.MdiChildren.OfType<frmAdjust>().Single();
            Ctl<TextBox>(f, "txtPrintAdjustX").Text = "10";
            Ctl<TextBox>(f, "txtPrintAdjustY").Text = "2";
            Press(f, "btnSet_Click");
            double[] after = redAt();
            Assert.InRange(after[0] - before[0], 14.0, 16.0);  // from the default -5 mm to 10 mm
            // The Y offset moves from -5 mm to 2 mm, a shift of 7 mm.
            Assert.InRange(after[1] - before[1], 6.0, 8.0);
            // A grid interval of 0 (frmAdjust takes it) draws no design grid instead of never ending.
            double interval = MyClass.AdjustParam.GridInterval;
            MyClass.AdjustParam.GridInterval = 0;
            MyClass.GridDspFlag = true;
            using (Bitmap b = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(b))
            {
                MethodInfo grid = typeof(MyGraphics).GetMethod("DrawGridLine", BindingFlags.NonPublic | BindingFlags.Instance);
                // DrawGridLine runs on another thread and is waited on for 10 s, so a loop that
                // never ends fails the assertion instead of hanging the run.
                Assert.True(System.Threading.Tasks.Task.Run(() => grid.Invoke(new MyGraphics(10, 10), new object[] { g })).Wait(10000));
            }
            MyClass.GridDspFlag = false;
            MyClass.AdjustParam.GridInterval = interval;
            Close();
        }
    }
}
