/*
 * Turns text or bytes into one or more module grids. Encode searches for the smallest version that
 * fits and, when maxSplit allows, spreads the data over several symbols. It then writes BitStreams
 * from the shared block lists, pads each stream, interleaves data and computed words in
 * PlaceRsBlock, and hands the bytes to one QRPattern per symbol. GetQR and ToString need a prior
 * Encode because they read qrpats and qrinfo. Each property setter ignores values out of range.
 */
using System;
using System.Text;


namespace DraneVio
{
	internal partial class QREncoder
	{
		
		
		// Error Correct Level
		public const int qrLevelA = 0;
		/// <summary>
		/// Levels L..H are 1..4 while table arrays are indexed 0..3, so lookups use level - 1; 0
		/// means automatic, and Encode turns it into L.
		/// </summary>
		public const int qrLevelL = 1;
		public const int qrLevelM = 2;
		public const int qrLevelQ = 3;
		public const int qrLevelH = 4;

		// Encode Mode
		public const int qrModeAuto		= 0;
		public const int qrModeNum		= 1;
		public const int qrModeAlpha	= 2;
		public const int qrMode8Bit		= 3;
		public const int qrModeKanji	= 4;

		public const int maxAllCodeWord = 3706;
		public const int maxDataCodeWord = 2956;
		public const int maxCodeBlock	= 153;
		public const int maxModuleSize	= 177;




		private int version = 0;	// 0: Auto / 1 - 40: Version
		private bool autoVersion = true;
		private int maxVersion = 40;
		private int correctLevel = qrLevelA;
		private int paraMask = 0;	// 0: Auto / 1 - 8: Mask Pattern

		/// <summary>
		/// maxSplit caps the symbols Encode may use; splitCount is how many MakeBitStream filled,
		/// and splitPosition is the one being filled.
		/// </summary>
		private int maxSplit = 1;
		private int splitCount = 1;
		private int splitPosition = 0;

		/// <summary>
		/// XOR of all input bytes, written into each split header.
		/// </summary>
		private byte parity = 0;
		private int blockCount = 0;

		/// <summary>
		/// Parallel lists of mode and byte length per run of input, with blockCount entries in use.
		/// CalcNecessaryBits and MakeBitStream both read them.
		/// </summary>
		private int[] blockMode = new int[maxDataCodeWord*16];
		private int[] blockLength = new int[maxDataCodeWord*16];
		private int lastsuccess;
		private BitStream[] bitStreams;
		private byte[] allData;
		private QRInfo qrinfo;
		private QRPattern[] qrpats;

		public int Version
		{
			get{return version;}
			// A nonzero value fixes the version and also becomes maxVersion; 0 restores automatic
			// choice; values outside 0..40 are ignored.
			set
			{
				if(value >= 0 && value <= 40) 
				{
					version = value;
					autoVersion = value == 0;
					if(value!=0) maxVersion = value;
				}
			}
		}

		public int MaxVersion
		{
			get{return maxVersion;}
			set
			{
				if(value >= 1 && value <= 40)
				{
					// While the version is fixed, maxVersion stays pinned to it whatever value is
					// assigned.
					if(!autoVersion) maxVersion = version;
					else maxVersion = value;
				}
			}
		}

		public int Mask
		{
			get{return paraMask;}
			set
			{
                if (value >= 0 && value <= 8) paraMask = value;
			}
		}

		public int CorrectLevel
		{
			get{return correctLevel;}
			set
			{
				if(0 <= value && value <= 4) correctLevel = value;
			}
		}

		public int SplitCount
		{
			get{return splitCount;}
		}

		public int MaxSplit
		{
			get{return maxSplit;}
			set
			{
				if(1 <= value && value <= 16) maxSplit = value;
			}
		}


		public QREncoder()
		{
		}

		/// <summary>
		/// Uses version 1 while the version is automatic, giving 21; version 10 gives 57.
		/// </summary>
		public int SideLength()
		{
			int sv = version;
			if(version == 0) sv = 1;
			return sv * 4 + 17;
		}

		public bool[,] GetQR()
		{
			return GetQR(0);
		}

		public bool[,] GetQR(int position)
		{
			if(qrpats == null) 
				throw new NullReferenceException("Encodeメソッドが呼ばれる前にGetQRメソッドは使用できません");
			if(position > splitCount) 
				throw new ArgumentException("指定位置が分割数を超えています。");
			
			// A fresh array is returned, so callers can change it without touching the stored
			// pattern.
			bool[,] dot = new bool[qrinfo.SideLength,qrinfo.SideLength];
			
			for(int i = 0; i < qrinfo.SideLength; i++)
			{
				for(int j = 0; j < qrinfo.SideLength; j++)
					dot[i,j] = qrpats[position][i,j];
			}

			return dot; 
		}


		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("QRCodeEncoder\n");

			sb.Append("  Version : "+version.ToString()+"\n");
			switch(correctLevel)
			{
				case qrLevelL:
					sb.Append("  Correct Level : L( 7%)\n");
					break;
				case qrLevelM:
					sb.Append("  Correct Level : M(15%)\n");
					break;
				case qrLevelQ:
					sb.Append("  Correct Level : Q(25%)\n");
					break;
				case qrLevelH:
					sb.Append("  Correct Level : H(30%)\n");
					break;
				default:
					sb.Append("  Correct Level : -----\n");
					break;
			}
			// The mask is shown one lower than useMask.
			int mask = qrinfo.useMask-1; 
			sb.Append("  Mask    : " + mask);

			return sb.ToString();
		}
		 

		public bool Encode(string data)
		{
			// some code like Shift-JIS
			Encoding enc = Encoding.GetEncoding("shift-jis");
			byte[] stm = enc.GetBytes(data);

			return Encode(stm);
		}

		public bool Encode(byte[] data)
		{
			// The automatic level is replaced by L for good, so later calls keep L.
			if(correctLevel== qrLevelA) correctLevel = qrLevelL;

			int encVer = GetEncodeVersion(data);

			if(encVer == -1) return false;
			else
			{
				if(autoVersion) version = encVer;

				else if(version<encVer) return false;

				// Computed before EncodeData because MakeBitStream writes it into split headers.
				parity = this.GetParity(data);
				qrinfo = new QRInfo(version, correctLevel, paraMask);
				if(!EncodeData(version,data)) return false;

				qrpats = new QRPattern[splitCount];
				for(int i = 0; i < splitCount; i++)
				{
					// Up to four zero bits end the data: 152 data bits with 150 used adds 2.
					int remainsBit = qrinfo.dataCodeWord*8-
						bitStreams[i].Count;
					bitStreams[i].AppendBit(0, remainsBit>=4 ? 4:remainsBit);
					bitStreams[i].AdjustAlignment();
					
					int remainsWord = 
						qrinfo.dataCodeWord-bitStreams[i].ByteCount;

					// Padding alternates 0xec and 0xec ^ 0xfd = 0x11, so four missing words become
					// ec 11 ec 11.
					for(int pad = 0xec; remainsWord-- > 0; pad ^= 0xfd)
						bitStreams[i].AppendBit(pad, 8);

					// PlaceRsBlock rebuilds allData, which FormatModule reads right after, so the
					// two steps stay paired per symbol.
					PlaceRsBlock(i);
								
					qrpats[i] = new QRPattern(qrinfo);
					qrpats[i].FormatModule(allData);

				}
				return true;
			}
		}



		
		// QRコードがサポートするデータをエンコードしたサイズを返す
		private int GetEncodeVersion(byte[] data)
		{
			// 必要最小バージョン
			int minver = QRInfo.MinVersion(data.Length);

			//　指定されているバージョン
			int maxver = maxVersion;

			// 現在の探索バージョン
			int ver;

			// 現在の誤り訂正レベル
			int level = (correctLevel== qrLevelA ? 
				qrLevelL : correctLevel-1);

			// エンコードに成功した最小バージョン
			lastsuccess = -1;
			// Binary search between the smallest version whose L capacity covers the length and
			// maxVersion. With minver 3, maxver 10 and 5 the first that fits: 6 fits (max 6), 4
			// fails (min 5), then 5 fits and equals minver, so the answer is 5.
			while(true)
			{
				ver = (minver+maxver)/2;
				if(IsPossibleEncode(ver, level, data))
				{
					maxver = ver;
					lastsuccess = ver;

					if( minver == ver)
					{
						break;
					}
					
				}
				else 
				{
					
					if(ver >= this.maxVersion)
					{
						break;
					}
							
					if(maxver == minver+1 && lastsuccess == maxver )
					{
						ver = maxver;
						break;
					}
			
					// If the version just above the failed one already fitted, it is the answer: a
					// failure at 5 after success at 6 returns 6.
					if(lastsuccess == ver+1)
					{
						ver = lastsuccess;
						break;
					}
					minver = ver+1;
				}
				
			}

			// 分割した場合を再計算する
			if(lastsuccess == -1 && maxSplit > 1)
			{
				// 分割した場合に使用する
				int[] vertable = GetVerBlockTable(data);

				// splitCountを決定する
				for(int count = 2; count <= maxSplit && lastsuccess == -1; count++)
				{
					// MinVersion returns -1 when even the largest version is too small, and the 0
					// <= i test then skips the scan.
					for(int i = QRInfo.MinVersion(data.Length/count+2);
						0 <= i && i <= maxVersion; i++)
					{
						// A version qualifies when the symbol count it needed is at most count;
						// count starts at 2, so fewer symbols are tried first.
						if(count >= vertable[i-1] && vertable[i-1] != -1)
						{
							lastsuccess = i;
							ver = i;
							break;
						}
					}
				}
			}//if(lastsuccess == -1 && maxSplit > 1)

			if(lastsuccess == -1) return -1;//エンコードに失敗した場合
			else return ver;

		}

		/// <summary>
		/// Repeats the block-building steps for wver, since the last IsPossibleEncode probe may
		/// have used another version, then writes the streams. It also resets splitCount, which
		/// GetVerBlockTable reads after each call.
		/// </summary>
		private bool EncodeData(int wver, byte[] data)
		{
			MakeBlockInfo(data);
			JoinBlockAN(wver);
			JoinBlock8Bit(wver);

			bool ret = MakeBitStream(wver, data);

			return ret;
		}
		
		/// <summary>
		/// Accepts Shift-JIS pairs whose first byte is 0x81-0x9f or 0xe0-0xeb and whose second byte
		/// is at least 0x40, cut off above 0x9ffc and 0xebbf.
		/// </summary>
		private bool IsKanji(byte c1, byte c2)
		{
			if((c1 >= 0x81 && c1 <= 0x9f) || (c1 >= 0xe0 && c1 <= 0xeb))
				if(c2 >= 0x40)
				{
					if(c1 == 0x9f && c2 > 0xfc) return false;
					if(c1 == 0xeb && c2 > 0xbf) return false;

					return true;
				}
			return false;
		}

		private bool IsNum(byte c)
		{
			if(c >= '0' && c <= '9') return true;
			else return false;
		}

		/// <summary>
		/// Digits, capitals and nine symbols: 45 characters.
		/// </summary>
		private bool IsAlpha(byte c)
		{
			if(c >= '0' && c <= '9') return true;
			else if(c >= 'A' && c <= 'Z') return true;
			else switch(c)
			{
				case (byte)' ':
				case (byte)'$':
				case (byte)'%':
				case (byte)'*':
				case (byte)'+':
				case (byte)'-':
				case (byte)'.':
				case (byte)'/':
				case (byte)':':
					return true;
			}

			return false;
		}

		/// <summary>
		/// Bits for one block: 4 mode bits, the count field and the payload. Eight digits at
		/// version 1 need 4 + 10 + 20 + 7 = 41 bits; Kanji lengths are in bytes, so each two bytes
		/// take 13 bits.
		/// </summary>
		private int GetBitLength(int wver, int mode, int length)
		{
			int ret=0;

			switch(mode)
			{
				case qrModeNum:
					ret = 4 + QRInfo.GetIndicatorLen(wver, mode)+10*(length/3);
					switch(length%3)
					{
						case 1:
							ret += 4;
							break;
						case 2:
							ret += 7;
							break;
					}
					break;

				case qrModeAlpha:
					ret = 4 +QRInfo.GetIndicatorLen(wver,mode) + 11 * (length/2) + 6 * (length%2);
					break;

				case qrMode8Bit:
					ret = 4 + QRInfo.GetIndicatorLen(wver,mode) + 8 * length;
					break;

				case qrModeKanji:
                default:
                    ret = 4 + QRInfo.GetIndicatorLen(wver, mode) + 13 * (length / 2);
					break;
			}
			return ret;
		}

		/// <summary>
		/// Values 0..44 in set order; pairs are packed as first × 45 + second, so "AC" gives 10 ×
		/// 45 + 12 = 462 in 11 bits. Characters not listed, including ':', map to 44.
		/// </summary>
		private int AlphaWeight(byte c)
		{
			if(c >= '0' && c <= '9') return c-'0';
			else if(c >= 'A' && c <= 'Z') return c-'A'+10;
			else switch(c)
			{
				case (byte)' ':
					return 36;
				case (byte)'$':
					return 37;
				case (byte)'%':
					return 38;
				case (byte)'*':
					return 39;
				case (byte)'+':
					return 40;
				case (byte)'-':
					return 41;
				case (byte)'.':
					return 42;
				case (byte)'/':
					return 43;
                default:
                    return 44;
			}
		}

		/// <summary>
		/// Subtracts 0x8140 or 0xc140, then packs high byte × 0xc0 plus low byte into 13 bits:
		/// 0x935f becomes 0x121f, then 18 × 192 + 31 = 3487.
		/// </summary>
		private int KanjiWeight(int wc)
		{
			if(wc >= 0x8140 && wc <= 0x9ffc) wc -= 0x8140;
			else wc -= 0xc140;
			return (wc >> 8) * 0xc0 + (wc & 0xff);
		}

		/// <summary>
		/// Interleaves blocks. Data word j of block b goes to allData[blocks × j + b], and the
		/// extra last word of the longer group-2 blocks follows all columns. Computed words start
		/// at the stream's byte count. Version 5 at Q has 2 blocks of 15 and 2 of 16 data words:
		/// block 0 uses 0, 4, 8 and so on, block 2's sixteenth word lands at 60, and the 18
		/// computed words per block begin at 62.
		/// </summary>
		private void PlaceRsBlock(int num)
		{
			// source block point
			int pf = 0;

			// block,codewordoffset
			int rs1 = qrinfo.rsBlockInfo1.rsBlock;
			int rs2 = qrinfo.rsBlockInfo2.rsBlock;

			int lpos = rs1+rs2;

			// arrenge block point
			int lp = 0;

			int wd1 = qrinfo.rsBlockInfo1.dataCodeWord;
			int wd2 = qrinfo.rsBlockInfo2.dataCodeWord;

			allData = new byte[maxAllCodeWord];

			int i,j=0;
			for(i = 0;i < rs1; i++)
			{
				for(j = 0; j < wd1; j++)
					allData[lpos*j+lp] = bitStreams[num][pf++];
				lp++;
			}

			int k,l;
			for(k = 0; k < rs2; k++)
			{
				for(l = 0; l < wd2; l++)
				{
					if(l < wd1) allData[lpos*l+lp] = bitStreams[num][pf++];
					else allData[lpos*wd1+k] = bitStreams[num][pf++];
				}
				lp++;
			}

			int wr1 = qrinfo.rsBlockInfo1.allCodeWord - wd1;
			int wr2 = qrinfo.rsBlockInfo2.allCodeWord  -wd2;

			pf = 0;
			lp = 0;
			
			for(int ii = 0; ii < rs1; ii++)
			{
				byte[] rsCodeWord = new byte[maxAllCodeWord];
				byte[] rsData = bitStreams[num].GetStream(pf, wd1);
				System.Array.Copy(rsData, rsCodeWord, wd1);
				// After QRRs.GetRsCodeWord, the first wr1 bytes of the buffer are taken as this
				// block's computed words.
				QRRs.GetRsCodeWord(rsCodeWord, wd1, wr1);
				for(int jj = 0; jj < wr1; jj++)
					allData[bitStreams[num].ByteCount+lpos*jj+lp] = rsCodeWord[jj];
				pf += wd1;
				lp++;
			}

			for(int kk = 0; kk < rs2; kk++)
			{
				byte[] rsCodeWord = new byte[maxAllCodeWord];
				byte[] rsData = bitStreams[num].GetStream(pf, wd2);
				System.Array.Copy(rsData, rsCodeWord, wd2);
				QRRs.GetRsCodeWord(rsCodeWord, wd2, wr2);
				for(int jj = 0; jj < wr2; jj++)
					allData[bitStreams[num].ByteCount+lpos*jj+lp] = rsCodeWord[jj];
				pf += wd2;
				lp++;
			}
		
		}

		/// <summary>
		/// Removes entry num by moving later entries left and shrinking blockCount.
		/// </summary>
		private void ShiftBlock(int num)
		{
			for(int i = num; i < blockCount-1; i++)
			{
				blockMode[i] = blockMode[i+1];
				blockLength[i] = blockLength[i+1];
			}
			blockCount--;
		}

		/// <summary>
		/// Fills bitStreams block by block. When the current stream cannot take one character of
		/// the next block's mode, it moves on, failing once maxSplit streams are used. A block
		/// longer than the space left goes to SplitBlock with the count that fits, which for Kanji
		/// is n characters, or n × 2 bytes.
		/// </summary>
		private bool MakeBitStream(int wver, byte[] data)
		{
			int lp = 0;
			int n;
			bool ret=true;

			int WLevel = (correctLevel== qrLevelA ? qrLevelL : correctLevel-1);
			// Split headers are written only when several symbols are allowed and one symbol at
			// this version is too small.
			bool multi = (maxSplit > 1 && !IsEnoughCapacity(wver, WLevel));

			splitPosition = 0;
			splitCount = 1;

			bitStreams = new BitStream[maxSplit];
			for(int i = 0; i < maxSplit; i++)
			{
				bitStreams[i] = new BitStream(QRInfo.qrInfoTable[wver].dataCodeWord[WLevel]);
				if(multi)
				{
					// Header: 4 bits holding 3, 4 bits of stream index, 4 bits of total count
					// minus 1 (first written as maxSplit - 1), then 8 parity bits, 20 bits in all.
					ret = bitStreams[i].AppendBit(3,4);
					ret = bitStreams[i].AppendBit(i,4);
					ret = bitStreams[i].AppendBit(maxSplit-1,4);
					ret = bitStreams[i].AppendBit(parity,8);
				}
			}


			for(int ii = 0; ii < blockCount && ret != false; ii++)
			{
				n = QRInfo.GetCapacity(bitStreams[splitPosition].RemainsBitsOfStream, wver, blockMode[ii]);
				if(n <= 0)
				{
					splitPosition++;
					if(splitPosition >= maxSplit)
					{
						ret = false;
						break;
					}
					splitCount = splitPosition+1;
					n = QRInfo.GetCapacity(bitStreams[splitPosition].RemainsBitsOfStream, wver, blockMode[ii]);
					if(n <= 0)
					{
						ret = false;
						break;
					}
				}

				if(n < (blockMode[ii]==qrModeKanji ? blockLength[ii]/2 : blockLength[ii]) )
					SplitBlock(ii, blockMode[ii]==qrModeKanji ? n*2 : n);

				switch(blockMode[ii])
				{
					case qrModeNum:
						ret = bitStreams[splitPosition].AppendBit(1,4);
						ret = bitStreams[splitPosition].AppendBit(blockLength[ii],QRInfo.GetIndicatorLen(wver, qrModeNum));

						int tmp;
						// Digits go three at a time in 10 bits, with a last pair in 7 bits or a
						// single digit in 4: "12345" becomes 123 then 45.
						for(int j = 0; j < blockLength[ii]; j+=3)
						{
							if(j < blockLength[ii]-2)
							{
								tmp = (data[lp+j]-'0')*100+
									(data[lp+j+1]-'0')*10+(data[lp+j+2]-'0');
								ret = bitStreams[splitPosition].AppendBit(tmp,10);
							}
							else if(j == blockLength[ii]-2)
							{
								tmp = (data[lp+j]-'0')*10+(data[lp+j+1]-'0');
								ret = bitStreams[splitPosition].AppendBit(tmp,7);
							}
							else if(j == blockLength[ii]-1)
							{
								tmp = data[lp+j]-'0';
								ret = bitStreams[splitPosition].AppendBit(tmp,4);
							}
						}
						lp += blockLength[ii];
						break;

					case qrModeAlpha:
						ret = bitStreams[splitPosition].AppendBit(2,4);
						ret = bitStreams[splitPosition].AppendBit(blockLength[ii],QRInfo.GetIndicatorLen(wver, qrModeAlpha));
						for(int j = 0; j < blockLength[ii]; j+=2)
						{
							if(j < blockLength[ii]-1)
							{
								tmp = AlphaWeight(data[lp+j])*45+AlphaWeight(data[lp+j+1]);
								ret = bitStreams[splitPosition].AppendBit(tmp,11);
							}
							else 
							{
								tmp = AlphaWeight(data[lp+j]);
								ret = bitStreams[splitPosition].AppendBit(tmp,6);
							}
						}
						lp += blockLength[ii];
						break;

					case qrMode8Bit:
						ret = bitStreams[splitPosition].AppendBit(4,4);
						ret = bitStreams[splitPosition].AppendBit(blockLength[ii],QRInfo.GetIndicatorLen(wver, qrMode8Bit));
						for(int j = 0; j < blockLength[ii]; j++)
							ret = bitStreams[splitPosition].AppendBit(data[lp+j],8);

						lp += blockLength[ii];
						break;

					case qrModeKanji:
						ret = bitStreams[splitPosition].AppendBit(8,4);
						ret = bitStreams[splitPosition].AppendBit(blockLength[ii]/2,QRInfo.GetIndicatorLen(wver, qrModeKanji));
						for(int j = 0; j < blockLength[ii]/2; j++)
						{
							tmp = KanjiWeight((data[lp+j*2]<<8)+data[lp+j*2+1]);
							ret = bitStreams[splitPosition].AppendBit(tmp,13);
						}
						
						lp += blockLength[ii];
						break;
				}
			}
			
			// Once splitCount is known, the 4-bit total field starting 8 bits into each header is
			// rewritten with splitCount - 1.
			if(multi && ret)
				for(int ii = 0; ii < splitCount && ret != false; ii++)
					ret = bitStreams[ii].ReplaceBit(8, splitCount-1, 4);
			
			return ret;
		}

		/// <summary>
		/// Compares the bits the blocks need at wver with the level's data words × 8; wlevel is
		/// 0-based, and version 1 at L holds 19 × 8 = 152 bits.
		/// </summary>
		private bool IsEnoughCapacity(int wver, int wlevel)
		{
			return (CalcNecessaryBits(wver) <= QRInfo.qrInfoTable[wver].dataCodeWord[wlevel]*8);
		}

		/// <summary>
		/// Same per-block sizes as GetBitLength, summed; a mode outside the four adds only its 4
		/// mode bits.
		/// </summary>
		private int CalcNecessaryBits(int wver)
		{
			int ret = 0;
			for(int i = 0; i < blockCount; i++)
			{
				ret += 4;
				ret += QRInfo.GetIndicatorLen(wver, blockMode[i]);
				switch(blockMode[i])
				{
					case qrModeNum:
						ret += 10 * (blockLength[i]/3);

						switch(blockLength[i]%3)
						{
							case 1:
								ret += 4;
								break;
							case 2:
								ret += 7;
								break;
						}
						break;	
					case qrModeAlpha:
						ret += 11 * (blockLength[i]/2);
						ret += 6 * (blockLength[i]%2);
						break;
					case qrMode8Bit:
						ret += 8 * blockLength[i];
						break;
					case qrModeKanji:
						ret += 13 * (blockLength[i]/2);
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Runs the block-building calls for wver and measures the shared lists with
		/// IsEnoughCapacity; EncodeData repeats those calls for the chosen version before writing.
		/// </summary>
		private bool IsPossibleEncode(int wver, int wlevel, byte[] data)
		{
			MakeBlockInfo(data);
			JoinBlockAN(wver);
			JoinBlock8Bit(wver);

			bool ret = IsEnoughCapacity(wver, wlevel);
			return ret;
		}

		/// <summary>
		/// Entry v - 1 holds the symbol count EncodeData needed at version v, or -1 if it failed;
		/// each call overwrites bitStreams and splitCount.
		/// </summary>
		private int[] GetVerBlockTable(byte[] data)
		{
			int[] ret = new int[maxVersion];

			for(int i = 0; i < maxVersion; i++)
			{
				if(EncodeData(i+1, data))
					ret[i] = splitCount;
				else ret[i] = -1;
			}

			return ret;
		}//GetVerBlockTable

		/// <summary>
		/// 0x41 and 0x42 give 0x03; empty input gives 0.
		/// </summary>
		private byte GetParity(byte[] data)
		{
			byte ret=0;

			for(int i = 0; i < data.Length; i++)
				ret^=data[i];

			return ret;
		}

	}
}
