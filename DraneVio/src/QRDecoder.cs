/*
 * Reads a QR symbol's data back. QRDepattern recovers the codeword bytes from the module matrix.
 * Decode pulls the data codewords of every RS block out of their interleaved order into one
 * BitStream, block by block. Parse then reads mode segments until a zero or unreadable mode
 * indicator and expands each segment to bytes. An unknown mode or a truncated segment makes the
 * result null.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DraneVio
{
	/// <summary>
	/// Reads a QR module matrix back to its data bytes; null when it can't be read.
	/// </summary>
	internal class QRDecoder
	{
		private const string alphaTable = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";
		private static int[] modeIndicator = new int[]{1, 2, 4, 8};

		private QRInfo qrinfo;

		public QRDecoder(QRInfo info)
		{
			qrinfo = info;
		}

		public byte[] Decode(bool[,] matrix)
		{
			QRDepattern dp = new QRDepattern(qrinfo);
			if(!dp.Depattern(matrix)) return null;
			byte[] raw = dp.GetData();

			// Undo the interleaving of PlaceRsBlock; the RS codewords are not used.
			int rs1 = qrinfo.rsBlockInfo1.rsBlock;
			int lpos = rs1 + qrinfo.rsBlockInfo2.rsBlock;
			int wd1 = qrinfo.rsBlockInfo1.dataCodeWord;
			BitStream bs = new BitStream(qrinfo.dataCodeWord);
			for(int b = 0; b < lpos; b++)
			{
				int wd = b < rs1 ? wd1 : qrinfo.rsBlockInfo2.dataCodeWord;
				for(int j = 0; j < wd; j++)
					bs.AppendBit(raw[j < wd1 ? lpos*j+b : lpos*wd1+b-rs1], 8);
			}
			return Parse(bs, qrinfo.versionNo);
		}

		private byte[] Parse(BitStream bs, int ver)
		{
			List<byte> ret = new List<byte>();
			int mode;
			while((mode = bs.ReadBit(4)) > 0)
			{
				// structured append header: index, total and parity
				if(mode == 3)
				{
					bs.ReadBit(16);
					continue;
				}
				// Indicators 1, 2, 4 and 8 map to m = 1..4: numeric, alphanumeric, 8-bit and
				// Kanji. Any other value gives null.
				int m = Array.IndexOf(modeIndicator, mode)+1;
				if(m == 0) return null;
				int len = bs.ReadBit(QRInfo.GetIndicatorLen(ver, m));
				if(len < 0) return null;
				for(int i = 0; i < len; )
				{
					int n = m == 1 ? Math.Min(3, len-i) : m == 2 ? Math.Min(2, len-i) : 1;
					// Three digits take 10 bits, two take 7 and one takes 4. An alphanumeric pair
					// takes 11 bits and a single character 6. A byte takes 8 bits and a Kanji
					// character 13.
					int v = bs.ReadBit(m == 1 ? n*3+1 : m == 2 ? n*5+1 : m == 3 ? 8 : 13);
					if(v < 0) return null;
					i += n;
					// PadLeft keeps leading zeros: "007" is read as 7 and written back as "007".
					if(m == 1) ret.AddRange(Encoding.ASCII.GetBytes(v.ToString().PadLeft(n, '0')));
					else if(m == 2)
					{
						// A pair is stored as 45×first+second, so 461 gives alphaTable[10] then
						// alphaTable[11].
						if(n == 2) ret.Add((byte)alphaTable[v/45]);
						ret.Add((byte)alphaTable[v%45]);
					}
					else if(m == 3) ret.Add((byte)v);
					else
					{
						int c = ((v/0xc0) << 8) | (v%0xc0);
						// The 13 bits are the high byte times 0xC0 plus the low byte. Values up to
						// 0x1EBC are offset into the 0x8140 Shift JIS range and larger ones into
						// the 0xC140 range, so 0 becomes 0x8140.
						c += c <= 0x1ebc ? 0x8140 : 0xc140;
						ret.Add((byte)(c >> 8));
						ret.Add((byte)c);
					}
				}
			}
			return ret.ToArray();
		}
	}
}
