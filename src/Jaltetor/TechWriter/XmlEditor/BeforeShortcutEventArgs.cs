/*
 * Handler type whose sender is typed as the XmlEditorControl itself rather than object.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void BeforeShortcutEventHandler(
		XmlEditorControl h, 
		BeforeShortcutEventArgs e);

	public class BeforeShortcutEventArgs : System.ComponentModel.CancelEventArgs
	{
	}
}
