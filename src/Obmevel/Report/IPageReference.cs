/*
 * Element with the same members as IPageNumber; its reference string is given when it is added.
 */
using Obmevel.Report.Text;

namespace Obmevel.Report
{
    public interface IPageReference
    {
        string Id { get; set; }
        Style Style { get; set; }
        string Template { get; set; }
        Spacings Spacings { get; set; }
        NumberFormat Format { get; set; }
        NumberAlignment Alignment { get; set; }
    }
}
