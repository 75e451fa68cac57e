using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    [Collection("MyClass")]
    public class PageDrawingTests
    {
        // A page saved as an image (50 dpi) puts text, a vertical label, a sepia image and a gradient
        // fill at their millimetres, not at device pixels.
        [Fact]
        public void PageItemsStandAtTheirMillimetres()
        {
            string png = Job.Dir + "sepia.png";
            Directory.CreateDirectory(Job.Dir);
            using (Bitmap b = new Bitmap(96, 48)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.SetResolution(96, 96); b.Save(png, ImageFormat.Png); }
            string prj = Job.Project("page", FileKind.Png, PdfSharp.PageSize.A4,
                new setData { str = "a", sData = "ABC", pointX = 70, pointY = 62, fontName = "IPAGothic", fontSize = 20 },
                new setData { str = "b", sData = "縦書", pointX = 150, pointY = 30, fontName = "IPAGothic", fontSize = 20, TateYoko = true },
                new setImage { str = "i", ImageFile = png, pointX = 20, pointY = 160, Effect = 2 });
            Serialize.MySerialize(new[] { new setLine { pointX = 100, pointY = 160, pointX_ = 180, pointY_ = 190, Kind = 1, Fill = true, Gradiention = 1, ARGBFill = "Red", ARGBFill1 = "Blue" } },
                Path.GetDirectoryName(prj) + "/" + ClassConst.LINEKOTEI);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(prj) + "/1_out.png"))
            {
                Func<Color, bool> ink = c => c.R + c.G + c.B < 600;
                AssertBox(b, 60, 50, ink, 70, 63, 80.3, 68.2);  // 20 pt capitals, 1 mm below the top of the line
                AssertBox(b, 140, 20, ink, 150, 31, 157.3, 44.7);  // two characters down
                AssertBox(b, 10, 150, ink, 20, 160, 45.4, 172.7);  // 96 x 48 px at 96 dpi
                int[] red = Array.ConvertAll(new[] { 105, 125, 155, 175 }, x => (int)b.GetPixel(Px(x), Px(175)).R);
                Assert.True(red[0] > red[1] && red[1] > red[2] && red[2] > red[3], string.Join(",", red));  // one blend
            }
        }

        // A vertical label in a manual 8 x 30 mm box stands upright in the box's right column, and
        // turned 90 degrees about its corner it lies to the left of it.
        [Fact]
        public void VerticalTextInAManualBoxIsDrawnInTheBox()
        {
            string prj = Job.Project("tatebox", FileKind.Png, PdfSharp.PageSize.A4,
                new setData { str = "a", sData = "縦書き", pointX = 40, pointY = 60, fontName = "IPAGothic", fontSize = 12, TateYoko = true, ManualChg = true, LineWidth = 8, LineHeight = 30 },
                new setData { str = "b", sData = "縦書き", pointX = 100, pointY = 60, fontName = "IPAGothic", fontSize = 12, TateYoko = true, ManualChg = true, LineWidth = 8, LineHeight = 30, Angle = 90 });
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(prj) + "/1_out.png"))
            {
                Func<Color, bool> ink = c => c.R + c.G + c.B < 600;
                AssertBox(b, 35, 55, ink, 43.9, 60.1, 47.8, 72.3);
                AssertBox(b, 80, 55, ink, 87.7, 63.8, 99.9, 67.7);
            }
        }

        // A red to blue line (ﾗｲﾝ with ｸﾞﾗﾃﾞｰｼｮﾝ) from 5 to 140 mm is one blend, not restarted every
        // few millimetres.
        [Fact]
        public void GradientLineIsOneBlend()
        {
            string prj = Job.Project("gradline", FileKind.Png, PdfSharp.PageSize.A4);
            Serialize.MySerialize(new[] { new setLine { pointX = 5, pointY = 20, pointX_ = 140, pointY_ = 20, Kind = 0, Thick = 1, Gradiention = 1, ARGB = "Red", ARGBFill1 = "Blue" } },
                Path.GetDirectoryName(prj) + "/" + ClassConst.LINEKOTEI);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(prj) + "/1_out.png"))
            {
                int[] red = Array.ConvertAll(new[] { 10, 40, 70, 100, 130 }, x => (int)b.GetPixel(Px(x), Px(20)).R);
                for (int i = 1; i < red.Length; i++) Assert.True(red[i - 1] > red[i], string.Join(",", red));
            }
        }

        // A line, a rectangle and an ellipse of width 6 (ﾗｲﾝ) and a text's 縁取り of 6 are 6 mm wide on
        // the saved page, not 6 pixels.
        [Fact]
        public void LinesKeepTheirWidthInMillimetres()
        {
            string prj = Job.Project("widths", FileKind.Png, PdfSharp.PageSize.A4,
                new setData { str = "a", sData = "ー", pointX = 20, pointY = 60, fontName = "IPAGothic", fontSize = 40, HemmingLabel = new hemmingLabel { yuko = true, outThick = 6 } });
            Serialize.MySerialize(new[] {
                new setLine { pointX = 10, pointY = 20, pointX_ = 40, pointY_ = 20, Kind = 0, Thick = 6 },
                new setLine { pointX = 60, pointY = 20, pointX_ = 85, pointY_ = 35, Kind = 1, Thick = 6 },
                new setLine { pointX = 110, pointY = 20, pointX_ = 135, pointY_ = 35, Kind = 3, Thick = 6 } },
                Path.GetDirectoryName(prj) + "/" + ClassConst.LINEKOTEI);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (Bitmap b = new Bitmap(Path.GetDirectoryName(prj) + "/1_out.png"))
            {
                Func<Color, bool> ink = c => c.R + c.G + c.B < 600;
                AssertBox(b, 5, 10, ink, 10, 17, 40, 23);
                AssertBox(b, 55, 10, ink, 57, 17, 88, 38);
                AssertBox(b, 105, 10, ink, 107, 17, 138, 38);
                AssertBox(b, 15, 55, ink, 18.3, 64, 36.1, 71.1);  // the bar of ー with 3 mm of outline on each side
            }
        }

        private static int Px(double mm) { return (int)(mm * 50 / 25.4); }

        // The ink that in_ink picks right and below (in_x, in_y) starts at (x0, y0) and ends at
        // (x1, y1) mm, within a millimetre.
        private static void AssertBox(Bitmap b, double in_x, double in_y, Func<Color, bool> in_ink, double x0, double y0, double x1, double y1)
        {
            int l = int.MaxValue, t = int.MaxValue, r = -1, d = -1;
            for (int x = Px(in_x); x < Px(in_x + 40); x++)
                for (int y = Px(in_y); y < Px(in_y + 30); y++)
                    if (in_ink(b.GetPixel(x, y))) { l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); d = Math.Max(d, y); }
            double[] got = { l * 25.4 / 50, t * 25.4 / 50, (r + 1) * 25.4 / 50, (d + 1) * 25.4 / 50 };
            double[] want = { x0, y0, x1, y1 };
            for (int i = 0; i < 4; i++) Assert.True(Math.Abs(got[i] - want[i]) <= 1.0, string.Join(", ", got));
        }
    }
}
