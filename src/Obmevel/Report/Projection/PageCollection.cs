/*
 * Typed List of Page objects with no added members.
 */
namespace Obmevel.Report.Projection
{
	internal class PageCollection : System.Collections.Generic.List<Page>
	{
		public PageCollection()
		{
		}
	}
}
