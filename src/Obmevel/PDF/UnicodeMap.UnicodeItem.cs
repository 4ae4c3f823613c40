using System.Collections.Generic;

namespace Obmevel.PDF
{
    internal partial class UnicodeMap
    {
        private List<UnicodeItem> _content;

        /// <summary>
        /// One bfchar entry: the character and the code (or glyph id) that shows it.
        /// </summary>
        private class UnicodeItem
        {
            private char _char;
            private int _code;

            public UnicodeItem(char ch, int code)
            {
                _char = ch;
                _code = code;
            }

            public char Char
            {
                get { return _char; }
            }

            public int Code
            {
                get { return _code; }
            }
        }
    }
}
