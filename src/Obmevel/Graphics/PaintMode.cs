/*
 * Whether a shape is filled, stroked, both, or used as a clip.
 */
namespace Obmevel.Graphics
{
    public enum PaintMode
    {
        Fill,
        Stroke,
        FillStroke,
        Clip
    }
}
