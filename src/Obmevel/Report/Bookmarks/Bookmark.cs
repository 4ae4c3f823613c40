/*
 * A node in a bookmark tree. It stores a reference string, the caption shown, whether the node
 * starts opened, and its child bookmarks, which start empty.
 */
using System;

namespace Obmevel.Report.Bookmarks
{
    internal class Bookmark: IBookmark
    {
        #region Variables

        private String _reference;
        private String _caption;
        private Boolean _opened;
        private BookmarkCollection _content;

        #endregion

        #region Constructors

        public Bookmark(String reference, String caption, Boolean opened)
        {
            this._reference = reference;
            this._caption = caption;
            this._opened = opened;

            this._content = new BookmarkCollection();
        }

        #endregion

        #region IBookmark Members

        public String Reference
        {
            get { return this._reference; }
        }

        public String Caption
        {
            get { return this._caption; }
        }

        public Boolean Opened
        {
            get { return this._opened; }
        }

        public BookmarkCollection Content
        {
            get { return this._content; }
        }

        /// <summary>
        /// Unlike the constructor, this checks both strings for null. It then appends the new child
        /// to Content and returns it, so the caller can add grandchildren to it in turn.
        /// </summary>
        public IBookmark AddBookmark(String reference, String caption, Boolean opened)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            if (caption == null)
            {
                throw new ArgumentNullException("caption");
            }

            Bookmark bookmark = new Bookmark(reference, caption, opened);
            this._content.Add(bookmark);
            return bookmark;
        }

        #endregion
    }
}
