/*
 * Compresses a stream with the framework's deflate encoder. By default the result is a zlib
 * stream: a two-byte header, the deflate data and the Adler-32 of the input (Checksum), which is
 * what PDF's FlateDecode and the Inflater expect. With zlib false the raw deflate data is returned,
 * as ZIP entries store it.
 */
using System.IO;
using System.IO.Compression;

namespace Obmevel.Utils.Deflater
{
	internal class Engine
	{
		private bool _zlib;
		private Checksum _checksum;

		public Engine() : this(true)
		{
		}

		public Engine(bool zlib)
		{
			_zlib = zlib;
			_checksum = new Checksum();
		}

		public MemoryStream Deflate(Stream stream)
		{
			MemoryStream output = new MemoryStream();
			if (_zlib)
			{
				output.WriteByte(0x78);
				output.WriteByte(0x9C);
			}

			_checksum.Reset();
			long start = output.Length;
			byte[] buffer = new byte[0x8000];
			using (DeflateStream deflater = new DeflateStream(output, CompressionMode.Compress, true))
			{
				int read;
				while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					deflater.Write(buffer, 0, read);
					if (_zlib)
						_checksum.Update(buffer, 0, read);
				}
			}
			// An empty input leaves no block at all; an empty fixed block keeps the data valid.
			if (output.Length == start)
			{
				output.WriteByte(0x03);
				output.WriteByte(0x00);
			}

			if (_zlib)
			{
				uint value = _checksum.Value;
				output.WriteByte((byte)(value >> 24));
				output.WriteByte((byte)(value >> 16));
				output.WriteByte((byte)(value >> 8));
				output.WriteByte((byte)value);
			}

			output.Position = 0;
			return output;
		}
	}
}
