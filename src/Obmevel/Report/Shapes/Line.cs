/*
 * Straight line shape element from (X1, Y1) to (X2, Y2) drawn with Pen. Measure wraps it in a
 * projection area sized to the composition's whole scene, resets that area's scene and adds it to
 * the content.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Line:Element
		,ILine
	{
		private Pen	_pen;
		private float _x1;
		private float _y1;
		private float _x2;
		private float _y2;

		public Line(Report report):base(report)
		{
		}

//  internal::ILine interface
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

		/// <summary>
		/// Endpoints are stored without range checks and may lie anywhere, including reversed or
		/// equal points.
		/// </summary>
		public float X1
		{
			get
			{
				return _x1;
			}
			set
			{
				_x1=value;
			}
		}  

		public float Y1
		{
			get
			{
				return _y1;
			}
			set
			{
				_y1=value;
			}
		}  

		public float X2
		{
			get
			{
				return _x2;
			}
			set
			{
				_x2=value;
			}
		}  

		public float Y2
		{
			get
			{
				return _y2;
			}
			set
			{
				_y2=value;
			}
		}  

//  internal::Element implementation
		public override MeasureResult Measure(Composition composition,Graphics.IGraphics graphics)
		{
			Projection.Shapes.Line area=new Projection.Shapes.Line(this);

			area.Parent=composition;
			area.Left=composition.Scene.Left;
			area.Top=composition.Scene.Top;
			area.Width=composition.Scene.Width;
			area.Height=composition.Scene.Height;

			area.ResetScene();

			composition.Content.Add(area);

			// All is returned unconditionally, since the area is always added in full.
			return MeasureResult.All;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
