/*
 * The header of a deflate block with dynamic trees: the counts of literal/length and distance
 * codes, the code-length code, and the code lengths of both trees it encodes (RFC 1951, 3.2.7).
 */
namespace Obmevel.Utils.Inflater
{
	internal class DynamicHeader
	{
		/// <summary>
		/// The order in which the 3-bit lengths of the code-length code arrive. Entries past
		/// bitLengthCount stay zero.
		/// </summary>
		private static readonly int[] BitLengthOrder =
			{ 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

		private int _literalCount;
		private int _distanceCount;
		private byte[] _lengths;

		public void Decode(Reader reader)
		{
			// The counts are biased. Five bits give 257 to 288 literal/length codes, five bits
			// give 1 to 32 distance codes, and four bits give 4 to 19 code-length codes.
			_literalCount = reader.ReadBits(5) + 257;
			_distanceCount = reader.ReadBits(5) + 1;
			int bitLengthCount = reader.ReadBits(4) + 4;

			byte[] bitLengths = new byte[19];
			for (int i = 0; i < bitLengthCount; i++)
				bitLengths[BitLengthOrder[i]] = (byte)reader.ReadBits(3);
			Huffman bitLengthTree = new Huffman(bitLengths, 0, 19);

			// The lengths of both trees are decoded as one run, so a repeat can cross from literal
			// lengths into distance lengths.
			int total = _literalCount + _distanceCount;
			_lengths = new byte[total];
			int index = 0;
			while (index < total)
			{
				int symbol = bitLengthTree.GetSymbol(reader);
				if (symbol < 16)
				{
					_lengths[index++] = (byte)symbol;
					continue;
				}

				byte value = 0;
				int repeat;
				// Symbol 16 repeats the previous length 3 to 6 times, 17 writes 3 to 10 zeros, and
				// 18 writes 11 to 138 zeros.
				if (symbol == 16)
				{
					value = _lengths[index - 1];
					repeat = 3 + reader.ReadBits(2);
				}
				else if (symbol == 17)
				{
					repeat = 3 + reader.ReadBits(3);
				}
				else
				{
					repeat = 11 + reader.ReadBits(7);
				}

				// A repeat that would run past total stops there.
				while (repeat-- > 0 && index < total)
					_lengths[index++] = value;
			}
		}

		public Huffman BuildLiteralLengthTree()
		{
			return new Huffman(_lengths, 0, _literalCount);
		}

		public Huffman BuildDistanceTree()
		{
			// Distance lengths follow the literal/length ones in the shared array.
			return new Huffman(_lengths, _literalCount, _distanceCount);
		}
	}
}
