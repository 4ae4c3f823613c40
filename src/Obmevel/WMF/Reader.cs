/*
 * Reads bytes, blocks and little-endian integers and colors from a metafile stream, least
 * significant byte first.
 */
using System.IO;
using Obmevel.Graphics;

namespace Obmevel.WMF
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

		public int ReadByte()
		{
			return (_stream.ReadByte());
		}

		public byte[] ReadBlock(int size)
		{
			byte[] buffer = new byte[size];
			_stream.Read(buffer, 0, size);

			return (buffer);
		}

		public void ReadBlock(byte[] buffer)
		{
			ReadBlock(buffer, 0, buffer.Length);
		}

		public void ReadBlock(byte[] buffer, int size)
		{
			ReadBlock(buffer, 0, size);
		}

		/// <summary>
		/// The other overloads forward here, defaulting offset to 0 and size to the buffer length.
		/// </summary>
		public void ReadBlock(byte[] buffer, int offset, int size)
		{
			_stream.Read(buffer, offset, size);
		}

		public ushort ReadUShort()
        {
            int b0 = _stream.ReadByte();
			int b1 = _stream.ReadByte();

            b1 <<= 8;

            // For example bytes 0x34 then 0x12 give 0x1234.
            return ((ushort)(b1 | b0));
        }

        public short ReadShort()
        {
            int b0 = _stream.ReadByte();
			int b1 = _stream.ReadByte();

            b1 <<= 8;

            // Casting to short reinterprets the combined 16 bits, so bytes 0xFE 0xFF give -2.
            return ((short)(b1 | b0));
        }

        public uint ReadUInt()
        {
            int b0 = _stream.ReadByte();
            int b1 = _stream.ReadByte();
            int b2 = _stream.ReadByte();
			int b3 = _stream.ReadByte();

            b1 <<= 8;
            b2 <<= 16;
            b3 <<= 24;

            // Bytes 0x78 0x56 0x34 0x12 give 0x12345678; ReadInt builds the same value as a signed
            // int.
            return ((uint)(b3 | b2 | b1 | b0));
        }

        public int ReadInt()
        {
            int b0 = _stream.ReadByte();
            int b1 = _stream.ReadByte();
            int b2 = _stream.ReadByte();
			int b3 = _stream.ReadByte();

			b1 <<= 8;
			b2 <<= 16;
			b3 <<= 24;

			return ((b3 | b2 | b1 | b0));
        }
		
		public Color ReadRGBColor()
		{
			byte r = (byte)_stream.ReadByte();
			byte g = (byte)_stream.ReadByte();
			byte b = (byte)_stream.ReadByte();
			// Each color entry occupies four bytes, so the fourth is skipped by moving Position,
			// which needs a seekable stream.
			_stream.Position += 1;

			return new Color(r, g, b);
		}

		public Color ReadBGRColor()
		{
			// Same four-byte layout, with blue first and red third.
			byte b = (byte)_stream.ReadByte();
			byte g = (byte)_stream.ReadByte();
			byte r = (byte)_stream.ReadByte();
			_stream.Position += 1;
			
			return new Color(r, g, b);
		}
	}
}
