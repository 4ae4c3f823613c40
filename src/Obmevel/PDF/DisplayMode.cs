/*
 * How a PDF opens: default, with bookmarks, thumbnails, or full screen.
 */
namespace Obmevel.PDF
{
    internal enum DisplayMode
    {
        Default,
        Bookmarks,
        Thumbnails,
        FullScreen
    }
}
