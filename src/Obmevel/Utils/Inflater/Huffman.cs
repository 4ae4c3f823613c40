/*
 * A canonical Huffman decoding table built from code lengths, as deflate defines it. GetSymbol
 * reads the code bit by bit (deflate sends Huffman codes most significant bit first) and returns
 * the symbol, or -1 when the bits match no code. The two static tables are the fixed codes of
 * block type 1.
 */
namespace Obmevel.Utils.Inflater
{
	internal class Huffman
	{
		private const int MaxBits = 15;

		public static readonly Huffman LiteralLengthTree;
		public static readonly Huffman DistanceTree;

		static Huffman()
		{
			byte[] lengths = new byte[288];
			int i = 0;
			for (; i < 144; i++) lengths[i] = 8;
			for (; i < 256; i++) lengths[i] = 9;
			for (; i < 280; i++) lengths[i] = 7;
			for (; i < 288; i++) lengths[i] = 8;
			LiteralLengthTree = new Huffman(lengths, 0, 288);

			lengths = new byte[30];
			for (i = 0; i < 30; i++) lengths[i] = 5;
			DistanceTree = new Huffman(lengths, 0, 30);
		}

		/// <summary>
		/// Number of codes of each length.
		/// </summary>
		private int[] _counts;
		/// <summary>
		/// Symbols ordered by code length, then by value.
		/// </summary>
		private int[] _symbols;

		public Huffman(byte[] lengths, int offset, int count)
		{
			_counts = new int[MaxBits + 1];
			_symbols = new int[count];

			for (int i = 0; i < count; i++)
				_counts[lengths[offset + i]]++;
			_counts[0] = 0;

			int[] starts = new int[MaxBits + 2];
			for (int len = 1; len <= MaxBits; len++)
				starts[len + 1] = starts[len] + _counts[len];

			for (int i = 0; i < count; i++)
			{
				int len = lengths[offset + i];
				if (len != 0)
					_symbols[starts[len]++] = i;
			}
		}

		public int GetSymbol(Reader reader)
		{
			int code = 0;
			int first = 0;
			int index = 0;

			for (int len = 1; len <= MaxBits; len++)
			{
				code |= reader.ReadBits(1);
				int count = _counts[len];
				if (code - first < count)
					return _symbols[index + code - first];

				index += count;
				first += count;
				first <<= 1;
				code <<= 1;
			}

			return -1;
		}
	}
}
