/*
 * Callback contract for custom drawing into a given rectangle on a graphics surface.
 */
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public interface IDrawing
    {
        void OnDraw(IGraphics graphics, float x, float y, float width, float height);
    }
}
