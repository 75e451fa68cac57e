/*
 * Tests of the unattended output job. The Job helpers build small projects in one temporary
 * folder: they serialize the labels, images and charts, create empty print tables, and run
 * frmMain.RunAutoJob with a parameter set. The tests then read the written PNG, PDF or TIFF, or
 * the error file, to judge the result. Every helper reads or changes static MyClass fields, so
 * these tests only hold when they run one at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using My;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// A small project on white A4 run as an unattended job (frmMain.RunAutoJob).
    /// </summary>
    internal static class Job
    {
        /// <summary>
        /// Each run gets its own folder, because "N" gives 32 hex digits with no hyphens. The
        /// trailing slash is needed because every path below is built by plain concatenation.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "pjob" + Guid.NewGuid().ToString("N")) + "/";
        private static frmMain frm;

        public static frmMain Main()
        {
            // Only the first call creates the folders and the form; later calls reuse them, so all
            // tests share one frmMain.
            if (frm == null)
            {
                Directory.CreateDirectory(Dir + "Bin");
                // All four folders point at Dir, so files the job writes to MyClass.TempFolder,
                // such as the error file, land there too.
                MyClass.InstallFolder = MyClass.TempFolder = MyClass.AppDataFolder = MyClass.PersonalFolder = Dir;
                MyClass.spParameter = new PeldaRiaParameter();
                frm = new frmMain();
                MyClass.FrmObj = frm;
            }
            return frm;
        }

        /// <summary>
        /// Each object kind is picked out of objs by type, so the order of objs does not matter and
        /// objects of other types are dropped.
        /// </summary>
        public static string Project(string name, FileKind kind, PageSize size, params object[] objs)
        {
            string d = Dir + name + "/";
            Directory.CreateDirectory(d);
            myProject p = new myProject { dataFile = d, mdbFile = "p.mdb", imageFile = "@02100297", ExcelFile = "NOT" };
            // The file name follows the kind, so FileKind.Png gives "out.png" and FileKind.Pdf
            // gives "out.pdf".
            p.SavePrintImageToFile = new SavePrintImage { FileKind = kind, FullPath = d, FileName = "out." + kind.ToString().ToLower(), PdfPaperSize = size, PdfCustomWidth = 100, PdfCustomHeight = 148, Resolusion = 50 };
            // FindAll returns an empty array when nothing matches, so all three files are written
            // even for a project with no objects.
            Serialize.MySerialize(Array.ConvertAll(Array.FindAll(objs, o => o is setData), o => (setData)o), d + ClassConst.LABELKOTEI);
            Serialize.MySerialize(Array.ConvertAll(Array.FindAll(objs, o => o is setImage), o => (setImage)o), d + ClassConst.IMAGEKOTEI);
            Serialize.MySerialize(Array.ConvertAll(Array.FindAll(objs, o => o is setChart), o => (setChart)o), d + ClassConst.CHARTKOTEI);
            Serialize.MySerialize(p, d + "p.yrz");
            // the empty print tables a new project gets (frmCsv DB作成)
            MyClass.MyProject = p;
            // AppDB works on MyClass.MyProject, so that field is set first; any nonzero return
            // fails the test.
            Assert.Equal(0, AppDB.OleDbProOpen());
            Assert.Equal(0, AppDB.MdbCreateTable(MyClass.pub_Db, new setData[0], new setImage[0], new setBarcode[0]));
            MyClass.pub_Db.Close();
            // The path of the serialized project file, which Run passes as the job's Project.
            return d + "p.yrz";
        }

        public static void Run(string project, MoveModes mode)
        {
            Main();
            // The parameter is reset afterwards so later tests start from a default one; if
            // RunAutoJob throws, the reset is skipped.
            MyClass.spParameter = new PeldaRiaParameter { Project = project, AutoMode = 2, MoveMode = mode };
            frm.RunAutoJob();
            MyClass.spParameter = new PeldaRiaParameter();
        }

        // A column or pie of two points: red = fixed label a, blue = fixed label b.
        public static string ChartProject(string name, SeriesChartType type)
        {
            setChart c = new setChart { str = "chart1", pointX = 10, pointY = 10, sizeX = 150, sizeY = 100, SeriesChartType = type, SeriesUseBaseColor = false };
            c.SeriesChartData = new[] { new setChartData { SetKind = 1, SetKindIndex = 1, BackColor = "Red", BorderColor = "Red" }, new setChartData { SetKind = 1, SetKindIndex = 2, BackColor = "Blue", BorderColor = "Blue" } };
            // Both labels are notDsp, so only the chart inks the page. Values 10 and 40 give about
            // 4 blue pixels per red one: 40:10 bar heights on a column chart, and 80% against 20%
            // of the disc on a pie.
            return Project(name, FileKind.Png, PageSize.A4, c, new setData { str = "a", sData = "10", notDsp = true }, new setData { str = "b", sData = "40", notDsp = true });
        }

        // Blue pixels over red pixels of the job's first page.
        public static double BlueToRed(string project)
        {
            int red = 0, blue = 0;
            // The job names its first page "1_out.png", with the page number in front of the
            // configured file name.
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(project) + "/1_out.png"))
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                    {
                        Color c = b.GetPixel(x, y);
                        // Only strongly red or strongly blue pixels count, so white, grey and
                        // blended edge pixels are ignored.
                        if (c.R > 160 && c.G < 90 && c.B < 90) red++;
                        if (c.B > 160 && c.R < 90 && c.G < 90) blue++;
                    }
            // At least 51 red pixels are required; this proves the chart was drawn and keeps the
            // division below from dividing by zero.
            Assert.True(red > 50);
            return blue / (double)red;
        }
    }

    /// <summary>
    /// TcpTests shares this collection name, so no two tests touching MyClass static state run at
    /// once.
    /// </summary>
    [Collection("MyClass")]
    public class OutputTests
    {
        // A page that cannot be made (resolution 0), or a TIFF whose folder is not there, is reported, not taken for done.
        [Theory]
        [InlineData(FileKind.Png, 0, "")]
        [InlineData(FileKind.Tiff, 50, "gone/")]
        public void FailedImageSaveIsReported(FileKind kind, int resolution, string folder)
        {
            string prj = Job.Project("fail" + kind, kind, PageSize.A4);
            myProject p;
            Serialize.MyDeSerialize(out p, prj);
            p.SavePrintImageToFile.Resolusion = resolution;
            // With "gone/" the output folder does not exist; with "" the path is unchanged, and
            // resolution 0 causes the failure instead.
            p.SavePrintImageToFile.FullPath += folder;
            Serialize.MySerialize(p, prj);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            // The job must write a MakeImageFile entry to the error file rather than end as if the
            // page had been saved.
            Assert.Contains("MakeImageFile", File.ReadAllText(MyClass.TempFolder + ClassConst.ERR));
        }

        [Theory]
        [InlineData(PageSize.A4, 595, 842)]
        [InlineData(PageSize.Undefined, 283, 419)]  // ﾕｰｻﾞ定義 100 x 148 mm
        public void PageWithImageSavedAsPdfHasItsPaperSize(PageSize size, int w, int h)
        {
            string png = Job.Dir + "red.png";
            Directory.CreateDirectory(Job.Dir);
            // A solid red 40 x 40 PNG gives the page image something to draw.
            using (Bitmap b = new Bitmap(40, 40)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(png, ImageFormat.Png); }
            setImage si = new setImage { str = "img1", ImageFile = png, pointX = 20, pointY = 20, pointWidth = 50, pointHeight = 50 };
            string prj = Job.Project("pdf" + size, FileKind.Pdf, size, si);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (PdfDocument d = PdfReader.Open(Path.GetDirectoryName(prj) + "/out.pdf", PdfDocumentOpenMode.Import))
            {
                Assert.Equal(1, d.PageCount);
                // A4 in points is 595 x 842, and the size is rounded before comparing.
                Assert.Equal(w, (int)Math.Round(d.Pages[0].Width.Point));
                Assert.Equal(h, (int)Math.Round(d.Pages[0].Height.Point));
            }
        }

        [Theory]
        [InlineData(SeriesChartType.Column)]
        [InlineData(SeriesChartType.Pie)]
        public void ChartShowsItsData(SeriesChartType type)
        {
            string prj = Job.ChartProject("chart" + type, type);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            // The expected ratio is 4, and the range 3 to 5 leaves room for axes and blended
            // edges.
            Assert.InRange(Job.BlueToRed(prj), 3.0, 5.0);  // 40 : 10
        }

        // Mono ends each printed page on ev.Graphics after the handler; a disposed one crashes it.
        [Fact]
        public void PrintedPageKeepsItsGraphicsForThePrinter()
        {
            Job.Main();
            MyClass.spParameter = new PeldaRiaParameter { AutoMode = 2 };
            MyClass.bTaiken = true;  // no Image\Taiken.gif: the page ends before drawing
            using (Bitmap b = new Bitmap(8, 8))
            using (Graphics g = Graphics.FromImage(b))
            {
                // Sender is null and both rectangles are empty, since the handler ends before
                // drawing.
                MyPrinterSub.pd_PrintPage(null, new System.Drawing.Printing.PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null));
                MyClass.bTaiken = false;
                MyClass.spParameter = new PeldaRiaParameter();
                // This throws if pd_PrintPage disposed g, so reaching the end is the test.
                g.Clear(Color.White);
            }
        }

        // 均等割付 (6) and 均等割付(余白有) (7): screen and paper draw alike, edge to edge or with end margins.
        [Fact]
        public void JustifiedTextSpansItsRectangleOnScreenAndPaper()
        {
            // The print path's version is private, so reflection is used to reach it.
            MethodInfo print = typeof(MyPrinterSub).GetMethod("DrawJapaneseString", BindingFlags.NonPublic | BindingFlags.Static);
            Font f = new Font(FontFamily.GenericSansSerif, 14);
            foreach (int align in new[] { 6, 7 })
            {
                // The rectangle runs from 10,10 to 390,50, which matches the RectangleF(10, 10,
                // 380, 40) handed to the print version.
                setData sd = new setData { TextAlign = align, pointX_dot = 10, pointY_dot = 10, pointX_dot_ = 390, pointY_dot_ = 50 };
                int[] screen = Ink(g => MyGraphics.DrawJapaneseString(sd, g, "均等割付", f, Color.Black));
                int[] paper = Ink(g => print.Invoke(null, new object[] { sd, g, "均等割付", f, Color.Black, new RectangleF(10, 10, 380, 40) }));
                Assert.Equal(screen, paper);
                // Align 6 must ink almost edge to edge, from 10 to 390. Align 7 must leave a
                // margin at each end, so ink starts between 30 and 80.
                if (align == 6) { Assert.InRange(screen[0], 10, 14); Assert.InRange(screen[1], 385, 390); }
                else { Assert.InRange(screen[0], 30, 80); Assert.InRange(screen[1], 320, 370); }
            }
        }

        // libgdiplus has no SaveAdd: the pages after the first are chained on by hand.
        [Fact]
        public void MultiPageTiffHoldsEveryPage()
        {
            Directory.CreateDirectory(Job.Dir);
            // The two pages differ in width, 30 and then 40, so frame 1 being 40 wide proves the
            // second page was stored.
            MakeMultiTiff t = new MakeMultiTiff(new Bitmap(30, 20), 0, Job.Dir, "m.tif");
            Assert.Equal(0, t.Save());
            using (Bitmap b = new Bitmap(40, 10)) Assert.Equal(0, t.SaveAdd(b));
            Assert.Equal(0, t.MakeFile());
            t.Dispose();
            using (Bitmap r = new Bitmap(Job.Dir + "m.tif"))
            {
                Assert.Equal(2, r.GetFrameCount(FrameDimension.Page));
                r.SelectActiveFrame(FrameDimension.Page, 1);
                Assert.Equal(40, r.Width);
            }
        }

        // Leftmost and rightmost inked column.
        private static int[] Ink(Action<Graphics> draw)
        {
            using (Bitmap b = new Bitmap(400, 60))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); draw(g); }
                // -1 stays when nothing is dark, so an empty drawing returns {-1, -1}.
                int l = -1, r = -1;
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        if (b.GetPixel(x, y).R < 128) { if (l < 0) l = x; r = x; }
                return new[] { l, r };
            }
        }
    }
}
