/*
 * Maps a one-byte charset number to a shared TextEncoding that turns single bytes into characters
 * through a .NET code page. The static table is filled once, and unknown charset numbers fall back
 * to the 0x00 entry. A code page that cannot be loaded falls back to Encoding.GetEncoding(0). Each
 * instance caches the character found for each byte, and a single static lock guards every
 * instance's cache.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Obmevel.Utils
{
	internal class TextEncoding
	{
		#region Variables

		/// <summary>
		/// One lock for every instance, so Encode calls on different encodings still wait for each
		/// other.
		/// </summary>
		private static object _syncObject = new object();
		private static Dictionary<byte, TextEncoding> _encodings = new Dictionary<byte, TextEncoding>();
		private Dictionary<byte, char> _hash;
		private Encoding _encoding;

		#endregion
		#region Constructors

		static TextEncoding()
		{
			_encodings.Add(0x00, new TextEncoding(0));
			_encodings.Add(0xA2, new TextEncoding(1253));
			_encodings.Add(0xA3, new TextEncoding(1254));
			_encodings.Add(0xB2, new TextEncoding(862));
			_encodings.Add(0xB3, new TextEncoding(710));
			_encodings.Add(0xBA, new TextEncoding(1257));
			_encodings.Add(0xCC, new TextEncoding(1251));
			_encodings.Add(0xEE, new TextEncoding(1252));
			_encodings.Add(0xFE, new TextEncoding(437));
		}

		public TextEncoding(int codePage)
		{
			_hash = new Dictionary<byte, char>(100);
			try
			{
				_encoding = Encoding.GetEncoding(codePage);
			}
			catch
			{
				_encoding = Encoding.GetEncoding(0);
			}
		}
		#endregion
		#region Methods

		public static TextEncoding GetEncoding(byte charset)
		{
			if (_encodings.ContainsKey(charset))
			{
				return _encodings[charset];
			}
			// Any charset missing from the table, such as 0x55, gets the 0x00 entry instead of an
			// error.
			return _encodings[0x00];
		}
		#endregion

		#region Properties

		public int CodePage
		{
			get { return _encoding.CodePage; }
		}
		#endregion
		#region Members

		public char Encode(byte b)
		{
			char ch;
			// Instances are shared through the static table, so the cache lookup and insert must
			// not run concurrently.
			Monitor.Enter(_syncObject);
			try
			{
				if (!_hash.ContainsKey(b))
				{
					ch = _encoding.GetChars(new byte[] { b })[0];
					_hash.Add(b, ch);
				}
				else
				{
					ch = _hash[b];
				}
			}
			finally
			{
				Monitor.Exit(_syncObject);
			}
			return ch;
		}

		/// <summary>
		/// Produces one character per input byte, so the string is exactly as long as the buffer.
		/// </summary>
		public string Encode(byte[] buffer)
		{
			int size = buffer.Length;
			CharBuffer chars = new CharBuffer(size);
			for (int i = 0; i < size; i++)
			{
				chars.Add(Encode(buffer[i]));
			}
			return chars.ToString();
		}
		#endregion
	}
}
