/*
 * A word unit of text that carries the style and hyperlink passed to Unit, reports UnitType.Word,
 * and collects its characters in its own CharBuffer.
 */
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report.Text
{
    internal class Word : Unit
    {
        private CharBuffer _text;

        public Word(Style style, Hyperlink hyperlink) 
            :base(style, hyperlink)
        {
            _text = new CharBuffer();
        }

        public override UnitType Type
        {
            get { return UnitType.Word; }
        }

        public CharBuffer Text
        {
            get { return _text; }
        }
    }
}
