/*
 * Draws a square two-dimensional symbol whose module matrix comes from a QREncoder. The properties
 * forward to that encoder. Setting Version or MaxVersion, or a successful SetCode, recomputes
 * sideLength from the encoder's side plus both quiet zones and adjusts the drawing rectangle. When
 * data is split over several symbols, splitPos selects the one DrawExec draws.
 */
using System;
using System.Drawing;

namespace DraneVio
{
	public class QRCode : SquareBarcode
	{
		public int Version
		{
			set
			{
				qe.Version = value;
				SetQRParam();
			}
			get
			{
				return qe.Version;
			}
		}
		public int MaxVersion
		{
			set
			{
				qe.MaxVersion = value;
				SetQRParam();
			}
			get
			{
				return qe.MaxVersion;
			}
		}
		public int Mask
		{
			// Unlike Version, this setter leaves sideLength unchanged.
			set
			{
				qe.Mask = value;
			}
			get
			{
				return qe.Mask;
			}
		}
		public int Level
		{
			set
			{
				qe.CorrectLevel = value;
			}
			get
			{
				return qe.CorrectLevel;
			}
		}
		public int MaxSplit
		{
			set
			{
				qe.MaxSplit = value;
			}
			get
			{
				return qe.MaxSplit;
			}
		}
		public int SplitCount
		{
			get
			{
				return qe.SplitCount;
			}
		}
		private void SetQRParam()
		{
			// Example: an encoder side of 21 with the 4-module quiet zone and module width 1 gives
			// (21 + 8) × 1 = 29.
			sideLength = (qe.SideLength() + quietZone*2) * moduleWidthF;
			AdjustRectangle();
		}

		private QREncoder qe = new QREncoder();
		
		//マルチQRコードの何番目を書き出すか覚えておくワーク
		private int splitPos = 0;

		public QRCode(Graphics g)
			: base(g)
		{
			moduleWidthF = 1.0f; //64dpi時に1ドットの太さに相当
			sideLength = (qe.SideLength() + quietZone*2) * moduleWidthF;
			AdjustRectangle();
		}
		protected override void DrawExec()
		{
			DrawQRCode(splitPos);
		}
		protected void DrawQRCode()
		{
			DrawQRCode(0);
		}
		protected void DrawQRCode(int num)
		{
			bool[,] bits = qe.GetQR(num);
			float x = quietZone * moduleWidthF;
			float y = quietZone * moduleWidthF;
			// bits is indexed [column, row]: i sets x and j sets y, both offset by the quiet zone,
			// and only true cells are filled.
			for(int i=0; i<bits.GetLength(0); i++)
				for(int j=0; j<bits.GetLength(1); j++)
					if(bits[i,j])
					{
						RectangleF rect = new RectangleF(i * moduleWidthF + x, j * moduleWidthF + y, moduleWidthF, moduleWidthF);
						FillRectangle(rect);
					}
		}

		public bool SetCode(string s)
		{
			errorMessage = "";
			// Every failed encode gets the same capacity message, and the size is left unchanged.
			if(!qe.Encode(s))
			{
				errorMessage = "容量不足のためエンコードできません。";
				return false;
			}
			else
			{
				SetQRParam();
				return true;
			}
		}
		public bool SetCode(byte[] data)
		{
			errorMessage = "";
			if(!qe.Encode(data))
			{
				errorMessage = "容量不足のためエンコードできません。";
				return false;
			}
			else
			{
				SetQRParam();
				return true;
			}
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
		public void DrawBarcode(int num)
		{
			// splitPos holds only for this call and returns to 0 afterwards, so other draws show
			// the first symbol.
			splitPos = num;
			Draw();
			splitPos = 0;
		}

		public void Test()
		{
			QRInfo info = new QRInfo(1,1,1);
			QRDecoder qrd = new QRDecoder(info);
			bool[,] indata = new bool[2,2];
			indata[0,0] = true;
			indata[0,1]   = true;
			qrd.Decode(indata);
		}				
	}
}
