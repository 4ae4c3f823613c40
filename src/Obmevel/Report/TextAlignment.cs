/*
 * Paragraph alignment, adding Justify to left, center and right.
 */
namespace Obmevel.Report
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }
}
