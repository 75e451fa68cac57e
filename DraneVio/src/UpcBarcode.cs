/*
 * Draws a UPC barcode from an 8- or 12-digit string through the LinearBarcode base. SetCode checks
 * and stores the digits; DrawExec then runs DrawUpc, whose steps advance the shared drawX cursor
 * in module widths as guards, digit bars and text are filled. The 12-digit path draws guard, six
 * left digits, centre pattern, six right digits and guard; the 8-digit path draws a guard, six
 * digits whose parity comes from the eighth digit, and a six-module end guard.
 */
using System.Drawing;
namespace DraneVio
{
	public class UpcBarcode : LinearBarcode
	{
		public float ModuleWidth
		{ 
			get 
			{
				return moduleWidthF;
			} 
			// Setting the width also resizes the drawing rectangle to the total module count for
			// the current length.
			set 
			{
				moduleWidthF = value;
				rectangleDraw.Width = value * GetModuleCount();
				AdjustRectangle();
			}
		}
		private string upcCode = "";
		/// <summary>
		/// Row is picked by the digit at index 7; a true column draws that digit LeftOdd, false
		/// LeftEven.
		/// </summary>
		private bool[,] tblEven = {
									{false,false,false,true,true,true},{false,false,true,false,true,true},{false,false,true,true,false,true},{false,false,true,true,true,false}
									,{false,true,false,false,true,true},{false,true,true,false,false,true},{false,true,true,true,false,false},{false,true,false,true,false,true}
									,{false,true,false,true,true,false},{false,true,true,false,true,false}
								 };
		/// <summary>
		/// Four element widths in modules per digit 0–9; every row sums to 7.
		/// </summary>
		private int[,] tblBarWidth = {
												{3,2,1,1},{2,2,2,1},{2,1,2,2},{1,4,1,1},{1,1,3,2}
												,{1,2,3,1},{1,1,1,4},{1,3,1,2},{1,2,1,3},{3,1,1,2}
											};
		public UpcBarcode(Graphics g) : base(g)
		{
			this.length = 12;
			this.moduleWidthF = 0.33f;
			this.barHeightF = 22.86f;
		}
		protected override void DrawExec()
		{
			DrawUpc(this.upcCode);
		}
		private void DrawUpc(string s)
		{
			drawX = 0;
			// A step counter: 12 digits run steps 0–7; 8 digits jump from 0 to 101–104. Setting a
			// to 999 ends the loop after the increment.
			for(int a=0;a<999;a++)
			{
				switch(a)
				{
					// 12-digit example: drawX 11, guard to 14, six digits to 56, centre to 61, six
					// digits to 103, guard to 106.
					case 0:
						if(s.Length == 12)
						{
							this.drawX = moduleWidthF * 4;
							DrawPrefixChar(s);
							this.drawX = moduleWidthF * 11;
						}
						else
						{
							DrawPrefixChar(s);
							this.drawX = moduleWidthF * 7;
							// After the continue's increment the next step is 101, the 8-digit
							// sequence.
							a = 100;
							continue;
						}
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
						DrawSuffixChar(s);
						continue;
					case 6:
						continue;
					case 7:
						a = 0x3E7;
						continue;
					case 101:
						DrawGuardBar();
						continue;
					case 102:
						DrawCharBarE(s);
						continue;
					case 103:
						DrawGuardBarE();
						DrawSuffixChar(s);
						continue;
					case 104:
						a = 0x3E7;
						break;
				}
			}
		}
		/// <summary>
		/// Bar, space, bar over three modules; with text shown, bars stop four modules short of
		/// full height.
		/// </summary>
		private void DrawGuardBar()
		{
			RectangleF rF;
			if(textFlg)
				rF = new RectangleF(this.drawX,0,this.moduleWidthF,this.barHeightF-this.moduleWidthF*4);
			else
				rF = new RectangleF(this.drawX,0,this.moduleWidthF,this.barHeightF);
			FillRectangle(rF);
			rF.X += this.moduleWidthF*2;
			FillRectangle(rF);
			this.drawX += this.moduleWidthF*3;
		}
		/// <summary>
		/// Space then three bars at offsets 1, 3 and 5 modules, six modules in all.
		/// </summary>
		private void DrawGuardBarE()
		{
			RectangleF rF;
			if(textFlg)
				rF = new RectangleF(this.drawX,0,this.moduleWidthF,this.barHeightF-this.moduleWidthF*4);
			else
				rF = new RectangleF(this.drawX,0,this.moduleWidthF,this.barHeightF);	
			rF.X += this.moduleWidthF;
			FillRectangle(rF);
			rF.X += this.moduleWidthF*2;
			FillRectangle(rF);
			rF.X += this.moduleWidthF*2;
			FillRectangle(rF);
			this.drawX += this.moduleWidthF*6;
		}
		/// <summary>
		/// One module of space on each side of a guard gives five modules.
		/// </summary>
		private void DrawCenterBar()
		{
			this.drawX += this.moduleWidthF;
			DrawGuardBar();
			this.drawX += this.moduleWidthF;
		}
		/// <summary>
		/// The first digit is drawn without text because DrawPrefixChar already prints it left of
		/// the bars.
		/// </summary>
		private void DrawLeftCharBar(string s)
		{
			for(int a=0;a<6;a++)
			{
				int k = s[a] - '0';
				if(a == 0)
					DrawOneChar(BarcharType.LeftOdd,k,false);
				else
					DrawOneChar(BarcharType.LeftOdd,k);
			}
		}
		/// <summary>
		/// The last digit is drawn without text; DrawSuffixChar prints it after the closing guard.
		/// </summary>
		private void DrawRightCharBar(string s)
		{
			for(int a=6;a<12;a++)
			{
				int k = s[a] - '0';
				if(a == 11)
					DrawOneChar(BarcharType.Right,k,false);
				else
					DrawOneChar(BarcharType.Right,k);
			}
		}
		private void DrawCharBarE(string s)
		{
			for(int a=1;a<7;a++)
			{
				int k = s[a] - '0';
				BarcharType	bt;
				// E.g. if s[7] is '0', digits s[1]–s[3] draw LeftEven and s[4]–s[6] LeftOdd.
				if(tblEven[s[7]-'0',a-1])
					bt = BarcharType.LeftOdd;
				else
					bt = BarcharType.LeftEven;
				DrawOneChar(bt,k);
			}
		}
		private void DrawOneChar(BarcharType bt,int code,bool forceText)
		{
			if(forceText)
				DrawOneChar(bt,code);
			else
				DrawOneCharNoText(bt,code);
		}
		/// <summary>
		/// Elements alternate starting with a bar for Right and a space for Left; LeftEven reads
		/// the widths backwards. Digit 0 as Right gives bar 3, space 2, bar 1, space 1.
		/// </summary>
		private void DrawOneChar(BarcharType bt,int code)
		{
			DrawTextChar(drawX+moduleWidthF/2.0f,code);
			bool	dFlg = (bt == BarcharType.Right);
			bool	reFlg = (bt == BarcharType.LeftEven);
			RectangleF rF;
			for(int a=0;a<4;a++)
			{
				float w = tblBarWidth[code,reFlg ? 3-a : a ] * moduleWidthF;
				if(dFlg)
				{
					// With text shown, bars of texted digits stop eight modules short, leaving
					// room for the digit.
					if(textFlg)
						rF = new RectangleF(drawX,0,w,this.barHeightF-this.moduleWidthF*8);
					else
						rF = new RectangleF(drawX,0,w,this.barHeightF);
					FillRectangle(rF);
				}
				dFlg = !dFlg;
				this.drawX += w;
			}
		}
		private void DrawOneCharNoText(BarcharType bt,int code)
		{
			bool	dFlg = (bt == BarcharType.Right);
			bool	reFlg = (bt == BarcharType.LeftEven);
			RectangleF rF;
			for(int a=0;a<4;a++)
			{
				float w = tblBarWidth[code,reFlg ? 3-a : a ] * moduleWidthF;
				if(dFlg)
				{
					if(textFlg)
						rF = new RectangleF(this.drawX,0,w,this.barHeightF-this.moduleWidthF*4);
					else
						rF = new RectangleF(this.drawX,0,w,this.barHeightF);
					FillRectangle(rF);
				}
				dFlg = !dFlg;
				this.drawX += w;
			}
		}
		private void DrawPrefixChar(string s)
		{
			DrawTextChar(this.drawX+this.moduleWidthF/2.0f,s);
		}
		private void DrawSuffixChar(string s)
		{
			DrawTextChar(this.drawX+this.moduleWidthF/2.0f,s.Substring(s.Length-1,1));
		}
		private void DrawTextChar(float x,int code)
		{
			DrawTextChar(x,code.ToString());
		}
		/// <summary>
		/// Only the first character is drawn, in a font seven modules high, placed seven modules
		/// above the bar bottom after conversion by ConvRectangle.
		/// </summary>
		private void DrawTextChar(float x,string s)
		{
			float y;
			if(textFlg)
			{
				string	sD;
				sD = s.Substring(0,1);
				y = this.barHeightF - this.moduleWidthF * 7;
				RectangleF rFD = new RectangleF(x,y,this.moduleWidthF * 7,this.moduleWidthF * 7);
				RectangleF rFP = ConvRectangle(rFD);
				Font f = new Font(ocrFontName,this.moduleWidthF*7,graphics.PageUnit);
				PageUnits.DrawText(graphics, sD, f, solidBrush, new RectangleF(rFP.Location, SizeF.Empty), null);
			}
		}
		/// <summary>
		/// 115 modules for 12 digits, otherwise 65.
		/// </summary>
		protected override int GetModuleCount()
		{
			if(this.length == 12)
				return 115;
			return 65;
		}
		/// <summary>
		/// An empty code passes the digit loop but fails the length check.
		/// </summary>
		protected override bool IsValidCode()
		{
			for(int a=0;a<upcCode.Length;a++)
			{
				if(upcCode[a]<'0' || '9'<upcCode[a])
					return false;
			}
			if((upcCode.Length != 8) && (upcCode.Length != 12))
				return false;
			return true;
		}
		/// <summary>
		/// Rejects any non-digit first, then any length other than 8 or 12, leaving the stored code
		/// unchanged on failure and setting errorMessage.
		/// </summary>
		public bool SetCode(string s)
		{ 
			bool	r = false;
			string	ss = s;
			errorMessage = "";
			for(int a=0;a<ss.Length;a++)
			{
				if(ss[a]<'0' || '9'<ss[a])
				{
					errorMessage = "UPCコードには数字以外の文字を含めることはできません。";
					return false;
				}
			}
			if((ss.Length == 8) || (ss.Length == 12))
			{
				upcCode = ss;
				this.Length = ss.Length;
				r = true;
			}
			else
				errorMessage = "UPCコードの桁数が正しくありません。";
			return r;
		}
		public override void DrawBarcode()
		{
			Draw();
		}
		/// <summary>
		/// Draws the error message instead of bars when the code is rejected.
		/// </summary>
		public void DrawBarcode(string s)
		{ 
			if(SetCode(s))
				Draw();
			else
				DrawErrorMessage();
		}
		private enum BarcharType
		{
			LeftOdd,LeftEven,Right
		}
	}
}
