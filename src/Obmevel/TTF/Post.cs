/*
 * The head of the 'post' table: the italic angle (16.16 fixed point, kept raw) and the
 * fixed-pitch flag.
 */
namespace Obmevel.TTF
{
	internal class Post
	{
		private int _version;
		private int _italicAngle;
		private short _underlinePosition;
		private short _underlineThickness;
		private uint _isFixedPitch;

		public int ItalicAngle
		{
			get { return _italicAngle; }
		}

		public uint IsFixedPitch
		{
			get { return _isFixedPitch; }
		}

		public void Load(Reader reader)
		{
			_version = reader.ReadInt();
			_italicAngle = reader.ReadInt();
			_underlinePosition = reader.ReadShort();
			_underlineThickness = reader.ReadShort();
			_isFixedPitch = reader.ReadUInt();
		}
	}
}
