/*
 * Kinds of node that a parsed HTML document can contain.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum HtmlNodeType
	{
		Document,
		Element,
		Comment,
		Text
	}
}
