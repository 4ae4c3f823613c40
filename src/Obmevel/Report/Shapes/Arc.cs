/*
 * Arc shape element that holds the pen, bounding rectangle and angles of an arc. During layout,
 * Measure adds a projection area covering the whole current scene, and Process hands the element
 * to a visitor.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Arc:Element
		,IArc
	{
		private Pen		_pen;
		private float	_x;
		private float	_y;
		private float	_width;
		private float	_height;
		private float	_startAngle;
		private float	_endAngle;
		private float	_angle;

		public Arc(Report report):base(report)
		{
		}

//  internal::IArc interface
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
				// Zero is accepted, so a degenerate arc can exist; only negative values throw.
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
				// Same rule as Width: zero is allowed, and negative values throw.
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

		/// <summary>
		/// Center of the bounding rectangle, e.g. X=10, Width=40, Y=0, Height=20 gives (30, 10);
		/// the angles play no part.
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
			// The area spans the composition's whole scene rather than the arc's own rectangle,
			// and it is always added to the content, so Measure always reports All.
			Projection.Shapes.Arc area=new Projection.Shapes.Arc(this);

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
