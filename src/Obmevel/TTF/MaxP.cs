/*
 * The 'maxp' table; only the glyph count, which follows the version, is kept.
 */
namespace Obmevel.TTF
{
	internal class MaxP
	{
		private uint _version;
		private ushort _numGlyphs;

		public ushort NumGlyphs
		{
			get { return _numGlyphs; }
		}

		public void Load(Reader reader)
		{
			_version = reader.ReadUInt();
			_numGlyphs = reader.ReadUShort();
		}
	}
}
