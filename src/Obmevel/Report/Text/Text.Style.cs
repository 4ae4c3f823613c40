/*
 * Describes how a run of text is drawn. It has a required font and brush, an optional highlight
 * brush, optional strikeout and underline pens, a font variant, and extra character and word
 * spacing. GetFont picks the font to render with, substituting a cached half-size copy for any
 * variant other than Normal. The Font setter drops that cache so it is rebuilt from the new font.
 * Equals and GetHashCode let styles be compared by value.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report.Text
{
    public class Style
    {
        private Font _font;
        /// <summary>
        /// Half-size copy of _font, built lazily by GetFont; it is null until first needed and
        /// again after the font changes.
        /// </summary>
        private Font _smallFont;
        private FontVariant _fontVariant;
        private Brush _brush;
        private Brush _highlight;
        private Pen _strikeout;
        private Pen _underline;
        private float _charSpacing;
        private float _wordSpacing;

        public Style(Font font, Brush brush)
        {
            if (font == null)
                throw new ArgumentNullException("font");
            if (brush == null)
                throw new ArgumentNullException("brush");

            _font = font;
            _fontVariant = FontVariant.Normal;
            _brush = brush;
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Clearing the cache only on a real change keeps the existing small font when the
                // same font is assigned again.
                if (_font != value)
                {
                    _font = value;
                    _smallFont = null;
                }
            }
        }

        public FontVariant FontVariant
        {
            get { return _fontVariant; }
            set { _fontVariant = value; }
        }

        public Brush Brush
        {
            get { return _brush; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                _brush = value;
            }
        }

        public Brush Highlight
        {
            get { return _highlight; }
            set { _highlight = value; }
        }

        public Pen Strikeout
        {
            get { return _strikeout; }
            set { _strikeout = value; }
        }

        public Pen Underline
        {
            get { return _underline; }
            set { _underline = value; }
        }

        public float CharSpacing
        {
            get { return _charSpacing; }
            set { _charSpacing = value; }
        }

        public float WordSpacing
        {
            get { return _wordSpacing; }
            set { _wordSpacing = value; }
        }

        /// <summary>
        /// Example: a font of size 12 with a non-Normal variant yields a size 6 font, created on
        /// the first call and reused until Font is set to a different value.
        /// </summary>
        internal Font GetFont()
        {
            if (_fontVariant != FontVariant.Normal)
            {
                if (_smallFont == null)
                    _smallFont = _font.Resize(_font.Size * 0.5f);
                return _smallFont;
            }
            return _font;
        }

        public override int GetHashCode()
        {
            // The required members always contribute. Each optional member is folded in only when
            // set, so an unset member leaves the hash unchanged.
            int hash = _font.GetHashCode() ^ _fontVariant.GetHashCode() ^ _brush.GetHashCode() ^
                _charSpacing.GetHashCode() ^ _wordSpacing.GetHashCode();

            if (_highlight != null)
                hash ^= _highlight.GetHashCode();
            if (_strikeout != null)
                hash ^= _strikeout.GetHashCode();
            if (_underline != null)
                hash ^= _underline.GetHashCode();
            return hash;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj == this)
                return true;

            if (obj is Style)
            {
                Style other = (Style)obj;
                // Font, variant, brush and both spacings must match. The optional highlight,
                // strikeout and underline are then compared through their own Equals only when set
                // on this instance.
                if (_font.Equals(other.Font) && _fontVariant == other.FontVariant &&
                    _brush.Equals(other.Brush) && (_highlight != null || other.Highlight == null) &&
                    _charSpacing == other.CharSpacing && _wordSpacing == other.WordSpacing)
                {
                    if (_highlight != null && !_highlight.Equals(other.Highlight))
                        return false;
                    if (_strikeout != null && !_strikeout.Equals(other.Strikeout))
                        return false;
                    if (_underline != null && !_underline.Equals(other.Underline))
                        return false;
                    return true;
                }
            }
            return false;
        }
    }
}
