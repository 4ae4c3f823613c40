/*
 * Builds a PDF outline tree and writes each node as an indirect object. The node without a parent
 * is written as the outline root. AddBookmark creates a child, adds it to this node's list and
 * registers it with the owning document so that it is written separately. When a node is written,
 * it takes its First and Last links from its own children, its Prev and Next links from its
 * position in the parent's list, and its Count from how many nodes in its subtree are open.
 */
using System;
using System.Collections.Generic;

using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
    internal class Bookmark : Object
    {
        /// <summary>
        /// Null only for the root, and this decides whether Write emits the root dictionary or an
        /// item with Parent and sibling links.
        /// </summary>
        private Bookmark _parent;

		private Destination _destination;
		private string _title;
        private bool _opened;
        /// <summary>
        /// Children in display order: index 0 and the last index become First and Last, and each
        /// child's position gives its Prev and Next.
        /// </summary>
        private BookmarkCollection _content;

        public Bookmark()
        {
            this._content = new BookmarkCollection();
        }

        public Bookmark(Bookmark parent, Destination destination, string title, bool opened)
            : this()
        {
            this._parent = parent;

			this._destination = destination;
			this._title = title;
            this._opened = opened;
        }

        #region Properties

        private bool Opened
        {
            get
            {
                return this._opened;
            }
        }

        private BookmarkCollection Content
        {
            get
            {
                return this._content;
            }
        }

        /// <summary>
        /// Counts the descendants that are visible while this node is expanded, and negates the
        /// total when this node is closed. Example: an open node has a closed child A with two
        /// children and an open child B with one leaf. A counts 1 and B counts 1+1, so the total is
        /// 3. If the node is closed, the result is -3.
        /// </summary>
        private int Count
        {
            get
            {
                int count = 0;

                for (int i = 0, end = this._content.Count; i < end; i++)
                {
                    Bookmark bookmark = this._content[i];

                    if (bookmark.Opened && bookmark.Content.Count != 0)
                        count += bookmark.Count + 1;
                    else
                        count++; // this
                }

                if (!this._opened)
                    count = -count;

                return count;
            }
        }

        #endregion

        public Bookmark AddBookmark(int pageIndex, float x, float y, string title, bool opened)
        {
			Page page = this._document.Pages[pageIndex];

			// PDF page space grows upward from the bottom, so a y measured from the top is flipped
			// against the page height.
			Destination destination = new Destination(page, x, page.Height - y);
            Bookmark bookmark = new Bookmark(this, destination, title, opened);

            this._content.Add(bookmark);
            this._document.Add(bookmark);

            return bookmark;
        }

        #region Write methods

        public override void Write(Writer writer)
        {
            writer.Write(this._id);
            writer.Write(" 0 obj");
            writer.Write('\n');

            Obmevel.PDF.Atoms.Dictionary dictionary = new Obmevel.PDF.Atoms.Dictionary();
            dictionary.WrapBound = 1;

            if (this._parent == null)
                dictionary.Add(new Name("Type"), new Name("Outlines"));
            else
            {
                dictionary.Add(new Name("Parent"), new Reference(this._parent));

                if (this._title != null)
                    dictionary.Add(new Name("Title"), new Obmevel.PDF.Atoms.String(this._title));

                if (this._destination != null)
					dictionary.Add(new Name("Dest"),  this._destination);
            }

            int count1 = this._content.Count;

            if (count1 > 0)
            {
                dictionary.Add(new Name("First"), new Reference(this._content[0]));
                dictionary.Add(new Name("Last"), new Reference(this._content[count1 - 1]));
            }

            int count2 = this.Count;

            if (this._parent != null)
            {
                count1 = this._parent.Content.Count;
                int index = this._parent.Content.IndexOf(this);

                if (index != -1)
                {
                    if (index > 0)
                        dictionary.Add(new Name("Prev"), new Reference(this._parent.Content[index - 1]));
                    if (index < count1 - 1)
                        dictionary.Add(new Name("Next"), new Reference(this._parent.Content[index + 1]));
                }

                if (count2 != 0)
                    dictionary.Add(new Name("Count"), new Integer(count2));
            }
            else
            {
                // The outline root always writes the absolute value of its count.
                if (count2 < 0)
                    count2 = -count2;

                if (count2 != 0)
                    dictionary.Add(new Name("Count"), new Integer(count2));
            }

            dictionary.Write(writer);

            writer.Write('\n');
			writer.Write("endobj");
            writer.Write('\n');
        }

        #endregion
    }
}
