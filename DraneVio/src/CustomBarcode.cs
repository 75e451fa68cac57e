/*
 * Draws a customer barcode from the ZipAddress that SetCode builds. Each CustomBarcodeChar in
 * zipAddress.c indexes barPattern, whose letters pick one of four bar shapes. Each bar is one
 * module wide at a two-module pitch. SetCode returns true whenever the ZipAddress is built.
 */
using System.Drawing;

namespace DraneVio
{
	/// <summary>
	/// カスタマバーコード(郵便番号と住所表示番号の4種のバー)。BarHeight は長バーの高さ。
	/// </summary>
	public class CustomBarcode : LinearBarcode
	{
		private ZipAddress zipAddress = new ZipAddress();
		public CustomBarcode(Graphics g)
			: base(g)
		{
			// With no quiet zone, the first bar starts at x = 0 of the barcode.
			quietZone = 0;
			moduleWidthF = 0.6F;
			barHeightF = 3.6F;
		}
		protected override void DrawExec()
		{
			// バーの幅1モジュール、ピッチ2モジュール
			drawX = moduleWidthF * quietZone;
			// The bar height is split into thirds: long bars span all three, semi-long bars the
			// top or bottom two, and timing bars the middle one. At 3.6 each third is 1.2.
			float h3 = barHeightF / 3F;
			foreach(CustomBarcodeChar c in zipAddress.c)
			{
				string p = barPattern[(int)c];
				for(int j=0; j<p.Length; j++)
				{
					switch(p[j])
					{
						case 'F': FillRectangle(drawX, 0F, moduleWidthF, barHeightF); break;
						case 'A': FillRectangle(drawX, 0F, moduleWidthF, h3*2); break;
						case 'D': FillRectangle(drawX, h3, moduleWidthF, h3*2); break;
						case 'T': FillRectangle(drawX, h3, moduleWidthF, h3); break;
					}
					drawX += moduleWidthF * 2F;
				}
			}
		}
		protected override int GetModuleCount()
		{
			// スタート2 + 20文字×3 + チェック3 + ストップ2 = 67本、最後の間隔を除いて133
			return (int)(133 + 2*quietZone);
		}
		public bool SetCode(string zip, string address)
		{
			errorMessage = "";
			zipAddress = new ZipAddress(zip, address);
			return true;
		}
		public override void DrawBarcode()
		{
			Draw();
		}
		public void DrawBarcode(string zip, string address)
		{
			if(SetCode(zip, address))
				Draw();
			else
				DrawErrorMessage();
		}
		// CustomBarcodeCharの値の順 F:ロング A:セミロング(上) D:セミロング(下) T:タイミング
		private static string[] barPattern = new string[]
		{
			"FTT","FFT","FDA","DFA","FAD","FTF","DAF","AFD","ADF","TFF",
			"TFT","DAT","DTA","ADT","TDA","ATD","TAD","TTF","FFF","FD","DF"
		};
	}
}
