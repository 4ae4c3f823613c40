/*
 * Line dash patterns, from a solid stroke to repeated dashes and dots.
 */
namespace Obmevel.Graphics
{
    public enum DashStyle
    {
        Solid,
        Dash,
        DashDot,
        DashDotDot,
        Dot
    }
}
