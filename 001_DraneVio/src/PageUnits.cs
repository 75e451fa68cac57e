using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DraneVio {
	/// <summary>
	/// Drawing on a page in millimetres through the world transform, which every platform
	/// honours: libgdiplus draws text, gradient brushes and images with attributes in a printer's
	/// points and a bitmap's pixels, whatever the page unit.
	/// </summary>
	public static class PageUnits {
		/// <summary>
		/// The printer's page while it is printed (not previewed); its device unit is the point.
		/// </summary>
		public static Graphics PrinterPage;

		/// <summary>
		/// Runs in_draw with a page in millimetres turned to device units (points on the printer's
		/// page, pixels otherwise) and the millimetres folded into the world transform. in_draw
		/// gets the device units per page unit and draws in page units.
		/// </summary>
		public static void PageToWorld(Graphics in_graph, Action<float, float> in_draw) {
			bool mm = in_graph.PageUnit == GraphicsUnit.Millimeter;
			float kx = !mm ? 1f : in_graph == PrinterPage ? 72f / 25.4f : in_graph.DpiX / 25.4f;
			float ky = !mm ? 1f : in_graph == PrinterPage ? 72f / 25.4f : in_graph.DpiY / 25.4f;
			GraphicsState state = in_graph.Save();
			Matrix mtx = in_graph.Transform;
			mtx.Multiply(new Matrix(kx, 0, 0, ky, 0, 0), MatrixOrder.Append);
			if (mm) {
				in_graph.PageUnit = in_graph == PrinterPage ? GraphicsUnit.Point : GraphicsUnit.Pixel;
			}
			in_graph.Transform = mtx;
			in_draw(kx, ky);
			in_graph.Restore(state);
		}

		/// <summary>
		/// Text in page units laid out in device units (libgdiplus measures text in whole units):
		/// in_text gets the font and in_rect in device units, and its size comes back in page
		/// units.
		/// </summary>
		public static SizeF DeviceText(Graphics in_graph, Font in_font, RectangleF in_rect, Func<Font, RectangleF, SizeF> in_text) {
			SizeF size = SizeF.Empty;
			PageToWorld(in_graph, (kx, ky) => {
				in_graph.ScaleTransform(1 / kx, 1 / ky);
				bool pt = in_graph.PageUnit == GraphicsUnit.Point;
				using (Font font = new Font(in_font.FontFamily, in_font.SizeInPoints * (pt ? 1f : in_graph.DpiY / 72f), in_font.Style, GraphicsUnit.World))
					size = in_text(font, new RectangleF(in_rect.X * kx, in_rect.Y * ky, in_rect.Width * kx, in_rect.Height * ky));
				size = new SizeF(size.Width / kx, size.Height / ky);
			});
			return size;
		}

		public static SizeF MeasureText(Graphics in_graph, string in_str, Font in_font, StringFormat in_format) {
			return DeviceText(in_graph, in_font, RectangleF.Empty, (f, r) => in_graph.MeasureString(in_str, f, SizeF.Empty, in_format));
		}

		public static void DrawText(Graphics in_graph, string in_str, Font in_font, Brush in_brush, RectangleF in_rect, StringFormat in_format) {
			DeviceText(in_graph, in_font, in_rect, (f, r) => { in_graph.DrawString(in_str, f, in_brush, r, in_format); return r.Size; });
		}
	}
}
