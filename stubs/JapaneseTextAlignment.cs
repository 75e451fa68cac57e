// Stand-in for Microsoft.International.JapaneseTextAlignment (VS International Pack): full justification drawn with System.Drawing.
using System.Drawing;

namespace Microsoft.International.JapaneseTextAlignment
{
    public enum TextAlignmentStyle
    {
        FullJustifiedMarginSpaces,      // first character at the left edge, last at the right
        FullJustifiedLowMarginSpaces,   // half a gap before the first and after the last character
        Mincho = FullJustifiedMarginSpaces,
        Gothic = FullJustifiedLowMarginSpaces,
    }

    public struct TextAlignmentStyleInfo
    {
        public TextAlignmentStyle Style;
    }

    public static class Utility
    {
        public static void DrawJapaneseString(Graphics g, string s, Font font, Color color, Rectangle r, TextAlignmentStyleInfo info)
        {
            if (string.IsNullOrEmpty(s)) return;
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            using (Brush b = new SolidBrush(color))
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                string[] lines = s.Replace("\r\n", "\n").Split('\n');
                float lineH = font.GetHeight(g);
                float y = r.Top + (r.Height - lineH * lines.Length) / 2f;
                foreach (string line in lines)
                {
                    float[] w = new float[line.Length];
                    float total = 0;
                    for (int i = 0; i < line.Length; i++) total += w[i] = g.MeasureString(line[i].ToString(), font, PointF.Empty, sf).Width;
                    float gap, x;
                    if (info.Style == TextAlignmentStyle.FullJustifiedLowMarginSpaces || line.Length == 1)
                    {
                        gap = (r.Width - total) / line.Length;
                        x = r.Left + gap / 2f;
                    }
                    else
                    {
                        gap = line.Length > 1 ? (r.Width - total) / (line.Length - 1) : 0;
                        x = r.Left;
                    }
                    for (int i = 0; i < line.Length; i++)
                    {
                        g.DrawString(line[i].ToString(), font, b, x, y, sf);
                        x += w[i] + gap;
                    }
                    y += lineH;
                }
            }
        }
    }
}
