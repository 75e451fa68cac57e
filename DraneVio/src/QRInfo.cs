/*
 * Holds the per-version table and the settings chosen for one symbol. qrInfoTable is indexed by
 * version 1..40. Setup copies one row into the public fields, picking level-specific values with
 * level - 1, and the encoder and decoder read those fields. Static helpers answer sizing questions
 * straight from the table: the smallest version for a length, the count-field width per mode, and
 * how many characters fit in a number of remaining bits.
 */
namespace DraneVio {
	class QRInfo {
		/// <summary>
		/// Version 1..40, copied from the table row.
		/// </summary>
		public int versionNo;
		public int correctLevel;
		/// <summary>
		/// Total codewords for the version; dataCodeWord is the part holding data at the chosen
		/// level, and the rest are computed words.
		/// </summary>
		public int allCodeWord;
		public int dataCodeWord;
		/// <summary>
		/// Capacity at the chosen level, taken from the row's four capacity columns.
		/// </summary>
		public int maxCapacity;
		/// <summary>
		/// How many of the six alignPoint slots are used; the slots past the count hold 0.
		/// </summary>
		public int alignPointCount;
		public int[] alignPoint;
		/// <summary>
		/// Width in bits of the count field for each mode at this version.
		/// </summary>
		public int lenBitsNum;
		public int lenBitsAlpha;
		public int lenBits8Bit;
		public int lenBitsKanji;
		/// <summary>
		/// The two block groups at this level; group 2 is all zero when the level uses a single
		/// block size.
		/// </summary>
		public RsBlockInfo rsBlockInfo1;
		public RsBlockInfo rsBlockInfo2;
		/// <summary>
		/// Setup sets both to the same value; UnMask and ToString read useMask.
		/// </summary>
		public int paraMask;
		public int useMask;

		/// <summary>
		/// Entry 0 is an empty default so rows are indexed by version. Each row gives version,
		/// total codewords, data codewords for L, M, Q, H, capacities for L, M, Q, H, alignment
		/// count and six positions, count widths for numeric, alphanumeric, 8-bit and Kanji, then
		/// four group-1 and four group-2 block infos for L..H. For version 5 at Q the groups hold 2
		/// × 33 + 2 × 34 = 134 words, the row total, and 2 × 15 + 2 × 16 = 62 data words, the Q
		/// value.
		/// </summary>
		internal static QRInfoItem[] qrInfoTable = new QRInfoItem[] {
			new QRInfoItem(),	// ダミー
			new QRInfoItem(1, 26, 19,16,13, 9, 41,34,27,17, 0, 0, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(1, 26, 19), new RsBlockInfo(1, 26, 16), new RsBlockInfo(1, 26, 13), new RsBlockInfo(1, 26, 9), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(2, 44, 34,28,22,16, 77,63,48,34, 1, 18, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(1, 44, 34), new RsBlockInfo(1, 44, 28), new RsBlockInfo(1, 44, 22), new RsBlockInfo(1, 44, 16), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0),new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(3, 70, 55,44,34,26, 127,101,77,58, 1, 22, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(1, 70, 55), new RsBlockInfo(1, 70, 44), new RsBlockInfo(2, 35, 17), new RsBlockInfo(2, 35, 13), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(4, 100, 80,64,48,36, 187,149,111,82, 1, 26, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(1, 100, 80), new RsBlockInfo(2, 50, 32), new RsBlockInfo(2, 50, 24), new RsBlockInfo(4, 25, 9), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(5, 134, 108,86,62,46, 255,202,144,106, 1, 30, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(1, 134, 108), new RsBlockInfo(2, 67, 43), new RsBlockInfo(2, 33, 15), new RsBlockInfo(2, 33, 11), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(2, 34, 16), new RsBlockInfo(2, 34, 12)),
			new QRInfoItem(6, 172, 136,108,76,60, 322,255,178,139, 1, 34, 0, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(2, 86, 68), new RsBlockInfo(4, 43, 27), new RsBlockInfo(4, 43, 19), new RsBlockInfo(4, 43, 15), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(7, 196, 156,124,88,66, 370,293,207,154, 2, 22, 38, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(2, 98, 78), new RsBlockInfo(4, 49, 31), new RsBlockInfo(2, 32, 14), new RsBlockInfo(4, 39, 13), new RsBlockInfo(0, 0, 0), new RsBlockInfo(0, 0, 0), new RsBlockInfo(4, 33, 15), new RsBlockInfo(1, 40, 14)),
			new QRInfoItem(8, 242, 194,154,110,86, 461,365,259,202, 2, 24, 42, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(2, 121, 97), new RsBlockInfo(2, 60, 38), new RsBlockInfo(4, 40, 18), new RsBlockInfo(4, 40, 14), new RsBlockInfo(0, 0, 0), new RsBlockInfo(2, 61, 39), new RsBlockInfo(2, 41, 19), new RsBlockInfo(2, 41, 15)),
			new QRInfoItem(9, 292, 232,182,132,100, 522,432,312,235, 2, 26, 46, 0, 0, 0, 0, 10, 9, 8, 8, new RsBlockInfo(2, 146, 116), new RsBlockInfo(3, 58, 36), new RsBlockInfo(4, 36, 16), new RsBlockInfo(4, 36, 12), new RsBlockInfo(0, 0, 0), new RsBlockInfo(2, 59, 37), new RsBlockInfo(4, 37, 17), new RsBlockInfo(4, 37, 13)),

			new QRInfoItem(10, 346, 274,216,154,122, 652,513,364,288, 2, 28, 50, 0, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(2, 86, 68), new RsBlockInfo(4, 69, 43), new RsBlockInfo(6, 43, 19), new RsBlockInfo(6, 43, 15), new RsBlockInfo(2, 87, 69), new RsBlockInfo(1, 70, 44), new RsBlockInfo(2, 44, 20), new RsBlockInfo(2, 44, 16)),
			new QRInfoItem(11, 404, 324,254,180,140, 772,604,427,331, 2, 30, 54, 0, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(4, 101, 81), new RsBlockInfo(1, 80, 50), new RsBlockInfo(4, 50, 22), new RsBlockInfo(3, 36, 12), new RsBlockInfo(0, 0, 0), new RsBlockInfo(4, 81, 51), new RsBlockInfo(4, 51, 23), new RsBlockInfo(8, 37, 13)),
			new QRInfoItem(12, 466, 370,290,206,158, 883,691,489,374, 2, 32, 58, 0, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(2, 116, 92), new RsBlockInfo(6, 58, 36), new RsBlockInfo(4, 46, 20), new RsBlockInfo(7, 42, 14), new RsBlockInfo(2, 117, 93), new RsBlockInfo(2, 59, 37), new RsBlockInfo(6, 47, 21), new RsBlockInfo(4, 43, 15)),
			new QRInfoItem(13, 532, 428,334,244,180, 1022,796,580,427, 2, 34, 62, 0, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(4, 133, 107), new RsBlockInfo(8, 59, 37), new RsBlockInfo(8, 44, 20), new RsBlockInfo(12, 33, 11), new RsBlockInfo(0, 0, 0), new RsBlockInfo(1, 60, 38), new RsBlockInfo(4, 45, 21), new RsBlockInfo(4, 34, 12)),
			new QRInfoItem(14, 581, 461,365,261,197, 1101,871,621,468, 3, 26, 46, 66, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(3, 145, 115), new RsBlockInfo(4, 64, 40), new RsBlockInfo(11, 36, 16), new RsBlockInfo(11, 36, 12), new RsBlockInfo(1, 146, 116), new RsBlockInfo(5, 65, 41), new RsBlockInfo(5, 37, 17), new RsBlockInfo(5, 37, 13)),
			new QRInfoItem(15, 655, 523,415,295,223, 1250,991,703,530, 3, 26, 48, 70, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(5, 109, 87), new RsBlockInfo(5, 65, 41), new RsBlockInfo(5, 54, 24), new RsBlockInfo(11, 36, 12), new RsBlockInfo(1, 110, 88), new RsBlockInfo(5, 66, 42), new RsBlockInfo(7, 55, 25), new RsBlockInfo(7, 37, 13)),
			new QRInfoItem(16, 733, 589,453,325,253, 1408,1082,775,602, 3, 26, 50, 74, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(5, 122, 98), new RsBlockInfo(7, 73, 45), new RsBlockInfo(15, 43, 19), new RsBlockInfo(3, 45, 15), new RsBlockInfo(1, 123, 99), new RsBlockInfo(3, 74, 46), new RsBlockInfo(2, 44, 20), new RsBlockInfo(13, 46, 16)),
			new QRInfoItem(17, 815, 647,507,367,283, 1548,1212,876,674, 3, 30, 54, 78, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(1, 135, 107), new RsBlockInfo(10, 74, 46), new RsBlockInfo(1, 50, 22), new RsBlockInfo(2, 42, 14), new RsBlockInfo(5, 136, 108), new RsBlockInfo(1, 75, 47), new RsBlockInfo(15, 51, 23), new RsBlockInfo(17, 43, 15)),
			new QRInfoItem(18, 901, 721,563,397,313, 1725,1346,948,746, 3, 30, 56, 82, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(5, 150, 120), new RsBlockInfo(9, 69, 43), new RsBlockInfo(17, 50, 22), new RsBlockInfo(2, 42, 14), new RsBlockInfo(1, 151, 121), new RsBlockInfo(4, 70, 44), new RsBlockInfo(1, 51, 23), new RsBlockInfo(19, 43, 15)),
			new QRInfoItem(19, 991, 795,627,445,341, 1903,1500,1063,813, 3, 30, 58, 86, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(3, 141, 113), new RsBlockInfo(3, 70, 44), new RsBlockInfo(17, 47, 21), new RsBlockInfo(9, 39, 13), new RsBlockInfo(4, 142, 114), new RsBlockInfo(11, 71, 45), new RsBlockInfo(4, 48, 22), new RsBlockInfo(16, 40, 14)),
			new QRInfoItem(20, 1085, 861,669,485,385, 2061,1600,1159,919, 3, 34, 62, 90, 0, 0, 0, 12, 11, 16, 10, new RsBlockInfo(3, 135, 107), new RsBlockInfo(3, 67, 41), new RsBlockInfo(15, 54, 24), new RsBlockInfo(15, 43, 15), new RsBlockInfo(5, 136, 108), new RsBlockInfo(13, 68, 42), new RsBlockInfo(5, 55, 25), new RsBlockInfo(10, 44, 16)),

			new QRInfoItem(21, 1156, 932,714,512,406, 2232,1708,1224,969, 4, 28, 50, 72, 94, 0, 0, 12, 11, 16, 10, new RsBlockInfo(4, 144, 116), new RsBlockInfo(17, 68, 42), new RsBlockInfo(17, 50, 22), new RsBlockInfo(19, 46, 16), new RsBlockInfo(4, 145, 117), new RsBlockInfo(0, 0, 0), new RsBlockInfo(6, 51, 23), new RsBlockInfo(6, 47, 17)),
			new QRInfoItem(22, 1258, 1006,782,568,442, 2409,1872,1358,1056, 4, 26, 50, 74, 98, 0, 0, 12, 11, 16, 10, new RsBlockInfo(2, 139, 111), new RsBlockInfo(17, 74, 46), new RsBlockInfo(7, 54, 24), new RsBlockInfo(34, 37, 13), new RsBlockInfo(7, 140, 112), new RsBlockInfo(0, 0, 0), new RsBlockInfo(16, 55, 25), new RsBlockInfo(0, 0, 0)),
			new QRInfoItem(23, 1364, 1094,860,614,464, 2620,2059,1468,1108, 4, 30, 54, 78, 102, 0, 0, 12, 11, 16, 10, new RsBlockInfo(4, 151, 121), new RsBlockInfo(4, 75, 47), new RsBlockInfo(11, 54, 24), new RsBlockInfo(16, 45, 15), new RsBlockInfo(5, 152, 122), new RsBlockInfo(14, 76, 48), new RsBlockInfo(14, 55, 25), new RsBlockInfo(14, 46, 16)),
			new QRInfoItem(24, 1474, 1174,914,664,514, 2812,2188,1588,1228, 4, 28, 54, 80, 106, 0, 0, 12, 11, 16, 10, new RsBlockInfo(6, 147, 117), new RsBlockInfo(6, 73, 45), new RsBlockInfo(11, 54, 24), new RsBlockInfo(30, 46, 16), new RsBlockInfo(4, 148, 118), new RsBlockInfo(14, 74, 46), new RsBlockInfo(16, 55, 25), new RsBlockInfo(2, 47, 17)),
			new QRInfoItem(25, 1588, 1276,1000,718,538, 3057,2395,1718,1286, 4, 32, 58, 84, 110, 0, 0, 12, 11, 16, 10, new RsBlockInfo(8, 132, 106), new RsBlockInfo(8, 75, 47), new RsBlockInfo(7, 54, 24), new RsBlockInfo(22, 45, 15), new RsBlockInfo(4, 133, 107), new RsBlockInfo(13, 76, 48), new RsBlockInfo(22, 55, 25), new RsBlockInfo(13, 46, 16)),

			new QRInfoItem(26, 1706, 1370,1062,754,596, 3283,2544,1804,1425, 4, 30, 58, 86, 114, 0, 0, 12, 11, 16, 10, new RsBlockInfo(10, 142, 114), new RsBlockInfo(19, 74, 46), new RsBlockInfo(28, 50, 22), new RsBlockInfo(33, 46, 16), new RsBlockInfo(2, 143, 115), new RsBlockInfo(4, 75, 47), new RsBlockInfo(6, 51, 23), new RsBlockInfo(4, 47, 17)),
			new QRInfoItem(27, 1828, 1468,1128,808,628, 3517,2701,1933,1501, 4, 34, 62, 90, 118, 0, 0, 14, 13, 16, 12, new RsBlockInfo(8, 152, 122), new RsBlockInfo(22, 73, 45), new RsBlockInfo(8, 53, 23), new RsBlockInfo(12, 45, 15), new RsBlockInfo(4, 153, 123), new RsBlockInfo(3, 74, 46), new RsBlockInfo(26, 54, 24), new RsBlockInfo(28, 46, 16)),
			new QRInfoItem(28, 1921, 1531,1193,871,661, 3669,2857,2085,1581, 5, 26, 50, 74, 98, 122, 0, 14, 13, 16, 12, new RsBlockInfo(3, 147, 117), new RsBlockInfo(3, 73, 45), new RsBlockInfo(4, 54, 24), new RsBlockInfo(11, 45, 15), new RsBlockInfo(10, 148, 118), new RsBlockInfo(23, 74, 46), new RsBlockInfo(31, 55, 25), new RsBlockInfo(31, 46, 16)),
			new QRInfoItem(29, 2051, 1631,1267,911,701, 3909,3035,2181,1677, 5, 30, 54, 78, 102, 126, 0, 14, 13, 16, 12, new RsBlockInfo(7, 146, 116), new RsBlockInfo(21, 73, 45), new RsBlockInfo(1, 53, 23), new RsBlockInfo(19, 45, 15), new RsBlockInfo(7, 147, 117), new RsBlockInfo(7, 74, 46), new RsBlockInfo(37, 54, 24), new RsBlockInfo(26, 46, 16)),
			new QRInfoItem(30, 2185, 1735,1373,985,745, 4158,3289,2358,1782, 5, 26, 52, 78, 104, 130, 0, 14, 13, 16, 12, new RsBlockInfo(5, 145, 115), new RsBlockInfo(19, 75, 47), new RsBlockInfo(15, 54, 24), new RsBlockInfo(23, 45, 15), new RsBlockInfo(10, 146, 116), new RsBlockInfo(10, 76, 48), new RsBlockInfo(25, 55, 25), new RsBlockInfo(25, 46, 16)),
			new QRInfoItem(31, 2323, 1843,1455,1033,793, 4417,3486,2473,1897, 5, 30, 56, 82, 108, 134, 0, 14, 13, 16, 12, new RsBlockInfo(13, 145, 115), new RsBlockInfo(2, 74, 46), new RsBlockInfo(42, 54, 24), new RsBlockInfo(23, 45, 15), new RsBlockInfo(3, 146, 116), new RsBlockInfo(29, 75, 47), new RsBlockInfo(1, 55, 25), new RsBlockInfo(28, 46, 16)),
			new QRInfoItem(32, 2465, 1955,1541,1115,845, 4686,3693,2670,2022, 5, 34, 60, 86, 112, 138, 0, 14, 13, 16, 12, new RsBlockInfo(17, 145, 115), new RsBlockInfo(10, 74, 46), new RsBlockInfo(10, 54, 24), new RsBlockInfo(19, 45, 15), new RsBlockInfo(0, 0, 0), new RsBlockInfo(23, 75, 47), new RsBlockInfo(35, 55, 25), new RsBlockInfo(35, 46, 16)),
			new QRInfoItem(33, 2611, 2071,1631,1171,901, 4965,3909,2805,2157, 5, 30, 58, 86, 114, 142, 0, 14, 13, 16, 12, new RsBlockInfo(17, 145, 115), new RsBlockInfo(14, 74, 46), new RsBlockInfo(29, 54, 24), new RsBlockInfo(11, 45, 15), new RsBlockInfo(1, 146, 116), new RsBlockInfo(21, 75, 47), new RsBlockInfo(19, 55, 25), new RsBlockInfo(46, 46, 16)),
			new QRInfoItem(34, 2761, 2191,1725,1231,961, 5253,4134,2949,2301, 5, 34, 62, 90, 118, 146, 0, 14, 13, 16, 12, new RsBlockInfo(13, 145, 115), new RsBlockInfo(14, 74, 46), new RsBlockInfo(44, 54, 24), new RsBlockInfo(59, 46, 16), new RsBlockInfo(6, 146, 116), new RsBlockInfo(23, 75, 47), new RsBlockInfo(7, 55, 25), new RsBlockInfo(1, 47, 17)),
			new QRInfoItem(35, 2876, 2306,1812,1286,986, 5529,4343,3081,2361, 6, 30, 54, 78, 102, 126, 150, 14, 13, 16, 12, new RsBlockInfo(12, 151, 121), new RsBlockInfo(12, 75, 47), new RsBlockInfo(39, 54, 24), new RsBlockInfo(22, 45, 15), new RsBlockInfo(7, 152, 122), new RsBlockInfo(26, 76, 48), new RsBlockInfo(14, 55, 25), new RsBlockInfo(41, 46, 16)),
			new QRInfoItem(36, 3034, 2434,1914,1354,1054, 5836,4588,3244,2524, 6, 24, 50, 76, 102, 128, 154, 14, 13, 16, 12, new RsBlockInfo(6, 151, 121), new RsBlockInfo(6, 75, 47), new RsBlockInfo(46, 54, 24), new RsBlockInfo(2, 45, 15), new RsBlockInfo(14, 152, 122), new RsBlockInfo(34, 76, 48), new RsBlockInfo(10, 55, 25), new RsBlockInfo(64, 46, 16)),
			new QRInfoItem(37, 3196, 2566,1992,1426,1096, 6153,4775,3417,2625, 6, 28, 54, 80, 106, 132, 158, 14, 13, 16, 12, new RsBlockInfo(17, 152, 122), new RsBlockInfo(29, 74, 46), new RsBlockInfo(49, 54, 24), new RsBlockInfo(24, 45, 15), new RsBlockInfo(4, 153, 123), new RsBlockInfo(14, 75, 47), new RsBlockInfo(10, 55, 25), new RsBlockInfo(46, 46, 16)),
			new QRInfoItem(38, 3362, 2702,2102,1502,1142, 6479,5039,3599,2735, 6, 32, 58, 84, 110, 136, 162, 14, 13, 16, 12, new RsBlockInfo(4, 152, 122), new RsBlockInfo(13, 74, 46), new RsBlockInfo(48, 54, 24), new RsBlockInfo(42, 45, 15), new RsBlockInfo(18, 153, 123), new RsBlockInfo(32, 75, 47), new RsBlockInfo(14, 55, 25), new RsBlockInfo(32, 46, 16)),
			new QRInfoItem(39, 3532, 2812,2216,1582,1222, 6743,5313,3791,2927, 6, 26, 54, 82, 110, 138, 166, 14, 13, 16, 12, new RsBlockInfo(20, 147, 117), new RsBlockInfo(40, 75, 47), new RsBlockInfo(43, 54, 24), new RsBlockInfo(10, 45, 15), new RsBlockInfo(4, 148, 118), new RsBlockInfo(7, 76, 48), new RsBlockInfo(22, 55, 25), new RsBlockInfo(67, 46, 16)),
			new QRInfoItem(40, 3706, 2956,2334,1666,1276, 7089,5596,3993,3057, 6, 30, 58, 86, 114, 142, 170, 14, 13, 16, 12, new RsBlockInfo(19, 148, 118), new RsBlockInfo(18, 75, 47), new RsBlockInfo(34, 54, 24), new RsBlockInfo(20, 45, 15), new RsBlockInfo(6, 149, 119), new RsBlockInfo(31, 76, 48), new RsBlockInfo(34, 55, 25), new RsBlockInfo(61, 46, 16)),
		};

		/// <summary>
		/// Builds a ready QRInfo by running Setup once.
		/// </summary>
		public QRInfo(int version, int level, int mask) {
			Setup(version, level, mask);
		}

		/// <summary>
		/// Copies row version into the fields. Version must be 1..40, since entry 0 has null arrays
		/// and indexing them throws. A later call, as QRDepattern makes after reading the format
		/// bits, overwrites every field.
		/// </summary>
		public void Setup(int version, int level, int mask) {
			// The encoder's automatic level 0 therefore reads L's values here.
			if (level==0) level = 1;

			this.versionNo = qrInfoTable[version].versionNo;
			this.correctLevel = level;
			this.allCodeWord = qrInfoTable[version].allCodeWord;
			// Version 1 with level 2 (M) takes 16 data codewords and capacity 34.
			this.dataCodeWord = qrInfoTable[version].dataCodeWord[level-1];
			this.maxCapacity = qrInfoTable[version].maxCapacity[level-1];
			this.alignPointCount = qrInfoTable[version].alignPointCount;
			// The array is shared with the table, not copied, so writing into alignPoint would
			// alter the table for every later QRInfo.
			this.alignPoint = qrInfoTable[version].alignPoint;
			this.lenBitsNum = qrInfoTable[version].lenBitsNum;
			this.lenBitsAlpha = qrInfoTable[version].lenBitsAlpha;
			this.lenBits8Bit = qrInfoTable[version].lenBits8Bit;
			this.lenBitsKanji = qrInfoTable[version].lenBitsKanji;
			// Version 5 at Q (level 3) gets group 1 as 2 blocks of 33 with 15 data words and group
			// 2 as 2 blocks of 34 with 16.
			this.rsBlockInfo1 = qrInfoTable[version].rsBlockInfo1[level-1];
			this.rsBlockInfo2 = qrInfoTable[version].rsBlockInfo2[level-1];
			this.paraMask = mask;
			this.useMask = mask;
		}

		/// <summary>
		/// Four modules per version on top of 17: version 1 gives 21, and version 40 gives 177,
		/// equal to QREncoder.maxModuleSize.
		/// </summary>
		public int SideLength {
			get {
				return versionNo*4 + 17;
			}
		}

		/// <summary>
		/// First version whose L capacity is at least len: 20 gives version 1 (41), 42 gives
		/// version 2 (77), and -1 comes back when len exceeds 7089. Starting at 1 skips the empty
		/// entry 0.
		/// </summary>
		public static int MinVersion(int len) {
			for (int loop=1 ; loop < qrInfoTable.Length ; ++loop) {
				// maxCapacity[0] is the L column, whatever level the caller works at.
				if (qrInfoTable[loop].maxCapacity[0] >= len) {
					return loop;
				}
			}
			return -1;
		}

		/// <summary>
		/// Same scan at level 1..4 via index level - 1; level 0 would index -1 and throw.
		/// </summary>
		public static int MinVersion(int len, int level) {
			for (int loop=1 ; loop < qrInfoTable.Length ; ++loop) {
				if (qrInfoTable[loop].maxCapacity[level-1] >= len) {
					return loop;
				}
			}
			return -1;
		}

		/// <summary>
		/// Versions 1..9 use 10, 9, 8, 8 bits for numeric, alphanumeric, 8-bit and Kanji; versions
		/// 10..26 use 12, 11, 16, 10; versions 27..40 use 14, 13, 16, 12. Any other mode gives 0.
		/// </summary>
		public static int GetIndicatorLen(int version, int mode) {
			switch (mode) {
				case QREncoder.qrModeNum:	return qrInfoTable[version].lenBitsNum;
				case QREncoder.qrModeAlpha:	return qrInfoTable[version].lenBitsAlpha;
				case QREncoder.qrMode8Bit:	return qrInfoTable[version].lenBits8Bit;
				case QREncoder.qrModeKanji:	return qrInfoTable[version].lenBitsKanji;
			}
			return 0;
		}

		/// <summary>
		/// How many characters of a mode fit in remains bits. At version 1 with 152 bits: numeric
		/// leaves 138 bits, so 13 × 3 + (8 - 1) / 3 = 41 digits; alphanumeric 139 gives 12 × 2 + 7
		/// / 6 = 25; 8-bit 140 / 8 = 17; Kanji 140 / 13 = 10.
		/// </summary>
		public static int GetCapacity(int remains, int version, int mode) {
			// The 4 mode bits and the count field come off first: at version 1 in 8-bit mode that
			// is 4 + 8 = 12 bits.
			int available = remains - (4 + GetIndicatorLen(version, mode));

			switch (mode) {
				// Leftover 4..6 bits take one more digit and 7..9 take two; a leftover of 0 gives
				// (0 - 1) / 3 = 0 because integer division truncates toward zero. No room gives 0
				// or less: available -5 gives 0 + (-6) / 3 = -2, which MakeBitStream treats as
				// full.
				case QREncoder.qrModeNum:	return (available / 10)*3 + ((available % 10)-1)/3;
				// Each 11 bits hold two characters, and a leftover of 6 or more holds one more.
				case QREncoder.qrModeAlpha:	return (available / 11)*2 + ((available % 11)/6);
				case QREncoder.qrMode8Bit:	return available / 8;
				case QREncoder.qrModeKanji:	return available / 13;
			}
			// Other modes, including automatic (0), report no room.
			return 0;
		}

	} // end of class QRInfo

} // end of namespace DraneVio
