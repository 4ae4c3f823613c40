/*
 * Handler type for HTML events that carry HtmlEventArgs.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void HtmlEventHandler(
		object s , HtmlEventArgs e);

	public class HtmlEventArgs : System.EventArgs
	{
	}
}
