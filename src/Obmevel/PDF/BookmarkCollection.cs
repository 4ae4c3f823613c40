/*
 * A List of Bookmark objects under its own type name, adding no members.
 */
using System.Collections.Generic;

namespace Obmevel.PDF
{
	internal class BookmarkCollection : List<Bookmark>
	{
	}
}
