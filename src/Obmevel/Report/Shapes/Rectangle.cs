/*
 * Rectangle shape element with a pen, a brush, optional rounded corners and a rotation about its
 * center. During layout, Measure adds a projection area covering the whole current scene, and
 * Process hands the element to a visitor.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Rectangle:Element
		,IRectangle
	{
		private Pen		_pen;
		private Brush	_brush;
		private float	_x;
		private float	_y;
		private float	_width;
		private float	_height;
		/// <summary>
		/// Only Width, Height and Radius are range-checked; X, Y and Angle accept any value,
		/// negatives included.
		/// </summary>
		private float	_radius;
		private float	_angle;

		public Rectangle(Report report):base(report)
		{
		}

//  internal::IRectangle interface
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
				// Negative sizes throw, with the allowed range as the message; zero passes, so an
				// empty rectangle is valid.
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

		public float Radius
		{
			get
			{
				return _radius;
			}
			set
			{
				// Radius has the same lower bound but no upper bound tied to Width or Height.
				if (value<0.0f)
					throw new System.ArgumentOutOfRangeException(null,"[0.0, ...]");

				_radius=value;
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

		/// <summary>
		/// The center is the top-left corner plus half the size: X 10, Y 20, Width 100, Height 40
		/// gives (60, 40); the angle plays no part here.
		/// </summary>
		public Point GetCenter()
		{
			float x=_x+_width/2.0f;
			float y=_y+_height/2.0f;

			return new Point(x,y);
		}

//  internal override
		public override MeasureResult Measure(Composition composition,Graphics.IGraphics graphics)
		{
			// The Box area takes its bounds from the scene, not from X, Y, Width and Height, which
			// stay on the element.
			Projection.Shapes.Box area=new Projection.Shapes.Box(this);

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
			// Exit follows Process at once; nothing is visited in between.
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
