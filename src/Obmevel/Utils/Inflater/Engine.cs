/*
 * Decompresses DEFLATE data into an output stream through a state machine that reads block
 * headers, stored blocks and Huffman-coded literals and back-references. Decoded bytes go into a
 * 96 KB window. Once the window passes 64 KB, everything but the last 32 KB is flushed to output
 * and that tail is moved to the front, so back-references can still reach it. Whatever remains in
 * the window is written when decoding stops.
 */
using System;
using System.IO;

namespace Obmevel.Utils.Inflater
{
	internal partial class Engine
	{
		private const int WindowSize = 0x8000;
		private const int WindowMask = 0x7FFF;

		private byte[] _window;

		public Engine()
		{
			// Three window sizes leave room above the 64 KB slide threshold for the 32 KB history
			// plus data decoded before the next check.
			_window = new byte[3 * WindowSize];
		}

		public MemoryStream Inflate(Stream stream)
		{
			MemoryStream output = new MemoryStream();
			Inflate(stream, output);

			return output;
		}

		#region Process

		private static int[] LengthCodes =
			new int[]{3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258};
		private static int[] LengthExtraBits =
			new int[]{0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0};
		private static int[] DistanceCodes =
			new int[]{1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577};
		private static int[] DistanceExtraBits =
			new int[]{0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13};

		private const int StoredBlock = 0;
		private const int StaticTrees = 1;
		private const int DynamicTrees = 2;

		public void Inflate(Stream input, Stream output)
		{
			// Length is read up front, so input must be seekable; empty input writes nothing.
			if (input.Length == 0)
				return;

			Reader reader = new Reader(input);
			long end = input.Length;

			bool isLast = false;

			int windowEnd = 0;
			DynamicHeader header = null;

			Huffman litlenTree = null, distTree = null;

			State state = State.Start;

			while (true)
			{
				if (input.Position < end)
				{
					// Sliding is checked once per state step and only while input remains.
					if (windowEnd > 2 * WindowSize)
					{
						output.Write(_window, 0, windowEnd - WindowSize);
						Array.Copy(_window, windowEnd - WindowSize, _window, 0, WindowSize);
						windowEnd = WindowSize;
					}
				}
				else
				{
					state = State.End;
				}

				if (state == State.End)
					break;

				switch (state)
				{
					case State.Start:
						// Skips a two-byte header ahead of the first block.
						reader.ReadBits(16);
						state = State.Block;
						break;
						
					case State.Block:
						if (isLast)
						{
							reader.AlignToByte();
							state = State.End;
							break;
						}

						// Bit 0 marks the final block and bits 1-2 give the type; for example 5
						// means final with dynamic trees.
						int blockType = reader.ReadBits(3);

						if ((blockType & 1) != 0)
							isLast = true;

						switch (blockType >> 1)
						{
							case StoredBlock:
								reader.AlignToByte();
								state = State.Stored;
								break;

							case StaticTrees:
								litlenTree = Huffman.LiteralLengthTree;
								distTree = Huffman.DistanceTree;
								state = State.Huffman;
								break;

							case DynamicTrees:
								header = new DynamicHeader();
								state = State.DynamicHeader;
								break;
						}
						break;

					case State.Stored:
						{
							int stored_len = reader.ReadBits(16);
							int nlen = reader.ReadBits(16);

							// Data is copied only when NLEN is the ones' complement of LEN. A
							// block longer than the free window first triggers a slide.
							if (nlen == (stored_len ^ 0xFFFF))
							{
								if (windowEnd + stored_len > _window.Length)
								{
									output.Write(_window, 0, windowEnd - WindowSize);
									Array.Copy(_window, windowEnd - WindowSize, _window, 0, WindowSize);
									windowEnd = WindowSize;
								}

								windowEnd += reader.ReadBlock(_window, windowEnd, stored_len);
							}

							state = State.Block;
							break;
						}

					case State.DynamicHeader:
						header.Decode(reader);
						litlenTree = header.BuildLiteralLengthTree();
						distTree = header.BuildDistanceTree();

						state = State.Huffman;
						break;

					case State.Huffman:
						{
							int symbol = litlenTree.GetSymbol(reader);

							// Symbols 0-255 are literals, 256 ends the block and a negative symbol
							// stops decoding.
							if ((symbol & ~0xFF) == 0)
							{
								_window[windowEnd++] = (byte)symbol;
							}
							else if (symbol < 0x101)
							{
								if (symbol < 0)
								{
									state = State.End;
								}
								else
								{
									state = State.Block;
								}
							}
							else if (symbol - 0x101 >= LengthCodes.Length)
							{
								state = State.End;
							}
							else
							{
								// For example symbol 266 maps to base length 13 with one extra
								// bit, giving 13 or 14.
								int length = LengthCodes[symbol - 0x101];
								int bits = LengthExtraBits[symbol - 0x101];

								if (bits > 0)
									length += reader.ReadBits(bits);

								symbol = distTree.GetSymbol(reader);

								if ((symbol < 0) || (symbol >= DistanceCodes.Length))
								{
									state = State.End;
								}
								else
								{
									int distance = DistanceCodes[symbol];
									bits = DistanceExtraBits[symbol];

									if (bits > 0)
										distance += reader.ReadBits(bits);

									// A distance reaching before the window start cannot be
									// resolved, so decoding stops.
									if (distance > windowEnd)
									{
										state = State.End;
										break;
									}

									int pos = windowEnd - distance;

									// Copying byte by byte lets a copy overlap its own output:
									// distance 1 with length 5 repeats the last byte five times.
									for (; length > 0; length--)
									{
										_window[windowEnd++] = _window[pos++];
									}
								}
							}

							break;
						}
				}
			}

			if (windowEnd > 0)
				output.Write(_window, 0, windowEnd);

			reader.Close();
		}

		#endregion
	}
}
