/*
 * Converts lengths and rectangles between the GDI+ units Display, Document, Inch, Millimeter,
 * Pixel and Point. Each From method takes a RectangleF measured in one unit and expresses it in
 * the current PageUnit of the Graphics. GetConvertAction turns the source and target GraphicsUnit
 * pair into a UnitConvertAction value, and ConvertRectangleF applies it to each field with the
 * Graphics resolution. Convert does the arithmetic by passing every value through inches. Nothing
 * is stored between calls, so the methods can be used in any order.
 */
using System.Drawing;
using System;
using System.Drawing.Printing;

namespace DraneVio
{
	/// <summary>
	/// UnitConvert の概要の説明です。
	/// </summary>
	public class UnitConvert
	{
		#region グラフィックの単位変換
		/// <summary>
		/// Displayからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromDisplay(Graphics g, RectangleF src)
		{
			// The starting value is overwritten at once. The action really used depends on
			// g.PageUnit at call time, so changing PageUnit first changes the result.
			UnitConvertAction act = UnitConvertAction.DisplayToDisplay;
		
			// A PageUnit that GetConvertAction does not list, such as World, yields
			// DisplayToDisplay. That computes d/dpi*dpi, which gives the input back up to
			// rounding. With PageUnit Pixel the values also come back as given, because Display
			// and Pixel both count dpi units per inch.
			act = GetConvertAction(GraphicsUnit.Display, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// Documentからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromDocument(Graphics g, RectangleF src)
		{
			UnitConvertAction act = UnitConvertAction.DocumentToDocument;			
		
			// With PageUnit Pixel and a DpiX of 96, a width of 300 Document units becomes
			// 300/300*96 = 96.
			act = GetConvertAction(GraphicsUnit.Document, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// Inchからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromInch(Graphics g, RectangleF src)
		{
			UnitConvertAction act = UnitConvertAction.InchToInch;
		
			// With PageUnit Millimeter, a width of 1 becomes 25.4, and the Graphics resolution
			// plays no part.
			act = GetConvertAction(GraphicsUnit.Inch, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// Millimeterからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromMillimeter(Graphics g, RectangleF src)
		{
			UnitConvertAction act = UnitConvertAction.MillimeterToMillimeter;
		
			// With PageUnit Point, 25.4 millimetres becomes 25.4/25.4*72 = 72.
			act = GetConvertAction(GraphicsUnit.Millimeter, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// Pixelからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromPixel(Graphics g, RectangleF src)
		{
			UnitConvertAction act = UnitConvertAction.PixelToPixel;
		
			// With PageUnit Inch and a DpiX of 96, an X of 192 becomes 2. Y and Height are divided
			// by DpiY instead, so the two axes can differ.
			act = GetConvertAction(GraphicsUnit.Pixel, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// Pointからの単位変換
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		public static RectangleF FromPoint(Graphics g, RectangleF src)
		{
			UnitConvertAction act = UnitConvertAction.PointToPoint;
		
			// With PageUnit Document, 72 points becomes 72/72*300 = 300.
			act = GetConvertAction(GraphicsUnit.Point, g.PageUnit);
			RectangleF rct = ConvertRectangleF(g, src, act);
			return rct;
		}
		/// <summary>
		/// RECT型に対し変換を行う
		/// </summary>
		/// <param name="g"></param>
		/// <param name="src"></param>
		/// <param name="act"></param>
		/// <returns></returns>
		private static RectangleF ConvertRectangleF(Graphics g, RectangleF src, UnitConvertAction act)
		{
			RectangleF rct = src;

			// X and Width use the horizontal resolution, and Y and Height the vertical one. Only
			// actions involving Display or Pixel read it, so for the other units both axes scale
			// alike.
			rct.X = Convert((double)src.X, act, g.DpiX);
			rct.Y = Convert((double)src.Y, act, g.DpiY);
			rct.Width = Convert((double)src.Width, act, g.DpiX);
			rct.Height = Convert((double)src.Height, act, g.DpiY);
			return rct;
		}
		private static RectangleF ConvertPrintRectangleF(Graphics g, RectangleF src, UnitConvertAction act)
		{
			RectangleF rct = src;

			// A fixed 100 units per inch on both axes replaces the Graphics resolution, so Display
			// and Pixel count as hundredths of an inch; g is not read.
			rct.X = Convert((double)src.X, act, 100);
			rct.Y = Convert((double)src.Y, act, 100);
			rct.Width = Convert((double)src.Width, act, 100);
			rct.Height = Convert((double)src.Height, act, 100);
			return rct;
		}
		/// <summary>
		/// 単位変換動作を取得
		/// 
		/// 諸事情で非PrintableArea用関数(NotPrintableArea)は用意していない
		/// </summary>
		/// <param name="src"></param>
		/// <param name="dst"></param>
		/// <returns></returns>
		private static UnitConvertAction GetConvertAction(GraphicsUnit src, GraphicsUnit dst)
		{
			// This is also the result when either unit is not in the switches below, since no case
			// then overwrites it.
			UnitConvertAction act = UnitConvertAction.DisplayToDisplay;
		
			// The outer switch picks the source unit and the inner switch the target, giving one
			// action for each of the 36 pairs of the six handled units.
			switch(src)
			{
				case GraphicsUnit.Display:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.DisplayToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.DisplayToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.DisplayToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.DisplayToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.DisplayToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.DisplayToPoint;
							break;
					}
					break;
				case GraphicsUnit.Document:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.DocumentToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.DocumentToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.DocumentToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.DocumentToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.DocumentToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.DocumentToPoint;
							break;
					}
					break;
				case GraphicsUnit.Inch:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.InchToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.InchToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.InchToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.InchToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.InchToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.InchToPoint;
							break;
					}
					break;
				case GraphicsUnit.Millimeter:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.MillimeterToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.MillimeterToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.MillimeterToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.MillimeterToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.MillimeterToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.MillimeterToPoint;
							break;
					}
					break;
				case GraphicsUnit.Pixel:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.PixelToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.PixelToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.PixelToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.PixelToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.PixelToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.PixelToPoint;
							break;
					}
					break;
				case GraphicsUnit.Point:
					switch(dst)
					{
						case GraphicsUnit.Display:
							act = UnitConvertAction.PointToDisplay;
							break;
						case GraphicsUnit.Document:
							act = UnitConvertAction.PointToDocument;
							break;
						case GraphicsUnit.Inch:
							act = UnitConvertAction.PointToInch;
							break;
						case GraphicsUnit.Millimeter:
							act = UnitConvertAction.PointToMillimeter;
							break;
						case GraphicsUnit.Pixel:
							act = UnitConvertAction.PointToPixel;
							break;
						case GraphicsUnit.Point:
							act = UnitConvertAction.PointToPoint;
							break;
					}
					break;
			}
			return act;
		}
		#endregion
		#region 数値変換処理
		/// <summary>
		/// ★要注意
		/// 
		/// dpiが必要な変換にはこれを使わないこと
		/// </summary>
		/// <param name="d"></param>
		/// <param name="act"></param>
		/// <returns></returns>
		public static float Convert(double d, UnitConvertAction act)
		{
			// ret starts as d, so an action that needs a resolution returns the value unconverted.
			// Debug.Assert only acts in builds with DEBUG defined, so in other builds such a call
			// returns d with no warning.
			double buf = d;
			double ret = d;

			switch(act)
			{
				case UnitConvertAction.DocumentToDocument:
				case UnitConvertAction.DocumentToInch:
				case UnitConvertAction.DocumentToMillimeter:
				case UnitConvertAction.DocumentToPoint:
				case UnitConvertAction.InchToDocument:
				case UnitConvertAction.InchToInch:
				case UnitConvertAction.InchToMillimeter:
				case UnitConvertAction.InchToPoint:
				case UnitConvertAction.MillimeterToDocument:
				case UnitConvertAction.MillimeterToInch:
				case UnitConvertAction.MillimeterToMillimeter:
				case UnitConvertAction.MillimeterToPoint:
				case UnitConvertAction.PointToDocument:
				case UnitConvertAction.PointToInch:
				case UnitConvertAction.PointToMillimeter:
				case UnitConvertAction.PointToPoint:
					// These 16 actions use fixed ratios only, so the dpi of 0 passed on is never
					// read. For example, InchToPoint gives d*72.
					ret = Convert(d, act, 0);
					break;
				default:
					System.Diagnostics.Debug.Assert(false, "情報が不足するため単位変換出来ません\ndpiを引数に含むオーバーロードを使用してください。");
					break;
			}			
			return (float)ret;
		}
		/// <summary>
		/// 数値変換処理
		/// </summary>
		/// <param name="d"></param>
		/// <param name="act"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static float Convert(double d, UnitConvertAction act, float dpi)
		{
			// Works in two steps through inches: the first switch divides d by the source unit's
			// count per inch, and the second multiplies by the target's. Because the first step
			// handles every action, buf always holds an inch value when the second switch runs.
			double buf = d;
			double ret = d;

			switch(act)
			{
				case UnitConvertAction.DisplayToDisplay:
				case UnitConvertAction.DisplayToDocument:
				case UnitConvertAction.DisplayToInch:
				case UnitConvertAction.DisplayToMillimeter:
				case UnitConvertAction.DisplayToPixel:
				case UnitConvertAction.DisplayToPoint:
					// Display is counted as dpi units per inch, the same as Pixel. Since the
					// arithmetic is in double, a dpi of 0 gives infinity, or NaN for d = 0,
					// instead of throwing.
					buf = d/dpi;
					break;
				case UnitConvertAction.DocumentToDisplay:
				case UnitConvertAction.DocumentToDocument:
				case UnitConvertAction.DocumentToInch:
				case UnitConvertAction.DocumentToMillimeter:
				case UnitConvertAction.DocumentToPixel:
				case UnitConvertAction.DocumentToPoint:
					// Document counts 300 units per inch, so 600 Document units become 2 inches.
					buf = d/300;
					break;
				case UnitConvertAction.InchToDisplay:
				case UnitConvertAction.InchToDocument:
				case UnitConvertAction.InchToInch:
				case UnitConvertAction.InchToMillimeter:
				case UnitConvertAction.InchToPixel:
				case UnitConvertAction.InchToPoint:
					buf = d;
					break;
				case UnitConvertAction.MillimeterToDisplay:
				case UnitConvertAction.MillimeterToDocument:
				case UnitConvertAction.MillimeterToInch:
				case UnitConvertAction.MillimeterToMillimeter:
				case UnitConvertAction.MillimeterToPixel:
				case UnitConvertAction.MillimeterToPoint:
					// 25.4 millimetres per inch, so 50.8 mm becomes 2 inches.
					buf = d/25.4;
					break;
				case UnitConvertAction.PixelToDisplay:
				case UnitConvertAction.PixelToDocument:
				case UnitConvertAction.PixelToInch:
				case UnitConvertAction.PixelToMillimeter:
				case UnitConvertAction.PixelToPixel:
				case UnitConvertAction.PixelToPoint:
					buf = d/dpi;
					break;
				case UnitConvertAction.PointToDisplay:
				case UnitConvertAction.PointToDocument:
				case UnitConvertAction.PointToInch:
				case UnitConvertAction.PointToMillimeter:
				case UnitConvertAction.PointToPixel:
				case UnitConvertAction.PointToPoint:
					// 72 points per inch, so 36 points become half an inch.
					buf = d/72;
					break;
			}
			// Second step, from inches to the target. For MillimeterToPoint with d = 10: 10/25.4 ≈
			// 0.3937 inches, then ×72 ≈ 28.35 points.
			switch(act)
			{
				case UnitConvertAction.DisplayToDisplay:
				case UnitConvertAction.DocumentToDisplay:
				case UnitConvertAction.InchToDisplay:
				case UnitConvertAction.MillimeterToDisplay:
				case UnitConvertAction.PixelToDisplay:
				case UnitConvertAction.PointToDisplay:
					ret = buf*dpi;
					break;
				case UnitConvertAction.DisplayToDocument:
				case UnitConvertAction.DocumentToDocument:
				case UnitConvertAction.InchToDocument:
				case UnitConvertAction.MillimeterToDocument:
				case UnitConvertAction.PixelToDocument:
				case UnitConvertAction.PointToDocument:
					ret = buf*300;
					break;
				case UnitConvertAction.DisplayToInch:
				case UnitConvertAction.DocumentToInch:
				case UnitConvertAction.InchToInch:
				case UnitConvertAction.MillimeterToInch:
				case UnitConvertAction.PixelToInch:
				case UnitConvertAction.PointToInch:
					// Inch is the intermediate unit, so the value is already final here.
					ret = buf*1;
					break;
				case UnitConvertAction.DisplayToMillimeter:
				case UnitConvertAction.DocumentToMillimeter:
				case UnitConvertAction.InchToMillimeter:
				case UnitConvertAction.MillimeterToMillimeter:
				case UnitConvertAction.PixelToMillimeter:
				case UnitConvertAction.PointToMillimeter:
					ret = buf*25.4;
					break;
				case UnitConvertAction.DisplayToPixel:
				case UnitConvertAction.DocumentToPixel:
				case UnitConvertAction.InchToPixel:
				case UnitConvertAction.MillimeterToPixel:
				case UnitConvertAction.PixelToPixel:
				case UnitConvertAction.PointToPixel:
					// Pixel uses the same dpi as Display, so DisplayToPixel and PixelToDisplay
					// return d for any nonzero dpi.
					ret = buf*dpi;
					break;
				case UnitConvertAction.DisplayToPoint:
				case UnitConvertAction.DocumentToPoint:
				case UnitConvertAction.InchToPoint:
				case UnitConvertAction.MillimeterToPoint:
				case UnitConvertAction.PixelToPoint:
				case UnitConvertAction.PointToPoint:
					ret = buf*72;
					break;
			}			
			// The double result is narrowed to float, so very large or finely detailed values lose
			// digits at this point.
			return (float)ret;
		}
		/// <summary>
		/// 数値変換
		/// </summary>
		/// <param name="d"></param>
		/// <param name="srcUnit"></param>
		/// <param name="dstUnit"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public static float Convert(double d, GraphicsUnit srcUnit, GraphicsUnit dstUnit, float dpi)
		{
			// A pair involving a unit outside the six handled ones becomes DisplayToDisplay, so
			// the result is d again for a nonzero dpi.
			UnitConvertAction act = GetConvertAction(srcUnit,dstUnit);
			return Convert(d, act, dpi);
		}
		#endregion
	}

}
