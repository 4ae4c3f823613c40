/*
 * Horizontal placement: left, center or right.
 */
namespace Obmevel.Report
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}
