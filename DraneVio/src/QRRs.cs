namespace DraneVio
{
	/// <summary>
	/// QR Reed-Solomon error correction over GF(256), primitive polynomial 0x11D.
	/// </summary>
	internal static class QRRs
	{
		private static byte[] exp = new byte[512];
		private static int[] log = new int[256];

		static QRRs()
		{
			int x = 1;
			for(int i = 0; i < 255; i++)
			{
				exp[i] = exp[i+255] = (byte)x;
				log[x] = i;
				x <<= 1;
				if(x > 0xff) x ^= 0x11d;
			}
		}

		private static byte Mul(int a, int b)
		{
			return (a == 0 || b == 0) ? (byte)0 : exp[log[a]+log[b]];
		}

		/// <summary>
		/// work holds dataCount data codewords; on return its first rsCount bytes are the
		/// error-correction codewords, highest degree first.
		/// </summary>
		public static void GetRsCodeWord(byte[] work, int dataCount, int rsCount)
		{
			// generator g(x) = (x-a^0)(x-a^1)...(x-a^(rsCount-1)), g[0] highest degree
			byte[] g = new byte[rsCount+1];
			g[0] = 1;
			for(int i = 0; i < rsCount; i++)
				for(int j = i+1; j > 0; j--)
					g[j] ^= Mul(g[j-1], exp[i]);

			byte[] rem = new byte[rsCount];
			for(int i = 0; i < dataCount; i++)
			{
				int f = work[i] ^ rem[0];
				for(int j = 0; j < rsCount-1; j++)
					rem[j] = (byte)(rem[j+1] ^ Mul(f, g[j+1]));
				rem[rsCount-1] = Mul(f, g[rsCount]);
			}
			System.Array.Copy(rem, work, rsCount);
		}
	}
}
