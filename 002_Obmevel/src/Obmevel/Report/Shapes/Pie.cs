/*
 * Pie shape element: an arc closed through the center of its bounding rectangle, with a pen and
 * a brush. During layout, Measure adds a projection area covering the whole current scene, and
 * Process hands the element to a visitor.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Pie:Element
		,IPie
	{
		private Pen		_pen;
		private Brush	_brush;
		private float	_x;
		private float	_y;
		private float	_width;
		private float	_height;
		private float	_startAngle;
		private float	_endAngle;
		private float	_angle;

		public Pie(Report report):base(report)
		{
		}

//  internal::IPie interface
		public Pen Pen
		{
			get
			{
				return _pen;
			}
			set
			{
				_pen=value;
			}
		}

		public Brush Brush
		{
			get
			{
				return _brush;
			}
			set
			{
				_brush=value;
			}
		}

		public float X
		{
			get
			{
				return _x;
			}
			set
			{
				_x=value;
			}
		}  

		public float Y
		{
			get
			{
				return _y;
			}
			set
			{
				_y=value;
			}
		}  

		public float Width
		{
			get
			{
				return _width;
			}
			set
			{
				if (value<0.0f)
					throw new System.ArgumentOutOfRangeException(null,"[0.0, ...]");

				_width=value;
			}
		}  

		public float Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (value<0.0f)
					throw new System.ArgumentOutOfRangeException(null,"[0.0, ...]");

				_height=value;
			}
		}  

		public float StartAngle
		{
			get
			{
				return _startAngle;
			}
			set
			{
				_startAngle=value;
			}
		}  

		public float EndAngle
		{
			get
			{
				return _endAngle;
			}
			set
			{
				_endAngle=value;
			}
		}  

		public float Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				_angle=value;
			}
		}  

		public Point GetCenter()
		{
			float x=_x+_width/2.0f;
			float y=_y+_height/2.0f;

			return new Point(x,y);
		}

//  internal override
		public override MeasureResult Measure(Composition composition,Graphics.IGraphics graphics)
		{
				Projection.Shapes.Pie area=new Projection.Shapes.Pie(this);

			area.Parent=composition;
			area.Left=composition.Scene.Left;
			area.Top=composition.Scene.Top;
			area.Width=composition.Scene.Width;
			area.Height=composition.Scene.Height;

			area.ResetScene();

			composition.Content.Add(area);

			return MeasureResult.All;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
