/*
 * Fields of the single-page wrapper: the report it came from and its laid-out page.
 */
namespace Obmevel.Report
{
    public partial class Report
    {
        private partial class Page
        {
            private Report _report;
            private Projection.Page _page;
        }
    }
}
