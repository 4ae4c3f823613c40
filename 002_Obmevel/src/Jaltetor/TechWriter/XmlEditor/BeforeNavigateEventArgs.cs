/*
 * Handler type for events raised with a BeforeNavigateEventArgs.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public delegate void BeforeNavigateEventHandler(
		object s, BeforeNavigateEventArgs e);

}
