/*
 * Lays out and draws a report polygon. Bounds come from the points' own coordinates. Drawing
 * shifts every point by the area's view position plus the scene origin, then fills and strokes
 * with the shape's pen and brush.
 */
using Obmevel.Graphics;
using Obmevel.Report.Shapes;
using Rectangle = Obmevel.Graphics.Rectangle;

namespace Obmevel.Report.Projection.Shapes
{
	internal class Polygon : Area
	{
		private Obmevel.Report.Shapes.Polygon _polygon;

		public Polygon(Obmevel.Report.Shapes.Polygon polygon)
		{
			_polygon = polygon;
		}

		public override Rectangle GetBounds(IGraphics graphics)
		{
			int count =  _polygon.Points.Count;
			
			if(count == 0)
			{
				return new Rectangle(0, 0, 0, 0);
			}

			// Bounds start as a zero-size rectangle at the first point and grow by union with each
			// following point.
			Rectangle bounds = new Rectangle(_polygon.Points[0].X, _polygon.Points[0].Y, 0, 0);

			for(int i = 1; i < count; i++)
			{
				Point point =_polygon.Points[i];
				bounds = bounds.Union(point.X, point.Y);
			}

			return bounds;
		}

		public override void Draw(IGraphics graphics)
		{
			// Nothing is drawn when the area lacks a positive width or height, whatever the points
			// are.
			if(_width <= 0 || _height <= 0)
			{
				return;
			}

			Point lt = this.ClientToView(0, 0);
			
			float x = lt.X + _scene.Left;
			float y = lt.Y + _scene.Top;

			int count =  _polygon.Points.Count;
			PointCollection points = new PointCollection();

			for(int i = 0; i < count; i++)
			{
				Point point = _polygon.Points[i];
				// Shifted points go into a new collection, so the shape's own points keep their
				// coordinates.
				points.Add(x + point.X, y + point.Y);
			}

			graphics.Pen = _polygon.Pen;
			graphics.Brush = _polygon.Brush;
			graphics.DrawPolygon(points, PaintMode.FillStroke);
		}
	}
}
