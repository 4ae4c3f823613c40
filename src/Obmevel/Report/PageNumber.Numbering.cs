/*
 * Page number element with a style, a template, a number format and an alignment; IPageReference
 * uses the same NumberFormat and NumberAlignment.
 */
using Obmevel.Report.Text;

namespace Obmevel.Report
{
    public enum NumberFormat
    {
        Decimal,
        SmallLetters,
        BigLetters,
        SmallRoman,
        BigRoman
    }

    public enum NumberAlignment
    {
        Left,
        Center,
        Right
    }

    public interface IPageNumber
    {
        string Id { get; set; }
        Style Style { get; set; }
        string Template { get; set; }
        Spacings Spacings { get; set; }
        NumberFormat Format { get; set; }
        NumberAlignment Alignment { get; set; }
    }
}
