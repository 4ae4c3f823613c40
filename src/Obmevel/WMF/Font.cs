using System;
using System.Text;
using Obmevel.Graphics;

namespace Obmevel.WMF
{
	/*
		A font object: the LOGFONT record of META_CREATEFONTINDIRECT. Its height is in logical
		units and is scaled like pen widths when the font is selected; a negative height means the
		character height without the internal leading, which is used the same way here.
	 */

	internal class Font : Object
	{
		private short _height;
		private short _escapement;
		private short _weight;
		private bool _italic;
		private byte _charset;
		private string _faceName;

		public Font()
		{
			_height = 12;
			_weight = 400;
			_faceName = "Arial";
		}

		public override ObjectType Type
		{
			get
			{
				return ObjectType.Font;
			}
		}

		/*
			The character set, which gives the code page of the text drawn with the font.
		 */

		public byte Charset
		{
			get
			{
				return _charset;
			}
		}

		/*
			The escapement in degrees: the angle of the text base line to the x-axis.
		 */

		public float Angle
		{
			get
			{
				return _escapement / 10f;
			}
		}

		public override void Load(Reader reader)
		{
			_height = reader.ReadShort();
			reader.ReadShort(); //.Width
			_escapement = reader.ReadShort();
			reader.ReadShort(); //.Orientation
			_weight = reader.ReadShort();
			_italic = reader.ReadByte() != 0;
			reader.ReadByte(); //.Underline
			reader.ReadByte(); //.StrikeOut
			_charset = (byte)reader.ReadByte();
			reader.ReadBlock(4); //.OutPrecision, .ClipPrecision, .Quality, .PitchAndFamily

			byte[] name = reader.ReadBlock(32);
			int length = Array.IndexOf(name, (byte)0);
			if (length < 0)
				length = name.Length;
			_faceName = Encoding.Default.GetString(name, 0, length);
		}

		public Obmevel.Graphics.Font GetFont(State state, FontManager fm)
		{
			float size = Math.Abs(_height * state.ScaleY / state.ExtentY);
			if (size < 0.01f)
				size = 0.01f;
			return fm.GetFont(_faceName, size, _weight >= Defs.BoldThreshold, _italic);
		}
	}

	/*
		GDI constants used by the playback.
	 */

	static class Constants
	{
		public const short TRANSPARENT = 1;
		public const short OPAQUE = 2;
	}
}
