/*
 * Draws an 8- or 13-digit JAN symbol from a digit string and computes its modulo-10 check digit.
 * SetCode validates the digits, appends a check digit to 7- or 12-digit input and stores the code.
 * DrawExec then runs DrawJan's fixed sequence: margin, guard, left digits, center, right digits,
 * guard. Every drawing helper reads and advances the shared drawX cursor in module widths, so the
 * order of calls fixes each bar's x position. When textFlg is set, bars are shortened so the
 * digits fit beneath them.
 */
using System;
using System.Diagnostics;
using System.Drawing;

namespace DraneVio
{
	public class JanBarcode : LinearBarcode
	{
		public float ModuleWidth
		{
			set
			{
				moduleWidthF = value;
				// The width is recomputed from the module count, so changing the module width
				// resizes the drawing rectangle; 13 digits at 0.33 give 113 × 0.33 = 37.29.
				rectangleDraw.Width = value * GetModuleCount();
				AdjustRectangle();
			}
			get
			{
				return moduleWidthF;
			}
		}
		public JanBarcode(Graphics g)
			: base(g)
		{
			// length selects the module count in GetModuleCount; 13 is assumed until SetCode
			// stores a code.
			length = 13;
			moduleWidthF = 0.33F; //64dpi時に1ドットの太さに相当
			barHeightF = 22.86F; //64dpi時に90ドット(32mm=88dot@64dpiだが、ガードバー下が出っ張る)
		}

		protected override void DrawExec()
		{
			DrawJan(janCode);
		}
		private void DrawJan(string s)
		{
			drawX = 0F;
			// Steps 0 to 7 run once each, in order; step 7 sets i past the bound to end the loop.
			for(int i=0; i<100; i++)
			{
				switch(i)
				{
					case 0: //このケースはスキップしない
						// For 13 digits the first digit is printed as text left of the symbol and
						// the bars start after an 11-module margin; 8 digits get a 7-module
						// margin. With the 7-module right margin this gives 11+95+7 = 113 and
						// 7+67+7 = 81, matching GetModuleCount.
						if(s.Length==13)
						{
							DrawPrefixChar(s);
							drawX = moduleWidthF * 11F;
						}
						else
							drawX = moduleWidthF * 7F;
						continue;
					case 1:
						DrawGuardBar();
						continue;
					case 2:
						DrawLeftCharBar(s);
						continue;
					case 3:
						DrawCenterBar();
						continue;
					case 4:
						DrawRightCharBar(s);
						continue;
					case 5:
						DrawGuardBar();
						continue;
					case 6:
						//prefixは上で描いてしまったのでここではスキップ
						continue;
					case 7:
						i = 100;
						continue;
				}
			}
		}

		/// <summary>
		/// Draws bar, space, bar, each one module wide, and moves drawX three modules. With text
		/// on, guards lose only 4 modules of height against 8 for digit bars, so they reach below
		/// the digits.
		/// </summary>
		private void DrawGuardBar()
		{
			RectangleF rect;
			if(textFlg)
				rect = new RectangleF(drawX, 0F, moduleWidthF, barHeightF - moduleWidthF * 4);
			else
				rect = new RectangleF(drawX, 0F, moduleWidthF, barHeightF);
			FillRectangle(rect);
			rect.X += moduleWidthF * 2F;
			FillRectangle(rect);
			drawX +=  moduleWidthF * 3;
		}
		/// <summary>
		/// The center pattern is space, bar, space, bar, space, five modules: a guard bar padded by
		/// one module on each side.
		/// </summary>
		private void DrawCenterBar()
		{
			drawX += moduleWidthF;
			DrawGuardBar();
			drawX += moduleWidthF;
		}
		private void DrawRightCharBar(string s)
		{
			// Starts at the right half: (13+1)/2 = 7 draws digits 7 to 12, and (8+1)/2 = 4 draws
			// digits 4 to 7.
			for(int i=((s.Length+1)/2); i<s.Length; i++)
			{
				int code = s[i] - '0';
				DrawOneChar(BarcharType.Right, code);
			}
		}
		private void DrawLeftCharBar(string s)
		{
			// An 8-digit code puts its first four digits on the left, all with odd parity.
			if(s.Length==8)
			{
				for(int i=0; i<4; i++)
				{
					int code = s[i] - '0';
					DrawOneChar(BarcharType.LeftOdd, code);
				}
			}
			else
			{
				for(int i=0; i<6; i++)
				{
					int code = s[i+1] - '0';
					
					// For 13 digits, digits 1 to 6 go on the left and digit 0 is not drawn as
					// bars; its value picks the tblEven row that marks which left digits use even
					// parity. Example: first digit 4 gives false,true,false,false,true,true, so
					// the second, fifth and sixth are even.
					BarcharType bt = (tblEven[s[0]-'0', i])? BarcharType.LeftEven : BarcharType.LeftOdd;
					DrawOneChar(bt, code);
				}
			}
		}
		/// <summary>
		/// Draws one digit as four alternating elements whose module widths come from tblBarWidth
		/// and total seven (row 0: 3+2+1+1). Right digits start with a bar, left digits with a
		/// space; even-parity digits read the row backward. Only bars are filled, but every element
		/// advances drawX.
		/// </summary>
		private void DrawOneChar(JanBarcode.BarcharType bt, int code)
		{
			DrawTextChar(drawX + moduleWidthF/2, code);
			bool blackBar = (bt==BarcharType.Right)? true : false;
			bool reverseBar = (bt==BarcharType.LeftEven)? true : false;
			for(int i=0; i<4; i++)
			{
				float width = tblBarWidth[code, reverseBar? (3-i) : i] * moduleWidthF;
				if(blackBar)
				{
					RectangleF rect;
					if(textFlg)
						rect = new RectangleF(drawX, 0F, width, barHeightF - moduleWidthF * 8);
					else
						rect = new RectangleF(drawX, 0F, width, barHeightF);
					FillRectangle(rect);
				}
				blackBar = !blackBar;
				drawX += width;
			}
		}

		private void DrawPrefixChar(string s)
		{
			DrawTextChar(drawX + moduleWidthF/2, s);
		}
		private void DrawTextChar(float x, int code)
		{
			DrawTextChar(x, code.ToString());
		}
		private void DrawTextChar(float x, string s)
		{
			// Nothing is drawn unless textFlg is set. Only the first character is drawn, in a
			// 7-module square whose top is 7 modules above the bar bottom, converted by
			// ConvRectangle first.
			if(textFlg)
			{
				string text = s.Substring(0, 1);
				//7w10h/100->(10/100)*72/64(px)=11.25px
				RectangleF realRect = new RectangleF(x, barHeightF - moduleWidthF*7F, moduleWidthF*7F, moduleWidthF*7F);
				//make printer's virtual rectangle( for print document )
				RectangleF virtualRect = ConvRectangle(realRect);
				Font f = new Font(ocrFontName, moduleWidthF*7, graphics.PageUnit);
				PageUnits.DrawText(graphics, text, f, solidBrush, new RectangleF(virtualRect.Location, SizeF.Empty), null);
			}
		}

		protected override int GetModuleCount()
		{
			if(length==13)
				return 113; //95+18
			else
				return 81; //67+18
		}

		protected override bool IsValidCode()
		{
			// Accepts only all-digit codes of length 8 or 13; the check digit is not compared
			// here.
			for(int i=0; i<janCode.Length; i++)
				if(janCode[i]<'0' || '9'<janCode[i])
					return false;
			
			if(janCode.Length!=8 && janCode.Length!=13 )
				return false;

			return true;
		}
		/// <summary>
		/// Returns false and sets errorMessage on any non-digit or on a length other than 7, 8, 12
		/// or 13. 7 and 12 digits gain a computed check digit; 8 and 13 digits are stored as given.
		/// An empty string passes the digit loop and fails the length test.
		/// </summary>
		public bool SetCode(string s)
		{
			bool rs = false;
			string code = s;
			
			errorMessage = "";

			for(int i=0; i<code.Length; i++)
				if(code[i]<'0' || '9'<code[i])
				{
					errorMessage = "JANコードには数字以外の文字を含めることはできません。";
					return false;
				}

			if(code.Length==7)
				code = AddCheckDigit(code);
			if(code.Length==12)
				code = AddCheckDigit(code);

			if(code.Length==8 || code.Length==13)
			{
				janCode = code;
				Length = code.Length;
				rs = true;
			}
			else
				errorMessage = "JANコードの桁数が正しくありません。";

			return rs;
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
			Debug.Assert(s.Length==12 || s.Length==7, "CalcCheckDigit() 引数エラー", "CalcCheckDigit()に渡すコードは7桁または12桁か7桁でなければいけません。");

			int checkDigit = 0;
			int multi = 3;
			// Weights run from the rightmost digit as 3, 1, 3, ...; XOR with 2 swaps 3 and 1.
			// Example: 1234567 sums 7×3+6+5×3+4+3×3+2+1×3 = 60, and 60 % 10 = 0 gives check digit
			// 0; any other remainder r gives 10 − r.
			for(int i=s.Length-1; 0<=i; i--)
			{
				checkDigit += (s[i]-'0') * multi;
				multi ^= 2; //3,1
			}

			checkDigit %= 10;
			if(checkDigit!=0)
				checkDigit = 10 - checkDigit;
			Debug.Assert(0<=checkDigit && checkDigit<=9, "CalcCheckDigit() チェックディジット桁数異常");

			return checkDigit.ToString();
		}
		public static bool IsValidCheckDigit(string s)
		{
			Debug.Assert(s.Length==13 || s.Length==8, "IsValidCheckDigit() 引数エラー", "IsValidCheckDigit()に渡すコードは13桁か8桁でなければいけません。");

			// Recomputes the digit from all but the last character and compares it with the end of
			// s.
			string srcCode = s.Substring(0, s.Length-1);
			string cd = CalcCheckDigit(srcCode);
			return s.EndsWith(cd);
		}
		public static string AddCheckDigit(string s)
		{
			Debug.Assert(s.Length==12 || s.Length==7, "AddCheckDigit() 引数エラー", "AddCheckDigit()に渡すコードは12桁か7桁でなければいけません。");

			return s.Insert(s.Length, CalcCheckDigit(s));
		}
		private enum BarcharType
		{
			LeftOdd=0,
			LeftEven=1,
			Right=2,
		}
		private string janCode = "";
		private bool[,] tblEven = new bool[,]
			{
				{ false, false, false, false, false, false },
				{ false, false, true, false, true, true },
				{ false, false, true, true, false, true },
				{ false, false, true, true, true, false },
				{ false, true, false, false, true, true },
				{ false, true, true, false, false, true },
				{ false, true, true, true, false, false },
				{ false, true, false, true, false, true },
				{ false, true, false, true, true, false },
				{ false, true, true, false, true, false },
			};
		private int [,] tblBarWidth = new int[,]
			{
				{3, 2, 1, 1 },
				{2, 2, 2, 1 },
				{2, 1, 2, 2 },
				{1, 4, 1, 1 },
				{1, 1, 3, 2 },
				{1, 2, 3, 1 },
				{1, 1, 1, 4 },
				{1, 3, 1, 2 },
				{1, 2, 1, 3 },
				{3, 1, 1, 2 },
			};

	}
}
