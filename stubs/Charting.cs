// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws): the members PeldaRia uses, drawn with System.Drawing.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Stock, Candlestick, Range, SplineRange, RangeBar, RangeColumn, Radar, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi, PointAndFigure, Funnel, Pyramid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum TextStyle { Default, Shadow, Emboss, Embed, Frame }
    public enum LegendSeparatorStyle { None, Line, ThickLine, DoubleLine, DashLine, DotLine, GradientLine, ThickGradientLine }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf, EmfDual, EmfPlus }

    public class ChartNamedElementCollection<T> : Collection<T>, IDisposable
    {
        public void Dispose() { Clear(); }
    }

    /// <summary>
    /// Auto is never read, so setting it to false changes nothing here, while the library then uses
    /// the given position.
    /// </summary>
    public class ElementPosition { public bool Auto = true; }
    /// <summary>
    /// Enable3D is never read and charts are always drawn flat, unlike the library, which draws in
    /// 3D when it is set.
    /// </summary>
    public class ChartArea3DStyle { public bool Enable3D; }

    public class ChartArea
    {
        public string Name { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.Empty;
    }

    public class Title
    {
        public string Name { get; set; }
        /// <summary>
        /// Never read: every title takes space from the whole chart, whereas the library docks it
        /// inside the named chart area.
        /// </summary>
        public string DockedToChartArea { get; set; }
        public Docking Docking { get; set; }
        public int DockingOffset { get; set; }
        public string Text { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public TextStyle TextStyle { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Docking Docking { get; set; } = Docking.Right;
        public int ShadowOffset { get; set; }
        public string Title { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public LegendSeparatorStyle TitleSeparator { get; set; }
        public Color TitleSeparatorColor { get; set; } = Color.Black;
        public float MaximumAutoSize { get; set; } = 50f;
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public DataPoint Add(params double[] y)
        {
            DataPoint dp = new DataPoint { XValue = Count + 1, YValues = y };
            Add(dp);
            return dp;
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string Label { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public DataPointCollection Points { get; } = new DataPointCollection();

        // The point's label text for the Label keyword (#VALY, #VALX, #PERCENT, #AVG, #TOTAL, #MAX, #MIN).
        internal string LabelText(int i)
        {
            double[] v = Points.Select(p => p.YValues[0]).ToArray();
            double total = v.Sum();
            string s = Label ?? "";
            // Keywords with a format such as #VALY{N2} or #PERCENT{P0} are not parsed here, so the
            // braces stay in the label text, while the library applies the format.
            s = s.Replace("#VALY", v[i].ToString("G"));
            s = s.Replace("#VALX", Points[i].AxisLabel != "" ? Points[i].AxisLabel : Points[i].XValue.ToString("G"));
            s = s.Replace("#PERCENT", total == 0 ? "" : (v[i] / total).ToString("P2"));
            s = s.Replace("#AVG", v.Average().ToString("G"));
            s = s.Replace("#TOTAL", total.ToString("G"));
            s = s.Replace("#MAX", v.Max().ToString("G"));
            return s.Replace("#MIN", v.Min().ToString("G"));
        }
    }

    public class Chart : Control
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.HotPink, Color.SlateGray, Color.YellowGreen };
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                ImageFormat[] f = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Tiff, ImageFormat.Gif, ImageFormat.Emf, ImageFormat.Emf, ImageFormat.Emf };
                // Emf, EmfDual and EmfPlus are saved as PNG data here, whereas the library writes
                // a metafile.
                bmp.Save(imageStream, f[(int)format] == ImageFormat.Emf ? ImageFormat.Png : f[(int)format]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        static Color Or(Color c, Color d) { return c.IsEmpty ? d : c; }

        Color PointColor(Series s, int si, int pi, bool perPoint)
        {
            Color c = s.Points[pi].Color;
            if (!c.IsEmpty) return c;
            if (!s.Color.IsEmpty) return s.Color;
            return Palette[(perPoint ? pi : si) % Palette.Length];
        }

        /// <summary>
        /// Funnel and Pyramid are drawn as plain pies here, unlike the library, which draws funnel
        /// and pyramid shapes.
        /// </summary>
        static bool IsPie(SeriesChartType t) { return t == SeriesChartType.Pie || t == SeriesChartType.Doughnut || t == SeriesChartType.Funnel || t == SeriesChartType.Pyramid; }

        void Draw(Graphics g, Rectangle r)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(Or(BackColor, Color.White))) g.FillRectangle(b, r);
            RectangleF area = new RectangleF(r.X + 4, r.Y + 4, r.Width - 8, r.Height - 8);
            foreach (Title t in Titles) DrawTitle(g, t, ref area);
            bool pie = Series.Count > 0 && IsPie(Series[0].ChartType);
            foreach (Legend l in Legends) DrawLegend(g, l, pie, ref area);
            // Only the first chart area is used, and every series is drawn into it.
            if (ChartAreas.Count > 0 && !ChartAreas[0].BackColor.IsEmpty)
                using (Brush b = new SolidBrush(ChartAreas[0].BackColor)) g.FillRectangle(b, area);
            if (Series.Count == 0 || Series.All(s => s.Points.Count == 0) || area.Width < 4 || area.Height < 4) return;
            if (pie) DrawPie(g, Series[0], area);
            else DrawXY(g, area);
        }

        void DrawTitle(Graphics g, Title t, ref RectangleF area)
        {
            if (string.IsNullOrEmpty(t.Text)) return;
            bool vert = t.Docking == Docking.Left || t.Docking == Docking.Right;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                if (vert) sf.FormatFlags = StringFormatFlags.DirectionVertical;
                SizeF sz = g.MeasureString(t.Text, t.Font, new SizeF(area.Width, area.Height), sf);
                float off = t.DockingOffset * (vert ? area.Width : area.Height) / 100f;
                RectangleF tr;
                if (t.Docking == Docking.Top) { tr = new RectangleF(area.X, area.Y + off, area.Width, sz.Height + 2); area.Y += tr.Height + off; area.Height -= tr.Height + off; }
                else if (t.Docking == Docking.Bottom) { tr = new RectangleF(area.X, area.Bottom - sz.Height - 2 - off, area.Width, sz.Height + 2); area.Height -= tr.Height + off; }
                else if (t.Docking == Docking.Left) { tr = new RectangleF(area.X + off, area.Y, sz.Width + 2, area.Height); area.X += tr.Width + off; area.Width -= tr.Width + off; }
                else { tr = new RectangleF(area.Right - sz.Width - 2 - off, area.Y, sz.Width + 2, area.Height); area.Width -= tr.Width + off; }
                if (!t.BackColor.IsEmpty) using (Brush b = new SolidBrush(t.BackColor)) g.FillRectangle(b, tr);
                if (t.TextStyle == TextStyle.Shadow || t.TextStyle == TextStyle.Emboss || t.TextStyle == TextStyle.Embed)
                {
                    Color sc = t.TextStyle == TextStyle.Embed ? Color.White : Color.Gray;
                    using (Brush b = new SolidBrush(sc)) g.DrawString(t.Text, t.Font, b, new RectangleF(tr.X + 1.5f, tr.Y + 1.5f, tr.Width, tr.Height), sf);
                }
                using (Brush b = new SolidBrush(t.ForeColor)) g.DrawString(t.Text, t.Font, b, tr, sf);
                if (t.TextStyle == TextStyle.Frame) using (Pen p = new Pen(t.ForeColor)) g.DrawRectangle(p, tr.X, tr.Y, tr.Width - 1, tr.Height - 1);
            }
        }

        void DrawLegend(Graphics g, Legend l, bool pie, ref RectangleF area)
        {
            var items = pie ? Series[0].Points.Select((p, i) => Tuple.Create(p.AxisLabel != "" ? p.AxisLabel : "Point " + (i + 1), PointColor(Series[0], 0, i, true)))
                            : Series.Select((s, i) => Tuple.Create(s.Name, s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color));
            var list = items.ToList();
            float lh = l.Font.GetHeight(g), th = string.IsNullOrEmpty(l.Title) ? 0 : l.TitleFont.GetHeight(g) + 3;
            float w = lh * 1.5f + list.Select(t => g.MeasureString(t.Item1, l.Font).Width).DefaultIfEmpty(0).Max();
            if (th > 0) w = Math.Max(w, g.MeasureString(l.Title, l.TitleFont).Width);
            bool horiz = l.Docking == Docking.Top || l.Docking == Docking.Bottom;
            w = Math.Min(w + 6, (horiz ? area.Width : area.Width * l.MaximumAutoSize / 100f));
            float h = Math.Min(th + lh * list.Count + 6, horiz ? area.Height * l.MaximumAutoSize / 100f : area.Height);
            RectangleF lr;
            if (l.Docking == Docking.Right) { lr = new RectangleF(area.Right - w - l.ShadowOffset, area.Y + (area.Height - h) / 2, w, h); area.Width -= w + l.ShadowOffset + 4; }
            else if (l.Docking == Docking.Left) { lr = new RectangleF(area.X, area.Y + (area.Height - h) / 2, w, h); area.X += w + 4; area.Width -= w + 4; }
            else if (l.Docking == Docking.Top) { lr = new RectangleF(area.X + (area.Width - w) / 2, area.Y, w, h); area.Y += h + 4; area.Height -= h + 4; }
            else { lr = new RectangleF(area.X + (area.Width - w) / 2, area.Bottom - h - l.ShadowOffset, w, h); area.Height -= h + l.ShadowOffset + 4; }
            if (l.ShadowOffset > 0) using (Brush b = new SolidBrush(Color.FromArgb(128, Color.Black))) g.FillRectangle(b, lr.X + l.ShadowOffset, lr.Y + l.ShadowOffset, lr.Width, lr.Height);
            using (Brush b = new SolidBrush(Or(l.BackColor, Color.White))) g.FillRectangle(b, lr);
            if (!l.BorderColor.IsEmpty) using (Pen p = new Pen(l.BorderColor)) g.DrawRectangle(p, lr.X, lr.Y, lr.Width, lr.Height);
            float y = lr.Y + 3;
            if (th > 0)
            {
                g.DrawString(l.Title, l.TitleFont, Brushes.Black, new RectangleF(lr.X, y, lr.Width, th), new StringFormat { Alignment = StringAlignment.Center });
                y += th;
                if (l.TitleSeparator != LegendSeparatorStyle.None)
                    using (Pen p = new Pen(l.TitleSeparatorColor) { DashStyle = l.TitleSeparator == LegendSeparatorStyle.DotLine ? DashStyle.Dot : l.TitleSeparator == LegendSeparatorStyle.DashLine ? DashStyle.Dash : DashStyle.Solid })
                        g.DrawLine(p, lr.X + 2, y - 2, lr.Right - 2, y - 2);
            }
            foreach (var it in list)
            {
                if (y + lh > lr.Bottom) break;
                using (Brush b = new SolidBrush(it.Item2)) g.FillRectangle(b, lr.X + 3, y + lh * 0.2f, lh, lh * 0.6f);
                g.DrawRectangle(Pens.Gray, lr.X + 3, y + lh * 0.2f, lh, lh * 0.6f);
                g.DrawString(it.Item1, l.Font, Brushes.Black, lr.X + 3 + lh * 1.3f, y);
                y += lh;
            }
        }

        void DrawPie(Graphics g, Series s, RectangleF area)
        {
            double total = s.Points.Sum(p => Math.Abs(p.YValues[0]));
            float d = Math.Min(area.Width, area.Height) * 0.9f;
            RectangleF pr = new RectangleF(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            float start = -90;
            for (int i = 0; i < s.Points.Count && total > 0; i++)
            {
                float sweep = (float)(Math.Abs(s.Points[i].YValues[0]) / total * 360.0);
                if (sweep <= 0) continue;
                using (Brush b = new SolidBrush(PointColor(s, 0, i, true))) g.FillPie(b, pr.X, pr.Y, pr.Width, pr.Height, start, sweep);
                using (Pen p = new Pen(Or(s.Points[i].BorderColor, Or(s.BorderColor, Color.Black)))) g.DrawPie(p, pr.X, pr.Y, pr.Width, pr.Height, start, sweep);
                double a = (start + sweep / 2) * Math.PI / 180;
                DrawLabel(g, s, i, new PointF(pr.X + d / 2 + (float)Math.Cos(a) * d * 0.32f, pr.Y + d / 2 + (float)Math.Sin(a) * d * 0.32f), true);
                start += sweep;
            }
            if (s.ChartType == SeriesChartType.Doughnut)
                using (Brush b = new SolidBrush(Or(ChartAreas.Count > 0 ? ChartAreas[0].BackColor : Color.Empty, Or(BackColor, Color.White))))
                    g.FillEllipse(b, pr.X + d * 0.3f, pr.Y + d * 0.3f, d * 0.4f, d * 0.4f);
        }

        void DrawLabel(Graphics g, Series s, int i, PointF at, bool center)
        {
            if (string.IsNullOrEmpty(s.Label)) return;
            string t = s.LabelText(i);
            SizeF sz = g.MeasureString(t, s.Font);
            g.DrawString(t, s.Font, Brushes.Black, at.X - sz.Width / 2, center ? at.Y - sz.Height / 2 : at.Y - sz.Height);
        }

        void DrawXY(Graphics g, RectangleF area)
        {
            int n = Series.Max(s => s.Points.Count);
            double max = Math.Max(0, Series.SelectMany(s => s.Points).Max(p => p.YValues[0]));
            double min = Math.Min(0, Series.SelectMany(s => s.Points).Min(p => p.YValues[0]));
            if (max == min) max = min + 1;
            Font f = Series[0].Font;
            bool bar = Series[0].ChartType == SeriesChartType.Bar || Series[0].ChartType == SeriesChartType.StackedBar || Series[0].ChartType == SeriesChartType.StackedBar100 || Series[0].ChartType == SeriesChartType.RangeBar;
            float labW = Enumerable.Range(0, n).Select(i => g.MeasureString(AxisText(i), f).Width).Max();
            float valW = Math.Max(g.MeasureString(max.ToString("G"), f).Width, g.MeasureString(min.ToString("G"), f).Width);
            float fh = f.GetHeight(g);
            RectangleF pa = bar ? new RectangleF(area.X + labW + 4, area.Y + 2, area.Width - labW - 8, area.Height - fh - 6)
                                : new RectangleF(area.X + valW + 4, area.Y + fh + 2, area.Width - valW - 8, area.Height - 2 * fh - 6);
            if (pa.Width < 2 || pa.Height < 2) return;
            // value → position on the value axis
            Func<double, float> vp = v => bar ? pa.X + (float)((v - min) / (max - min)) * pa.Width : pa.Bottom - (float)((v - min) / (max - min)) * pa.Height;
            float slot = (bar ? pa.Height : pa.Width) / n;
            using (Pen grid = new Pen(Color.LightGray))
                for (int k = 0; k <= 4; k++)
                {
                    double v = min + (max - min) * k / 4;
                    string vs = Math.Round(v, 2).ToString("G");
                    if (bar) { g.DrawLine(grid, vp(v), pa.Y, vp(v), pa.Bottom); g.DrawString(vs, f, Brushes.Black, vp(v) - g.MeasureString(vs, f).Width / 2, pa.Bottom + 2); }
                    else { g.DrawLine(grid, pa.X, vp(v), pa.Right, vp(v)); g.DrawString(vs, f, Brushes.Black, pa.X - g.MeasureString(vs, f).Width - 2, vp(v) - fh / 2); }
                }
            g.DrawLine(Pens.Black, pa.X, pa.Y, pa.X, pa.Bottom);
            g.DrawLine(Pens.Black, pa.X, pa.Bottom, pa.Right, pa.Bottom);
            for (int i = 0; i < n; i++)
            {
                string a = AxisText(i);
                SizeF sz = g.MeasureString(a, f);
                if (bar) g.DrawString(a, f, Brushes.Black, pa.X - sz.Width - 2, pa.Y + slot * (i + 0.5f) - fh / 2);
                else g.DrawString(a, f, Brushes.Black, pa.X + slot * (i + 0.5f) - sz.Width / 2, pa.Bottom + 2);
            }
            int cols = Series.Count(s => !IsLineLike(s.ChartType));
            int ci = 0;
            for (int si = 0; si < Series.Count; si++)
            {
                Series s = Series[si];
                if (IsLineLike(s.ChartType))
                {
                    // Spline and StepLine are drawn as straight segments, unlike the curves and
                    // steps of the library.
                    PointF[] pts = Enumerable.Range(0, s.Points.Count).Select(i => new PointF(pa.X + slot * (i + 0.5f), vp(s.Points[i].YValues[0]))).ToArray();
                    Color sc = s.Color.IsEmpty ? Palette[si % Palette.Length] : s.Color;
                    bool isArea = s.ChartType == SeriesChartType.Area || s.ChartType == SeriesChartType.SplineArea || s.ChartType == SeriesChartType.StackedArea || s.ChartType == SeriesChartType.StackedArea100;
                    if (isArea && pts.Length > 0)
                    {
                        PointF[] poly = pts.Concat(new[] { new PointF(pts[pts.Length - 1].X, vp(0)), new PointF(pts[0].X, vp(0)) }).ToArray();
                        using (Brush b = new SolidBrush(sc)) g.FillPolygon(b, poly);
                        using (Pen p = new Pen(Or(s.BorderColor, sc))) g.DrawPolygon(p, poly);
                    }
                    else if (pts.Length > 1 && s.ChartType != SeriesChartType.Point && s.ChartType != SeriesChartType.FastPoint && s.ChartType != SeriesChartType.Bubble)
                        using (Pen p = new Pen(sc, 2)) g.DrawLines(p, pts);
                    for (int i = 0; i < pts.Length; i++)
                    {
                        if (!isArea)
                            using (Brush b = new SolidBrush(PointColor(s, si, i, false))) g.FillEllipse(b, pts[i].X - 4, pts[i].Y - 4, 8, 8);
                        DrawLabel(g, s, i, new PointF(pts[i].X, pts[i].Y - 4), false);
                    }
                    continue;
                }
                // Stacked and 100% column and bar types are placed side by side here and not
                // stacked as in the library.
                float bw = slot * 0.8f / Math.Max(1, cols);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double v = s.Points[i].YValues[0];
                    float p0 = vp(Math.Min(v, 0)), p1 = vp(Math.Max(v, 0));
                    float o = slot * (i + 0.1f) + bw * ci;
                    RectangleF br = bar ? new RectangleF(p0, pa.Y + o, p1 - p0, bw) : new RectangleF(pa.X + o, p1, bw, p0 - p1);
                    using (Brush b = new SolidBrush(PointColor(s, si, i, false))) g.FillRectangle(b, br);
                    using (Pen p = new Pen(Or(s.Points[i].BorderColor, Or(s.BorderColor, Color.Black)))) g.DrawRectangle(p, br.X, br.Y, br.Width, br.Height);
                    if (bar && !string.IsNullOrEmpty(s.Label)) g.DrawString(s.LabelText(i), s.Font, Brushes.Black, br.Right + 2, br.Y + (bw - fh) / 2);
                    else DrawLabel(g, s, i, new PointF(br.X + bw / 2, v >= 0 ? br.Y : br.Bottom + fh), false);
                }
                ci++;
            }
        }

        static bool IsLineLike(SeriesChartType t)
        {
            return t == SeriesChartType.Line || t == SeriesChartType.Spline || t == SeriesChartType.StepLine || t == SeriesChartType.FastLine
                || t == SeriesChartType.Point || t == SeriesChartType.FastPoint || t == SeriesChartType.Bubble
                || t == SeriesChartType.Area || t == SeriesChartType.SplineArea || t == SeriesChartType.StackedArea || t == SeriesChartType.StackedArea100;
        }

        string AxisText(int i)
        {
            foreach (Series s in Series) if (i < s.Points.Count && s.Points[i].AxisLabel != "") return s.Points[i].AxisLabel;
            return (i + 1).ToString();
        }
    }
}
