/*
 * Typed List of Footer objects with no added members.
 */
namespace Obmevel.Report.Grid
{
	internal class FooterCollection : System.Collections.Generic.List<Footer>
	{
		public FooterCollection()
		{
		}
	}
}
