/*
 * Projects a report rectangle, square or with rounded corners, that may be rotated about its own
 * center, the same way as the ellipse. Named Box so that the sibling areas' Rectangle stays the
 * Graphics.Rectangle.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
  internal class Box : Area
  {
    private Obmevel.Report.Shapes.Rectangle _rectangle;

    public Box(Obmevel.Report.Shapes.Rectangle rectangle)
    {
      _rectangle = rectangle;
    }

    /// <summary>
    /// Rotates the four corners about the rectangle's center by Angle and returns the smallest
    /// axis-aligned rectangle holding them. At angle 0 this is the rectangle itself. A 10 by 4
    /// rectangle turned 90 degrees gives 4 by 10 around the same center.
    /// </summary>
    public override Obmevel.Graphics.Rectangle GetBounds(Obmevel.Graphics.IGraphics graphics)
    {
      Obmevel.Graphics.Point c = _rectangle.GetCenter();
      
      Obmevel.Graphics.Matrix matrix = new Obmevel.Graphics.Matrix();
      matrix.RotateAt(_rectangle.Angle, c);

      Obmevel.Graphics.Point p = matrix.TransformPoint(_rectangle.X, _rectangle.Y);
      // The first corner seeds a zero-size rectangle, which each Union then widens to take in the
      // next corner.
      Obmevel.Graphics.Rectangle r = new Obmevel.Graphics.Rectangle(p.X, p.Y, 0, 0);

      p = matrix.TransformPoint(_rectangle.X + _rectangle.Width, _rectangle.Y);
      r = r.Union(p.X, p.Y);

      p = matrix.TransformPoint(_rectangle.X + _rectangle.Width, _rectangle.Y + _rectangle.Height);
      r = r.Union(p.X, p.Y);

      p = matrix.TransformPoint(_rectangle.X, _rectangle.Y + _rectangle.Height);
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

      graphics.Pen = _rectangle.Pen;
      graphics.Brush = _rectangle.Brush;

      // An unrotated rectangle is drawn directly, without saving, rotating and restoring the
      // graphics state.
      if (_rectangle.Angle == 0)
      {
        DrawRectangle(graphics, x0, y0);
      }
      else
      {
        // The center is in the rectangle's own coordinates, so the scene origin is added before
        // rotating. That keeps the turn about the same point DrawRectangle draws around.
        Obmevel.Graphics.Point p = _rectangle.GetCenter();

        graphics.SaveState();
        graphics.Rotate(x0 + p.X, y0 + p.Y,  _rectangle.Angle);
        DrawRectangle(graphics, x0, y0);

        graphics.RestoreState();
      }
    }

    private void DrawRectangle(Obmevel.Graphics.IGraphics graphics, float x0, float y0)
    {
      // A positive Radius gives rounded corners, passed as corner ellipse sizes of twice the
      // radius. A radius of zero or less gives square corners. Both shapes are filled and stroked
      // with the brush and pen set in Draw.
      if (_rectangle.Radius > 0)
        graphics.DrawRoundRect(
          x0 + _rectangle.X, y0 + _rectangle.Y,
          _rectangle.Width, _rectangle.Height,
          2 * _rectangle.Radius, 2 * _rectangle.Radius,
          PaintMode.FillStroke);
      else
        graphics.DrawRectangle(
          x0 + _rectangle.X, y0 + _rectangle.Y,
          _rectangle.Width, _rectangle.Height,
          PaintMode.FillStroke);
    }
  }
}
