namespace DraneVio
{
	internal partial class QREncoder
	{
		/// <summary>
		/// Splits data into runs of one mode; Kanji runs count two bytes per character.
		/// </summary>
		private void MakeBlockInfo(byte[] data)
		{
			blockCount = 0;
			for(int i = 0; i < data.Length; i++)
			{
				int mode, len = 1;
				if(i < data.Length-1 && IsKanji(data[i], data[i+1])) { mode = qrModeKanji; len = 2; }
				else if(IsNum(data[i])) mode = qrModeNum;
				else if(IsAlpha(data[i])) mode = qrModeAlpha;
				else mode = qrMode8Bit;

				if(blockCount == 0 || blockMode[blockCount-1] != mode)
				{
					blockMode[blockCount] = mode;
					blockLength[blockCount++] = 0;
				}
				blockLength[blockCount-1] += len;
				i += len-1;
			}
		}

		private int BlockBits(int wver, int num)
		{
			return GetBitLength(wver, blockMode[num], blockLength[num]);
		}

		// Block num+1 is merged into block num, which takes the given mode.
		private void JoinBlock(int num, int mode)
		{
			blockLength[num] += blockLength[num+1];
			blockMode[num] = mode;
			ShiftBlock(num+1);
		}

		/// <summary>
		/// Joins neighbouring numeric and alphanumeric runs into one alphanumeric run when that
		/// saves bits, unless moving one of them into a neighbouring 8-bit run saves more.
		/// </summary>
		private void JoinBlockAN(int wver)
		{
			for(int b = 0; b < blockCount-1; )
			{
				bool numAlpha = (blockMode[b] == qrModeNum && blockMode[b+1] == qrModeAlpha)
					|| (blockMode[b] == qrModeAlpha && blockMode[b+1] == qrModeNum);
				int dst = GetBitLength(wver, qrModeAlpha, blockLength[b]+blockLength[b+1]);
				if(!numAlpha || BlockBits(wver, b)+BlockBits(wver, b+1) <= dst)
				{
					b++;
					continue;
				}

				int gainPrev = -1, gainNext = -1;
				if(b > 0 && blockMode[b-1] == qrMode8Bit)
					gainPrev = BlockBits(wver, b-1) + dst - BlockBits(wver, b+1)
						- GetBitLength(wver, qrMode8Bit, blockLength[b-1]+blockLength[b]);
				if(b+2 < blockCount && blockMode[b+2] == qrMode8Bit)
					gainNext = BlockBits(wver, b+2) + dst - BlockBits(wver, b)
						- GetBitLength(wver, qrMode8Bit, blockLength[b+1]+blockLength[b+2]);

				if(gainPrev > 0 && gainPrev >= gainNext) JoinBlock(b-1, qrMode8Bit);
				else if(gainNext > 0) JoinBlock(b+1, qrMode8Bit);
				else
				{
					JoinBlock(b, qrModeAlpha);
					if(b+1 < blockCount && blockMode[b+1] == qrModeAlpha) JoinBlock(b, qrModeAlpha);
					if(b > 0 && blockMode[b-1] == qrModeAlpha) JoinBlock(--b, qrModeAlpha);
				}
			}
		}

		/// <summary>
		/// Turns two neighbouring runs into one 8-bit run, together with 8-bit runs on either
		/// side, when that saves bits.
		/// </summary>
		private void JoinBlock8Bit(int wver)
		{
			int header = 4 + QRInfo.GetIndicatorLen(wver, qrMode8Bit);
			for(int b = 0; b < blockCount-1; b++)
			{
				bool prev = b > 0 && blockMode[b-1] == qrMode8Bit;
				bool next = b+2 < blockCount && blockMode[b+2] == qrMode8Bit;
				int dst = GetBitLength(wver, qrMode8Bit, blockLength[b]+blockLength[b+1])
					- (prev ? header : 0) - (next ? header : 0);
				if(BlockBits(wver, b)+BlockBits(wver, b+1) <= dst) continue;

				if(next) JoinBlock(b+1, qrMode8Bit);
				JoinBlock(b, qrMode8Bit);
				if(prev) JoinBlock(--b, qrMode8Bit);
				b = System.Math.Max(b-2, -1);
			}
		}

		/// <summary>
		/// Cuts block num after len units; the rest becomes block num+1 of the same mode.
		/// </summary>
		private void SplitBlock(int num, int len)
		{
			for(int i = blockCount; i > num+1; i--)
			{
				blockMode[i] = blockMode[i-1];
				blockLength[i] = blockLength[i-1];
			}
			blockMode[num+1] = blockMode[num];
			blockLength[num+1] = blockLength[num]-len;
			blockLength[num] = len;
			blockCount++;
		}
	}
}
