/*
 * Assigns single-byte codes to characters on first use and writes them as a PDF encoding
 * dictionary whose Differences array maps each code to a glyph name over a WinAnsiEncoding base.
 * Callers look a character up with CharCode, add it with Add when it is missing, and check Full to
 * know when a new encoding is needed.
 */
using System;
using System.Collections.Generic;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF {
    internal class Encoding : Object {
        /// <summary>
        /// Glyph names in the order their codes were assigned.
        /// </summary>
        private List<string> _content;
        /// <summary>
        /// Maps each added character to its code; CharCode returns -1 for characters not in it.
        /// </summary>
        private Dictionary<char, int> _hash;
        private int _firstIndex;
        private int _lastIndex;

        public Encoding() {
            _content = new List<string>(52);
            _hash = new Dictionary<char, int>(0x0064); // 100
            // Codes start at 65; LastIndex starts one below so the first Add yields 65.
            _firstIndex = 0x41;
            _lastIndex = _firstIndex - 1;
        }

        public int FirstIndex {
            get { return _firstIndex; }
        }

        public int LastIndex {
            get { return _lastIndex; }
        }

        public int CharCode(char ch) {
            if (_hash.ContainsKey(ch)) {
                return _hash[ch];
            }
            return -1;
        }

        public int Add(char ch, string name) {
            if (!_hash.ContainsKey(ch)) {
                _lastIndex++;
                // Codes run from 65 to 90, then jump from 91 to 97, so the 52 slots are 65 to 90
                // and 97 to 122.
                if (_lastIndex == 0x5B) { // 91
                    _lastIndex += 6;
                }
                _content.Add(name);
                _hash.Add(ch, _lastIndex);
            }
            return _lastIndex;
        }

        /// <summary>
        /// True once 52 names are stored, the number of codes the two ranges hold.
        /// </summary>
        public bool Full {
            get {
                if (_content.Count >= 52) {
                    return true;
                }
                return false;
            }
        }

        public override void Write(Writer writer) {
            writer.Write(_id);
            writer.Write(
" 0 obj");
            writer.Write((byte)0x0A);
            
            Obmevel.PDF.Atoms.Dictionary dictionary = new Obmevel.PDF.Atoms.Dictionary();
            dictionary.WrapBound = 1;
            dictionary.Add(new Name(
"Type"), new Name("Encoding"));
            dictionary.Add(new Name(
"BaseEncoding"), new Name("WinAnsiEncoding"));
            int count = _content.Count;
            if (count > 0) {
                Obmevel.PDF.Atoms.Array array = new Obmevel.PDF.Atoms.Array();
                array.WrapBound = 0x0010; // 16
                array.Add(new Integer(_firstIndex));
                for (int i = 0; i < count; i++) {
                    // After 26 names a new start code 97 is inserted so the rest line up with the
                    // second range; 28 names give [65 n0 … n25 97 n26 n27].
                    if (i == 0x001A) { // 26
                        array.Add(new Integer(0x61)); // 97
                    }
                    array.Add(new Name(_content[i]));
                }
                dictionary.Add(new Name(
"Differences"), array);
            }
            dictionary.Write(writer);
            writer.Write((byte)0x0A);
            writer.Write(
"endobj");
            writer.Write((byte)0x0A);
        }
    }
}
