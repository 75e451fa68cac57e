/*
 * Abstract base for drawing a barcode in one of four directions onto a Graphics, with a black
 * brush whose color can be changed. Subclasses lay out bars in an unrotated frame anchored at
 * rectangleDraw's top-left corner and paint them through FillRectangle, which trims each bar by
 * the antiBlur share of the module width and moves it relative to that frame. Draw rotates the
 * Graphics about the same anchor, calls DrawExec, then restores the saved state. The Location,
 * Direction and ModuleWidth setters call AdjustRectangle so that rectanglef, the rotated box
 * reported to callers, follows rectangleDraw. When IsValidCode returns false, Draw outlines
 * rectanglef as a red crossed box instead.
 */
using System.Drawing;

namespace DraneVio {
	/// <summary>
	///	カスタムライブラリ用スーパークラス
	/// </summary>
	public abstract class Barcode {
		
		protected Graphics graphics;
		protected SolidBrush solidBrush;
		/// <summary>
		/// Bounding box on the page after rotation, always derived from rectangleDraw by
		/// AdjustRectangle.
		/// </summary>
		protected RectangleF rectanglef;
		/// <summary>
		/// Unrotated layout frame; its Location is both the rotation pivot and the origin used by
		/// ConvRectangle.
		/// </summary>
		protected RectangleF rectangleDraw;
		protected BarcodeDirection direction;
		/// <summary>
		/// Fraction of moduleWidthF trimmed from each bar's width and height in FillRectangle; 0
		/// draws bars at full size.
		/// </summary>
		protected float antiBlur;					// バーコードのにじみ防止
		protected float moduleWidthF;
		protected string errorMessage;				// エラーメッセージ

		/// <summary>
		/// The Color property reads and writes this brush's color directly.
		/// </summary>
		protected Barcode() {
			solidBrush = new SolidBrush(Color.Black);
		}
		protected Barcode(Graphics g) : this() {
			graphics = g;
		}

		/// <summary>
		///	方向に合わせて回転して描画する
		/// </summary>
		protected void Draw() {
			if (!IsValidCode()) {
				DrawErrorMessage();
				return;
			}
			// Saving first lets Restore undo the rotation after DrawExec, so later drawing on the
			// same Graphics is not rotated.
			System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
			float angle = 0;
			switch (direction) {
				case BarcodeDirection.VerticalUp: angle = 270; break;
				case BarcodeDirection.VerticalDown: angle = 90; break;
				case BarcodeDirection.HorizontalReverse: angle = 180; break;
			}
			// Translating, rotating and translating back turns the page about rectangleDraw's
			// top-left corner instead of the page origin; Horizontal keeps angle 0.
			graphics.TranslateTransform(rectangleDraw.X, rectangleDraw.Y);
			graphics.RotateTransform(angle);
			graphics.TranslateTransform(-rectangleDraw.X, -rectangleDraw.Y);
			DrawExec();
			graphics.Restore(state);
		}
		
        /// <summary>
        ///	バーコードを描画するメソッドをオーバーライドしてください
        /// </summary>
        protected abstract void DrawExec();

        /// <summary>
        ///	Graphicsを指定して描画する
        /// </summary>
        public abstract void DrawBarcode();

		/// <summary>
		///	描画先を返す
		/// </summary>
        public Graphics Graphics {
            get{ return graphics; }
			set {
				graphics = value;
			}
		}
		/// <summary>
		///	バーコードの色を設定
		/// </summary>
        public Color Color {
			get{ return solidBrush.Color; }
			set{ solidBrush.Color = value; }
		}

		/// <summary>
		/// バーコードのレクタングルを取得
		/// </summary>
		public virtual RectangleF RectangleF {
			get {
                return rectanglef;
            }
		}

        /// <summary>
		/// バーコードの位置を取得、設定
		/// </summary>
	    public virtual PointF Location {
            get{ return rectanglef.Location; }
            set {
			    rectanglef.Location = value;

			    rectangleDraw.Location = value;
			    // Both rectangles share the new location, then AdjustRectangle recomputes
			    // rectanglef for the current direction.
			    AdjustRectangle();
		    }
	    }

        /// <summary>
		///	バーコードの方向
		/// </summary>
	    public virtual BarcodeDirection Direction {
            get{ return direction; }
            set {
                direction = value;
                AdjustRectangle();
            }
	    }

		/// <summary>
		///	バーコードのにじみ防止
		/// </summary>
	    public float AntiBlur {
            get{ return antiBlur; }
			set{ antiBlur = value; }
		}
		/// <summary>
		///	バーコードの幅を取得・設定する
		/// </summary>
		public virtual float ModuleWidth {
			get {
				return moduleWidthF;
			}
			set {
				moduleWidthF = value;
				AdjustRectangle();
			}
		}
		public string ErrorMessage {
			get{ return errorMessage; }
		}

		/// <summary>
		/// バーコードの方向が横向きか
		/// true 横向きである false 縦向きである
		/// </summary>
		protected bool IsHorizontal() {
			return IsHorizontal(direction);
		}
		/// <summary>
		/// バーコードの方向が横向きか
		/// true 横向きである false 縦向きである
		/// </summary>
		protected bool IsHorizontal(BarcodeDirection d) {
			// Horizontal and HorizontalReverse count as horizontal; every other value counts as
			// vertical.
			return (d == BarcodeDirection.Horizontal ||
				d == BarcodeDirection.HorizontalReverse);
		}
		/// <summary>
		/// バーコードが正しいかどうかを調べる。
		/// </summary>
		protected virtual bool IsValidCode() {
			// The base accepts every code; subclasses override this to send Draw to
			// DrawErrorMessage.
			return true;
		}

		/// <summary>
		/// バーコードが生成できない場合のエラーメッセージの描画
		/// </summary>
		protected void DrawErrorMessage() {
			// Drawn on rectanglef with no rotation, because Draw returns before any transform;
			// widths are in the Graphics page unit.
			Pen redPen = new Pen(Color.Red, 1.1f);
			// 囲む格子の描画
			graphics.DrawRectangle(redPen,
				rectanglef.Left, rectanglef.Top, rectanglef.Width, rectanglef.Height);
			// X印の描画
			redPen.Width = 0.5f;
			graphics.DrawLine(redPen, rectanglef.Left, rectanglef.Top,
				rectanglef.Right, rectanglef.Bottom);
			graphics.DrawLine(redPen, rectanglef.Left, rectanglef.Bottom,
				rectanglef.Right, rectanglef.Top);
		}

		/// <summary>
		/// 描画位置を基準に矩形を移動する
		/// </summary>
		/// <param name="r">変更する矩形</param>
		protected virtual RectangleF ConvRectangle(RectangleF r) {
			RectangleF rect = r;

			// r is given relative to rectangleDraw's top-left corner; its width and height are
			// kept.
			rect.X = rectangleDraw.Left + r.Left;
			rect.Y = rectangleDraw.Top + r.Top;
			return rect;
		}

		/// <summary>
		/// 矩形に合わせてレクタングルを書き換える
		/// </summary>
		protected virtual void AdjustRectangle() {
			// Example: rectangleDraw at (100,50), 80 wide and 20 high; VerticalUp turns it 270
			// degrees about (100,50), so rectanglef becomes X 100, Y -30, width 20, height 80. A
			// direction not listed leaves rectanglef unchanged.
			switch(direction) {
				case BarcodeDirection.Horizontal:
					rectanglef.X = rectangleDraw.X;
					rectanglef.Y = rectangleDraw.Y;
					rectanglef.Width = rectangleDraw.Width;
					rectanglef.Height = rectangleDraw.Height;
					break;
				case BarcodeDirection.VerticalUp:
					rectanglef.X = rectangleDraw.X;
					rectanglef.Y = rectangleDraw.Y - rectangleDraw.Width;
					rectanglef.Width = rectangleDraw.Height;
					rectanglef.Height = rectangleDraw.Width;
					break;
				case BarcodeDirection.HorizontalReverse:
					rectanglef.X = rectangleDraw.X - rectangleDraw.Width;
					rectanglef.Y = rectangleDraw.Y - rectangleDraw.Height;
					rectanglef.Width = rectangleDraw.Width;
					rectanglef.Height = rectangleDraw.Height;
					break;
				case BarcodeDirection.VerticalDown:
					rectanglef.X = rectangleDraw.X - rectangleDraw.Height;
					rectanglef.Y = rectangleDraw.Y;
					rectanglef.Width = rectangleDraw.Height;
					rectanglef.Height = rectangleDraw.Width;
					break;
			}
		}

		// 描画方向を考慮して矩形を作る
		protected void FillRectangle(RectangleF r) {
			FillRectangle(r.X, r.Y, r.Width, r.Height);
		}

		// 描画方向を考慮して矩形を作る
		protected void FillRectangle(float x, float y, float w, float h) {
			// Example: antiBlur 0.2 and module width 0.5 give offset 0.05 and shrink 0.1, so a
			// 0.5-wide bar is painted 0.4 wide and centered in its slot.
			float offset = antiBlur /2.0f *moduleWidthF;
			float newModuleW = antiBlur * moduleWidthF;
			RectangleF rect = new RectangleF(x + offset, y + offset,
			    w - newModuleW, h - newModuleW);
    
			// ConvRectangle moves the bar to page coordinates, and the rotation set up in Draw
			// then applies.
			graphics.FillRectangle(solidBrush, ConvRectangle(rect));
		}
	}
}
