/*
 * Draws a bitmap stretched to fill the area's scene; nothing is drawn when either the area or the
 * image has no positive width or height.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Image
{
    internal class Image : Area
    {
        private Graphics.Image _image;

        public Image(Graphics.Image image)
        {
            _image = image;
        }

        public override void Draw(IGraphics graphics)
        {
            if (_width <= 0 || _height <= 0)
                return;

            if (_image.Width <= 0 || _image.Height <= 0)
                return;

            Point point = ClientToView(0.0F, 0.0F);
            // Position and size come from the scene, not from the area's full width and height, so
            // the image fills only the scene.
            float x = point.X + _scene.Left;
            float y = point.Y + _scene.Top;
            float width = _scene.Width;
            float height = _scene.Height;

            graphics.DrawImage(_image, x, y, width, height);
        }
    }
}
