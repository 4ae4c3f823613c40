/*
 * Mutable holder of a target page and an x/y position on it. The parameterless constructor leaves
 * the page null and both coordinates 0, to be filled in through the setters.
 */
using System;

namespace Obmevel.Report.Projection
{
    internal class Destination
    {
        #region Variables

        private Page _page;

        private Single _x;
        private Single _y;

        #endregion

        #region Constructors

        public Destination()
        {
        }

        public Destination(Page page, Single x, Single y)
        {
            this._page = page;

            this._x = x;
            this._y = y;
        }

        #endregion

        #region Public properties

        public Page Page
        {
            get { return this._page; }
            set { this._page = value; }
        }

        public Single X
        {
            get { return this._x; }
            set { this._x = value; }
        }

        public Single Y
        {
            get { return this._y; }
            set { this._y = value; }
        }

        #endregion
    }
}
