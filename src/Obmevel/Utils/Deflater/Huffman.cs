/*
 * Encodes deflate blocks. Callers record each output symbol with TallyLiteral or TallyDistance,
 * which buffer it and count its frequency in the literal and distance trees, and the returned flag
 * tells them when the buffer is full. FlushBlock then estimates the block size with dynamic trees,
 * with the fixed codes and as a stored block, and writes the cheapest. Writer must be set before
 * any flush. Every flush ends with Reset, which clears the buffer, the extra-bit count and the
 * tree state.
 */
namespace Obmevel.Utils.Deflater
{
	internal partial class Huffman
	{
		private const int StoredBlock = 0;
		private const int StaticTrees = 1;
		private const int DynamicTrees = 2;

		/// <summary>
		/// Builds the fixed deflate codes: symbols 0-143 get 8 bits starting at 0x30, 144-255 get 9
		/// bits from 0x190, 256-279 get 7 bits from 0, and later ones get 8 bits from 0xC0. Each
		/// code is shifted to the top of 16 bits and bit-reversed. For symbol 0, 0x3000 reversed is
		/// 0x000C. The loops rely on the static field initializers, which C# runs before this body.
		/// </summary>
		static Huffman()
		{
			LiteralCodes = new short[LiteralCount];
			LiteralLengths = new byte[LiteralCount];

			int index;
			for (index = 0; index < 144; index++)
			{
				LiteralCodes[index] = Huffman.BitReverse(0x30 + index << 8);
				LiteralLengths[index] = 8;
			}
			for (; index < 256; index++)
			{
				LiteralCodes[index] = Huffman.BitReverse(0x190 - 144 + index << 7);
				LiteralLengths[index] = 9;
			}
			for (; index < 280; index++)
			{
				LiteralCodes[index] = Huffman.BitReverse(-256 + index << 9);
				LiteralLengths[index] = 7;
			}
			for (; index < LiteralCount; index++)
			{
				LiteralCodes[index] = Huffman.BitReverse(0xc0 - 280 + index << 8);
				LiteralLengths[index] = 8;
			}

			DistanceCodes = new short[DistanceCount];
			DistanceLengths = new byte[DistanceCount];
			for (index = 0; index < DistanceCount; index++)
			{
				DistanceCodes[index] = Huffman.BitReverse(index << 11);
				DistanceLengths[index] = 5;
			}
		}

		/*
		 * Reverse the bits of a 16 bit value.
		 */
		public static short BitReverse(int value)
		{
			// Reverses four-bit groups through the table and swaps their order. The input must lie
			// in 0..0xFFFF, because the top group is not masked.
			int r1 = BitForReverse[value & 0xF] << 12;
			int r2 = BitForReverse[(value >> 4) & 0xF] << 8;
			int r3 = BitForReverse[(value >> 8) & 0xF] << 4;
			int r4 = BitForReverse[value >> 12];

			return (short)(r1 | r2 | r3 | r4);
		}

		/// <summary>
		/// The symbol buffer holds at most BufferSize - 1 entries, since IsFull trips at that
		/// count.
		/// </summary>
		private static int BufferSize = 16384;
		/// <summary>
		/// 256 literal bytes, one end-of-block symbol and 29 length codes.
		/// </summary>
		private static int LiteralCount = 256 + 1 + 29;
		private static int DistanceCount = 30;
		private static int BitLengthCount = 19;
		private static int EOFSymbol = 256;

		/// <summary>
		/// Deflate sends the code-length code lengths in this order, so trailing unused entries can
		/// be dropped.
		/// </summary>
		private static int[] BitLengthOrder =
		{
			16, 17, 18, 0, 8, 7, 9, 6, 
			10, 5, 11, 4, 12, 3, 13, 2,
			14, 1, 15
		};

		private static byte[] BitForReverse =
		{
			0x0, 0x8, 0x4, 0xC, 0x2, 0xA, 0x6, 0xE,
			0x1, 0x9, 0x5, 0xD, 0x3, 0xB, 0x7, 0xF
		};

		private static short[] LiteralCodes;
		private static byte[] LiteralLengths;

		private static short[] DistanceCodes;
		private static byte[] DistanceLengths;

		private Writer _writer;

		/// <summary>
		/// For each buffered symbol, a distance of 0 marks a literal byte in _lengths. Otherwise
		/// _lengths holds the match length minus 3.
		/// </summary>
		private short[] _distances;
		private byte[] _lengths;

		private int _lastLiteral;
		/// <summary>
		/// Extra bits of buffered lengths and distances. They are added to both the dynamic and the
		/// fixed size estimates.
		/// </summary>
		private int _extraBits;

		public Huffman()
		{
			_literalTree = new Huffman.Tree(LiteralCount, 257, 15);
			_distanceTree = new Huffman.Tree(DistanceCount, 1, 15);
			_bitLengthTree = new Huffman.Tree(BitLengthCount, 4, 7);

			_distances = new short[BufferSize];
			_lengths = new byte[BufferSize];
		}

		public Writer Writer
		{
			get { return _writer; }
			// The trees write through the same writer, so it is passed on to all three.
			set
			{
				_writer = value;
				_literalTree.Writer = _writer;
				_distanceTree.Writer = _writer;
				_bitLengthTree.Writer = _writer;
			}
		}

		public void Reset()
		{
			_lastLiteral = 0;
			_extraBits = 0;

			_literalTree.Reset();
			_distanceTree.Reset();
			_bitLengthTree.Reset();
		}

		/// <summary>
		/// Takes the match length minus 3 (0..255). For 10, the code becomes 261 with length 5
		/// after one halving, giving 266. The value 255 maps straight to 285.
		/// </summary>
		private int LengthCode(int length)
		{
			if (length == 255)
				return 285;

			int code = 257;
			while (length >= 8)
			{
				code += 4;
				length >>= 1;
			}

			return code + length;
		}

		/// <summary>
		/// Takes the distance minus 1. For 100, five halvings give code 10 and distance 3, so the
		/// result is 13.
		/// </summary>
		private int DistanceCode(int distance)
		{
			int code = 0;
			while (distance >= 4)
			{
				code += 2;
				distance >>= 1;
			}

			return code + distance;
		}

		/// <summary>
		/// Writes the dynamic header: the literal and distance code counts, then codes - 4, then
		/// 3-bit lengths in BitLengthOrder, then both trees encoded with the bit-length tree. It
		/// needs the trees that FlushBlock built.
		/// </summary>
		public void SendAllTrees(int codes)
		{
			_bitLengthTree.BuildCodes();
			_literalTree.BuildCodes();
			_distanceTree.BuildCodes();

			_writer.WriteBits(_literalTree.CodeCount - 257, 5);
			_writer.WriteBits(_distanceTree.CodeCount - 1, 5);
			_writer.WriteBits(codes - 4, 4);
			for (int i = 0; i < codes; i++)
				_writer.WriteBits(_bitLengthTree.Lengths[BitLengthOrder[i]], 3);

			_literalTree.WriteTree(_bitLengthTree);
			_distanceTree.WriteTree(_bitLengthTree);
		}

		public void CompressBlock()
		{
			for (int i = 0; i < _lastLiteral; i++)
			{
				int num = _lengths[i] & 0xFF;
				int dist = _distances[i];

				//  Диапазон дистанции 32 кб - 1, поэтому ...
				if (dist != 0)
				{
					dist--;

					int lengthCode = LengthCode(num);
					_literalTree.WriteSymbol(lengthCode);
					// Code 266 gives one extra bit (10 & 1). Codes 257-264 give none, and 285 is
					// excluded.
					int numBits = (lengthCode - 261) / 4;
					if (numBits > 0 && numBits <= 5)
						_writer.WriteBits(num & ((1 << numBits) - 1), numBits);

					int distanceCode = DistanceCode(dist);
					_distanceTree.WriteSymbol(distanceCode);
					// Code 13 gives five extra bits: 100 & 31 is 4, the offset above the code's
					// base.
					numBits = distanceCode / 2 - 1;
					if (numBits > 0)
						_writer.WriteBits(dist & ((1 << numBits) - 1), numBits);
				}
				else
					_literalTree.WriteSymbol(num);
			}

			_literalTree.WriteSymbol(EOFSymbol);
		}

		/// <summary>
		/// Writes the 3-bit header (stored type, final flag), pads to a byte boundary, then writes
		/// the length, its complement and the raw bytes. The length must fit in 16 bits. The
		/// tallied symbols are discarded.
		/// </summary>
		public void FlushStoredBlock(byte[] stored, int offset, int length, bool lastBlock)
		{
			int header = 0;

			if (lastBlock)
				header++;

			_writer.WriteBits(header, 3);
			_writer.FlushBits();
			_writer.WriteShortLSB((short)length);
			_writer.WriteShortLSB((short)~length);
			_writer.WriteBlock(stored, offset, length);

			Reset();
		}

		public void FlushBlock(byte[] stored, int offset, int length, bool lastBlock)
		{
			// The end-of-block symbol is counted once so the tree gives it a code.
			_literalTree.Freqs[EOFSymbol]++;

			_literalTree.BuildTree();
			_distanceTree.BuildTree();

			_literalTree.CalcBitLengthFrequencies(_bitLengthTree);
			_distanceTree.CalcBitLengthFrequencies(_bitLengthTree);

			_bitLengthTree.BuildTree();

			int codes = 4;

			// Scans from the end for the last non-zero length in BitLengthOrder; at least 4
			// entries are always sent.
			for (int i = BitLengthCount - 1; i > codes; i--)
			{
				if (_bitLengthTree.Lengths[BitLengthOrder[i]] > 0)
					codes = i + 1;
			}

			// The dynamic size in bits: 14 header bits, 3 bits for each code-length entry, the
			// three trees' encoded data, and the extra bits.
			int len = 14 + codes * 3 + _bitLengthTree.EncodedLength() +
				_literalTree.EncodedLength() + _distanceTree.EncodedLength() +
				_extraBits;

			// storedLen holds the size in bits with the fixed codes.
			int storedLen = _extraBits;
			for (int i = 0; i < LiteralCount; i++)
				storedLen += _literalTree.Freqs[i] * LiteralLengths[i];

			for (int i = 0; i < DistanceCount; i++)
				storedLen += _distanceTree.Freqs[i] * DistanceLengths[i];

			if (len >= storedLen)
				len = storedLen;

			// A stored block wins when the raw bytes plus 4 header bytes come in under the best
			// estimate in bytes. For example, 100 bytes against 1000 bits (125 bytes) is stored. A
			// negative offset rules the stored block out.
			if (offset >= 0 && length + 4 < len >> 3)
			{
				FlushStoredBlock(stored, offset, length, lastBlock);
				return;
			}

			int header;
			// On a tie the fixed codes are used. The header is the type shifted left one bit, plus
			// 1 when this is the last block.
			if (len == storedLen)
			{
				header = Huffman.StaticTrees << 1;
				if (lastBlock)
					header++;
				_writer.WriteBits(header, 3);

				_literalTree.StaticCodes(LiteralCodes, LiteralLengths);
				_distanceTree.StaticCodes(DistanceCodes, DistanceLengths);

				CompressBlock();
				Reset();

				return;
			}

			header = Huffman.DynamicTrees << 1;
			if (lastBlock)
				header++;
			_writer.WriteBits(header, 3);

			SendAllTrees(codes);

			CompressBlock();
			Reset();
		}
				
		public bool IsFull()
		{
			// True when one slot is left, which tells the caller to flush before tallying more.
			return (_lastLiteral == BufferSize - 1);
		}

		public bool TallyLiteral(int literal)
		{
			_distances[_lastLiteral] = 0;
			_lengths[_lastLiteral] = (byte)literal;
			_lastLiteral++;

			_literalTree.Freqs[literal]++;
			
			return IsFull();
		}

		/// <summary>
		/// The distance is 1-based and the length is the full match length (at least 3). A length
		/// of 13 at distance 101 adds 1 + 5 extra bits.
		/// </summary>
		public bool TallyDistance(int distance, int length)
		{
			_distances[_lastLiteral] = (short)distance;
			_lengths[_lastLiteral] = (byte)(length - 3);
			_lastLiteral++;

			int code = LengthCode(length - 3);
			_literalTree.Freqs[code]++;
			if (code >= 265 && code < 285)
				_extraBits += (code - 261) / 4;

			int distanceCode = DistanceCode(distance - 1);
			_distanceTree.Freqs[distanceCode]++;
			if (distanceCode >= 4)
				_extraBits += distanceCode / 2 - 1;


			return IsFull();
		}
	}
}
