/*
 * Draws a symbol in which every character is seven alternating elements, each narrow or wide, and
 * computes a modulo-16 check character. SetCode accepts digits, A to D in either case and - $ : /
 * . +, and stores the string unchanged. DrawNw7 lays out each character from nw7pattern, drawing
 * its text, four bars, three spaces and a gap, all on the shared drawX cursor. GetModuleCount
 * predicts the same width from elementRatio, characterGap and quietZone. It also counts the
 * characters whose patterns hold an extra wide element.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace DraneVio
{
	public class Nw7Barcode : LinearBarcode
	{
		private string nw7code = "";
		public Nw7Barcode(Graphics g)
			: base(g)
		{
			length = 10;
			moduleWidthF = 0.191F;
			barHeightF = 5F;
		}
		protected override void DrawExec()
		{
			DrawNw7();
		}
		private void DrawNw7()
		{
			// Drawing starts after the left quiet zone, which is given in modules.
			drawX = moduleWidthF * this.quietZone;
			for(int i=0; i<nw7code.Length; i++)
			{
				//バーとスペースを交互に このフラグはバーに使う
				bool bar = true;
				DrawTextChar(drawX, nw7code[i]);
				//7つのバーを描く
				for(int j=0; j<7; j++)
				{
					// GetCDValue turns the character into a row of nw7pattern (0 to 19). A true
					// entry makes the element elementRatio modules wide, false one module.
					// Elements 0, 2, 4 and 6 are bars and the others are spaces, since bar starts
					// true and flips after each element.
					float barWidth = (nw7pattern[GetCDValue(nw7code[i]), j]) ? moduleWidthF * elementRatio : moduleWidthF;
		
					if(bar)
					{
						RectangleF rect;
						// With text on, bars stop 12 modules short, clearing room for the text
						// DrawTextChar places from 10 modules above barHeightF.
						if(textFlg)
							rect = new RectangleF( drawX, 0F, barWidth, barHeightF - moduleWidthF * 12F);
						else
							rect = new RectangleF( drawX, 0F, barWidth, barHeightF);
                        
						FillRectangle(rect);
					}
					bar = !bar;
					drawX += barWidth;
				}
				// The gap follows every character, the last one included.
				drawX += moduleWidthF * this.characterGap;
			}
		}

		private bool IsNw7Code(char c)
		{
			return (('0'<=c && c<='9') || ('A'<=Char.ToUpper(c) && Char.ToUpper(c)<='D') || c=='-' || c=='$' || c==':' || c=='/' || c=='.' || c=='+');
		}
		/// <summary>
		/// These characters have three wide elements in nw7pattern instead of two; CountNw7WideChar
		/// uses this to size the symbol.
		/// </summary>
		private bool IsNw7WideCode(char c)
		{
			return (('A'<=Char.ToUpper(c) && Char.ToUpper(c)<='D') || c==':' || c=='/' || c=='.' || c=='+');
		}
		private bool IsNw7StartStopCode(char c)
		{
			return ('A'<=Char.ToUpper(c) && Char.ToUpper(c)<='D');
		}

		private int CountNw7WideChar(string s)
		{
			int rs = 0;
			for(int i=0; i<s.Length; i++)
				if(IsNw7WideCode(s[i]))
					rs++;
			return rs;
		}
		private string ConvNw7(string s)
		{
			string srcCode = s;
			string rs = "";
			for(int i=0; i<srcCode.Length; i++)
				rs += ConvNw7Char(srcCode[i]);
			return rs;
		}
		/// <summary>
		/// Maps any character to one character. Digits, '-' and '.' pass through. Otherwise c % 32
		/// from 1 to 26 picks a letter, so 'a' (97 % 32 = 1) and 'A' both give 'A'. Remainders 27
		/// to 31 pick a letter shifted 5 per block of 32. Code 0, '@' and '`' give 'U', 'V' and
		/// 'W'. Test prints this map for codes 0 to 127.
		/// </summary>
		private string ConvNw7Char(char c)
		{
			string rs = "";
			switch(c)
			{
				case '0': case '1': case '2': case '3': case '4':
				case '5': case '6': case '7': case '8': case '9':
				case '-': case '.':
					rs += c;
					break;
				default:
					if(1<=c%32 && c%32<=26)
						rs += (char)('A'+c%32-1);
					else if(27<=c%32)
						rs += (char)('A'+(c/32)*5 + (c%32)-27);
					else if(c==0)
						rs += 'U';
					else if(c==' ')
						rs += ' ';
					else if(c=='@')
						rs += 'V';
					else if(c=='`')
						rs += 'W';
					else
						Debug.Assert(false, "ConvNw7Char()で想定外の値が渡された。" );
					break;
			}
			return rs;
		}
		//code(IndexはChar)からCDを返す
		private static int GetCDValue(int code)
		{
			int rs = 0;
			
			if('0'<=code && code<='9')
				rs = code -'0';
			else if('A'<=code && code<='D')
				rs = code -'A' +16;
			else if('a'<=code && code<='d')
				rs = code -'a' +16;
			else if(code=='-')
				rs = 10;
			else if(code=='$')
				rs = 11;
			else if(code==':')
				rs = 12;
			else if(code=='/')
				rs = 13;
			else if(code=='.')
				rs = 14;
			else if(code=='+')
				rs = 15;
			else
				Debug.Assert(false, "GetCDValue()で想定外の値が渡された。");

			return rs;
		}
		//codeからChar型のCDを返す
		private static char GetCDChar(int code)
		{
			// code % 16 keeps the index in the first 16 entries, so A to D never come back as a
			// check character.
			int i = code%16;
			return cdtable[i];
		}

		//XはプリンタデバイスのXではなく、描画デバイスのX
		private void DrawTextChar(float x, char code)
		{
			DrawTextChar(x, code.ToString());
		}
		/// <summary>
		/// Only with textFlg set: the first character is drawn 3 modules right of x, in a 12-module
		/// square whose top is 10 modules above barHeightF.
		/// </summary>
		private void DrawTextChar(float x, string s)
			{
			if(textFlg)
			{
				string text = s.Substring(0, 1);
				//7w10h 10/100->(10/100)*72/64 =11.25
				RectangleF realRect = new RectangleF(x + moduleWidthF * 3F, barHeightF - moduleWidthF*10F, moduleWidthF*12F, moduleWidthF*12F);
				//make printer's virtual rectangle( for print document )
				RectangleF virtRect = ConvRectangle(realRect);
				Font font = new Font(ocrFontName, moduleWidthF*10, graphics.PageUnit);
				PageUnits.DrawText(graphics, text, font, solidBrush, new RectangleF(virtRect.Location, SizeF.Empty), null);
			}
		}
		protected override int GetModuleCount()
		{
			// Each character has two wide and five narrow elements, 2n + 5 modules, and each one
			// counted by CountNw7WideChar adds n − 1 for a third wide element; inner gaps and both
			// quiet zones follow. Example: n = 3, ten characters, two of them wide-coded, gap 1,
			// quiet zone 10 give 110 + 4 + 9 + 20 = 143. The sum is truncated to int; it is 0 when
			// length is 0.
			double rs = 0;
			if(0<length)
			{
				double n = this.elementRatio;
				double gap = this.characterGap;
				double wq = this.quietZone;

				int w = CountNw7WideChar(nw7code);
				rs = (2*n+5)*length + (n-1)*w + (length-1)*gap + 2*wq;
			}

			return (int)rs;
		}
		protected override bool IsValidCode()
		{
			for(int i=0; i<nw7code.Length; i++)
				if(!IsNw7Code(nw7code[i]))
					return false;

			return true;
		}

		/// <summary>
		/// Rejects the whole string at the first invalid character. Start and stop characters are
		/// not required or checked for position, and no check character is added.
		/// </summary>
		public bool SetCode(string s)
		{
			string code = s;
			errorMessage = "";

			for(int i=0; i<code.Length; i++)
				if(!IsNw7Code(code[i]))
				{
					errorMessage = "不正な文字が含まれています";
					return false;
				}

			nw7code = code;
			Length = code.Length;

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
		public static string CalcCheckDigit(string s)
		{
			string rs;
			string srcCode = s;
			// One leading and one trailing '*' are left out of the sum.
			int start = srcCode.StartsWith("*") ? 1:0;
			int end = srcCode.EndsWith("*") ? srcCode.Length-1 : srcCode.Length;
		
			int checkDigit = 0;
			for(int i=start; i<end; i++)
				checkDigit += GetCDValue(srcCode[i]);

			// The value sum is complemented to a multiple of 16. Example: A123B gives 16+1+2+3+17
			// = 39, 39 % 16 = 7, 16 − 7 = 9, so '9'.
			checkDigit %= 16;
			if(checkDigit!=0)
				checkDigit = 16 - checkDigit;
			rs = GetCDChar(checkDigit).ToString();

			return rs;
		}
		public static bool IsValidCheckDigit(string s)
		{
			// The last character is taken as the check character, so s needs at least one
			// character.
			string src = s.Substring(0, s.Length-1);
			string cd = CalcCheckDigit(src);
			return s.EndsWith(cd);
		}
		public static string AddCheckDigit(string s)
		{
			return s.Insert(s.Length, CalcCheckDigit(s));
		}

		public void Test()
		{
			for(int i=0; i<128; i++)
				Console.WriteLine("{0:X} => {1}", i, (ConvNw7Char((char)i)) );
		}
		/// <summary>
		/// Rows follow GetCDValue order. Each row lists a character's seven elements, alternating
		/// bars and spaces from a bar; true means wide.
		/// </summary>
		private static bool[,] nw7pattern = new bool[,]
						{
							///////Dのバーの太さフラグ/////////Sのバーの太さフラグ////// //thin=false, wide=true;
							{false, false, false, false, false, true, true },// 0
							{false, false, false, false, true, true, false },// 1
							{false, false, false, true, false, false, true },// 2
							{true, true, false, false, false, false, false },// 3
							{false, false, true, false, false, true, false },// 4
							{true, false, false, false, false, true, false },// 5
							{false, true, false, false, false, false, true },// 6
							{false, true, false, false, true, false, false },// 7
							{false, true, true, false, false, false, false },// 8
							{true, false, false, true, false, false, false },// 9

							{false, false, false, true, true, false, false },// -
							{false, false, true, true, false, false, false },// $

							{true, false, false, false, true, false, true },// :
							{true, false, true, false, false, false, true },// /
							{true, false, true, false, true, false, false },// .
							
							{false, false, true, false, true, false, true },// +
							{false, false, true, true, false, true,  false },// A
							{false, true, false, true, false, false, true },// B
							{false, false, false, true, false, true, true },// C
							{false, false, false, true, true, true,  false },// D

						};
		private static char[] cdtable = new char[]
			  { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
				'-', '$', ':', '/', '.', '+', 
				'A', 'B', 'C', 'D'  };

	}
}
