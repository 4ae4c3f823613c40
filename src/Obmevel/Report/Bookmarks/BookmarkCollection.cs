/*
 * Plain list of bookmarks with no added behavior.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Bookmarks
{
	internal class BookmarkCollection:List<Bookmark>
	{
		public BookmarkCollection()
		{
		}
	}
}
