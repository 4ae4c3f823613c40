/*
 * Handler type for events raised with BeforePasteArgs before a paste.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void BeforePasteHandler
		(object s, BeforePasteArgs e);

	public class BeforePasteArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
