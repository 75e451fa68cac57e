using System;
using System.Drawing;
using System.Drawing.Imaging;
using My;
using PdfSharp;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// A red 96 x 48 px image placed on a label, seen on the page an unattended job saves.
    /// </summary>
    [Collection("MyClass")]
    public class ImageTests
    {
        // The bounds of the page's pixels that pass "ink".
        private static Rectangle Page(string name, ImageFormat fmt, setImage si, Func<Color, bool> ink)
        {
            Job.Main();
            string f = Job.Dir + name + "." + fmt;
            using (Bitmap b = new Bitmap(96, 48)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(f, fmt); }
            si.str = "img1";
            si.ImageFile = f;
            string prj = Job.Project(name, FileKind.Png, PageSize.A4, si);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            int l = int.MaxValue, t = int.MaxValue, r = -1, btm = -1;
            using (Bitmap p = new Bitmap(System.IO.Path.GetDirectoryName(prj) + "/1_out.png"))
                for (int x = 0; x < p.Width; x++)
                    for (int y = 0; y < p.Height; y++)
                        if (ink(p.GetPixel(x, y))) { l = Math.Min(l, x); t = Math.Min(t, y); r = x; btm = Math.Max(btm, y); }
            return Rectangle.FromLTRB(l, t, r + 1, btm + 1);
        }

        // Mono reads a BMP's resolution as 0: the image is taken at 96 dpi, 25.4 x 12.7 mm.
        [Fact]
        public void BmpIsPlacedAtItsRealSize()
        {
            Rectangle r = Page("bmp", ImageFormat.Bmp, new setImage { pointX = 20, pointY = 20 }, Red);
            Rectangle mm = Page("png", ImageFormat.Png, new setImage { pointX = 20, pointY = 20 }, Red);  // PNG at 96 dpi
            Assert.Equal(mm, r);
            Assert.InRange(r.Width / (double)r.Height, 1.9, 2.1);
        }

        // 反転: red becomes cyan, not black.
        [Fact]
        public void InvertedImageShowsInverseColours()
        {
            Rectangle r = Page("rev", ImageFormat.Png, new setImage { pointX = 20, pointY = 20, Effect = 1 }, c => c.R < 60 && c.G > 200 && c.B > 200);
            Assert.InRange(r.Width, 10, 1000);
        }

        // A turned image at the page's corner is drawn, not stopped by its zero position.
        [Fact]
        public void TurnedImageAtThePageCornerIsSaved()
        {
            Assert.InRange(Page("rot", ImageFormat.Png, new setImage { Angle = 30 }, Red).Width, 30, 60);
        }

        // エンボス: a pixel whose neighbour is far darker turns dark, one whose neighbour is far lighter turns light.
        [Fact]
        public void EmbossShowsEdgesDarkAndLight()
        {
            using (Bitmap b = new Bitmap(20, 10, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 10, 0, 10, 10); }
                b.SetPixel(15, 5, Color.White);
                ColorChange.Emboss(b, Rectangle.Empty);
                Assert.InRange(b.GetPixel(8, 5).R, 0, 40);     // white, black at +3 +1
                Assert.InRange(b.GetPixel(12, 5).R, 120, 136); // black, black at +3 +1
                Assert.InRange(b.GetPixel(12, 4).R, 215, 255); // black, white at +3 +1
            }
        }

        // A palette image keeps its transparent entries through a colour adjustment.
        [Fact]
        public void PaletteImageKeepsItsTransparencyThroughAColourChange()
        {
            Job.Main();
            using (Bitmap b = new Bitmap(4, 4, PixelFormat.Format8bppIndexed))
            {
                ColorPalette pal = b.Palette;
                pal.Entries[0] = Color.FromArgb(0, 200, 0, 0);
                pal.Entries[1] = Color.FromArgb(255, 200, 0, 0);
                b.Palette = pal;
                System.Reflection.MethodInfo adjust = typeof(ColorChange).GetMethod("ChangeARGBHSI", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new[] { typeof(setImage), typeof(Bitmap), typeof(string) }, null);
                setImage si = new setImage();
                si.ARGB.G = 50;
                adjust.Invoke(null, new object[] { si, b, "0" });
                Assert.Equal(new[] { 0, 255 }, new int[] { b.Palette.Entries[0].A, b.Palette.Entries[1].A });
                si.ARGB.G = 0;
                si.HSI.I = 20;
                adjust.Invoke(null, new object[] { si, b, "0" });
                Assert.Equal(0, b.Palette.Entries[0].A);
            }
        }

        // 明度 goes through YUV: converting back twice gives the same colour.
        [Fact]
        public void YuvGivesTheSameColourOnEveryConversionBack()
        {
            ColorRGBYUV yuv = new ColorRGBYUV();
            uint y = (uint)yuv.FromRGB(Color.FromArgb(200, 40, 40));
            Color first = yuv.ToRGB(y);
            Assert.InRange(first.R, 190, 210);
            Assert.Equal(first, yuv.ToRGB(y));
        }

        private static bool Red(Color c) => c.R > 200 && c.G < 60;
    }
}
