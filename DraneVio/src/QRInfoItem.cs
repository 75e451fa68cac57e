/*
 * Plain value types behind QRInfo.qrInfoTable. RsBlockInfo describes one group of equally sized
 * blocks. QRInfoItem holds one table row, gathering the per-level values into four-element arrays
 * in L, M, Q, H order that QRInfo.Setup indexes with level - 1.
 */
namespace DraneVio
{
	/// <summary>
	/// rsBlock is the number of blocks in the group, allCodeWord the words per block, and
	/// dataCodeWord the data words among them; all three are 0 for an unused group.
	/// </summary>
	internal struct RsBlockInfo
	{
		public int rsBlock;
		public int allCodeWord;
		public int dataCodeWord;

		public RsBlockInfo(int rsBlockNum, int allCodeWord, int dataCodeWord)
		{
			rsBlock = rsBlockNum;
			this.allCodeWord = allCodeWord;
			this.dataCodeWord = dataCodeWord;
		}
	}

	internal struct QRInfoItem
	{
		public int versionNo;
		public int allCodeWord;
		public int[] dataCodeWord;
		public int[] maxCapacity;
		public int alignPointCount;
		public int[] alignPoint;
		public int lenBitsNum;
		public int lenBitsAlpha;
		public int lenBits8Bit;
		public int lenBitsKanji;
		public RsBlockInfo[] rsBlockInfo1;
		public RsBlockInfo[] rsBlockInfo2;
		
		public QRInfoItem(	int version,
			int allCodeWord,
			int dataCodeWordL,
			int dataCodeWordM,
			int dataCodeWordQ,
			int dataCodeWordH,
			int maxCapacityL,
			int maxCapacityM,
			int maxCapacityQ,
			int maxCapacityH,
			int alignPointCount,
			int alignPoint1,
			int alignPoint2,
			int alignPoint3,
			int alignPoint4,
			int alignPoint5,
			int alignPoint6,
			int lenBitsNum,
			int lenBitsAlpha,
			int lenBits8Bit,
			int lenBitsKanji ,
			RsBlockInfo rsBlockInfo11,
			RsBlockInfo rsBlockInfo12,
			RsBlockInfo rsBlockInfo13,
			RsBlockInfo rsBlockInfo14,
			RsBlockInfo rsBlockInfo21,
			RsBlockInfo rsBlockInfo22,
			RsBlockInfo rsBlockInfo23,
			RsBlockInfo rsBlockInfo24	)
		{
			versionNo = version;
			this.allCodeWord = allCodeWord;

			this.dataCodeWord = new int[] {
											  dataCodeWordL,
											  dataCodeWordM,
											  dataCodeWordQ,
											  dataCodeWordH };

			this.maxCapacity = new int[] {
											 maxCapacityL,
											 maxCapacityM,
											 maxCapacityQ,
											 maxCapacityH };

			this.alignPointCount = alignPointCount;
			// There are always six slots; only the first alignPointCount hold positions, and the
			// table passes 0 for the rest.
			this.alignPoint = new int[] {
											alignPoint1,
											alignPoint2,
											alignPoint3,
											alignPoint4,
											alignPoint5,
											alignPoint6 };

			this.lenBitsNum = lenBitsNum;
			this.lenBitsAlpha = lenBitsAlpha;
			this.lenBits8Bit = lenBits8Bit;
			this.lenBitsKanji = lenBitsKanji;

			// rsBlockInfo11..14 are group 1 for L..H, and rsBlockInfo21..24 are group 2 in the
			// same order.
			this.rsBlockInfo1 = new RsBlockInfo[] {
													  rsBlockInfo11,
													  rsBlockInfo12,
													  rsBlockInfo13,
													  rsBlockInfo14 };

			this.rsBlockInfo2 = new RsBlockInfo[] {
													  rsBlockInfo21,
													  rsBlockInfo22,
													  rsBlockInfo23,
													  rsBlockInfo24 };
		}
	}
}
