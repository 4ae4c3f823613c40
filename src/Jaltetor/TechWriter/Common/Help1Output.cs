/*
 * Publishes the documentation as the HTML pages of a Help 1 project, the pages HtmlOutput writes.
 */
namespace Jaltetor.TechWriter.Common
{
	public class Help1Output : HtmlOutput
	{
		public Help1Output()
		{
		}

		public Help1Output( string name, string fileName ) : base( name, fileName )
		{
		}
	}
}
