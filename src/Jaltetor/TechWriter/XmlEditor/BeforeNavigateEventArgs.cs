/*
 * Handler type for events raised with a BeforeNavigateEventArgs.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void BeforeNavigateEventHandler(
		object s, BeforeNavigateEventArgs e);

	public class BeforeNavigateEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>The address of the link clicked.</summary>
		public string Url;

		public BeforeNavigateEventArgs(string url)
		{
			Url = url;
		}
	}
}
