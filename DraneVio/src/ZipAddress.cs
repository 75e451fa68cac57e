/*
 * Builds a 23-slot barcode symbol sequence from a postal code and an address. Every constructor
 * and property setter normalises the zip through SetZip and then calls MakeCode. MakeCode rebuilds
 * array c from the zip followed by the address as converted by CBConvert.ConvertAddress. ToString
 * renders the current array as space-separated tokens.
 */
namespace DraneVio{
	public class ZipAddress
	{
		private string zipcode = "0000000";
		private string address = "";
		private string tostring = "(zip address error)";
		/// <summary>
		/// Layout: slot 0 Start, slots 1 to 20 data, slot 21 check symbol, slot 22 Stop.
		/// </summary>
		internal CustomBarcodeChar[] c = new CustomBarcodeChar[23];
		/// <summary>
		/// CustomBarcodeC 7桁コード(ZIP 住所)を生成する
		/// </summary>
		public ZipAddress()
		{
			MakeCode();
		}
		public ZipAddress(string zip, string address)
		{
			SetZip(zip);
			this.address = address;
			MakeCode();
		}
		public string Zip
		{
			get
			{
				return zipcode;
			}
			set
			{
				SetZip(value);
				MakeCode();
			}
		}
		public string Address
		{
			get
			{
				return address;
			}
			set
			{
				address = value;
				MakeCode();
			}
		}
		private void SetZip(string zip)
		{
			string zip2 = SpecialConvert.ConvAscii(zip).Replace("-","");
			// Walks backwards so that Remove does not shift indexes that are still to be checked.
			for(int i=zip2.Length-1;i>=0;i--)
			{
				if(! char.IsDigit(zip2[i]))
					zip2 = zip2.Remove(i,1);
			}
			// Pads with zeros, then cuts to seven digits, so "123-45" becomes "1234500".
			zipcode = zip2.PadRight(7,'0').Substring(0,7);
		}
		private void MakeCode()
		{
			string sCode = zipcode + CBConvert.ConvertAddress(address);
			c[0] = CustomBarcodeChar.Start;
			int cnt=1;
			int csum=0;
			CustomBarcodeChar cn;
			for(int i=0;i<sCode.Length;i++)
			{
				cn = ToCBChar(sCode[i]);
				// A letter takes two slots: a CC1, CC2 or CC3 prefix, then its offset within its
				// group of ten. For example, 'C' gives CC1 then offset 2, and 'K' gives CC2 then
				// offset 0.
				if(CustomBarcodeChar.CharA <= cn && cn <= CustomBarcodeChar.CharZ)
				{
					if(cn <= CustomBarcodeChar.CharA + 9)
					{
						c[cnt] = CustomBarcodeChar.CC1;
						cn = (CustomBarcodeChar) (cn - CustomBarcodeChar.CharA);
					}
					else if(cn <= CustomBarcodeChar.CharA + 19)
					{
						c[cnt] = CustomBarcodeChar.CC2;
						cn = (CustomBarcodeChar) (cn - CustomBarcodeChar.CharA - 10);
					}
					else
					{
						c[cnt] = CustomBarcodeChar.CC3;
						cn = (CustomBarcodeChar) (cn - CustomBarcodeChar.CharA - 20);
					}
					csum  += (int) (c[cnt]);
					cnt++;
					// If the prefix fills slot 20, the loop ends and the letter's second symbol is
					// dropped.
					if(cnt > 20)
					{
						break;
					}
				}
                
				c[cnt] = cn;
				csum  += (int) (c[cnt]);
				cnt++;
				if(cnt > 20)
				{
					break;
				}
			}
			// Unused data slots are filled with CC4, and each one still adds to the checksum.
			if(cnt <= 20)
				for(;cnt<=20;cnt++)
				{
					c[cnt] = CustomBarcodeChar.CC4;
					csum  += (int) (c[cnt]);
				}
			// The check symbol brings the sum up to a multiple of 19. For example, a sum of 40
			// gives 40 % 19 = 2, so the value is 17. A sum that is already a multiple of 19 gives
			// Num0.
			int price = 19 - csum % 19;
			if(price == 19)
				c[21] = CustomBarcodeChar.Num0;
			else
				c[21] = (CustomBarcodeChar) price;
			c[22] = CustomBarcodeChar.Stop;
		}
		public override string ToString()
		{
			tostring = "";
			for(int i=0;i<c.Length;i++)
				tostring += ToCharString(c[i]);
			return tostring;
		}
		private CustomBarcodeChar ToCBChar (char c)
		{
			CustomBarcodeChar ret = CustomBarcodeChar.Num0;
			// Any other character, including lowercase letters, maps to Num0.
			if ( '0' <= c && c <= '9')
				ret =(CustomBarcodeChar) (c - '0');
			else if('A' <= c && c <= 'Z')
				ret =(CustomBarcodeChar) ((int) CustomBarcodeChar.CharA + (c - 'A'));
			else if(c == '-')
				ret = CustomBarcodeChar.Haifun;
			else
				ret = CustomBarcodeChar.Num0;
			return ret;
		}
		private char ToChar (CustomBarcodeChar c)
		{
			char ret = ' ';
			if (CustomBarcodeChar.Num0 <= c && c <= CustomBarcodeChar.Num9)
				ret = (char)((int)'0' + (int) c - (int) CustomBarcodeChar.Num0);
			else if(CustomBarcodeChar.CharA <= c && c <= CustomBarcodeChar.CharZ)
				ret = (char)((int)'A' + ((int) c - (int) CustomBarcodeChar.CharA));
			else if(c == CustomBarcodeChar.Haifun)
				ret = '-';
			return ret;
		}

		private string ToCharString (CustomBarcodeChar c)
		{
			string ret;
			if (0 <= c && c <= CustomBarcodeChar.Num9)
				ret = ((char)((int)'0' + (int) c - (int) CustomBarcodeChar.Num0)).ToString();
			else if(CustomBarcodeChar.CharA <= c && c <= CustomBarcodeChar.CharZ)
				ret =((char)((int)'A' +  ((int) c - (int) CustomBarcodeChar.CharA) )).ToString();
			else if(c == CustomBarcodeChar.Haifun)
				ret ="-";
			else if((int)CustomBarcodeChar.CC1 <= (int) c && (int) c <= (int) CustomBarcodeChar.CC8)
			{
				// Turns the prefix index into a digit, so CC1 prints as "CC1".
				char cc = (char)((int)'0' + ((int)c - (int)CustomBarcodeChar.CC1) + 1);
				ret = "CC" + cc.ToString();
			}
			else if(c== CustomBarcodeChar.Start)
				ret="STC";
			else if(c== CustomBarcodeChar.Stop)
				ret="SPC";
			else
				ret ="ERR";
			ret += " ";
			return ret;
		}
	}
}
