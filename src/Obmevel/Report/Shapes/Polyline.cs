/*
 * Polyline shape element holding a pen and its points. Measure adds a projection area spanning the
 * composition's whole scene to its content and always reports All, and Process passes the element
 * to a visitor.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

using System;

namespace Obmevel.Report.Shapes
{
	internal class Polyline:Element
		,IPolyline
	{
		private Pen	_pen;
		private PointCollection _points;

		public Polyline(Report report):base(report)
		{
		}

//  internal::IPolyline interface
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

		public PointCollection Points
		{
			get
			{
				return _points;
			}
			set
			{
				// Points must hold at least two points; until the setter runs, Points is null.
				if (value==null)
					throw new ArgumentNullException();

				if (value.Count<2)
					throw new ArgumentOutOfRangeException(null,"[2, ...]");

				_points=value;
			}
		}

//  internal::Element implementation
		public override MeasureResult Measure(Composition composition,Graphics.IGraphics graphics)
		{
			Projection.Shapes.Polyline area=new Projection.Shapes.Polyline(this);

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
			// Exit is called straight after Process, with nothing visited in between.
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
