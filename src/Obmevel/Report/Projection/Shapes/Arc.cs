/*
 * Places a report arc on the page. GetBounds rotates the four corners of the arc's box by its
 * Angle about the arc's center and returns the upright rectangle enclosing them, which covers the
 * whole rotated box rather than just the curve. Draw converts the client origin to page
 * coordinates, adds the scene offset and strokes the arc, rotating about the same center when
 * Angle is not zero.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
	internal class Arc : Area
	{
		#region Variables

		private Obmevel.Report.Shapes.Arc _arc;

		#endregion
		#region Methods

		public Arc(Obmevel.Report.Shapes.Arc arc)
		{
			_arc = arc;
		}
		#endregion

		#region Events

		public override Rectangle GetBounds(IGraphics graphics)
		{
			Point center = _arc.GetCenter();

			Matrix matrix = new Matrix();
			matrix.RotateAt(_arc.Angle, center);

			Point point = matrix.TransformPoint(_arc.X, _arc.Y);
			// Starts as a zero-size rectangle at the first corner and grows with each of the other
			// three; with Angle 0 the result is the arc's own box.
			Rectangle bounds = new Rectangle(point.X, point.Y, 0, 0);

			point = matrix.TransformPoint(_arc.X + _arc.Width, _arc.Y);
			bounds = bounds.Union(point.X, point.Y);
			point = matrix.TransformPoint(_arc.X + _arc.Width, _arc.Y + _arc.Height);
			bounds = bounds.Union(point.X, point.Y);
			point = matrix.TransformPoint(_arc.X, _arc.Y + _arc.Height);
			bounds = bounds.Union(point.X, point.Y);

			return bounds;
		}

		public override void Draw(IGraphics graphics)
		{
			// validate on zero size
			if (_width <= 0 || _height <= 0)
			{
				return;
			}

			// The scene offset is added to the view position, so the arc's X and Y are offsets
			// within the scene, not page positions.
			Point view = ClientToView(0, 0);
			float x = view.X + _scene.Left;
			float y = view.Y + _scene.Top;

			graphics.Pen = _arc.Pen;

			// Without rotation the arc is drawn directly, skipping the save and restore of
			// graphics state.
			if (_arc.Angle == 0)
			{
				graphics.DrawArc(x + _arc.X, y + _arc.Y, _arc.Width, _arc.Height, _arc.StartAngle, _arc.EndAngle, PaintMode.Stroke);
				return;
			}

			Point center = _arc.GetCenter();

			// Saving and restoring around the rotation keeps it confined to this arc and away from
			// anything drawn afterward.
			graphics.SaveState();
			graphics.Rotate(x + center.X, y + center.Y, _arc.Angle);
			graphics.DrawArc(x + _arc.X, y + _arc.Y, _arc.Width, _arc.Height, _arc.StartAngle, _arc.EndAngle, PaintMode.Stroke);
			graphics.RestoreState();
		}
		#endregion
	}
}
