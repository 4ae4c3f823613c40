/*
 * The rest of the ZIP packager: the entries written so far, for the central directory, and the
 * CRC-32 of each entry's data that ZIP asks for.
 */
using System.Collections.Generic;
using System.IO;

namespace Obmevel.XPS
{
	internal partial class Packager
	{
		private List<Item> _items;
		private Checksum _checksum;

		/// <summary>
		/// Запись архива
		/// </summary>
		private class Item
		{
			public string Name;
			public uint Size;
			public uint CompressedSize;
			public uint Checksum;
			public uint DateTime;
			public uint Offset;
		}

		/// <summary>
		/// CRC-32 (polynomial 0xEDB88320), as ZIP uses it
		/// </summary>
		private class Checksum
		{
			private static uint[] _table;
			private uint _value;

			static Checksum()
			{
				_table = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					_table[n] = c;
				}
			}

			public void Reset()
			{
				_value = 0;
			}

			public void Update(Stream stream)
			{
				uint c = ~_value;
				byte[] buffer = new byte[4096];
				int count;
				while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					for (int i = 0; i < count; i++)
						c = _table[(c ^ buffer[i]) & 0xFF] ^ (c >> 8);
				}
				_value = ~c;
			}

			public uint Value
			{
				get { return _value; }
			}
		}
	}
}
