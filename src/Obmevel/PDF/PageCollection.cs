/*
 * Serializes a list of pages as the PDF page tree node, an indirect object numbered by Id with
 * generation 0. Write builds a dictionary with /Type /Pages, a /Kids array holding one reference
 * per page in list order, and /Count equal to the number of pages in the list. It then closes the
 * object with endobj.
 */
using Obmevel.PDF.Atoms;
using System;
using System.Collections.Generic;

namespace Obmevel.PDF
{
    internal class PageCollection : List<Page>, IObject, IAtom
    {
        #region Variables

        private Document _document;
        private Int32 _id;

        #endregion

        #region IObject Members

        public Document Document
        {
            get { return _document; }
            set { _document = value; }
        }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public void AddNotify()
        {
        }

        public void Write(Writer writer)
        {
            writer.Write(this._id);
            writer.Write(" 0 obj");
            writer.Write((Byte)0x0A);

            Dictionary dic = new Dictionary();
            dic.WrapBound = 1;

            dic.Add(new Name("Type"), new Name("Pages"));

            Obmevel.PDF.Atoms.Array kids = new Obmevel.PDF.Atoms.Array();
            kids.WrapBound = 16;
            foreach (Page page in this)
            {
                kids.Add(new Reference(page));
            }
            dic.Add(new Name("Kids"), kids);
            // Count comes from this list, so a page is counted only once it has been added here.
            dic.Add(new Name("Count"), new Integer(this.Count));

            dic.Write(writer);
            writer.Write((Byte)0x0A);

            writer.Write("endobj");
            writer.Write((Byte)0x0A);
        }

        #endregion
    }
}
