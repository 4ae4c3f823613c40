/*
 * A report polygon element with a pen, a brush and at least three points. Measure wraps it in a
 * projection shape that fills the composition's whole scene, adds that shape to the composition's
 * content and reports the element as fully placed, so it is never split. Process lets a visitor
 * enter it and then exit at once.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Polygon : Element, IPolygon
	{
		#region Variables

		private Pen _pen;
		private Brush _brush;
		private PointCollection _points;

		#endregion
		#region Methods

		public Polygon(Report report)
			: base(report)
		{
		}

		#region Events

		public override MeasureResult Measure(Composition composition, IGraphics graphics)
		{
			Projection.Shapes.Polygon shape = new Projection.Shapes.Polygon(this);

			// The shape takes the full area of the scene rather than a size derived from the
			// points.
			shape.Parent = composition;
			shape.Left = composition.Scene.Left;
			shape.Top = composition.Scene.Top;
			shape.Width = composition.Scene.Width;
			shape.Height = composition.Scene.Height;

			shape.ResetScene();

			composition.Content.Add(shape);

			return MeasureResult.All;
		}

		#endregion
		#endregion
		#region IVisitable Members

		/// <summary>
		/// No children are visited between Process and Exit.
		/// </summary>
		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
		#endregion
		#region IPolygon Members

		/// <summary>
		/// Pen and Brush accept null without any check.
		/// </summary>
		public Pen Pen
		{
			get { return _pen; }
			set { _pen = value; }
		}

		public Brush Brush
		{
			get { return _brush; }
			set { _brush = value; }
		}

		public PointCollection Points
		{
			get { return _points; }
			// Null throws, and fewer than three points throws ArgumentOutOfRangeException; until
			// this is set, Points returns null.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.Count < 3)
				{
					throw new ArgumentOutOfRangeException(null, "[3, ...]");
				}
				_points = value;
			}
		}
		#endregion
	}
}
