/*
 * Each value is a distinct power of two, so several can be combined bitwise.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum HtmlElementFlag
	{
		CData        = 0x01,
		Empty        = 0x02,
		Closed       = 0x04,
		CanOverlap   = 0x08
	}
}
