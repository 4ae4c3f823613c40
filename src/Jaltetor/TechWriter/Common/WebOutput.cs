/*
 * Publishes the documentation as linked web pages, the pages HtmlOutput writes.
 */
namespace Jaltetor.TechWriter.Common
{
	public class WebOutput : HtmlOutput
	{
		public WebOutput()
		{
		}

		public WebOutput( string name, string fileName ) : base( name, fileName )
		{
		}
	}
}
