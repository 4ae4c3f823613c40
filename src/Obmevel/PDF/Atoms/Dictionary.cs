/*
 * Holds a PDF dictionary as an ordered list of key and value atoms and writes them in insertion
 * order. Add appends without checking for duplicate keys.
 */
namespace Obmevel.PDF.Atoms
{
    using System.Collections.Generic;

    internal partial class Dictionary
        : List<Dictionary.Entry>, IAtom
    {
        private int _wrapBound;

        // PUBLIC
        public int WrapBound
        {
            get
            {
                return _wrapBound;
            }
            set
            {
                _wrapBound = value;
            }
        }

        public void Add(Name key, IAtom value)
        {
            base.Add(new Entry(key, value));
        }

        /// <summary>
        /// WrapBound sets how many entries go on each line. A value of 1 puts &lt;&lt; and each
        /// entry on its own line, a value n above 1 breaks after every n-th entry with spaces
        /// between the rest, and 0 or less writes everything on one line. Example: WrapBound 2 with
        /// entries A, B, C gives &lt;&lt; A B on one line, then C &gt;&gt;.
        /// </summary>
        public void Write(Writer writer)
        {
            if (_wrapBound == 1)
            {
                writer.Write("<<");
                writer.Write((byte)10);
            }
            else
            {
                writer.Write("<< ");
            }

            int length = this.Count;
            for (int index = 0; index < length; index++)
            {
                Entry entry = this[index];
                entry.Write(writer);

                if (_wrapBound > 0)
                {
                    if ((index + 1) % _wrapBound == 0)
                    {
                        writer.Write((byte)10);
                    }
                    else if (index < length - 1)
                    {
                        writer.Write(" ");
                    }
                }
                else if (index < length - 1)
                {
                    writer.Write(" ");
                }
            }

            // With WrapBound 1 the last entry already ended with a line break, so >> needs no
            // leading space.
            if (_wrapBound == 1)
            {
                writer.Write(">>");
            }
            else
            {
                writer.Write(" >>");
            }
        }


        internal partial class Entry
            : IAtom
        {
            private Name _key;
            private IAtom _value;

            // CONSTRUCTOR
            public Entry(Name key, IAtom value)
            {
                _key = key;
                _value = value;
            }

            // IAtom
            public void Write(Writer writer)
            {
                // Each entry is written as the key, one space, then the value.
                _key.Write(writer);
                writer.Write(" ");
                _value.Write(writer);
            }
        }
    }
}
