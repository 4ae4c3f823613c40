/*
 * Bookmark node whose AddBookmark returns an IBookmark, so calls can chain into nested levels.
 */
namespace Obmevel.Report.Bookmarks
{
    public interface IBookmark
    {
        IBookmark AddBookmark(string reference, string caption, bool opened);
    }
}
