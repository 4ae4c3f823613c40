/*
 * Node in a tree of XPS document bookmarks; the root is made with only the document, and children
 * are created through AddBookmark with a title and a target on a page.
 */
namespace Obmevel.XPS {
    internal class Bookmark {
        private Document _document;
        private Bookmark _parent;
        private string _title;
        private Target _target;
        private BookmarkCollection _content;

        public Bookmark(Document document) {
            _document = document;
            _content = new BookmarkCollection();
        }

        public Bookmark(Document document, Bookmark parent, string title, Target target) : this(document) {
            _parent = parent;
            _title = title;
            _target = target;
        }

        public string Title {
            get { return _title; }
        }

        public Target Target {
            get { return _target; }
        }

        public BookmarkCollection Content {
            get { return _content; }
        }

        /// <summary>
        /// Looks the page up by index in the document, asks it for a target at x and y, and appends
        /// the new child after the existing ones with this node as its parent.
        /// </summary>
        public Bookmark AddBookmark(int pageIndex, float x, float y, string title) {
            Page page = _document.Pages[pageIndex];
            Bookmark bookmark = new Bookmark(_document, this, title, page.GetTarget(x, y));
            _content.Add(bookmark);
            return bookmark;
        }
    }
}
