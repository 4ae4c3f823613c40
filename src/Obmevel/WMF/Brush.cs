/*
 * Reads a brush record from a Windows metafile and turns it into a graphics brush. Load reads the
 * style word, then either a color and one discarded short or a pattern image. GetBrush maps the
 * style to a solid brush, a texture brush or null.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.WMF
{
	internal class Brush :  Object
	{
		private short _style;
		private Obmevel.Graphics.Color _color;
		private Obmevel.Graphics.Image _image;

		#region Constructors

		public Brush() : base()
		{
			_style = 0;
			_color = Colors.Black;
		}

		#endregion

		#region Object

		public override ObjectType Type
		{
			get
			{
				return ObjectType.Brush;
			}
		}

		#endregion

		#region Properties

		public short Style
		{
			get
			{
				return _style;
			}
		}

		public Obmevel.Graphics.Color Color
		{
			get
			{
				return _color;
			}
		}

		public Obmevel.Graphics.Image Image
		{
			get
			{
				return _image;
			}
		}

		#endregion

		#region Methods

		public override void Load(Reader reader)
		{
			_style = reader.ReadShort();
			// For a style not listed, Load reads nothing beyond the style word, and color and
			// image keep their previous values.
			switch(_style)
			{
				case 0:	// BS_SOLID
				case 1:	// BS_NULL
				case 2:	// BS_HATCHED
					_color = reader.ReadRGBColor();
					// The trailing short is read and discarded so the reader ends past the whole
					// record.
					reader.ReadShort();
					break;
				case 3:	// BS_PATTERN
				case 5: // BS_DIBPATTERNPT
					reader.Stream.Position += 2;	// skip usage
					Image image = new Image();
					image.Load(reader);
					_image = image.GetImage();
					break;
			}
		}

		public Obmevel.Graphics.Brush GetBrush(State state)
		{
			if(_style == 1)	// BS_NULL
			{
				return null;
			}
			if(_style == 0 || _style == 2)	// BS_SOLID or BS_HATCHED
			{
				// Hatched brushes become plain solid fills of their color; no hatch is applied.
				return new SolidColorBrush(_color);
			}
			if((_style == 3 || _style == 5) && _image != null)	// BS_PATTERN or BS_DIBPATTERNPT
			{
				return new TextureBrush(_image);
			}
			// Unlisted styles and a pattern whose image is null all end here with null,
			// just like style 1 above.
			return null;
		}

		#endregion
	}
}
