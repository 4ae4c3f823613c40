/*
 * Writes raw bytes and big-endian integers to a stream for TrueType output, most significant byte
 * first.
 */
using System.IO;

namespace Obmevel.TTF
{
	internal class Writer
	{
		private Stream _stream;

		public Writer(Stream stream)
		{
			_stream = stream;
		}

		public Stream Stream
		{
			get { return _stream; }
		}

		public void WriteByte(byte b)
		{
			_stream.WriteByte(b);
		}

		public void WriteBlock(byte[] buffer)
		{
			_stream.Write(buffer, 0, buffer.Length);
		}

		public void WriteBlock(byte[] buffer, int size)
		{
			_stream.Write(buffer, 0, size);
		}

		public void WriteBlock(byte[] buffer, int offset, int size)
		{
			_stream.Write(buffer, offset, size);
		}

		public void WriteUShort(ushort value)
        {
            // For example 0x1234 is written as 0x12 then 0x34.
            byte b0 = (byte)(value >> 8);
			byte b1 = (byte)value;

            _stream.WriteByte(b0);
			_stream.WriteByte(b1);
		}

        public void WriteShort(short value)
        {
            // The signed shift keeps the sign bits and each cast keeps only the low byte, so -2 is
            // written as 0xFF 0xFE.
            byte b0 = (byte)(value >> 8);
			byte b1 = (byte)value;

            _stream.WriteByte(b0);
			_stream.WriteByte(b1);
		}
		
		public void WriteUInt(uint value)
        {
            // 0x12345678 becomes 0x12 0x34 0x56 0x78; WriteInt emits the same two's-complement
            // bytes for a signed value.
            byte b0 = (byte)(value >> 24);
            byte b1 = (byte)(value >> 16);
            byte b2 = (byte)(value >> 8);
			byte b3 = (byte)value;

            _stream.WriteByte(b0);
            _stream.WriteByte(b1);
            _stream.WriteByte(b2);
			_stream.WriteByte(b3);
		}
		
		public void WriteInt(int value)
        {
            byte b0 = (byte)(value >> 24);
            byte b1 = (byte)(value >> 16);
            byte b2 = (byte)(value >> 8);
			byte b3 = (byte)value;

            _stream.WriteByte(b0);
            _stream.WriteByte(b1);
            _stream.WriteByte(b2);
			_stream.WriteByte(b3);
		}

	}
}
