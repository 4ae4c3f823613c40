/*
 * Writes a ZIP archive to a stream. Each AddItem call writes a local file header followed by the
 * deflated data and records the entry. Seal, called once after the last AddItem, then writes the
 * central directory for every recorded entry and the end record. Offsets start at zero and follow
 * the output's Position, so the output should begin empty at position 0. Each data stream is read
 * twice and must allow seeking.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Obmevel.Utils.Deflater;

namespace Obmevel.XPS
{
	internal partial class Packager
	{
		#region Variables

		private Stream _stream;
		private Engine _compressor;
		/// <summary>
		/// Position just after the last written item: the offset of the next local header, and
		/// during Seal the start of the central directory.
		/// </summary>
		private uint _offset;

		#endregion
		#region Methods

		public Packager(Stream stream)
		{
			_stream = stream;
			_items = new List<Item>();
			_compressor = new Engine(false);
			_checksum = new Checksum();
		}
		#region Members

		public void AddItem(string name, Stream data)
		{
			// calculate CRC-32 checksum
			data.Position = 0;
			// One checksum object serves every item, so it must be reset first.
			_checksum.Reset();
			_checksum.Update(data);

			// compress data
			data.Position = 0;
			MemoryStream compressed = _compressor.Deflate(data);

			Item item = new Item();
			item.Name = name;
			item.Size = (uint)data.Length;
			item.CompressedSize = (uint)compressed.Length;
			item.Checksum = _checksum.Value;
			item.DateTime = PackDateTime(DateTime.Now);
			item.Offset = _offset;
			_items.Add(item);

			// store item in output stream
			WriteUInt(0x04034b50);
			// Version needed 20, no flags, method 8 (deflate).
			WriteUShort(0x0014);
			WriteUShort(0);
			WriteUShort(0x0008);
			WriteUInt(item.DateTime);
			WriteUInt(item.Checksum);
			WriteUInt(item.CompressedSize);
			WriteUInt(item.Size);
			// ASCII encoding turns any non-ASCII character in the name into '?'.
			byte[] text = Encoding.ASCII.GetBytes(item.Name);
			WriteUShort((ushort)text.Length);
			WriteUShort(0);
			_stream.Write(text, 0, text.Length);
			text = compressed.ToArray();
			_stream.Write(text, 0, text.Length);
			_offset = (uint)_stream.Position;
		}

		public void Seal()
		{
			foreach (Item item in _items)
			{
				WriteUInt(0x02014b50);
				WriteUShort(0x0014);
				WriteUShort(0x0014);
				WriteUShort(0);
				WriteUShort(0x0008);
				WriteUInt(item.DateTime);
				WriteUInt(item.Checksum);
				WriteUInt(item.CompressedSize);
				WriteUInt(item.Size);
				byte[] text = Encoding.ASCII.GetBytes(item.Name);
				WriteUShort((ushort)text.Length);
				WriteUShort(0);
				WriteUShort(0);
				WriteUShort(0);
				WriteUShort(0);
				WriteUInt(0);
				WriteUInt(item.Offset);
				_stream.Write(text, 0, text.Length);
			}

			// write end of central directory
			uint size = (uint)(_stream.Position - _offset);
			// Seal never updates _offset, so it still marks where the central directory began, and
			// size is the directory's length.
			WriteUInt(0x06054b50);
			WriteUShort(0);
			WriteUShort(0);
			WriteUShort((ushort)_items.Count);
			WriteUShort((ushort)_items.Count);
			WriteUInt(size);
			WriteUInt(_offset);
			WriteUShort(0);
		}

		#region Block methods

		/// <summary>
		/// Little-endian, so 0x0014 is written as bytes 14 00.
		/// </summary>
		public void WriteUShort(ushort value)
		{
			byte x = (byte)value;
			byte y = (byte)(value >> 8);
			_stream.WriteByte(x);
			_stream.WriteByte(y);
		}
		#endregion

		#region Private methods

		private void WriteUInt(uint value)
		{
			byte b1 = (byte)value;
			byte b2 = (byte)(value >> 8);
			byte b3 = (byte)(value >> 16);
			byte b4 = (byte)(value >> 24);
			_stream.WriteByte(b1);
			_stream.WriteByte(b2);
			_stream.WriteByte(b3);
			_stream.WriteByte(b4);
		}

		/// <summary>
		/// DOS-style packing: years since 1980 in 7 bits at bit 25, then month at 21, day at 16,
		/// hour at 11 and minute at 5, with seconds halved in the low bits, so 37 seconds is stored
		/// as 18.
		/// </summary>
		private uint PackDateTime(DateTime value)
		{
			return (uint)(((value.Year - 1980 & 0x7F) << 25) | (value.Month << 21) | (value.Day << 16) | (value.Hour << 11) | (value.Minute << 5) | (value.Second >> 1));
		}
		#endregion
		#endregion
		#endregion
		#region Properties

		public Stream Stream
		{
			get { return _stream; }
		}
		#endregion
	}
}
