/*
 * Wraps a TrueType font for XPS output. The constructor loads the font, records its metrics and
 * builds a random 16-byte key whose last two bytes carry the font index; the key, written as a
 * GUID-style string, names the font part. GlyphWidth adds each measured glyph to ActiveGlyphs.
 * GetData then subsets the font, XORs its first 32 bytes with the key in reversed string order,
 * and copies the rest unchanged.
 */
using System;
using System.IO;
using Obmevel.TTF;
using Obmevel.Utils;
using Obmevel.Graphics.Fonts;

namespace Obmevel.XPS
{
	internal class Font
	{
		private int _index;
		private int _relationId;
		private Obmevel.TTF.Font _ttFont;
		private string _name;
		private float _size;
		private float _ascent;
		private float _descent;
		private float _height;
		private byte[] _guid;
		private string _obfuscatedName;

		public Font(int index, int relationId, Stream stream)
		{
			_index = index;
			_relationId = relationId;
			_ttFont = new Obmevel.TTF.Font(stream);
			
			if(_ttFont.Name != null)
			{
				_name = _ttFont.Name;
			}
			else
			{
				// set names for embedded fonts
				_name = "XPS_" + _index.ToString();			
			}

			if(_ttFont.Corrupted == true)
			{
				return;
			}

			_ascent = _ttFont.Ascent;
			_descent = _ttFont.Descent;
			_height = _ttFont.Height;

			_guid = new byte[16];
			// Bytes 0 to 13 are random, and bytes 14 and 15 hold the index. Index 300, for
			// example, stores 0x01 and 0x2C, so fonts with different indexes get different keys.
			Random random = new Random();
			
			for(int b = 0; b < 14; b++)
			{
				_guid[b] = (byte)random.Next(256);
			}
			_guid[14] = (byte)(_index >> 8);		// high byte of index
			_guid[15] = (byte)_index;				// low byte of index
			
			CharBuffer buffer = new CharBuffer();

			// The string uses GUID text layout, 8-4-4-4-12 hex digits. The first three groups are
			// written byte-reversed (3,2,1,0, then 5,4, then 7,6), and the last two groups in
			// order (8,9, then 10 to 15).
			buffer.Add(Converter.ToHex(_guid[3]));
			buffer.Add(Converter.ToHex(_guid[2]));
			buffer.Add(Converter.ToHex(_guid[1]));
			buffer.Add(Converter.ToHex(_guid[0]));
			buffer.Add('-');
			
			buffer.Add(Converter.ToHex(_guid[5]));
			buffer.Add(Converter.ToHex(_guid[4]));
			buffer.Add('-');

			buffer.Add(Converter.ToHex(_guid[7]));
			buffer.Add(Converter.ToHex(_guid[6]));
			buffer.Add('-');

			buffer.Add(Converter.ToHex(_guid[8]));
			buffer.Add(Converter.ToHex(_guid[9]));
			buffer.Add('-');

			buffer.Add(Converter.ToHex(_guid[10]));
			buffer.Add(Converter.ToHex(_guid[11]));	
			buffer.Add(Converter.ToHex(_guid[12]));
			buffer.Add(Converter.ToHex(_guid[13]));				
			buffer.Add(Converter.ToHex(_guid[14]));				
			buffer.Add(Converter.ToHex(_guid[15]));
			_obfuscatedName = buffer.ToString();
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public float Size
		{
			set
			{
				_size = value;
			}
			get
			{
				return _size;
			}
		}

		public float Ascent
		{
			get
			{
				return _ascent;
			}
		}

		public float Descent
		{
			get
			{
				return _descent;
			}
		}

		public float Height
		{
			get
			{
				return _height;
			}
		}

		public string ObfuscatedName
		{
			get
			{
				return _obfuscatedName;
			}
		}

		public int GlyphWidth(char ch)
		{
			_ttFont.ActiveGlyphs.Add(_ttFont.GlyphId(ch));
			return _ttFont.GlyphWidth(ch);
		}

		public string ResourceName(bool relative)
		{
			if(relative == true)
			{
				// The relative form resolves from a part one folder below Documents/1 to the same
				// file that the absolute package path names.
				return "../Resources/Fonts/" + _obfuscatedName + ".odttf";
			}
			return "Documents/1/Resources/Fonts/" + _obfuscatedName + ".odttf";
		}

		public string RelationId()
		{
			// Relation id 3, for example, gives "rId3".
			return "rId" + _relationId.ToString();
		}

		public Stream GetData()
		{
			// The font is subset before it is read, so the written data is the reduced font.
			// Position is reset so that masking starts at its first byte.
			_ttFont.Subset(true);
			Stream source = _ttFont.Stream;
			MemoryStream stream = new MemoryStream();

			source.Position = 0;

			// Both passes use the same key, in the order 15 down to 8, then 6,7,4,5, then 0 to 3.
			// That is exactly the reverse of the byte order in the constructor's string, so 32
			// bytes are masked in all.
			for(int i = 0; i < 2; i++)
			{
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[15]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[14]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[13]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[12]));
				
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[11]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[10]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[9]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[8]));

				stream.WriteByte((byte)(source.ReadByte() ^ _guid[6]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[7]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[4]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[5]));

				stream.WriteByte((byte)(source.ReadByte() ^ _guid[0]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[1]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[2]));
				stream.WriteByte((byte)(source.ReadByte() ^ _guid[3]));
			}

			// The bytes after the first 32 are copied unchanged. The returned stream is left
			// positioned at its end, so readers must rewind it.
			for(int i = (int)source.Position; i < source.Length; i++)
			{
				stream.WriteByte((byte)source.ReadByte());
			}
			
			return stream;
		}
	}
}
