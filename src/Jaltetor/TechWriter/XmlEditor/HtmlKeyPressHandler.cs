/*
 * Handler type for key presses that carry HtmlKeyPressEventArgs.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void HtmlKeyPressHandler(
		object sender, 
		HtmlKeyPressEventArgs e);

	public class HtmlKeyPressEventArgs : System.EventArgs
	{
	}
}
