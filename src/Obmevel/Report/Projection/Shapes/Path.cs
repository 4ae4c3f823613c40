/*
 * Projects a report path shape onto the page. Bounds come straight from the path data, and Draw
 * replays its commands through IGraphics with the shape's pen and brush in FillStroke mode.
 */
namespace Obmevel.Report.Projection.Shapes
{
	internal class Path : Area
	{
		private Obmevel.Report.Shapes.Path _path;

		public Path(Obmevel.Report.Shapes.Path path)
		{
			_path = path;
		}

		public override Obmevel.Graphics.Rectangle GetBounds(Obmevel.Graphics.IGraphics graphics)
		{
			return _path.Data.GetBounds();
		}

		public override void Draw(Obmevel.Graphics.IGraphics graphics)
		{
			// A zero or negative size skips drawing entirely, with no StartShape call.
			if (_width <= 0 || _height <= 0)
			{
				return;
			}
			// Every point is shifted by the view position of the area's origin plus the scene's
			// left and top. For example, origin view (10, 20) with the scene at (5, 5) moves point
			// (1, 1) to (16, 26).
			Obmevel.Graphics.Point point = ClientToView(0, 0);
			float left = point.X + _scene.Left;
			float top = point.Y + _scene.Top;
			graphics.Pen = _path.Pen;
			graphics.Brush = _path.Brush;
			graphics.StartShape(Obmevel.Graphics.PaintMode.FillStroke);
			foreach (Obmevel.Graphics.Path.ICommand command in _path.Data.Commands)
			{
				switch (command.Type)
				{
				case Obmevel.Graphics.Path.CommandType.MoveTo:
				{
					Obmevel.Graphics.Path.MoveToCommand cmd = (Obmevel.Graphics.Path.MoveToCommand)command;
					graphics.MoveTo(left + cmd.X, top + cmd.Y);
					}
					break;
				case Obmevel.Graphics.Path.CommandType.LineTo:
				{
					Obmevel.Graphics.Path.LineToCommand cmd = (Obmevel.Graphics.Path.LineToCommand)command;
					graphics.LineTo(left + cmd.X, top + cmd.Y);
					}
					break;
				case Obmevel.Graphics.Path.CommandType.CurveTo:
				{
					Obmevel.Graphics.Path.CurveToCommand cmd = (Obmevel.Graphics.Path.CurveToCommand)command;
					graphics.CurveTo(left + cmd.X1, top + cmd.Y1, left + cmd.X2, top + cmd.Y2, left + cmd.X3, top + cmd.Y3);
					}
					break;
				case Obmevel.Graphics.Path.CommandType.ClosePath:
					graphics.ClosePath();
					break;
				}
			}
			graphics.EndShape();
		}
	}
}
