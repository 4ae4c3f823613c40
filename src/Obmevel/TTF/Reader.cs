/*
 * Reads the big-endian values of a TrueType file from a stream; the twin of WMF.Reader, which
 * reads little-endian.
 */
using System.IO;

namespace Obmevel.TTF
{
	internal class Reader
	{
		private Stream _stream;

		public Reader(Stream stream)
		{
			_stream = stream;
		}

		public Stream Stream
		{
			get { return _stream; }
		}

		/// <summary>
		/// Allocates exactly size bytes and makes a single Read call. If fewer bytes arrive, the
		/// rest of the buffer stays zero, and the count read is not returned.
		/// </summary>
		public byte[] ReadBlock(int size)
		{
			byte[] buffer = new byte[size];
			_stream.Read(buffer, 0, size);

			return (buffer);
		}

		public void ReadBlock(byte[] buffer, int size)
		{
			ReadBlock(buffer, 0, size);
		}

		public void ReadBlock(byte[] buffer, int offset, int size)
		{
			_stream.Read(buffer, offset, size);
		}

		/// <summary>
		/// The first byte read is the high byte, so 0x01 0x02 gives 258.
		/// </summary>
		public ushort ReadUShort()
		{
			int b0 = _stream.ReadByte();
			int b1 = _stream.ReadByte();

			return ((ushort)((b0 << 8) | b1));
		}

		public short ReadShort()
		{
			return ((short)ReadUShort());
		}

		/// <summary>
		/// The same big-endian order over four bytes. The shifts are done in int, and the cast to
		/// uint keeps the bit pattern.
		/// </summary>
		public uint ReadUInt()
		{
			int b0 = _stream.ReadByte();
			int b1 = _stream.ReadByte();
			int b2 = _stream.ReadByte();
			int b3 = _stream.ReadByte();

			return ((uint)((b0 << 24) | (b1 << 16) | (b2 << 8) | b3));
		}

		/// <summary>
		/// Reinterprets the bits, so 0xFFFFFFFF reads as -1.
		/// </summary>
		public int ReadInt()
		{
			return ((int)ReadUInt());
		}
	}
}
