/*
 * Pie shape element: an arc closed through the center of its bounding rectangle, with a pen and
 * a brush. During layout, Measure adds a projection area covering the whole current scene, and
 * Process hands the element to a visitor.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Shapes
{
	internal class Pie:Arc
		,IPie
	{
		private Brush	_brush;

		public Pie(Report report):base(report)
		{
		}

//  internal::IPie interface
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
