/*
 * End styles for stroked lines: flat, round or square.
 */
namespace Obmevel.Graphics
{
    public enum LineCap
    {
        Flat,
        Round,
        Square
    }
}
