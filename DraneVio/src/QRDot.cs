/*
 * One module packed in a byte: bit 0 is dark (1) or light (0), and bit 1 marks a function module,
 * so a default cell is light data.
 */
namespace DraneVio
{
	internal struct QRDot
	{
		const byte bwBit = 1;
		const byte bwBlack = 1;
		const byte bwWhite = 0;
		const byte fdBit = 2;
		const byte fdFunction = 2;
		const byte fdData = 0;

		byte value;

		public bool IsBlack
		{
			get{return (value & bwBit) == bwBlack;}
		}

		public bool IsWhite
		{
			get{return (value & bwBit) == bwWhite;}
		}

		public bool IsFunction
		{
			get{return (value & fdBit) == fdFunction;}
		}

		public bool IsData
		{
			get{return (value & fdBit) == fdData;}
		}

		public void ToBlack()
		{
			value |= bwBlack;
		}

		public void ToWhite()
		{
			// Masks 0xfe and 0xfd each clear only their own bit, so colour and role change
			// independently.
			value &= 0xfe;
		}

		public void SetBW(bool flg)
		{
			if(flg) ToBlack();
			else ToWhite();
		}

		public void ToFunction()
		{
			value |= fdFunction;
		}

		public void ToData()
		{
			value &= 0xfd;
		}

		public void Reverse()
		{
			value ^= bwBit;
		}
	}
}
