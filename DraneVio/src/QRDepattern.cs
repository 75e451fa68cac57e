/*
 * Turns a square grid of dark and light modules back into codeword bytes. Depattern checks the
 * size and loads the grid into QRDot cells. It then decodes the format bits and, from version 7
 * up, the version bits, and calls Setup on the shared QRInfo. Using QRInfo's alignment positions
 * and mask, it marks the fixed-pattern modules, undoes the mask on data modules and reads those
 * modules in zigzag order into a BitStream. GetData copies that stream out after a successful
 * Depattern.
 */
using System;
using System.Drawing.Imaging;

namespace DraneVio
{
	internal class QRDepattern
	{
		// formatで使用
		static int[] formatBch = new int[]
		{ 9174,9953,10680,11407,
			12861,14090,14419,15716,
			0,1335,2670,3929,
			4587,5340,7045,7858,
			24909,25722,27427,28180,
			28838,30097,31432,32767,
			17051,18348,18677,19906,
			21360,22087,22814,23593};
		/// <summary>
		/// Positions of the 15 format modules of the first copy. Negative offsets in the second
		/// copy wrap by the side length, so with side 21 the pair (-1, 8) becomes (20, 8).
		/// </summary>
		static int[] formatX1 = new int[]{8,8,8,8,8,8,8,8,7,5,4,3,2,1,0};
		static int[] formatY1 = new int[]{0,1,2,3,4,5,7,8,8,8,8,8,8,8,8};
		static int[] formatX2 = new int[]{-1,-2,-3,-4,-5,-6,-7,-8,8,8,8,8,8,8,8};
		static int[] formatY2 = new int[]{8,8,8,8,8,8,8,8,-7,-6,-5,-4,-3,-2,-1};

		// versionで使用
		static int[] versionBch = new int[]
			{
				31892, 34236, 39577, 42195, 48118, 51042, 55367, 58893, 
				63784, 68472, 70749, 76311, 79154, 84390, 87683, 92361, 
				96236, 102084, 102881, 110507, 110734, 117786, 119615, 
				126325, 127568, 133589, 136944, 141498, 145311, 150283, 
				152622, 158308, 161089, 167017 
			};

		/// <summary>
		/// The 18 positions of one version block. Y offsets wrap, so -11 on a 45-module side is 34,
		/// and the other copy swaps X and Y.
		/// </summary>
		static int[] versionX1 = new int[]{0,0,0,1,1,1,2,2,2,3,3,3,4,4,4,5,5,5};
		static int[] versionY1 = new int[]{-11,-10,-9,-11,-10,-9,-11,-10,-9,-11,-10,-9,-11,-10,-9,-11,-10,-9};

		QRDot[,] dot;

		QRInfo qrinfo;

		int sidelength;
		/// <summary>
		/// Version implied by the side length; a decoded version must equal it.
		/// </summary>
		int tempver;
		int version;
		int maskno;
		int correct;
		BitStream bs;

		public QRDepattern(QRInfo qrinfo)
		{
			this.qrinfo = qrinfo;
		}

		public bool Depattern(bool[,] b)
		{
			if(b.GetLength(0) != b.GetLength(1)) return false;

			sidelength = b.GetLength(0);
			// Sides from 21 up to maxModuleSize of the form 4n + 1 pass: 25 gives tempver 2, while
			// 23 fails.
			if(sidelength < 21 || QREncoder.maxModuleSize < sidelength) return false;
			else if(sidelength % 4 != 1) return false;

			tempver = (sidelength-17)/4;

			dot = new QRDot[sidelength,sidelength];

			for(int i = 0; i < sidelength; i++)
			{
				for(int j = 0; j < sidelength; j++)
					dot[i,j].SetBW(b[i,j]);
			}

			if(!GetFormatInfoPattern()) return false;
			if(!GetVersionInfoPattern()) return false;

			// Setup must come before SetFunctionBit and UnMask, which read alignPoint and useMask
			// from qrinfo.
			qrinfo.Setup(version, correct, maskno);

			SetFunctionBit();
			UnMask(qrinfo.useMask);
			MakeDataStream();
			return true;
		}

		public byte[] GetData()
		{
			// If copying throws, for example when no stream was built, a message is printed and
			// the zero-filled buffer is still returned.
			byte[] b = new byte[qrinfo.allCodeWord];
			try
			{
				bs.GetStream().CopyTo(b, 0);
			}
			catch
			{
				Console.WriteLine("ビットストリームからのコピーでエラーが出た。");
			}
			return b;
		}

		private bool GetFormatInfoPattern()
		{
			int tempvalue1 = 0;
			int tempvalue2 = 0;


			int sizex = dot.GetLength(0);
			int sizey = dot.GetLength(1);

			for(int i = 0; i <= 14; i++)
			{
				// Bit 15 is set and then shifted right, so after 15 steps the module read at step
				// i ends in bit i.
				if(dot[(formatX1[i]+sizex)%sizex,
					(formatY1[i]+sizey)%sizey].IsBlack)
					tempvalue1 |= (1 << 15);
				tempvalue1 >>= 1;

				if(dot[(formatX2[i]+sizex)%sizex,
					(formatY2[i]+sizey)%sizey].IsBlack)
					tempvalue2 |= (1 << 15);
				tempvalue2 >>= 1;
			}

			tempvalue1 ^= 21522;
			tempvalue2 ^= 21522;

			int formatmask1 = GetCorrectMask(tempvalue1);
			int formatmask2 = GetCorrectMask(tempvalue2);

			int formatmask = -1;

			// Two copies that match the same entry, or a single copy that matched, decide the
			// result; copies matching different entries leave -1, and the read fails.
			if(formatmask1 == formatmask2) formatmask = formatmask1;
			else if(formatmask1 < 0 && formatmask2 < 0) formatmask = -1;
			else if(formatmask1 < 0) formatmask = formatmask2;
			else if(formatmask2 < 0) formatmask = formatmask1;

			if(formatmask != -1)
			{
				// Index 10 gives correct = ((10 >> 3) & 3) + 1 = 2 and maskno = (10 & 7) + 1 = 3.
				correct = ((formatmask >> 3) & 3)+1;
				maskno = (formatmask & 7)+1;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the index of the formatBch entry nearest num by bit distance, stopping at an
		/// exact match. Ties keep the earlier index, and -1 comes back only if no entry is under 15
		/// bits away.
		/// </summary>
		private int GetCorrectMask(int num)
		{
			int knownMask = 15;
			int pos = -1;

			for(int i = 0; i < formatBch.Length; i++)
			{
				if(formatBch[i] == num)
				{
					pos = i;
					break;
				}
                int checksum = 0;
				for(int j = 0; j < 15; j ++)
				{
                    int checkbit = 1 << j;
					if((formatBch[i]&(checkbit))!=(num&checkbit))
					{
						checksum++;
						if(checksum>knownMask) break;
					}
				}
				if(checksum<knownMask)
				{
					knownMask = checksum;
					pos = i;
				}
			}

			return pos;
		}

		private bool GetVersionInfoPattern()
		{
			int tempvalue1 = 0;
			int tempvalue2 = 0;

			// Below version 7 the size alone gives the version.
			if(tempver < 7)
			{
				version = tempver;
				return true;
			}

			for(int i = 0; i < 18; i++)
			{
				if(dot[(versionX1[i]+sidelength)%sidelength,
					(versionY1[i]+sidelength)%sidelength].IsBlack)
					tempvalue1 |= (1 << 18);
				tempvalue1 >>= 1;

				if(dot[(versionY1[i]+sidelength)%sidelength,
					(versionX1[i]+sidelength)%sidelength].IsBlack)
					tempvalue2 |= (1 << 18);
				tempvalue2 >>= 1;
			}

			int versionmask1 = GetVersionInfo(tempvalue1);
			int versionmask2 = GetVersionInfo(tempvalue2);
			
			int versionmask = -1;

			if(versionmask1 == versionmask2) versionmask = versionmask1;
			else if(versionmask1 < 0 && versionmask2 < 0) versionmask = -1;
			else if(versionmask1 < 0) versionmask = versionmask2;
			else if(versionmask2 < 0) versionmask = versionmask1;

			if(versionmask != -1)
			{
				// The version is the top 6 bits of the matched code; the result must agree with the
				// side length or the grid is rejected.
				int ver = (versionBch[versionmask] >> 12) & 0x3f;
				if(ver == tempver)
				{
					version = ver;
					return true;
				}
				else return false;
			}
			return false;
		}

		/// <summary>
		/// Same nearest-entry scan as GetCorrectMask, over 18 bits of versionBch.
		/// </summary>
		private int GetVersionInfo(int num)
		{
			int knownMask = 18;
			int pos = -1;

			for(int i = 0; i < versionBch.Length; i++ )
			{
				if(versionBch[i]==num)
				{
					pos = i;
					break;
				}
				int checksum = 0;
				for(int j = 0; j < 18; j ++)
				{
					int checkbit = 1 << j;
					if((versionBch[i]&(checkbit)) != (num&(checkbit)))
					{
						checksum ++;
						if(checksum>knownMask) break;
					}
				}
				if(checksum<knownMask)
				{
					knownMask = checksum;
					pos = i;
				}
            }
			return pos;
		}

		/// <summary>
		/// Marks non-data modules. Timing row and column 6 go last, so SetAlignmentBit does not
		/// skip alignment centres that lie on them.
		/// </summary>
		private void SetFunctionBit()
		{
			for(int i = 0; i < 8; i++)
			{
				for(int j = 0; j < 8; j++)
				{
					dot[i,j].ToFunction();
					dot[sidelength-i-1,j].ToFunction();
					dot[i,sidelength-j-1].ToFunction();
				}
			}

			for(int i = 0; i < 9; i++)
			{
				dot[8,i].ToFunction();
				dot[i,8].ToFunction();
			}

			for(int i = 0; i< 8; i++)
			{
				dot[8,sidelength-8+i].ToFunction();
				dot[sidelength-8+i,8].ToFunction();
			}

			if(version >=7)
			{
				for(int i = 0; i < versionX1.Length; i++)
				{
					dot[(versionX1[i]+sidelength)%sidelength,
						(versionY1[i]+sidelength)%sidelength].ToFunction();
					dot[(versionY1[i]+sidelength)%sidelength,
						(versionX1[i]+sidelength)%sidelength].ToFunction();
				}
			}

			// Positions pair with 6 and with each other: for version 7 ({22, 38}) this gives
			// centres such as (6, 22) and (38, 38).
			for(int i = 0; i < qrinfo.alignPointCount; i++)
			{
				SetAlignmentBit(6,qrinfo.alignPoint[i]);
				SetAlignmentBit(qrinfo.alignPoint[i],6);
				for(int j = 0; j < qrinfo.alignPointCount; j++)
					SetAlignmentBit(qrinfo.alignPoint[i],
						qrinfo.alignPoint[j]);
			}

			for(int i = 8; i < sidelength-8; i++)
			{
				dot[6,i].ToFunction();
				dot[i,6].ToFunction();
			}

		}

		/// <summary>
		/// Skips centres already marked, which happens inside corner blocks: version 2's (6, 18)
		/// lies in the block at y 17..24.
		/// </summary>
		private void SetAlignmentBit(int x,int y)
		{
			if(dot[x,y].IsFunction) return;
			x-=2; y-=2;

			for(int i = 0; i < 5; i++)
			{
				for(int j = 0;j < 5; j++)
					dot[x+i,y+j].ToFunction();
			}
		}

		/// <summary>
		/// Mask 1..8 selects case 0..7, with i as the second index; only data modules flip.
		/// </summary>
		private void UnMask(int mask)
		{
			for(int i = 0; i < sidelength; i++)
			{
				for(int j = 0; j < sidelength; j++)
				{
					if(dot[j,i].IsData)
					{
						bool maskbit;
						switch(mask-1)
						{
							case 0:	maskbit = ((i+j) % 2) == 0;	break;
							case 1:	maskbit = (i % 2) == 0;break;
							case 2:	maskbit = (j % 3) == 0;	break;
							case 3:	maskbit = ((i+j)%3)==0;	break;
							case 4:	maskbit = ((i/2+j/3)%2)==0;	break;
							case 5: maskbit = (((i*j)%2+(i*j)%3)==0);break;
							case 6:	maskbit = ((((i*j )%2+(i*j)%3)%2)==0);break;
							case 7:
							default:
								maskbit = ((((i*j )%3+(i+j)%2)%2)==0);break;
						}
						if(maskbit) dot[j,i].Reverse();
					}
				}
			}
		}

	/// <summary>
	/// Appends each data module as one bit (dark = 1), in zigzag column pairs from the far corner,
	/// until the stream holds qrinfo.allCodeWord bytes; returns false if an append fails.
	/// </summary>
	private bool MakeDataStream()
	{
		// With side 21 the first step overshoots y to 21 and bounces, so the walk starts at (20,
		// 20), then goes to (19, 20) and (20, 19).
		int dx = sidelength;
		int dy = sidelength-1;
			
		int kx=1;
		int ky=1;

		int x2 = 0;
		int y2 = 0;


		bs = new BitStream(qrinfo.allCodeWord);
		while(true)
		{
			dx += kx;
			kx *= -1;

			if(kx < 0)
			{
				dy += ky;
				if(dy < 0 || dy == qrinfo.SideLength)
				{
					dy = dy < 0 ? 0 : qrinfo.SideLength -1;
					ky *= -1;
					dx -= 2;
					// A pair whose right column would be 6 shifts to columns 5 and 4, skipping the
					// timing column.
					if(dx == 6) dx--;
				}
			}
				
			if(dot[dx,dy].IsFunction) continue;
			x2= dx; y2 = dy;
			Console.Write("[x={0},y={1}],",dx,dy); 
			if(!bs.AppendBit(dot[dx,dy].IsBlack?1:0,1)) return false;
			if(bs.RemainsBitsOfStream == 0 ) break;
		}
		return true;
	}

	}
}
