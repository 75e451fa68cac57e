// DraneVio example: draws one barcode and its text into a PNG file.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using DraneVio;

static class Program
{
	static int Main(string[] args)
	{
		// Exit codes: 2 when the argument count is wrong, 1 when the data cannot be encoded, and 0
		// after the PNG is saved.
		if (args.Length != 3)
		{
			Console.Error.WriteLine("usage: DraneVioExample.exe JAN|UPC|NW7|CODE39|CODE128|ITF|CUSTOMER|QR DATA out.png\n(CUSTOMER: DATA is \"ZIP ADDRESS\")");
			return 2;
		}
		string kind = args[0].ToUpper(), data = args[1];
		// The image size depends on the barcode's measured rectangle, so the barcode is first
		// built against a throwaway 1×1 bitmap's Graphics.
		using (Bitmap probe = new Bitmap(1, 1))
		using (Graphics pg = Graphics.FromImage(probe))
		{
			Barcode bc = Make(kind, data, pg);
			if (bc == null)
			{
				Console.Error.WriteLine("cannot encode {0} \"{1}\"", kind, data);
				return 1;
			}
			RectangleF r = bc.RectangleF;
			// The barcode sits at (20,20), so 20 pixels are added for a right margin and 40 below
			// for the text line.
			using (Bitmap bmp = new Bitmap((int)r.Right + 20, (int)r.Bottom + 40))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				// The barcode is moved from the probe Graphics to the real bitmap's Graphics
				// before it draws.
				bc.Graphics = g;
				bc.DrawBarcode();
				g.DrawString(data, new Font(FontFamily.GenericSansSerif, 12f, GraphicsUnit.Pixel), Brushes.Black, 20, r.Bottom + 10);
				bmp.Save(args[2], ImageFormat.Png);
			}
		}
		return 0;
	}

	// Sets up the barcode in pixels at (20,20); null when the library rejects the data.
	static Barcode Make(string kind, string data, Graphics g)
	{
		if (kind == "QR")
		{
			QRCode qr = new QRCode(g) { ModuleWidth = 4, Location = new PointF(20, 20) };
			return qr.SetCode(data) ? qr : null;
		}
		if (kind == "CUSTOMER")
		{
			// For "1234567 Some Address" the zip is "1234567" and the address is the rest. With no
			// space, the address is empty.
			string[] za = data.Split(new[] { ' ' }, 2);
			CustomBarcode cb = new CustomBarcode(g) { ModuleWidth = 3, BarHeight = 18, Location = new PointF(20, 20) };
			return cb.SetCode(za[0], za.Length > 1 ? za[1] : "") ? cb : null;
		}
		// set keeps the chosen type's own SetCode, so the shared sizing below runs before the data
		// is applied.
		LinearBarcode lb; Func<string, bool> set;
		switch (kind)
		{
			case "JAN": { JanBarcode b = new JanBarcode(g); lb = b; set = b.SetCode; break; }
			case "UPC": { UpcBarcode b = new UpcBarcode(g); lb = b; set = b.SetCode; break; }
			case "NW7": { Nw7Barcode b = new Nw7Barcode(g); lb = b; set = b.SetCode; break; }
			case "CODE39": { Code39Barcode b = new Code39Barcode(g); lb = b; set = b.SetCode; break; }
			case "CODE128": { Code128Barcode b = new Code128Barcode(g); lb = b; set = b.SetCode; break; }
			case "ITF": { ItfBarcode b = new ItfBarcode(g); lb = b; set = b.SetCode; break; }
			// An unknown kind returns null, which Main reports as "cannot encode".
			default: return null;
		}
		lb.ModuleWidth = 2;
		lb.BarHeight = 80;
		lb.Location = new PointF(20, 20);
		return set(data) ? lb : null;
	}
}
