/*
 * Describes an ellipse element in a report by position, non-negative size, rotation angle, pen and
 * brush. Measure ignores these fields. It creates a projection ellipse that fills the
 * composition's whole scene, adds it to the composition's content and returns MeasureResult.All.
 * Process passes the element to the visitor and then calls Exit for it.
 */
using System;

using Obmevel.Report.Projection;
using Obmevel.Graphics;

namespace Obmevel.Report.Shapes
{
	internal class Ellipse: Element, IEllipse
	{
		public Ellipse(Report report)
			: base(report)
		{
		}

		private Graphics.Pen _pen;
		public Graphics.Pen Pen
		{
			get { return _pen; }
			set { _pen = value; }
		}

		private Graphics.Brush _brush;
		public Graphics.Brush Brush
		{
			get { return _brush; }
			set { _brush = value; }
		}

		private float _x;
		public float X
		{
			get { return _x; }
			set { _x = value; }
		}

		private float _y;
		public float Y
		{
			get { return _y; }
			set { _y = value; }
		}

		private float _width;
		public float Width
		{
			get { return _width; }
			set
			{
				// Negative sizes are rejected and zero is allowed. The same rule holds for Height.
				if (value < 0)
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

				_width = value;
			}
		}

		private float _height;
		public float Height
		{
			get { return _height; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

				_height = value;
			}
		}

		private float _angle;
		public float Angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		/// <summary>
		/// The center is the midpoint of the box and does not use Angle. For example, X 10 and
		/// Width 20 give cx 20.
		/// </summary>
		public Point GetCenter()
		{
			float cx = _x + _width / 2;
			float cy = _y + _height / 2;

			return new Point(cx, cy);
		}

		public override MeasureResult Measure(Projection.Composition composition, Graphics.IGraphics graphics)
		{
			Projection.Shapes.Ellipse ellipse = new Obmevel.Report.Projection.Shapes.Ellipse(this);
			ellipse.Parent = composition;
			// The projection takes the scene's bounds, not this element's X, Y, Width or Height.
			ellipse.Left = composition.Scene.Left;
			ellipse.Top = composition.Scene.Top;
			ellipse.Width = composition.Scene.Width;
			ellipse.Height = composition.Scene.Height;
			ellipse.ResetScene();

			composition.Content.Add(ellipse);

			return MeasureResult.All;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
