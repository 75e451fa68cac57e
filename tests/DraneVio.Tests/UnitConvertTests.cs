/*
 * Checks UnitConvert between points, millimetres, inches, pixels and document units with worked
 * values, and converts rectangles using the resolution and PageUnit of a Graphics.
 */
using System.Drawing;
using DraneVio;
using Xunit;

public class UnitConvertTests
{
	[Fact]
	public void ConvertsBetweenMillimetresPointsInchesAndPixels()
	{
		Assert.Equal(12.7f, UnitConvert.Convert(36, GraphicsUnit.Point, GraphicsUnit.Millimeter, 0), 3);
		Assert.Equal(72f, UnitConvert.Convert(25.4, GraphicsUnit.Millimeter, GraphicsUnit.Point, 0), 3);
		Assert.Equal(2f, UnitConvert.Convert(50.8, UnitConvertAction.MillimeterToInch), 3);
		// 48 px at 96 dpi is 0.5 inch, which is 150 document units of 1/300 inch.
		Assert.Equal(150f, UnitConvert.Convert(48, GraphicsUnit.Pixel, GraphicsUnit.Document, 96), 3);
		using (Bitmap b = new Bitmap(1, 1))
		{
			// The two resolutions differ, so x and y scale apart: 25.4 mm is 200 px across but 100
			// px down.
			b.SetResolution(200, 100);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.PageUnit = GraphicsUnit.Pixel;
				RectangleF r = UnitConvert.FromMillimeter(g, new RectangleF(25.4f, 25.4f, 12.7f, 12.7f));
				Assert.Equal(new RectangleF(200, 100, 100, 50), r);
				g.PageUnit = GraphicsUnit.Inch;
				Assert.Equal(new RectangleF(1, 0.5f, 2, 1), UnitConvert.FromPixel(g, new RectangleF(200, 50, 400, 100)));
			}
		}
	}
}
