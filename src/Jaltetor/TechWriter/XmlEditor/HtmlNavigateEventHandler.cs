/*
 * Handler type for navigation events that carry HtmlNavigateEventArgs.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void HtmlNavigateEventHandler(
		object s, 
		HtmlNavigateEventArgs e);

	public class HtmlNavigateEventArgs : System.EventArgs
	{
	}
}
