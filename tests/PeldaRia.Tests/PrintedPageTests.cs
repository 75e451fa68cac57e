/*
 * Saves a one-page project as a PDF at an image resolution of 100. It then reads the page's
 * content stream and checks that the page image is drawn scaled to the whole page size in points.
 */
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using My;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PeldaRia.Tests
{
    [Collection("MyClass")]
    public class PrintedPageTests
    {
        // 印刷イメージ保存 as PDF: the page image fills the page whatever its resolution (libgdiplus writes JPEGs at 72 dpi).
        [Fact]
        public void PdfPageImageCoversThePage()
        {
            string prj = Job.Project("pdfcover", FileKind.Pdf, PageSize.A4);
            // The resolution is written back to the project file so that the run reads it.
            MyClass.MyProject.SavePrintImageToFile.Resolusion = 100;
            Serialize.MySerialize(MyClass.MyProject, prj);
            Job.Run(prj, MoveModes.AutoMakeImageFile);
            using (PdfDocument d = PdfReader.Open(Path.GetDirectoryName(prj) + "/out.pdf", PdfDocumentOpenMode.Import))
            {
                PdfPage p = d.Pages[0];
                string s = Encoding.ASCII.GetString(p.Contents.CreateSingleContent().Stream.UnfilteredValue);
                // Matches the scaling matrix "w 0 0 h 0 0 cm" written just before image I0 is
                // drawn. Its two numbers are the image's drawn width and height in points.
                Match m = Regex.Match(s, @"([\d.]+) 0 0 ([\d.]+) 0 0 cm /I0 Do");
                Assert.True(m.Success, s);
                // The third argument is a precision in decimal places, so the values must agree to
                // one decimal.
                Assert.Equal(p.Width.Point, double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), 1);
                Assert.Equal(p.Height.Point, double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), 1);
            }
        }
    }
}
