/*
 * Serializes a list of PDF atoms as a PDF array, with WrapBound choosing the line layout and
 * Shrink letting a one-item array be written as its bare item.
 */
using System;
using System.Collections.Generic;

namespace Obmevel.PDF.Atoms {
    internal class Array : List<IAtom>, IAtom {
        private int _wrapBound;

        private bool _shrink;

        public int WrapBound {
            get { return _wrapBound; }
            set { _wrapBound = value; }
        }

        public bool Shrink {
            get { return _shrink; }
            set { _shrink = value; }
        }

        public void Write(Writer writer) {
            int count = Count;
            // Shrink applies only with exactly one item; an empty array is still written with
            // brackets.
            if (count == 1 && _shrink) {
                IAtom atom = this[0];
                atom.Write(writer);
                return;
            }
            // WrapBound 1 puts the brackets and every item on their own lines; a larger value
            // breaks after every WrapBound items, and zero or less keeps all items on one line.
            // WrapBound 16 with 20 items writes 16 items, a 0x0A byte, then 4 items.
            if (_wrapBound == 1) {
                writer.Write(
"[");
                writer.Write((byte)0x0A);
            } else {
                writer.Write(
"[ ");
            }
            for (int i = 0; i < count; i++) {
                IAtom atom = this[i];
                atom.Write(writer);
                if (_wrapBound > 0) {
                    if (i < count - 1) {
                        if ((i + 1) % _wrapBound == 0) {
                            writer.Write((byte)0x0A);
                        } else {
                            writer.Write(
" ");
                        }
                    }
                } else {
                    if (i < count - 1) {
                        writer.Write(
" ");
                    }
                }
            }
            if (_wrapBound == 1) {
                writer.Write(
"]");
            } else {
                writer.Write(
" ]");
            }
        }
    }
}
