/*
 * Base for one-dimensional barcodes that sizes the draw frame from the bar height and the module
 * count and can print the encoded text. Subclasses override GetModuleCount, so AdjustRectangle
 * makes the width moduleWidthF times that count. The BarHeight and Length setters, like the
 * inherited ones, then refresh the rotated bounds. DrawTextString spreads characters across a
 * given rectangle in the OCR font. The quiet zone, ratio, gap and drawX fields are only stored
 * here, for subclasses to use.
 */
using System.Drawing;

namespace DraneVio {
	/// <summary>
	/// 一次元バーコード
	/// </summary>
	public class LinearBarcode : Barcode {

		protected float barHeightF = 0;	// 棒の高さ
		protected bool textFlg = false; // 文字の表示
		protected int length = 13; // 読み取り可能文字数

		protected float quietZone = 10;	// バーコードの外側の余白
		protected float elementRatio = 2.5f; // ワイド・ナロー比
		protected float characterGap = 1;		// キャラクターギャップ
		protected float drawX = 0;		// バーコードを縦に描画する場合のxの位置
		protected string ocrFontName = "OCRB";		// 指定可能なOCRフォントの名前

		/// <summary>
		/// バーコードの棒の高さを取得、設定する
		/// </summary>
		public virtual float BarHeight {
			get {
				return barHeightF;
			}
			set {
				barHeightF = value;
				AdjustRectangle();
			}
		}
		/// <summary>
		/// 文字の表示を設定、取得する
		/// true    バーコードの下に文字を表示
		/// false    文字を表示しない
		/// </summary>
		public virtual bool TextFlg {
			get {
				return textFlg;
			}
			set {
				textFlg = value;
			}
		}
		/// <summary>
		/// 設定可能長を取得、設定する
		/// </summary>
		public virtual int Length {
			get {
				return length;
			}
			set {
				length = value;
				AdjustRectangle();
			}
		}
        /// <summary>
        /// バーコードの外側の余白を取得・設定する
        /// </summary>
		public float QuietZone {
			get {
				return quietZone;
			}
			set {
				quietZone = value;
			}
		}
		/// <summary>
		/// ワイド・ナロー比を取得・設定する
		/// </summary>
		public float ElementRatio {
			get {
				return elementRatio;
			}
			set {
				elementRatio = value;
			}
		}
		/// <summary>
		/// キャラクターギャップを取得・設定する
		/// </summary>
		public float CharacterGap {
			get {
				return characterGap;
			}
			set {
				characterGap = value;
			}
		}
		/// <summary>
		/// OCRフォント名を取得・設定する
		/// </summary>
		public string OcrFontName {
			get {
				return ocrFontName;
			}
			set {
				ocrFontName = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected LinearBarcode(Graphics g) {
			// The parameterless base constructor still runs first, so the brush starts black.
			graphics = g;
		}


		/// <summary>
		/// 描画の実行
		/// </summary>
		protected override void DrawExec() {
		}

		/// <summary>
		/// 矩形の設定
		/// </summary>
		protected override void AdjustRectangle() {
			// Height comes from the bar height alone; space for text is not added.
			rectangleDraw.Height = barHeightF;
			rectangleDraw.Width = moduleWidthF * GetModuleCount();

			base.AdjustRectangle();
		}
		protected void DrawTextString(RectangleF r, string s) {
			if (textFlg) {
				string strs = s;
				RectangleF r1 = ConvRectangle(r);
				// Em size is ten module widths in the page unit, e.g. module 0.3 gives size 3.
				Font font = new Font(ocrFontName, moduleWidthF *10, graphics.PageUnit);
				SizeF ss = PageUnits.DeviceText(graphics, font, r, (f, rr) => graphics.MeasureString(s, f, rr.Size));
				float diff = r1.Width - ss.Width;
				if (s.Length > 1) {
					// Example: r1 30 wide, text measured 24 wide, 6 characters gives gap 1.2 and
					// slot 4, so the last character ends at r1's right edge.
					float chGap = diff / (s.Length -1);
					float oneWidth = ss.Width / s.Length;
					float x = r1.X;
					for (int i=0; i < s.Length; i++) {
						PageUnits.DrawText(graphics, strs.Substring(i, 1), font, solidBrush, new RectangleF(x, r1.Y, 0, 0), null);
						x += oneWidth;
						x += chGap;
					}
				}
				else {
					// A single character is centered within r1.
					float offset = diff / 2;
					float x = r1.X +offset;
					PageUnits.DrawText(graphics, strs, font, solidBrush, new RectangleF(x, r1.Y, 0, 0), null);
				}
			}
		}

		/// <summary>
		/// Subclasses must override this; the base asserts in debug builds and returns 0, which
		/// gives a zero-width frame.
		/// </summary>
		protected virtual int GetModuleCount() {
			System.Diagnostics.Debug.Assert(false, "GetModuleCount()がオーバーライドされていません。");
			return 0;
		}

		public override void DrawBarcode() {
		}
	}
}
