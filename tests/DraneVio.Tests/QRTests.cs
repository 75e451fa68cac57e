/*
 * Checks the DraneVio QR encoder against one known Reed-Solomon vector and against its own
 * QRDecoder. It covers mixed modes at a fixed version, the choice of version by error level and
 * version limit, and structured-append splitting across several symbols. Decode takes the module
 * matrix of one part from GetQR and returns the decoded bytes, which are compared with Shift-JIS
 * or ASCII. The last test draws a symbol with QRCode and reads it with ZXing.
 */
using System.Drawing;
using System.Linq;
using System.Text;
using DraneVio;
using Xunit;

public class QRTests
{
	static readonly Encoding Sjis = Encoding.GetEncoding("shift-jis");

	static byte[] Decode(QREncoder qe, int part = 0)
	{
		return new QRDecoder(new QRInfo(1, 1, 1)).Decode(qe.GetQR(part));
	}

	[Fact]
	public void ReedSolomonKnownVector()
	{
		// GetRsCodeWord(work, 16, 10) takes the 16 data codewords and leaves the 10
		// error-correction codewords at the front of the same buffer, which is what Take(10)
		// reads.
		byte[] work = new byte[QREncoder.maxAllCodeWord];
		new byte[] { 32, 91, 11, 120, 209, 114, 220, 77, 67, 64, 236, 17, 236, 17, 236, 17 }.CopyTo(work, 0);
		QRRs.GetRsCodeWord(work, 16, 10);
		Assert.Equal(new byte[] { 196, 35, 39, 119, 235, 215, 231, 226, 93, 23 }, work.Take(10));
	}

	[Fact]
	public void MixedModesRoundTripAtVersion12()
	{
		QREncoder qe = new QREncoder { Version = 12, CorrectLevel = QREncoder.qrLevelM };
		Assert.True(qe.Encode("日本語テキスト123ABCabc http://EXAMPLE.COM/0123456789"));
		// Version 12 has 17 + 4 × 12 = 65 modules on each side.
		Assert.Equal(65, qe.GetQR().GetLength(0));
		Assert.Equal(Sjis.GetBytes("日本語テキスト123ABCabc http://EXAMPLE.COM/0123456789"), Decode(qe));
		// A 2×2 matrix is no symbol, and decoding it gives null.
		Assert.Null(new QRDecoder(new QRInfo(1, 1, 1)).Decode(new bool[2, 2]));
	}

	[Fact]
	public void VersionFollowsLevelAndLimit()
	{
		QREncoder l = new QREncoder { CorrectLevel = QREncoder.qrLevelL };
		QREncoder h = new QREncoder { CorrectLevel = QREncoder.qrLevelH };
		QREncoder small = new QREncoder { MaxVersion = 1 };
		Assert.True(l.Encode("HELLO WORLD") && h.Encode("HELLO WORLD"));
		// "HELLO WORLD" fits version 1 at level L, while level H needs version 2.
		Assert.Equal(1, l.Version);
		Assert.Equal(2, h.Version);
		// Forty bytes do not fit version 1 at the default level, so Encode fails instead of
		// choosing a larger version.
		Assert.False(small.Encode(new string('a', 40)));
	}

	[Fact]
	public void LongDataSplitsIntoStructuredAppend()
	{
		string text = string.Concat(Enumerable.Repeat("abcdefghijklm", 10));
		QREncoder qe = new QREncoder { Version = 2, MaxSplit = 16 };
		Assert.True(qe.Encode(text));
		// The 130 characters at version 2 split into 5 parts, and joining the decoded parts in
		// order gives the text back.
		Assert.Equal(5, qe.SplitCount);
		byte[] joined = Enumerable.Range(0, qe.SplitCount).SelectMany(i => Decode(qe, i)).ToArray();
		Assert.Equal(text, Encoding.ASCII.GetString(joined));
	}

	[Fact]
	public void DrawnSymbolReadsWithZXing()
	{
		using (Bitmap bmp = new Bitmap(300, 300))
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			QRCode qr = new QRCode(g) { ModuleWidth = 5, Level = 2 };
			Assert.True(qr.SetCode("PeldaRia 123 ラベル"));
			qr.DrawBarcode();
			var result = new ZXing.BarcodeReader().Decode(bmp);
			Assert.Equal("PeldaRia 123 ラベル", result?.Text);
		}
	}
}
