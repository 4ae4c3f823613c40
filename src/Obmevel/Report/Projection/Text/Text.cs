/*
 * Draws laid-out text lines in two passes over the same geometry. The first pass fills highlight
 * backgrounds. The second draws words, underline and strikeout runs, hyperlinks and an optional
 * leader on the last line, so text lands on top of highlights. Each pass starts every line at the
 * view x plus its Indent, aligns units on the line's baseline, and steps down by the line height
 * plus Interval between lines. Graphics state is saved at the start and restored at the end, after
 * any open hyperlink is closed.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;
using Obmevel.Utils;

namespace Obmevel.Report.Projection.Text
{
    internal class Text: Area
    {
        private Obmevel.Report.Text.Text _text;
        private LineCollection _lines;
        /// <summary>
        /// When true and the text has a non-empty Leader, the last line is padded with repeated
        /// leader strings toward the scene's width.
        /// </summary>
        private bool _showLeader;
        public Text(Obmevel.Report.Text.Text text)
        {
            _text = text;
            _lines = new LineCollection();
        }
        public LineCollection Lines
        {
            get
            {
                return _lines;
            }
        }
        public bool ShowLeader
        {
            set
            {
                _showLeader = value;
            }
        }
        public override void Draw(IGraphics graphics)
        {
            if (_width <= 0 || _height <= 0) return;
            graphics.SaveState();
            Point p = ClientToView(0, 0);
            float x = p.X + _scene.Left, y = p.Y + _scene.Top;

            // Draw highlight
            Obmevel.Report.Text.Hyperlink hyperlink = null;
            Style style = null;
            // x1 tracks the current unit's left edge and y1 the current line's top.
            float x1 = x, y1 = y;
            // j is the last line's index; comparing i to it adds Interval only between lines and
            // puts the leader on the last line only.
            int i = 0, j = _lines.Count - 1;
            foreach (Line line in _lines)
            {
                float ascent = line.Ascent;
                x1 += line.Indent;
                int k = 0;
                foreach (Unit unit in line.Units)
                {
                    switch (unit.Type)
                    {
                        case UnitType.Word:
                            Word word = (Word)unit;
                            if (word.Style.Highlight != null)
                            {
                                float x2 = x1;
                                // Units are baseline-aligned: a unit's top is the line top plus
                                // the line ascent minus the unit's ascent. With line ascent 12 and
                                // word ascent 9, the box starts 3 below the line top.
                                float y2 = y1 + ascent - word.Ascent;
                                graphics.Brush = word.Style.Highlight;
                                graphics.FillRectangle(x2, y2, word.Width, word.Height);
                            }
                            break;
                        case UnitType.Space:
                            Space space = (Space)unit;
                            // Only spaces before ActiveCount get a highlight. Extra is still added
                            // for every space, so both passes keep the same x positions.
                            if (k < line.ActiveCount && space.Style.Highlight != null)
                            {
                                float x2 = x1;
                                float y2 = y1 + ascent - space.Ascent;
                                graphics.Brush = space.Style.Highlight;
                                graphics.FillRectangle(x2, y2, space.Width + space.Extra, space.Height);
                            }
                            x1 += space.Extra;
                            break;
                    }
                    x1 += unit.Width;
                    k++;
                }
                if (_showLeader && i == j && !string.IsNullOrEmpty(_text.Leader))
                {
                    Unit unit = line.Units[line.Units.Count - 1];
                    if (unit.Style.Highlight != null)
                    {
                        float x2 = x1;
                        float y2 = y1 + ascent - unit.Ascent;
                        float width1 = _scene.Width - (x1 - x);
                        graphics.Font = unit.Style.Font;
                        graphics.CharSpacing = unit.Style.CharSpacing;
                        // The fill is the largest multiple of the leader width below the free
                        // width. With free width 25 and leader width 10, length goes 10, 20, 30
                        // and ends at 20, which is two copies; a free width of 5 gives 0.
                        float width2 = graphics.StringWidth(_text.Leader), length = width2;
                        while (length < width1) length += width2;
                        length -= width2;
                        graphics.Brush = unit.Style.Highlight;
                        graphics.FillRectangle(x2, y2, length, unit.Height);
                    }
                }
                x1 = x;
                y1 += line.Height;
                if (i < j) y1 += _text.Interval;
                i++;
            }

            // Draw text, underline and strikeout
            style = null;
            // The style was cleared so the first unit of this pass always sets font, brush and
            // char spacing.
            x1 = x;
            y1 = y;
            i = 0;
            foreach (Line line in _lines)
            {
                float ascent = line.Ascent;
                x1 += line.Indent;
                // s and u hold the start of an open strikeout and underline run. A run lasts until
                // a style change, a space at or past ActiveCount, an end-of-line unit or the end
                // of the line, and is then drawn as one line to the current x1.
                Point s = null, u = null;
                int k = 0;
                foreach (Unit unit in line.Units)
                {
                    // hyperlink carries over between lines, so a link that crosses a line break
                    // stays one link; a new reference ends the open link before the next one
                    // starts.
                    if (hyperlink != unit.Hyperlink)
                    {
                        hyperlink = unit.Hyperlink;
                        if (graphics.HyperlinkStarted) graphics.EndHyperlink();
                        if (hyperlink != null)
                        {
                            // Page references are one-based and may carry coordinates. "Page:3"
                            // starts a link to index 2 at 0, 0. Two values give page and top,
                            // three give page, left and top, and any other count falls back to
                            // page 1 at 0, 0.
                            if (hyperlink.Reference.StartsWith("Page:"))
                            {
                                string[] values = Converter.Split(hyperlink.Reference.Substring(5));
                                int page = 1;
                                float left = 0, top = 0;
                                switch (values.Length)
                                {
                                    case 1:
                                        page = Converter.ToInt(values[0]);
                                        break;
                                    case 2:
                                        page = Converter.ToInt(values[0]);
                                        top = Converter.ToPoints(values[1]);
                                        break;
                                    case 3:
                                        page = Converter.ToInt(values[0]);
                                        left = Converter.ToPoints(values[1]);
                                        top = Converter.ToPoints(values[2]);
                                        break;
                                }
                                graphics.StartHyperlink(page - 1, left, top);
                            }
                            else if (_text.Report.Ids.ContainsKey(hyperlink.Reference))
                            {
                                // A reference that matches a report element Id links to that
                                // element's destination. When the element has none, no link
                                // starts, and because hyperlink is already updated, later units
                                // with the same reference do not try again.
                                Element target = _text.Report.Ids[hyperlink.Reference];
                                Destination destination = target.GetDestination();
                                if (destination != null)
                                {
                                    graphics.StartHyperlink(destination.Page.AbsoluteIndex, destination.X, destination.Y);
                                }
                            }
                            else
                            {
                                graphics.StartHyperlink(hyperlink.Reference);
                            }
                        }
                    }
                    // Open runs are finished with the old style's pens before the new style takes
                    // over, since their start points came from the style that opened them.
                    if (style != unit.Style)
                    {
                        if (s != null)
                        {
                            if (style != null)
                            {
                                graphics.Pen = style.Strikeout;
                                graphics.DrawLine(s.X, s.Y, x1, s.Y);
                            }
                            s = null;
                        }
                        if (u != null)
                        {
                            if (style != null)
                            {
                                graphics.Pen = style.Underline;
                                graphics.DrawLine(u.X, u.Y, x1, u.Y);
                            }
                            u = null;
                        }
                        style = unit.Style;
                        graphics.Font = style.GetFont();
                        graphics.Brush = style.Brush;
                        graphics.CharSpacing = style.CharSpacing;
                    }
                    switch (unit.Type)
                    {
                        case UnitType.Word:
                            Word word = (Word)unit;
                            float x2 = x1, y2 = y1 + ascent;
                            graphics.DrawString(x2, y2 - word.Ascent, word.Text.ToString());
                            // Run heights come from the current font's metrics, measured from the
                            // baseline at the word top plus the font ascent. Strikeout sits a
                            // quarter of the font height above the baseline. Underline sits a
                            // tenth below it plus half the pen width, so the stroke's upper edge
                            // is at that tenth.
                            if (s == null && style.Strikeout != null)
                            {
                                FontMetrics metrics = graphics.FontMetrics;
                                s = new Point(x1, y1 + ascent - word.Ascent + metrics.Ascent - metrics.Height / 4);
                            }
                            if (u == null && style.Underline != null)
                            {
                                FontMetrics metrics = graphics.FontMetrics;
                                u = new Point(x1, y1 + ascent - word.Ascent + metrics.Ascent + metrics.Height / 10 + style.Underline.Width / 2);
                            }
                            break;
                        case UnitType.Space:
                            Space space = (Space)unit;
                            // Spaces at index ActiveCount and beyond close any open run instead of
                            // extending it.
                            if (k < line.ActiveCount)
                            {
                                float x3 = x1, y3 = y1 + ascent - space.Ascent;
                                // Active spaces add their box, including Extra, to the link area.
                                if (graphics.HyperlinkStarted) graphics.HyperlinkArea(x3, y3, space.Width + space.Extra, space.Height);
                                if (s == null && style.Strikeout != null)
                                {
                                    FontMetrics metrics = graphics.FontMetrics;
                                    s = new Point(x1, y1 + ascent - space.Ascent + metrics.Ascent - metrics.Height / 4);
                                }
                                if (u == null && style.Underline != null)
                                {
                                    FontMetrics metrics = graphics.FontMetrics;
                                    u = new Point(x1, y1 + ascent - space.Ascent + metrics.Ascent + metrics.Height / 10 + style.Underline.Width / 2);
                                }
                            }
                            else
                            {
                                if (s != null)
                                {
                                    graphics.Pen = style.Strikeout;
                                    graphics.DrawLine(s.X, s.Y, x1, s.Y);
                                    s = null;
                                }
                                if (u != null)
                                {
                                    graphics.Pen = style.Underline;
                                    graphics.DrawLine(u.X, u.Y, x1, u.Y);
                                    u = null;
                                }
                            }
                            x1 += space.Extra;
                            break;
                        // An end-of-line unit closes both runs at its own x.
                        case UnitType.EOL:
                            if (s != null)
                            {
                                graphics.Pen = style.Strikeout;
                                graphics.DrawLine(s.X, s.Y, x1, s.Y);
                                s = null;
                            }
                            if (u != null)
                            {
                                graphics.Pen = style.Underline;
                                graphics.DrawLine(u.X, u.Y, x1, u.Y);
                                u = null;
                            }
                            break;
                    }
                    x1 += unit.Width;
                    k++;
                }
                // Leader
                if (_showLeader && i == j && !string.IsNullOrEmpty(_text.Leader))
                {
                    CharBuffer buffer = new CharBuffer();
                    // The free width is the scene width minus the distance already advanced. The
                    // loop adds one leader per step and gives the same count as the highlight
                    // pass.
                    float width1 = _scene.Width - (x1 - x);
                    float width2 = graphics.StringWidth(_text.Leader), length = width2;
                    while (length < width1)
                    {
                        buffer.Add(_text.Leader);
                        length += width2;
                    }
                    // The leader is baseline-aligned with the current font, which is the last
                    // unit's style font.
                    float x2 = x1, y2 = y1 + ascent - graphics.FontMetrics.Ascent;
                    graphics.DrawString(x2, y2, buffer.ToString());
                    // x1 moves past the drawn leader, so runs still open are drawn under it too.
                    x1 += length - width2;
                }
                if (s != null)
                {
                    graphics.Pen = style.Strikeout;
                    graphics.DrawLine(s.X, s.Y, x1, s.Y);
                    s = null;
                }
                if (u != null)
                {
                    graphics.Pen = style.Underline;
                    graphics.DrawLine(u.X, u.Y, x1, u.Y);
                    u = null;
                }
                x1 = x;
                y1 += line.Height;
                if (i < j) y1 += _text.Interval;
                i++;
            }
            if (graphics.HyperlinkStarted) graphics.EndHyperlink();
            graphics.RestoreState();
        }
    }
}
