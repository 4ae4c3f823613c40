/*
 * Writes a PDF explicit destination array for a page. It holds an indirect reference to the page,
 * then /XYZ with the left and top coordinates, then a zoom of 0, which PDF readers treat as
 * keeping the current zoom.
 */
using System;
using Obmevel.PDF;

namespace Obmevel.PDF.Atoms
{
    internal class Destination: IAtom
    {
        #region Variables

        private Page _page;

        private Single _left;
        private Single _top;

        #endregion

        #region Constructors

        public Destination(Page page, Single left, Single top)
        {
            this._page = page;

            this._left = left;
            this._top = top;
        }

        #endregion

        #region IAtom Members

        public void Write(Writer writer)
        {
            writer.Write("[ ");
            Reference r = new Reference(this._page);
            r.Write(writer);
            writer.Write(" /XYZ ");
            writer.Write(this._left);
            writer.Write(" ");
            writer.Write(this._top);
            writer.Write(" ");
            writer.Write(0);
            writer.Write(" ]");
        }

        #endregion
    }
}
