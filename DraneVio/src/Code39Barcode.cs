/*
 * Encodes text as Code 39. SetCode upper-cases the text, strips one surrounding pair of '*',
 * rejects characters outside code39table and any inner '*', and stores the result wrapped in '*'.
 * DrawExec finds each character's index in code39table to get its nine-element pattern. Each '1'
 * element is elementRatio modules wide, and characterGap modules separate the characters.
 */
using System.Drawing;

namespace DraneVio
{
	/// <summary>
	/// Code 39. The code is kept with its start and stop '*'.
	/// </summary>
	public class Code39Barcode : LinearBarcode
	{
		private string code39code = "";
		public Code39Barcode(Graphics g)
			: base(g)
		{
			length = 10;
			moduleWidthF = 0.191F;
			barHeightF = 5F;
		}
		protected override void DrawExec()
		{
			drawX = moduleWidthF * quietZone;
			float barH = textFlg ? barHeightF - moduleWidthF * 12F : barHeightF;
			for(int i=0; i<code39code.Length; i++)
			{
				string p = code39pattern[code39table.IndexOf(code39code[i])];
				//9つのバーとスペース、バーから
				for(int j=0; j<9; j++)
				{
					float barWidth = (p[j]=='1') ? moduleWidthF * elementRatio : moduleWidthF;
					if(j%2==0)
						FillRectangle(drawX, 0F, barWidth, barH);
					drawX += barWidth;
				}
				// The gap is added after every character, including the last, so the text box also
				// spans the trailing gap.
				drawX += moduleWidthF * characterGap;
			}
			float x0 = moduleWidthF * quietZone;
			DrawTextString(new RectangleF(x0, barHeightF - moduleWidthF * 10F, drawX - x0, moduleWidthF * 10F), code39code);
		}
		protected override int GetModuleCount()
		{
			// Each character is 3 wide and 6 narrow elements, then the gaps and both quiet zones.
			if(length <= 0)
				return 0;
			// length includes both '*'. With elementRatio 3, characterGap 1 and quietZone 10, a
			// length of 10 gives 15×10+9+20 = 179 modules.
			return (int)((3*elementRatio+6)*length + (length-1)*characterGap + 2*quietZone);
		}
		protected override bool IsValidCode()
		{
			for(int i=0; i<code39code.Length; i++)
				if(code39table.IndexOf(code39code[i]) < 0)
					return false;
			return true;
		}
		public bool SetCode(string s)
		{
			errorMessage = "";
			string code = s.ToUpper();
			// "*ab*" becomes "AB". A lone "*" is too short to strip and is then rejected as an
			// inner '*'.
			if(code.StartsWith("*") && code.EndsWith("*") && 2<=code.Length)
				code = code.Substring(1, code.Length-2);
			for(int i=0; i<code.Length; i++)
				if(code39table.IndexOf(code[i]) < 0 || code[i]=='*')
				{
					errorMessage = "不正な文字が含まれています";
					return false;
				}
			code39code = "*" + code + "*";
			// Length counts the added start and stop '*'.
			Length = code39code.Length;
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
		// 並びはモジュラス43の値の順
		private const string code39table = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
		//バーとスペースの太さフラグ 1=wide
		private static string[] code39pattern = new string[]
		{
			"000110100","100100001","001100001","101100000","000110001","100110000","001110000","000100101","100100100","001100100",
			"100001001","001001001","101001000","000011001","100011000","001011000","000001101","100001100","001001100","000011100",
			"100000011","001000011","101000010","000010011","100010010","001010010","000000111","100000110","001000110","000010110",
			"110000001","011000001","111000000","010010001","110010000","011010000",
			"010000101","110000100","011000100","010101000","010100010","010001010","000101010","010010100"
		};
	}
}
