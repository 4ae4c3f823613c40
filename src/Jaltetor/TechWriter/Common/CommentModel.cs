/*
 * Lists the formats in which a comment's text can be written.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum CommentModel
	{
		PlainText,
		Html,
		JavaDoc,
		XmlComments,
		HtmlEncoded
	}
}
