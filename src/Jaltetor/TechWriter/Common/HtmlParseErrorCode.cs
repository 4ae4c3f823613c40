/*
 * Kinds of structural problem that can be reported while parsing HTML.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum HtmlParseErrorCode
	{
		TagNotClosed,
		TagNotOpened,
		CharsetMismatch,
		EndTagNotRequired,
		EndTagInvalidHere
	}
}
