using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DraneVio {
	/// <summary>
	/// Drawing on a page in millimetres through the world transform, which every platform
	/// honours: libgdiplus draws text, gradient brushes, images with attributes and pen widths in a
	/// printer's points and a bitmap's pixels, whatever the page unit.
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

		/// <summary>
		/// A line of in_pen's width and dashes shaded from in_color1 at in_p1 to in_color2 at in_p2,
		/// drawn in device units with no world transform: libgdiplus lays a pen's brush in device
		/// units whatever the transform.
		/// </summary>
		public static void DrawGradientLine(Graphics in_graph, Pen in_pen, PointF in_p1, PointF in_p2, Color in_color1, Color in_color2) {
			PageToWorld(in_graph, (kx, ky) => {
				PointF[] ends = { in_p1, in_p2 };
				in_graph.Transform.TransformPoints(ends);
				in_graph.ResetTransform();
				using (LinearGradientBrush lgb = new LinearGradientBrush(ends[0], ends[1], in_color1, in_color2))
				using (Pen pen = new Pen(lgb, in_pen.Width * kx)) {
					lgb.GammaCorrection = true;
					pen.DashStyle = in_pen.DashStyle;
					in_graph.DrawLine(pen, ends[0], ends[1]);
				}
			});
		}

		public static SizeF MeasureText(Graphics in_graph, string in_str, Font in_font, StringFormat in_format) {
			return DeviceText(in_graph, in_font, RectangleF.Empty, (f, r) => in_graph.MeasureString(in_str, f, SizeF.Empty, in_format));
		}

		public static void DrawText(Graphics in_graph, string in_str, Font in_font, Brush in_brush, RectangleF in_rect, StringFormat in_format) {
			DeviceText(in_graph, in_font, in_rect, (f, r) => {
				if (in_format != null && (in_format.FormatFlags & StringFormatFlags.DirectionVertical) != 0) {
					DrawVertical(in_graph, in_str, f, in_brush, r, in_format);
				} else {
					in_graph.DrawString(in_str, f, in_brush, r, in_format);
				}
				return r.Size;
			});
		}

		/// <summary>
		/// Vertical text laid out as DirectionVertical lays it (libgdiplus draws none), each
		/// character upright: a line is a column, the first at the box's right, wrapped into the
		/// next column at the box's foot and clipped to the box. Alignment places the text down
		/// its column, LineAlignment the columns across the box.
		/// </summary>
		private static void DrawVertical(Graphics in_graph, string in_str, Font in_font, Brush in_brush, RectangleF in_rect, StringFormat in_format) {
			// Each column holds its characters with their steps down.
			List<List<KeyValuePair<string, float>>> cols = new List<List<KeyValuePair<string, float>>>();
			float colWidth = 0;
			foreach (string line in in_str.Replace("\r", "").Split('\n')) {
				List<KeyValuePair<string, float>> col = new List<KeyValuePair<string, float>>();
				cols.Add(col);
				float height = 0;
				foreach (char c in line) {
					SizeF size = in_graph.MeasureString(c.ToString(), in_font);
					colWidth = Math.Max(colWidth, size.Height);
					if (in_rect.Height > 0 && col.Count > 0 && height + size.Width > in_rect.Height) {
						col = new List<KeyValuePair<string, float>>();
						cols.Add(col);
						height = 0;
					}
					col.Add(new KeyValuePair<string, float>(c.ToString(), size.Width));
					height += size.Width;
				}
			}
			float x = in_format.LineAlignment == StringAlignment.Near ? in_rect.Right
				: in_rect.X + (in_format.LineAlignment == StringAlignment.Center ? (in_rect.Width + cols.Count * colWidth) / 2 : cols.Count * colWidth);
			if (in_rect.Width > 0 && in_rect.Height > 0) {
				in_graph.SetClip(in_rect, CombineMode.Intersect);
			}
			for (int i = 0; i < cols.Count; i++) {
				x -= colWidth;
				float y = in_rect.Y + (in_format.Alignment == StringAlignment.Near ? 0
					: (in_rect.Height - cols[i].Sum(c => c.Value)) / (in_format.Alignment == StringAlignment.Center ? 2 : 1));
				foreach (KeyValuePair<string, float> c in cols[i]) {
					in_graph.DrawString(c.Key, in_font, in_brush, x + (colWidth - c.Value) / 2, y);
					y += c.Value;
				}
			}
		}
	}
}
