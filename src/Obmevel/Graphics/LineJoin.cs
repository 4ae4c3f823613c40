/*
 * Styles for joining stroked segments: miter, round or bevel.
 */
namespace Obmevel.Graphics
{
    public enum LineJoin
    {
        Miter,
        Round,
        Bevel
    }
}
