using Obmevel.Graphics;

namespace Obmevel.WMF
{
	/*
		A pen is a tool that the playback device uses to draw lines and curves.
	 */

	internal class Pen : Object
	{
		private Color _color;
		private float _width;
		private short _style;

		public Pen()
		{
			_color = Colors.Black;
			_style = 0;
		}

		/*
			The pen type.
		 */

		public override ObjectType Type
		{
			get
			{
				return ObjectType.Pen;
			}
		}

		/*
			The color of the pen.
		 */

		public Color Color
		{
			get
			{
				return _color;
			}
		}

		/*
			The width of the pen.
		 */

		public float Width
		{
			get
			{
				return _width;
			}
		}

		/*
			Indicates the attributes of the pen. This value MUST be in the PenStyle enumeration table.
		 */

		public short Style
		{
			get
			{
				return _style;
			}
		}

		public override void Load(Reader reader)
		{
			_style = reader.ReadShort();
			_width = reader.ReadShort();
			reader.Stream.Position += 2; //.WidthY
			_color = reader.ReadRGBColor();
		}

		public Obmevel.Graphics.Pen GetPen(State state)
		{
			if (_style == 5) //PS_NULL
			{
				return null;
			}
			float width = System.Math.Abs(_width * state.ScaleX / state.ExtentX);
			if (width < 0.01)
			{
				width = 0.01f;
			}
			DashStyle dash = DashStyle.Solid;
			switch (_style)
			{
			case 0:
				dash = DashStyle.Solid;
				break;
			case 2:
				dash = DashStyle.Dot;
				break;
			case 1:
				dash = DashStyle.Dash;
				break;
			case 3:
				dash = DashStyle.DashDot;
				break;
			case 4:
				dash = DashStyle.DashDotDot;
				break;
			}
			return new Obmevel.Graphics.Pen(_color, width, dash);
		}
	}
}
