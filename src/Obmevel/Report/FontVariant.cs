/*
 * Vertical text position: normal, subscript or superscript.
 */
namespace Obmevel.Report
{
    public enum FontVariant
    {
        Normal,
        Subscript,
        Superscript
    }
}
