/*
 * A typed list of Bookmark objects that adds no behaviour of its own.
 */
using System.Collections.Generic;

namespace Obmevel.XPS
{
internal class BookmarkCollection : List<Bookmark>
{
	public BookmarkCollection()
	{
	}
}
}
