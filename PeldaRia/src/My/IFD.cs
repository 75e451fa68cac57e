namespace My
{
	/// <summary>
	/// tag and model hold 0–65535; dfCnt holds up to 4294967295.
	/// </summary>
	class IFD
	{
		public ushort tag; // タグ
		public ushort model; // 型
		public uint dfCnt; // カウント
	}
}
