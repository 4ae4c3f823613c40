/*
 * Projects a polyline element onto a page area. GetBounds finds the box enclosing its points. Draw
 * moves every point by the area's view position plus its scene offset and strokes them with the
 * element's pen.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
	internal class Polyline: Area
	{
		public Polyline(Obmevel.Report.Shapes.Polyline polyline)
		{
			_polyline = polyline;
		}

		private Obmevel.Report.Shapes.Polyline _polyline;
		
		public override Rectangle GetBounds(IGraphics graphics)
		{
			int count = _polyline.Points.Count;

			// An empty polyline has a zero rectangle at the origin.
			if (count == 0)
				return new Rectangle(0, 0, 0, 0);

			// The box starts as a zero-size rectangle at the first point and grows by union with
			// each later point.
			Rectangle rectangle = new Rectangle(_polyline.Points[0].X, _polyline.Points[0].Y, 0, 0);

			for (int i = 1; i < count; i++)
			{
				Point point = _polyline.Points[i];
				rectangle = rectangle.Union(point.X, point.Y);
			}

			return rectangle;
		}

		public override void Draw(IGraphics graphics)
		{
			// Nothing is drawn when the projection area has no positive width or height, whatever
			// the points are.
			if (_width <= 0 || _height <= 0)
				return;

			Point visible = ClientToView(0, 0);

			// Points are relative to the scene's top-left in view coordinates. With a view origin
			// at x 5 and a scene left of 10, a point at x 2 is drawn at 17.
			float left = visible.X + _scene.Left;
			float top = visible.Y + _scene.Top;

			int count = _polyline.Points.Count;
			PointCollection points = new PointCollection();
			for (int i = 0; i < count; i++)
			{
				Point point = _polyline.Points[i];
				points.Add(left + point.X, top + point.Y);
			}

			graphics.Pen = _polyline.Pen;
			graphics.DrawLines(points);
		}
	}
}
