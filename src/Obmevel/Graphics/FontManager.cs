/*
 * Caches fonts by name, size and style, building them from streams registered under that name and
 * style with size zero. On a miss with no registered stream, GetFont returns Arial and registers
 * its stream under that key, so later requests reuse it.
 */
using System.Collections.Generic;
using System.IO;
using Obmevel.Graphics.Fonts;

namespace Obmevel.Graphics
{
	public partial class FontManager
	{
		public FontManager()
		{
			_fonts = new Dictionary<HashKey, Font>(25);
			_streams = new Dictionary<HashKey, Stream>(25);
		}

		public Font GetFont(string name, float size, bool bold, bool italic)
		{
			HashKey key;
			key = new HashKey(name, size, bold, italic);
			if (_fonts.ContainsKey(key))
			{
				return _fonts[key];
			}
			key = new HashKey(name, 0F, bold, italic);
			if (_streams.ContainsKey(key))
			{
				Stream stream = _streams[key];
				Font font = new Font(stream, size);
				_fonts.Add(new HashKey(name, size, bold, italic), font);
				return font;
			}
			Font f = new Arial(size);
			Stream defaultStream = f.Stream;
			_streams.Add(key, defaultStream);
			return f;
		}

		public void RegisterFont(string name, bool bold, bool italic, Stream stream)
		{
			HashKey key = new HashKey(name, 0F, bold, italic);
			if (!_streams.ContainsKey(key))
			{
				_streams.Add(key, stream);
			}
			else
			{
				_streams[key] = stream;
				// Cached fonts may use the replaced stream, so all are dropped.
				_fonts.Clear();
			}
		}
	}
}
