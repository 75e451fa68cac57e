/*
 * Keeps a zero-filled buffer of fixed size that is written bit by bit. AppendBit writes at the end
 * of the written bits through ReplaceBit and only then advances count. ReadBit keeps its own read
 * position, so writing and reading never share a cursor.
 */
namespace DraneVio
{
	/// <summary>
	/// Bit buffer of a fixed byte count, written and read most significant bit first.
	/// </summary>
	internal class BitStream
	{
		private byte[] stream;
		private int count = 0;
		private int readPos = 0;

		public BitStream(int byteCount)
		{
			stream = new byte[byteCount];
		}

		public int Count
		{
			get{return count;}
		}

		public int ByteCount
		{
			// Rounds bits up to whole bytes: 9 written bits give 2.
			get{return (count+7)/8;}
		}

		public int RemainsBitsOfStream
		{
			get{return stream.Length*8-count;}
		}

		public byte this[int index]
		{
			get{return stream[index];}
		}

		public bool AppendBit(int value, int bitCount)
		{
			// A write that would run past the buffer fails before count moves, so a failed append
			// leaves the stream unchanged.
			if(!ReplaceBit(count, value, bitCount)) return false;
			count += bitCount;
			return true;
		}

		public bool ReplaceBit(int bitPos, int value, int bitCount)
		{
			if(bitPos < 0 || bitCount < 0 || bitPos+bitCount > stream.Length*8) return false;
			for(int i = bitCount-1; i >= 0; i--, bitPos++)
			{
				// Bit position 10 is in byte 1 with mask 0x80>>2 = 0x20. The value 5 with bitCount
				// 3 writes 1, 0, 1 in that order.
				int mask = 0x80 >> (bitPos%8);
				if(((value >> i) & 1) != 0) stream[bitPos/8] |= (byte)mask;
				else stream[bitPos/8] &= (byte)~mask;
			}
			return true;
		}

		public bool AdjustAlignment()
		{
			// Pads with zero bits to the next byte boundary: count 13 adds 3 bits, and count 16
			// adds none.
			return AppendBit(0, (8-count%8)%8);
		}

		public byte[] GetStream()
		{
			return GetStream(0, stream.Length);
		}

		public byte[] GetStream(int start, int length)
		{
			byte[] ret = new byte[length];
			System.Array.Copy(stream, start, ret, 0, length);
			return ret;
		}

		/// <summary>
		/// Reads bitCount bits from the read position, or -1 past the end of the stream.
		/// </summary>
		public int ReadBit(int bitCount)
		{
			// Bounds are checked against the whole buffer, not count, so bits never written read
			// back as zero.
			if(readPos+bitCount > stream.Length*8) return -1;
			int ret = 0;
			for(int i = 0; i < bitCount; i++, readPos++)
				ret = (ret << 1) | ((stream[readPos/8] >> (7-readPos%8)) & 1);
			return ret;
		}
	}
}
