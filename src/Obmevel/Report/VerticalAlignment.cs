/*
 * Vertical placement: top, middle or bottom.
 */
namespace Obmevel.Report
{
    public enum VerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }
}
