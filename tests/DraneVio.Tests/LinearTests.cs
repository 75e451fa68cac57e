/*
 * Draws each linear barcode kind onto a white bitmap through the DraneVio classes and reads it
 * back with ZXing, checking the text, the format, the symbol size and that all ink stays inside
 * the reported RectangleF. Make returns a symbol built with a null Graphics together with its
 * SetCode as a delegate. Draw then gives it a real Graphics, its geometry and a direction before
 * it sets the data and draws. Other tests check that bad input is refused and marked, that Japan
 * Post customer barcodes come out bar by bar as expected, and how address numbers are extracted.
 */
using System;
using System.Drawing;
using DraneVio;
using Xunit;
using ZXing;

public class LinearTests
{
	/// <summary>
	/// Any kind that is not listed, such as "CODE128", falls to the default case and gives a
	/// Code128Barcode.
	/// </summary>
	static LinearBarcode Make(string kind, out Func<string, bool> set)
	{
		switch (kind)
		{
			case "JAN": { var b = new JanBarcode(null); set = b.SetCode; return b; }
			case "UPC": { var b = new UpcBarcode(null); set = b.SetCode; return b; }
			case "NW7": { var b = new Nw7Barcode(null); set = b.SetCode; return b; }
			case "CODE39": { var b = new Code39Barcode(null); set = b.SetCode; return b; }
			case "ITF": { var b = new ItfBarcode(null); set = b.SetCode; return b; }
			default: { var b = new Code128Barcode(null); set = b.SetCode; return b; }
		}
	}

	static Bitmap Draw(LinearBarcode b, Func<string, bool> set, string data, BarcodeDirection d)
	{
		Bitmap bmp = new Bitmap(700, 700);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			// A ModuleWidth of 2 doubles every module count in RectangleF, and the Code128 size
			// check relies on that.
			b.Graphics = g; b.ModuleWidth = 2; b.BarHeight = 60; b.Direction = d; b.Location = new PointF(350, 350);
			// If SetCode refuses the data, the test fails here instead of drawing an empty image.
			Assert.True(set(data));
			b.DrawBarcode();
		}
		return bmp;
	}

	static Result Read(Bitmap bmp)
	{
		// AutoRotate and TryHarder let ZXing find symbols drawn in any BarcodeDirection.
		// ReturnCodabarStartEnd keeps the A and B start and stop characters, so the NW7 case can
		// expect "A123456B".
		var r = new BarcodeReader { AutoRotate = true };
		r.Options.TryHarder = true;
		r.Options.ReturnCodabarStartEnd = true;
		return r.Decode(bmp);
	}

	/// <summary>
	/// The lower-case CODE39 input is read back in upper case.
	/// </summary>
	[Theory]
	[InlineData("JAN", "490123456789", "4901234567894", BarcodeFormat.EAN_13)]	// check digit added
	[InlineData("UPC", "012345678905", "012345678905", BarcodeFormat.UPC_A)]
	[InlineData("NW7", "A123456B", "A123456B", BarcodeFormat.CODABAR)]
	[InlineData("CODE39", "abc-12 $", "ABC-12 $", BarcodeFormat.CODE_39)]
	[InlineData("ITF", "1234567890123", "01234567890123", BarcodeFormat.ITF)]	// odd count padded
	public void LinearSymbolReadsBack(string kind, string data, string expected, BarcodeFormat format)
	{
		Func<string, bool> set;
		Result r = Read(Draw(Make(kind, out set), set, data, BarcodeDirection.Horizontal));
		Assert.Equal(expected, r.Text);
		Assert.Equal(format, r.BarcodeFormat);
	}

	[Fact]
	public void Code128SwitchesSetsAndRotatesInsideItsRectangle()
	{
		// StartB a, CodeA HT 1, CodeC 23 45 67, check: 10 symbols of 11 modules, stop 13, quiet zones 20.
		foreach (BarcodeDirection d in Enum.GetValues(typeof(BarcodeDirection)))
		{
			Func<string, bool> set;
			LinearBarcode b = Make("CODE128", out set);
			Bitmap bmp = Draw(b, set, "a\t1234567", d);
			Assert.Equal("a\t1234567", Read(bmp).Text);
			RectangleF rf = b.RectangleF;
			// Traced: 10 × 11 = 110, plus 13 for the stop is 123, plus 20 for the quiet zones is
			// 143 modules, and × 2 gives 286. Math.Max picks the long side in every direction.
			Assert.Equal((11 * 10 + 13 + 20) * 2, Math.Max(rf.Width, rf.Height));
			Rectangle ink = Rectangle.Empty;
			// Every pixel with red below 128 counts as ink and widens the bounding box. The
			// rectangle is inflated by 1 so rounding does not fail the check.
			for (int x = 0; x < 700; x++)
				for (int y = 0; y < 700; y++)
					if (bmp.GetPixel(x, y).R < 128)
						ink = ink.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(ink, new Rectangle(x, y, 1, 1));
			Assert.True(Rectangle.Inflate(Rectangle.Round(rf), 1, 1).Contains(ink), d + " " + ink + " " + rf);
		}
	}

	[Fact]
	public void InvalidInputIsRejectedAndMarked()
	{
		// The bitmap is not cleared, so the assert depends only on DrawBarcode painting the pixel
		// at Location red when "12A4" is refused.
		Bitmap bmp = new Bitmap(400, 100);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			ItfBarcode b = new ItfBarcode(g) { ModuleWidth = 2, BarHeight = 60, Location = new PointF(10, 10) };
			b.DrawBarcode("12A4");
			Assert.NotEqual("", b.ErrorMessage);
		}
		Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(10, 10).ToArgb());
	}

	// Full-width digits are no digits of a JAN or UPC code: refused with the message, as ITF does.
	[Fact]
	public void FullWidthDigitsAreRefused()
	{
		JanBarcode jan = new JanBarcode(null);
		Assert.False(jan.SetCode("４９０１２３４５６７８９４"));
		Assert.Equal("JANコードには数字以外の文字を含めることはできません。", jan.ErrorMessage);
		UpcBarcode upc = new UpcBarcode(null);
		Assert.False(upc.SetCode("０１２３４５６７８９０５"));
		Assert.Equal("UPCコードには数字以外の文字を含めることはできません。", upc.ErrorMessage);
	}

	[Fact]
	public void CustomerBarcodeBarsFollowJapanPost()
	{
		Bitmap bmp = new Bitmap(300, 30);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			CustomBarcode b = new CustomBarcode(g) { ModuleWidth = 2, BarHeight = 9, Location = new PointF(10, 10) };
			b.DrawBarcode("263-0023", "千葉市稲毛区緑町3丁目30-8　郵便ビル403号");
		}
		string bars = "";
		// Each bar is sampled at x = 11 + 4i, the middle of a 2-pixel bar with its 2-pixel gap.
		// The samples at y 11 and y 17 test the upper and lower parts: F is both, A is upper only,
		// D is lower only and T is neither. 67 bars = 2 start + 21 characters × 3 + 2 stop.
		for (int i = 0; i < 67; i++)
		{
			bool up = bmp.GetPixel(11 + 4 * i, 11).R < 128, down = bmp.GetPixel(11 + 4 * i, 17).R < 128;
			bars += up ? (down ? 'F' : 'A') : (down ? 'D' : 'T');
		}
		// STC 2 6 3 0 0 2 3 3 - 3 0 - 8 - 4 0 3 CC4 CC4 CC4 5 SPC
		Assert.Equal("FD" + "FDA DAF DFA FTT FTT FDA DFA DFA TFT DFA FTT TFT ADF TFT FAD FTT DFA TDA TDA TDA FTF".Replace(" ", "") + "DF", bars);
	}

	[Fact]
	public void CustomerAddressNumberAndCheckDigit()
	{
		// The seven postal digits and "60-1" make 11 characters. Nine CC4 fill these to 20, and
		// the CC8 after them is the check character the test name refers to.
		Assert.Equal("STC 0 1 4 0 1 1 3 6 0 - 1 CC4 CC4 CC4 CC4 CC4 CC4 CC4 CC4 CC4 CC8 SPC ",
			new ZipAddress("014-0113", "秋田県大仙市堀見内　南田茂木　添60-1").ToString());
		Assert.Equal("3-24-1", CBConvert.ConvertAddress("東京都八王子市元本郷町三丁目二十四番一号"));
	}
}
