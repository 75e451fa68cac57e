/*
 * Base for square symbols: sideLength serves as both edges, and AdjustRectangle copies it into the
 * drawing rectangle before the base adjustment; subclasses compute sideLength and draw in
 * DrawExec.
 */
using System.Drawing;
using System.Diagnostics;

namespace DraneVio
{
	public class SquareBarcode : Barcode
	{
		virtual public float SideLength
		{
			get
			{
				return sideLength;
			}
		}
		public float QuietZone
		{
			set
			{
				// Only the field changes; sideLength keeps its value until a subclass recomputes
				// it.
				quietZone = value;
			}
			get
			{
				return quietZone;
			}
		}
		protected float sideLength = 0;
		protected float quietZone = 4f; //4Module
		protected SquareBarcode(Graphics g) : base(g)
		{
		}
		protected override void DrawExec()
		{
		}
		protected override void AdjustRectangle()
		{
			rectangleDraw.Height = sideLength;
			rectangleDraw.Width = sideLength;

			base.AdjustRectangle();
		}
		protected virtual int GetModuleCount()
		{
			Debug.Assert(false, "GetModuleCount()がオーバーライドされていません。");
			return 0;
		}

		public override void DrawBarcode()
		{}
	}
}
