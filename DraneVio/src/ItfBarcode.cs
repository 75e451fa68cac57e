/*
 * Encodes digit strings as Interleaved 2 of 5. SetCode rejects non-digits and makes the count
 * even. DrawExec takes the digits in pairs, using the first digit's five widths as bars and the
 * second's as the spaces between them. The pairs are framed by a narrow start and a wide-bar stop.
 * Wide elements are elementRatio modules wide.
 */
using System;
using System.Drawing;

namespace DraneVio
{
	/// <summary>
	/// ITF (Interleaved 2 of 5). An odd digit count gets a leading '0'.
	/// </summary>
	public class ItfBarcode : LinearBarcode
	{
		private string itfCode = "";
		public ItfBarcode(Graphics g)
			: base(g)
		{
			length = 14;
			moduleWidthF = 0.191F;
			barHeightF = 5F;
		}
		protected override void DrawExec()
		{
			drawX = moduleWidthF * quietZone;
			float barH = textFlg ? barHeightF - moduleWidthF * 12F : barHeightF;
			float x0 = drawX;
			//スタート ナローバー、スペース、バー、スペース
			DrawElements("0000", barH);
			for(int i=0; i+1<itfCode.Length; i+=2)
			{
				//1桁目をバー、2桁目をスペースに
				string b = itfPattern[itfCode[i]-'0'], s = itfPattern[itfCode[i+1]-'0'];
				string p = "";
				for(int j=0; j<5; j++)
					p += b[j].ToString() + s[j];
				DrawElements(p, barH);
			}
			//ストップ ワイドバー、スペース、バー
			DrawElements("100", barH);
			DrawTextString(new RectangleF(x0, barHeightF - moduleWidthF * 10F, drawX - x0, moduleWidthF * 10F), itfCode);
		}
		private void DrawElements(string p, float barH)
		{
			for(int j=0; j<p.Length; j++)
			{
				float barWidth = (p[j]=='1') ? moduleWidthF * elementRatio : moduleWidthF;
				if(j%2==0)
					FillRectangle(drawX, 0F, barWidth, barH);
				drawX += barWidth;
			}
		}
		protected override int GetModuleCount()
		{
			// Start 4, each pair 2 wide and 3 narrow twice, stop 1 wide and 2 narrow, quiet zones.
			if(length <= 0)
				return 0;
			// An odd length is rounded up to a pair. With length 14 and elementRatio 3 this gives
			// 4 + 7×18 + 5 = 135 modules plus both quiet zones.
			return (int)(4 + (length+1)/2 * 2*(2*elementRatio+3) + (elementRatio+2) + 2*quietZone);
		}
		protected override bool IsValidCode()
		{
			for(int i=0; i<itfCode.Length; i++)
				if(!Char.IsDigit(itfCode[i]))
					return false;
			// SetCode's padding keeps the count even, so this holds after any successful SetCode.
			return itfCode.Length%2 == 0;
		}
		public bool SetCode(string s)
		{
			errorMessage = "";
			for(int i=0; i<s.Length; i++)
				if(s[i]<'0' || '9'<s[i])
				{
					errorMessage = "ITFコードには数字以外の文字を含めることはできません。";
					return false;
				}
			itfCode = (s.Length%2==1) ? "0" + s : s;
			Length = itfCode.Length;
			return true;
		}
		public override void DrawBarcode()
		{
			Draw();
		}
		public void DrawBarcode(string s)
		{
			if(SetCode(s))
				Draw();
			else
				DrawErrorMessage();
		}
		//thin=0, wide=1
		private static string[] itfPattern = new string[]
			{ "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };
	}
}
