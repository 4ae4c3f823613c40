/*
 * Places a report pie shape in a scene. It reports an axis-aligned bounding box that allows for
 * the shape's rotation, and it draws the pie at the scene offset, rotating around the shape's
 * center when the angle is not zero.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
	internal class Pie : Area
	{
		private Obmevel.Report.Shapes.Pie _pie;

		public Pie(Obmevel.Report.Shapes.Pie pie)
		{
			this._pie = pie;
		}

		public override Rectangle GetBounds(IGraphics graphics)
		{
			Point center = this._pie.GetCenter();

			Obmevel.Graphics.Matrix matrix = new Obmevel.Graphics.Matrix();
			matrix.RotateAt(this._pie.Angle, center);

			// The four corners of the pie rectangle are rotated about its center and joined, so
			// the box encloses the rotated rectangle. At angle 0 the box equals the rectangle
			// itself.
			Point p = matrix.TransformPoint(this._pie.X, this._pie.Y);
			Rectangle bounds = new Rectangle(p.X, p.Y, 0, 0);

			p = matrix.TransformPoint(this._pie.X + this._pie.Width, this._pie.Y);
			bounds = bounds.Union(p.X, p.Y);

			p = matrix.TransformPoint(this._pie.X + this._pie.Width, this._pie.Y + this._pie.Height);
			bounds = bounds.Union(p.X, p.Y);

			p = matrix.TransformPoint(this._pie.X, this._pie.Y + this._pie.Height);
			bounds = bounds.Union(p.X, p.Y);

			return bounds;
		}

		public override void Draw(IGraphics graphics)
		{
			if (this._width <= 0 || this._height <= 0)
				return;

			Point p = this.ClientToView(0.0f, 0.0f);
			// The client origin in view coordinates plus the scene offset gives the absolute base
			// that the shape's X and Y are added to.
			float left = p.X + this._scene.Left;
			float top = p.Y + this._scene.Top;

			graphics.Pen = this._pie.Pen;
			graphics.Brush = this._pie.Brush;

            if (this._pie.Angle == 0)
                graphics.DrawPie(left + this._pie.X, top + this._pie.Y, this._pie.Width, this._pie.Height, this._pie.StartAngle, this._pie.EndAngle, PaintMode.FillStroke);
            else
            {
                Point center = this._pie.GetCenter();

                // Saving and restoring the state keeps the rotation on this pie only, so later
                // drawing is not rotated.
                graphics.SaveState();
                graphics.Rotate(left + center.X, top + center.Y, this._pie.Angle);
                graphics.DrawPie(left + this._pie.X, top + this._pie.Y, this._pie.Width, this._pie.Height, this._pie.StartAngle, this._pie.EndAngle, PaintMode.FillStroke);
                graphics.RestoreState();
            }
		}
	}
}
