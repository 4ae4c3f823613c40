/*
 * Stands in for a report label inside a drawing area. It measures the label's axis-aligned bounds
 * after rotation and draws the text at the area's view position. Both methods rotate around the
 * label's own X, Y point, so the measured box matches the drawn text.
 */
using Obmevel.Graphics;
using Obmevel.Report.Shapes;
using Rectangle = Obmevel.Graphics.Rectangle;

namespace Obmevel.Report.Projection.Shapes
{
    internal class Label: Area
    {
        private Obmevel.Report.Shapes.Label _label;
        public Label(Obmevel.Report.Shapes.Label label)
        {
            _label = label;
        }
        public override Rectangle GetBounds(IGraphics graphics)
        {
            // Empty or null text gives a zero-size box at the anchor, and Draw likewise draws
            // nothing.
            if (string.IsNullOrEmpty(_label.Text))
            {
                return new Rectangle(_label.X, _label.Y, 0, 0);
            }
            graphics.Font = _label.Font;
            float w = graphics.StringWidth(_label.Text);
            float h = graphics.FontMetrics.Height;
            Matrix matrix = new Matrix();
            matrix.RotateAt(_label.Angle, new Point(_label.X, _label.Y));
            // The anchor is the rotation pivot and stays put, so it starts the box and only the
            // other three corners are transformed. At angle 0 the result spans X to X + w and Y to
            // Y + h.
            Rectangle rect = new Rectangle(_label.X, _label.Y, 0, 0);
            Point point1 = matrix.TransformPoint(_label.X + w, _label.Y);
            rect = rect.Union(point1.X, point1.Y);
            Point point2 = matrix.TransformPoint(_label.X + w, _label.Y + h);
            rect = rect.Union(point2.X, point2.Y);
            Point point3 = matrix.TransformPoint(_label.X, _label.Y + h);
            rect = rect.Union(point3.X, point3.Y);
            return rect;
        }
        public override void Draw(IGraphics graphics)
        {
            if (_width <= 0 || _height <= 0 || string.IsNullOrEmpty(_label.Text)) return;
            Point p = ClientToView(0, 0);
            float x = p.X + _scene.Left, y = p.Y + _scene.Top;
            graphics.Font = _label.Font;
            graphics.Brush = _label.Brush;
            if (_label.Angle == 0)
            {
                graphics.DrawString(x + _label.X, y + _label.Y, _label.Text);
            }
            else
            {
                // Save and restore keep the rotation from carrying over to later drawing.
                graphics.SaveState();
                graphics.Rotate(x + _label.X, y + _label.Y, _label.Angle);
                graphics.DrawString(x + _label.X, y + _label.Y, _label.Text);
                graphics.RestoreState();
            }
        }
    }
}
