/*
 * Places every module of a QR symbol into a square grid of QRDot cells and exposes each cell's
 * colour through the indexer. FormatModule drives the work: it first reserves and draws the fixed
 * function areas, then lays the codeword bits from src along a zigzag path, applies a mask and
 * writes the format bits. When qr.paraMask is 0 it repeats the data, mask and format steps for
 * masks 1 to 8, scores each grid with CountPenalty and keeps the lowest score in qr.useMask. The
 * grid d is shared state; each later step relies on the IsFunction flags set earlier to tell data
 * cells from reserved ones.
 */
using System;

namespace DraneVio {
	class QRPattern {
		/// <summary>
		/// Reports whether cell [x, y] is black once FormatModule has filled the grid.
		/// </summary>
		public bool this[int x, int y] {get {return d[x, y].IsBlack;}}

	#region private field
		private QRInfo qr;
		/// <summary>
		/// Module grid, SideLength by SideLength, indexed as the code does throughout: [first,
		/// second].
		/// </summary>
		private QRDot[,] d;
		/// <summary>
		/// Codewords to place, kept from FormatModule; SetDataPattern reads eight bits per byte,
		/// most significant first.
		/// </summary>
		private byte[]  src;
	#endregion


		static bool[,] finderPattern =
		{{true ,true ,true ,true ,true ,true ,true ,},
		 {true ,false,false,false,false,false,true ,},
		 {true ,false,true ,true ,true ,false,true ,},
		 {true ,false,true ,true ,true ,false,true ,},
		 {true ,false,true ,true ,true ,false,true ,},
		 {true ,false,false,false,false,false,true ,},
		 {true ,true ,true ,true ,true ,true ,true ,}};

		static bool[,] alignmentPattern =
		{{true ,true ,true ,true ,true ,},
		 {true ,false,false,false,true ,},
		 {true ,false,true ,false,true ,},
		 {true ,false,false,false,true ,},
		 {true ,true ,true ,true ,true ,}};

		internal QRPattern(QRInfo qr) {
			this.qr = qr;
			d = new QRDot[qr.SideLength, qr.SideLength];
		}

		/// <summary>
		/// SetDataPattern must run before each SetMaskPattern because masking flips cells in place;
		/// without it, trial masks would stack on one another. Format bits are written before
		/// scoring so CountPenalty sees them. A strict &lt; keeps the lower mask number on a tie.
		/// </summary>
		public void FormatModule(byte[] data) {
			src = data;
			SetFunctionPattern();

			if(qr.paraMask == 0) {
				int	useMask = 1;
				int	penalty;
				int	currentPenalty = Int32.MaxValue;
				for(int mask = 1; mask <= 8; mask++) {
					SetDataPattern();
					SetMaskPattern(mask);
					SetFormatInfoPattern(mask);

					if((penalty = CountPenalty()) < currentPenalty) {
						useMask = mask;
						currentPenalty = penalty;
					}
				}
				qr.useMask = useMask;
			}

			SetDataPattern();
			SetMaskPattern(qr.useMask);
			SetFormatInfoPattern(qr.useMask);
		}

		private void SetFunctionPattern() {
			for(int r = 0; r < 3; r++) {
				// Draws three finders with top-left corners at (0,0), (S-7,0) and (0,S-7), where S
				// is SideLength; the (S-7,S-7) corner is left for data.
				SetFinderPattern(r == 1 ? qr.SideLength - 7 : 0, r == 2 ? qr.SideLength - 7 : 0);
			}

			// Reserves the one-cell strips at index 7 and S-8 beside each finder; they are flagged
			// function but not turned black.
			for(int i = 0; i < 8; i++) {
				d[7, i].ToFunction();
				d[i, 7].ToFunction();

				d[qr.SideLength - 8, i].ToFunction();
				d[i, qr.SideLength - 8].ToFunction();

				d[7, qr.SideLength - 8 + i].ToFunction();
				d[qr.SideLength - 8 + i, 7].ToFunction();
			}
			// Reserves index 8 next to the finders for the format bits that SetFormatInfoPattern
			// writes later.
			for(int i = 0; i < 9; i++) {
				d[8, i].ToFunction();
				d[i, 8].ToFunction();
			}
			for(int i = 0; i < 8; i++) {
				d[8, qr.SideLength - 8 + i].ToFunction();
				d[qr.SideLength - 8 + i, 8].ToFunction();
			}

			SetVersionPattern();
			// Alignment patterns go at every pair of listed points and along index 6.
			// SetAlignmentPattern skips any centre that is already function, so those overlapping
			// a finder are not drawn.
			for(int y = 0; y < qr.alignPointCount; y++) {
				SetAlignmentPattern(6, qr.alignPoint[y]);
				SetAlignmentPattern(qr.alignPoint[y], 6);
				for(int x = 0; x < qr.alignPointCount; x++)
					SetAlignmentPattern(qr.alignPoint[y], qr.alignPoint[x]);
			}

			// Timing lines along index 6, from 8 to S-9; even positions are black, so the lines
			// alternate.
			for(int i = 8; i < qr.SideLength - 8; i++) {
				d[6, i].ToFunction();
				d[i, 6].ToFunction();
				if(i % 2 == 0) {
					d[6, i].ToBlack();
					d[i, 6].ToBlack();
				}
			}
		}

		private void SetFinderPattern(int x, int y) {
			for(int r = 0; r < 7; r++) {
				for(int c = 0; c < 7; c++) {
					d[x + r, y + c].ToFunction();
					if(finderPattern[r, c]) {
						d[x + r, y + c].ToBlack();
					}
				}
			}
		}

		private void SetVersionPattern() {
			if(qr.versionNo < 7)
				return;
			// Treats versionNo as bits 12 and up and reduces it by XORing the shifted constant
			// over six steps, leaving a 12-bit remainder. The version is then added back above it,
			// giving 18 bits placed in two 6-by-3 blocks at indices S-11 to S-9.
			int	v = qr.versionNo  << 12;
			for(int i = 0; i < 6; i++) {
				if((v & 1 << 17 - i) != 0) {
					v ^= 7973 << 5 - i;
				}
			}
			v += qr.versionNo << 12;
			for(int i = 0; i < 6; i++) {
				for(int j = 0; j < 3; j++) {
					d[qr.SideLength - 11 + j, i].ToFunction();
					d[i, qr.SideLength - 11 + j].ToFunction();
					if((v & 1 << i * 3 + j) != 0) {
						d[qr.SideLength - 11 + j, i].ToBlack();
						d[i, qr.SideLength - 11 + j].ToBlack();
					}
				}
			}
		}

		private void SetAlignmentPattern(int x, int y) {
			// Centres given as (x, y); the 5-by-5 block spans x-2..x+2 and y-2..y+2.
			if(d[x, y].IsFunction)
				return;
			x -= 2;
			y -= 2;
			for(int i = 0; i < 5; i++) {
				for(int j = 0; j < 5; j++) {
					d[x + i, y + j].ToFunction();
					if(alignmentPattern[i, j]) {
						d[x + i, y + j].ToBlack();
					}
				}
			}
		}

		private void SetDataPattern() {
			// The first index alternates within a pair of adjacent values, stepping by dcol, while
			// the second index advances one step every two cells in direction drow. At either end
			// the second index is clamped, drow flips and the pair moves down by two. For
			// SideLength 21 the pairs start at 20/19 and continue to 8/7; the next would be 6/5,
			// but row 6 becomes 5, skipping the timing line, and the pairs go on as 5/4, 3/2, 1/0.
			int	row   = qr.SideLength;
			int	col   = qr.SideLength - 1;
			int	dcol  = 1;
			int	drow  = 1;
			for(int i = 0; i < qr.allCodeWord; i++) {
				for(int bit = 0; bit < 8; bit++) {
					// Advances past reserved cells, so each bit lands only on a cell not flagged
					// function; this relies on SetFunctionPattern having run.
					do {
						row += dcol;
						dcol *= -1;
						if(dcol < 0) {
							col += drow;
							if(col < 0 || col == qr.SideLength) {
								col = col < 0 ? 0 : qr.SideLength - 1;
								drow *= -1;
								row -= 2;
								if(row == 6)
									row--;
							}
						}
					} while(d[row, col].IsFunction);
					d[row, col].SetBW((src[i] & (1 << 7 - bit)) != 0);
				}
			}
		}

		private void SetMaskPattern(int mask) {
			for(int j = 0; j < qr.SideLength; j++) {
				for(int i = 0; i < qr.SideLength; i++) {
					// Only data cells are flipped; function and format cells keep their colours.
					if(d[i, j].IsData) {
						bool isNeedReverse = false;
						switch(mask-1) {
						case 0:
							isNeedReverse = ((i + j) % 2 == 0);
							break;
						case 1:
							isNeedReverse = (j % 2 == 0);
							break;
						case 2:
							isNeedReverse = (i % 3 == 0);
							break;
						case 3:
							isNeedReverse = ((i + j) % 3 == 0);
							break;
						case 4:
							isNeedReverse = (i / 3 + j / 2) % 2 == 0;
							break;
						case 5:
							isNeedReverse = (i * j % 2 + i * j % 3) == 0;
							break;
						case 6:
							isNeedReverse = ((i * j % 2 + i * j % 3) % 2 == 0);
							break;
						case 7:
						default:
							isNeedReverse = ((i * j % 3 + (i + j) % 2) % 2 == 0);
							break;
						}
						if(isNeedReverse)
							d[i, j].Reverse();
					}
				}
			}
		}

		private int CountPenalty() {
			int	 ans = 0;
			int	 ci, ri, l, n;
	//-- 縦の並びの評価
		//-- 同方向に5個以上黒、もしくは白が並んだら、
		//-- 一つにつき 3 ポイントの減点。
			for(ri = 0; ri < qr.SideLength; ri++) {
				// Runs of five or more equal cells along the second index score n-2; for example,
				// a run of 7 adds 5. Setting ci to l-1 resumes the scan after the run.
				for(ci = 0; ci < qr.SideLength - 4; ci++) {
					n = 1;
					for(l = ci + 1; l < qr.SideLength; l++) {
						if(d[ri, ci].IsBlack == d[ri, l].IsBlack) {
							n++;
						} else
							break;
					}
					if(n >= 5)
						ans += n - 2;
					ci = l - 1;
				}
			}

	//-- 横の並びの評価
		//-- 同方向に5個以上黒、もしくは白が並んだら、
		//-- 一つにつき 3 ポイントの減点。
			for(ci = 0; ci < qr.SideLength; ci++) {
				for(ri = 0; ri < qr.SideLength - 4; ri++) {
					n = 1;
					for(l = ri + 1; l < qr.SideLength; l++) {
						if(d[ri, ci].IsBlack == d[l, ci].IsBlack) {
							n++;
						} else
							break;
					}
					if(n >= 5)
						ans += n - 2;
					ri = l - 1;
				}
			}

	//-- 田のサイズの評価
		//-- 同じ色のブロックの長方形の領域が
		//-- 2×2以上ある度に、3ポイントの減点。
			for(ri = 0; ri < qr.SideLength - 1; ri++) {
				// Each 2-by-2 block of one colour adds 3; overlapping blocks are counted
				// separately.
				for(ci = 0; ci < qr.SideLength - 1; ci++) {
					if(d[ri, ci].IsBlack == d[ri + 1, ci].IsBlack &&
							d[ri, ci].IsBlack == d[ri, ci + 1].IsBlack &&
							d[ri, ci].IsBlack == d[ri + 1, ci + 1].IsBlack) {
						ans += 3;
					}
				}
			}

	//-- パターンの評価
		//-- パターン出現時に40ポイントの減点
			for(ci = 0; ci < qr.SideLength; ci++) {
				for(ri = 0; ri < qr.SideLength - 6; ri++) {
					// Looks for black-white-black-black-black-white-black, preceded by white or
					// the edge and followed by white or the edge. It adds 40 when four white
					// cells, or the grid edge, lie on either side.
					if(ri == 0 || d[ci, ri-1].IsWhite) {
						if(d[ci, ri  ].IsBlack && d[ci, ri+1].IsWhite &&
							d[ci, ri+2].IsBlack && d[ci, ri+3].IsBlack &&
							d[ci, ri+4].IsBlack && d[ci, ri+5].IsWhite &&
							d[ci, ri+6].IsBlack) {
							if((ri == qr.SideLength - 7 || d[ci, ri+7].IsWhite) &&
								((ri < 2  || d[ci, ri-2].IsWhite) &&
								 (ri < 3  || d[ci, ri-3].IsWhite) &&
								 (ri < 4  || d[ci, ri-4].IsWhite) ||
								(ri >= qr.SideLength - 8  || d[ci, ri+8 ].IsWhite) &&
								(ri >= qr.SideLength - 9  || d[ci, ri+9 ].IsWhite) &&
								(ri >= qr.SideLength - 10 || d[ci, ri+10].IsWhite))) {
									ans += 40;
								}
						}
					}
				}
			}
			for(ri = 0; ri < qr.SideLength; ri++) {
				for(ci = 0; ci < qr.SideLength - 6; ci++) {
					if(ci == 0 || d[ci-1, ri].IsWhite) {
						if(d[ci,   ri].IsBlack && d[ci+1, ri].IsWhite &&
							d[ci+2, ri].IsBlack && d[ci+3, ri].IsBlack &&
							d[ci+4, ri].IsBlack && d[ci+5, ri].IsWhite &&
							d[ci+6, ri].IsBlack) {
							if((ci == qr.SideLength - 7 || d[ci+7, ri].IsWhite) &&
								((ci < 2  || d[ci-2, ri].IsWhite) &&
								 (ci < 3  || d[ci-3, ri].IsWhite) &&
								 (ci < 4  || d[ci-4, ri].IsWhite) ||
								(ci >= qr.SideLength - 8  || d[ci+8 , ri].IsWhite) &&
								(ci >= qr.SideLength - 9  || d[ci+9 , ri].IsWhite) &&
								(ci >= qr.SideLength - 10 || d[ci+10, ri].IsWhite))) {
									ans += 40;
								}
						}
					}
				}
			}

	//-- 黒白の合計比率の評価
		//--  黒白比率 50%以上、5%増える度に10ポイントの減点
			int n1 = 0;
			for(int i = 0; i < qr.SideLength; i++) {
				for(int j = 0; j < qr.SideLength; j++) {
					if(d[i, j].IsBlack) n1++;
				}
			}
			// Integer division throughout: for SideLength 21 (441 cells) with 250 black, 25000/441
			// = 56, |50-56| = 6, 6/5 = 1, adding 10.
			ans += Math.Abs(50 - (n1 * 100) / (qr.SideLength * qr.SideLength)) / 5 * 10;

			return ans;
		}

		private void SetFormatInfoPattern(int mask) {
			int	f;
			// correctLevel fills bits 3-4 of f, and mask-1 fills bits 0-2, so f is a 5-bit value;
			// any level outside 1-4 is treated like 4.
			switch(qr.correctLevel) {
			case 1:  f = 8;  break;
			case 2:  f = 0;  break;
			case 3:  f = 24; break;
			case 4:  f = 16; break;
			default: f = 16; break;
			}
			f += mask - 1;
			// Reduces f<<10 by XORing the shifted constant to get a 10-bit remainder. f is added
			// back above it, and the 15-bit result is XORed with a fixed constant before
			// placement.
			int	fc = f << 10;
			for(int i = 0; i < 5; i++) {
				if((fc & 1 << 14 - i) != 0) {
					fc ^= 1335 << 4 - i;
				}
			}
			fc += f << 10;
			fc ^= 21522;

			// Bits 0-8 run along index 8 and then up index 7 at second index 8, skipping index 6
			// (timing). Bits 9-14 continue from 5 down to 0 along the first index.
			for(int i = 0; i <= 5; i++) {
				d[8, i].ToFunction();
				d[8, i].SetBW((fc & 1 << i) != 0);
			}
			d[8, 7].ToFunction();
			d[8, 7].SetBW((fc & 1 << 6) != 0);
			d[8, 8].ToFunction();
			d[8, 8].SetBW((fc & 1 << 7) != 0);
			d[7, 8].ToFunction();
			d[7, 8].SetBW((fc & 1 << 8) != 0);
			for(int i = 9; i <= 14; i++) {
				d[14 - i, 8].ToFunction();
				d[14 - i, 8].SetBW((fc & 1 << i) != 0);
			}
			// The second copy puts bits 0-7 at first index S-1..S-8 and bits 8-14 at second index
			// S-7..S-1.
			for(int i = 0; i <= 7; i++) {
				d[qr.SideLength - 1 - i, 8].ToFunction();
				d[qr.SideLength - 1 - i, 8].SetBW((fc & 1 << i) != 0);
			}
			for(int i = 8; i <= 14; i++) {
				d[8, qr.SideLength - 15 + i].ToFunction();
				d[8, qr.SideLength - 15 + i].SetBW((fc & 1 << i) != 0);
			}
			// This cell is always black whatever the level or mask.
			d[8, qr.SideLength - 8].ToFunction();
			d[8, qr.SideLength - 8].ToBlack();
		}
	}
}
