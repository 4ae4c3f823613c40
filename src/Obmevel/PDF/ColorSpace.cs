/*
 * Colour models for PDF output: gray, RGB or CMYK.
 */
namespace Obmevel.PDF
{
    internal enum ColorSpace
    {
        Gray,
        RGB,
        CMYK
    }
}
