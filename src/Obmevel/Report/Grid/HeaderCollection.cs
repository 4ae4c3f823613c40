/*
 * Typed List of Header objects with no added members.
 */
namespace Obmevel.Report.Grid
{
	internal class HeaderCollection : System.Collections.Generic.List<Header>
	{
		public HeaderCollection()
		{
		}
	}
}
