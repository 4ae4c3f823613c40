/*
 * Projects a report ellipse that may be rotated about its own center. GetBounds and Draw both turn
 * the unrotated box through Angle around the center given by the shape, so the reported bounds and
 * the drawn figure agree.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
  internal class Ellipse : Area
  {
    private Obmevel.Report.Shapes.Ellipse _ellipse;

    public Ellipse(Obmevel.Report.Shapes.Ellipse ellipse)
    {
      _ellipse = ellipse;
    }

    public override Obmevel.Graphics.Rectangle GetBounds(Obmevel.Graphics.IGraphics graphics)
    {
      Obmevel.Graphics.Point c = _ellipse.GetCenter();
      
      Obmevel.Graphics.Matrix matrix = new Obmevel.Graphics.Matrix();
      matrix.RotateAt(_ellipse.Angle, c);

      // The bounds are the box around the four rotated corners, which always contains the rotated
      // ellipse. For a 10 by 4 box at a quarter turn, they come out 4 wide and 10 tall.
      Obmevel.Graphics.Point p = matrix.TransformPoint(_ellipse.X, _ellipse.Y);
      Obmevel.Graphics.Rectangle r = new Obmevel.Graphics.Rectangle(p.X, p.Y, 0, 0);

      p = matrix.TransformPoint(_ellipse.X + _ellipse.Width, _ellipse.Y);
      r = r.Union(p.X, p.Y);

      p = matrix.TransformPoint(_ellipse.X + _ellipse.Width, _ellipse.Y + _ellipse.Height);
      r = r.Union(p.X, p.Y);

      p = matrix.TransformPoint(_ellipse.X, _ellipse.Y + _ellipse.Height);
      r = r.Union(p.X, p.Y);

      return r;
    }

    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      if (_width <= 0 || _height <= 0)
        return;

      Obmevel.Graphics.Point c = ClientToView(0, 0);

      float x0 = c.X + _scene.Left;
      float y0 = c.Y + _scene.Top;

      graphics.Pen = _ellipse.Pen;
      graphics.Brush = _ellipse.Brush;

      // With no rotation, the ellipse is drawn directly and no state is saved.
      if (_ellipse.Angle == 0)
      {
        graphics.DrawEllipse(
          x0 + _ellipse.X, y0 + _ellipse.Y,
          _ellipse.Width, _ellipse.Height,
          PaintMode.FillStroke);
      }
      else
      {
        Obmevel.Graphics.Point p = _ellipse.GetCenter();

        // The rotation is applied about the center in view coordinates and undone by RestoreState,
        // so later drawing is not rotated.
        graphics.SaveState();
        graphics.Rotate(x0 + p.X, y0 + p.Y,  _ellipse.Angle);
        graphics.DrawEllipse(
          x0 + _ellipse.X, y0 + _ellipse.Y,
          _ellipse.Width, _ellipse.Height,
          PaintMode.FillStroke);

        graphics.RestoreState();
      }
    }
  }
}
