using System.Drawing;
using DraneVio;
using Xunit;
using ZXing;

public class SymbolRuleTests
{
	[Fact]
	public void UpcEWithCheckDigitZeroReadsBack()
	{
		// number system 0, check digit 0: parity EEEOOO
		Bitmap bmp = new Bitmap(200, 120);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			UpcBarcode b = new UpcBarcode(g) { ModuleWidth = 2, BarHeight = 80, Location = new PointF(20, 20) };
			Assert.True(b.SetCode("01234620"));
			b.DrawBarcode();
		}
		Result r = new BarcodeReader().Decode(bmp);
		Assert.Equal(BarcodeFormat.UPC_E, r.BarcodeFormat);
		Assert.Equal("01234620", r.Text);
	}

	// Examples of Japan Post's 郵便番号・バーコードマニュアル (バーコードに必要な文字情報の抜き出し法).
	[Fact]
	public void AddressNumberFollowsTheManual()
	{
		// & / ・ . go before letter runs are judged; no hyphen beside a single letter
		Assert.Equal("3-20-5B604", CBConvert.ConvertAddress("東3丁目-20-5 郵便・A&bコーポB604号"));
		Assert.Equal("6-7LB106", CBConvert.ConvertAddress("6-7 LプラザB 106"));
		// F after a number is a floor
		Assert.Equal("5-6-3-10", CBConvert.ConvertAddress("台東5-6-3 ABCビル10F"));
		// cut at 20: a letter's CC1 in place 20 stays, its digit goes
		Assert.Equal("STC 9 1 0 0 0 6 7 3 - 8 0 - 2 5 CC1 9 1 - 2 CC1 9 SPC ", new ZipAddress("910-0067", "3丁目80-25 J1ビル2-B").ToString());
	}
}
