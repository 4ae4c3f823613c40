/*
 * Turns strings into a sequence of word, space and line-end units and lays them out as wrapped,
 * aligned lines inside a composition. AddContent tokenizes input into _units. Measure then fixes
 * the box width and measures unit widths with the graphics fonts, and ComposeBody fills lines
 * until the text ends or the remaining height runs out, splitting words wider than a line. Measure
 * can be called repeatedly on the same text: _marker records the first unit not yet placed, so the
 * next call continues in a new composition. Save and Restore copy the unit list because composing
 * inserts and removes split word pieces, and Align sets per-line indents and extra space widths
 * last.
 */
using Obmevel.Graphics;
using Obmevel.Graphics.Fonts;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Text;

namespace Obmevel.Report.Text
{
    internal class Text : Element, IText, IChain
    {
        /// <summary>
        /// Every new Text starts with this same Style instance.
        /// </summary>
        private static Style _defaultStyle;
        /// <summary>
        /// When set, the text is placed at this offset and angle instead of flowing below earlier
        /// content, and it does not advance the composition's ActiveHeight.
        /// </summary>
        private Location _location;
        private Width _width;
        private Spacings _spacings;
        private Style _style;
        private TextAlignment _alignment;
        /// <summary>
        /// Extra width before the first line of the text only; it applies when composing starts at
        /// unit 0.
        /// </summary>
        private float _indent;
        /// <summary>
        /// Vertical gap added after wrapped lines and after line ends that are not the last unit;
        /// the final line gets none.
        /// </summary>
        private float _interval;
        private string _leader;
        /// <summary>
        /// When true, Measure refuses a partial fit and returns None instead of Some.
        /// </summary>
        private bool _keepSolid;
        /// <summary>
        /// Read through IChain by Cell.Measure, which rolls this text back together with the
        /// following element when they cannot both be placed.
        /// </summary>
        private bool _keepWithNext;
        /// <summary>
        /// Flat token list of Word, Space and EOL units in input order; ComposeBody can replace a
        /// word with its split pieces.
        /// </summary>
        private UnitCollection _units;
        /// <summary>
        /// Index in _units of the first unit not yet placed; 0 means composing starts at the
        /// beginning and applies Indent.
        /// </summary>
        private int _marker;

        /// <summary>
        /// Copy of the unit order taken by Save; the unit objects themselves are shared, not
        /// cloned.
        /// </summary>
        private UnitCollection _savedUnits;
        private int _savedMarker;

        static Text()
        {
            _defaultStyle = new Style(new Arial(12.0F), new SolidColorBrush(Colors.Black));
        }

        public static Style DefaultStyle
        {
            get
            {
                return _defaultStyle;
            }
        }

        public Text(Report report) : base(report)
        {
            _style = _defaultStyle;
            _width = new Width();
            _spacings = new Spacings();
            _alignment = TextAlignment.Left;
            _units = new UnitCollection();
        }

        public Text(Report report, Location location) : this(report)
        {
            _location = location;
        }

        public Location Location
        {
            get
            {
                return _location;
            }
        }

        public Style Style
        {
            get
            {
                return _style;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _style = value;
            }
        }

        public Width Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _width = value;
            }
        }

        public Spacings Spacings
        {
            get
            {
                return _spacings;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _spacings = value;
            }
        }

        public TextAlignment Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                _alignment = value;
            }
        }

        public float Indent
        {
            get
            {
                return _indent;
            }
            set
            {
                _indent = value;
            }
        }

        public float Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
            }
        }

        public string Leader
        {
            get
            {
                return _leader;
            }
            set
            {
                _leader = value;
            }
        }

        public bool KeepSolid
        {
            get
            {
                return _keepSolid;
            }
            set
            {
                _keepSolid = value;
            }
        }

        public bool KeepWithNext
        {
            get
            {
                return _keepWithNext;
            }
            set
            {
                _keepWithNext = value;
            }
        }

        public UnitCollection Units
        {
            get
            {
                return _units;
            }
        }

        /// <summary>
        /// Adds a line end with the text's current style and no hyperlink, so it is measured with
        /// that style's metrics.
        /// </summary>
        public void AddLineBreak()
        {
            _units.Add(new EOL(_style, null));
        }

        public void AddContent(string text)
        {
            AddContent(text, _style, null);
        }

        public void AddContent(string text, Style style)
        {
            AddContent(text, style, null);
        }

        public void AddContent(string text, Hyperlink hyperlink)
        {
            AddContent(text, _style, hyperlink);
        }

        /// <summary>
        /// Splits text into units. Each space and each line-break character becomes its own unit,
        /// tabs are dropped, and every other run of characters becomes one Word. Example: "ab
        /// c\r\nd" gives Word ab, Space, Word c, EOL, Word d. Empty text adds nothing but still
        /// marks the units unmeasured.
        /// </summary>
        public void AddContent(string text, Style style, Hyperlink hyperlink)
        {
            if (text == null)
            {
                throw new System.ArgumentNullException("text");
            }
            if (style == null)
            {
                throw new System.ArgumentNullException("style");
            }

            // A CRLF pair is folded to a single CR first, so it yields one EOL rather than two; a
            // lone CR or LF still gives one each.
            text = text.Replace("\r\n", "\r");
            Word word = null;
            foreach (char ch in text)
            {
                switch (ch)
                {
                    case '\t':
                        // Tabs are discarded entirely, so "a\tb" becomes the single word "ab".
                        continue;

                    case '\n':
                    case '\r':
                        if (word != null)
                        {
                            _units.Add(word);
                            word = null;
                        }
                        _units.Add(new EOL(style, hyperlink));
                        continue;

                    case ' ':
                        if (word != null)
                        {
                            _units.Add(word);
                            word = null;
                        }
                        _units.Add(new Space(style, hyperlink));
                        continue;
                }

                if (word == null)
                {
                    word = new Word(style, hyperlink);
                }
                word.Text.Add(ch);
            }
            // Flushes a word still open at the end of the string.
            if (word != null)
            {
                _units.Add(word);
            }

            // New units have no widths yet; clearing the flag makes Measure call MeasureUnits.
            _units.Measured = false;
        }

        /// <summary>
        /// Places as much of the text as fits into one body and adds it to composition. Returns
        /// None, leaving composition and _marker untouched, when no line fits or when KeepSolid
        /// forbids a partial fit. Otherwise it returns Some or All and advances _marker to the
        /// first unplaced unit.
        /// </summary>
        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, IGraphics graphics)
        {
            float width = 0.0F;

            switch (_width.Type)
            {
                // The default width is the natural width: the longest run between line ends,
                // counting Indent on the first line, plus 0.1, limited to the space between the
                // horizontal spacings. Example: Indent 5 and units Word 20, Space 4, Word 30, EOL,
                // Word 10 give lines of 59 and 10, so the width is 59.1 if the scene is wide
                // enough.
                case WidthType.Default:
                    // Unit widths are needed for the natural width, so they are measured here
                    // ahead of the general check below.
                    if (!_units.Measured)
                    {
                        MeasureUnits(graphics);
                    }
                    float len = _indent;
                    foreach (Unit unit in _units)
                    {
                        switch (unit.Type)
                        {
                            // A line end closes the current run without adding its own width.
                            case UnitType.EOL:
                                if (width < len)
                                {
                                    width = len;
                                }
                                len = 0.0F;
                                break;

                            default:
                                len += unit.Width;
                                break;
                        }
                    }
                    if (width < len)
                    {
                        width = len;
                    }
                    width += 0.1F;
                    if (width > composition.Scene.Width - _spacings.Left - _spacings.Right)
                    {
                        width = composition.Scene.Width - _spacings.Left - _spacings.Right;
                    }
                    break;

                case WidthType.Direct:
                    width = ((DirectWidth)_width).Value;
                    break;

                // Relative width is a percentage of the space left after the horizontal spacings;
                // for example, 50 on a 200-wide scene with spacings 10 and 10 gives 90.
                case WidthType.Relative:
                    width = (composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value / 100.0F;
                    break;
            }
            // A negative result, for example when the spacings exceed the scene width, is clamped
            // to zero.
            if (width < 0.0F)
            {
                width = 0.0F;
            }

            // Available height is what remains of the composition minus the vertical spacings, and
            // is never negative.
            float height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
            if (height < 0.0F)
            {
                height = 0.0F;
            }

            if (!_units.Measured)
            {
                MeasureUnits(graphics);
            }

            Obmevel.Report.Projection.Text.Text body = new Obmevel.Report.Projection.Text.Text(this);
            body.Parent = composition;
            body.Left = composition.Scene.Left;
            body.Top = composition.Scene.Top;
            body.Width = width;
            body.Height = height;
            body.Spacings = _spacings;
            // Absolute placement: the location is an offset from the scene origin and carries a
            // rotation; the left and top spacings are not applied in this branch.
            if (_location != null)
            {
                body.Left += _location.Left;
                body.Top += _location.Top;
                body.Angle = _location.Angle;
            }
            else
            {
                body.Left += _spacings.Left;
                // Flow placement: below everything the composition has already stacked
                // (ActiveHeight), plus the top spacing.
                body.Top += composition.ActiveHeight + _spacings.Top;
            }
            body.ResetScene();

            // ComposeBody works on a copy of the marker, so a refused fit leaves _marker
            // unchanged.
            int mark = _marker;
            MeasureResult result = ComposeBody(body, graphics, ref mark);
            if (result != MeasureResult.All)
            {
                // A partial fit is thrown away when KeepSolid is set, so the whole text moves on;
                // None always discards the body.
                if (_keepSolid || (result == MeasureResult.None))
                {
                    return MeasureResult.None;
                }
            }

            composition.Content.Add(body);
            if (_area == null)
            {
                _area = body;
            }

            // Trims the body to the height its lines used.
            if (body.ResidualHeight > 0.0F)
            {
                body.Height -= body.ResidualHeight;
            }
            body.ResetScene();

            // first tells Align whether this fragment starts the text, and last whether it reaches
            // the end; only the final fragment shows the leader.
            bool first = (_marker == 0);
            bool last = (mark == _units.Count);
            if (last)
            {
                body.ShowLeader = true;
            }
            Align(body, first, last);

            // Only flowing text takes vertical space in the parent; located text overlays it.
            if (_location == null)
            {
                composition.ActiveHeight += body.Height + _spacings.Top + _spacings.Bottom;
            }
            _marker = mark;
            return result;
        }

        /// <summary>
        /// Assigns ascent, height and width to every unit. Font metrics are fetched again only when
        /// a unit's style differs from the previous unit's, so a run of units in one style needs a
        /// single metrics lookup.
        /// </summary>
        private void MeasureUnits(IGraphics graphics)
        {
            Style style = null;
            float ascent = 0.0F, descent = 0.0F, height = 0.0F;
            foreach (Unit unit in _units)
            {
                if (style != unit.Style)
                {
                    style = unit.Style;
                    // Ascent, descent and height come from the style's base font. For a variant
                    // font, only the widths are measured with GetFont's font, and a subscript's
                    // ascent becomes the variant font's height minus the base descent.
                    graphics.Font = style.Font;
                    graphics.CharSpacing = style.CharSpacing;
                    FontMetrics metrics = graphics.FontMetrics;
                    ascent = metrics.Ascent;
                    descent = metrics.Descent;
                    height = metrics.Height;
                    if (style.FontVariant != FontVariant.Normal)
                    {
                        graphics.Font = style.GetFont();
                        if (style.FontVariant == FontVariant.Subscript)
                        {
                            ascent = graphics.FontMetrics.Height - descent;
                        }
                    }
                }

                unit.Ascent = ascent;
                unit.Height = height;
                switch (unit.Type)
                {
                    case UnitType.EOL:
                        // Line ends get a fixed width that does not depend on the font.
                        unit.Width = 10.0F;
                        break;

                    case UnitType.Space:
                        // A non-zero WordSpacing replaces the font's space width; zero means the
                        // measured width of ' ' is used.
                        if (style.WordSpacing != 0.0F)
                        {
                            unit.Width = style.WordSpacing;
                        }
                        else
                        {
                            unit.Width = graphics.CharWidth(' ');
                        }
                        break;

                    // Word width is the sum of its characters' widths under the current font and
                    // character spacing.
                    case UnitType.Word:
                        unit.Width = 0.0F;
                        foreach (char ch in ((Word)unit).Text)
                        {
                            unit.Width += graphics.CharWidth(ch);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Greedy line breaker. Starting at marker, it builds Line objects up to body.Scene.Width
        /// and commits each to body.Lines while body.ResidualHeight can hold it. At each commit,
        /// marker moves to the unit that starts the next line, so on an early return it marks where
        /// the next fragment begins. Returns None if the first line did not fit, Some after at
        /// least one committed line, and All when every unit was placed.
        /// </summary>
        private MeasureResult ComposeBody(Obmevel.Report.Projection.Text.Text body, IGraphics graphics, ref int marker)
        {
            float width = body.Scene.Width;
            Line line = new Line();
            // first stays true until a line has been committed in this call; a height failure
            // while it is true returns None.
            bool first = true;
            // Indent applies only when starting at the very first unit, not on continuation
            // fragments.
            if (marker == 0)
            {
                line.Width += _indent;
            }
            // ActiveWidth is the width used for alignment; spaces added through the Space case do
            // not update it.
            line.ActiveWidth = line.Width;

            // Counts spaces seen since the last placed word; they join ActiveCount only once
            // another word lands on the same line.
            int spaceCount = 0;
            int i = marker;
            int n = _units.Count;
            while (i < n)
            {
                Unit unit = _units[i];
                switch (unit.Type)
                {
                    case UnitType.Word:
                        // wordWidth grows to cover the word plus any directly following spaces
                        // that still fit within a full line width; e ends up one past the last
                        // unit taken.
                        float wordWidth = unit.Width;
                        int e = i + 1;
                        for (; e < n; e++)
                        {
                            unit = _units[e];
                            if (unit.Type != UnitType.Space || wordWidth + unit.Width > width)
                            {
                                break;
                            }
                            wordWidth += unit.Width;
                        }
                        // The word fits on an empty line, so it is never split; it either goes on
                        // this line or starts the next one.
                        if (wordWidth <= width)
                        {
                            unit = _units[i];
                            // The word does not fit after what is already on the line, so the
                            // current line is committed and the same word is retried on a fresh
                            // line (continue skips the i++).
                            if (line.Width + wordWidth > width)
                            {
                                // The line being closed must fit in the remaining height;
                                // otherwise composing stops and marker stays at the start of that
                                // line.
                                if (body.ResidualHeight < line.Height)
                                {
                                    if (first)
                                    {
                                        return MeasureResult.None;
                                    }
                                    return MeasureResult.Some;
                                }
                                body.ActiveHeight += line.Height + _interval;
                                body.Lines.Add(line);
                                first = false;
                                line = new Line();
                                spaceCount = 0;
                                marker = i;
                                continue;
                            }
                            // Takes the word and its trailing spaces onto the line, raising the
                            // line's height and ascent to the tallest unit.
                            while (i < e)
                            {
                                unit = _units[i];
                                if (line.Height < unit.Height)
                                {
                                    line.Height = unit.Height;
                                }
                                if (line.Ascent < unit.Ascent)
                                {
                                    line.Ascent = unit.Ascent;
                                }
                                line.Units.Add(unit);
                                line.ActiveCount++;
                                line.ActiveCount += spaceCount;
                                spaceCount = 0;
                                i++;
                            }
                            // Steps back one because the loop's i++ follows the break.
                            i--;
                            line.Width += wordWidth;
                            line.ActiveWidth = line.Width;
                            break;
                        }

                        // Here the word alone is wider than a full line and has to be broken
                        // across lines.
                        unit = _units[i];
                        while (line.Width + unit.Width < width)
                        {
                            if (line.Height < unit.Height)
                            {
                                line.Height = unit.Height;
                            }
                            if (line.Ascent < unit.Ascent)
                            {
                                line.Ascent = unit.Ascent;
                            }
                            line.Units.Add(unit);
                            line.Width += unit.Width;
                            line.ActiveCount++;
                            line.ActiveCount += spaceCount;
                            spaceCount = 0;
                            i++;
                            unit = _units[i];
                        }
                        line.ActiveWidth = line.Width;

                        // start receives the characters that fit on the rest of this line and end
                        // the remainder; both keep the word's style and hyperlink.
                        Word start = new Word(unit.Style, unit.Hyperlink);
                        Word end = new Word(unit.Style, unit.Hyperlink);
                        // When the line holds no active unit yet, SplitWord forces at least one
                        // character into start, so the loop always makes progress.
                        SplitWord(graphics, (Word)unit, start, end, width - line.Width, (line.ActiveCount == 0));
                        // The original word is replaced in _units by its pieces. Example: with 70
                        // of 100 used, ten-unit characters and a 12-character word, start takes 3
                        // characters (30) and end takes 9 (90); end is inserted after start and n
                        // grows by one.
                        _units.RemoveAt(i);
                        if (start.Width > 0.0F)
                        {
                            start.Height = unit.Height;
                            start.Ascent = unit.Ascent;
                            if (line.Height < start.Height)
                            {
                                line.Height = start.Height;
                            }
                            if (line.Ascent < start.Ascent)
                            {
                                line.Ascent = start.Ascent;
                            }
                            line.Units.Add(start);
                            line.Width += start.Width;
                            line.ActiveWidth = line.Width;
                            line.ActiveCount++;
                            line.ActiveCount += spaceCount;
                            spaceCount = 0;

                            _units.Insert(i, start);
                            if (end.Width > 0.0F)
                            {
                                end.Height = unit.Height;
                                end.Ascent = unit.Ascent;
                                _units.Insert(i + 1, end);
                                n++;
                            }
                        }
                        else
                        {
                            // No character fits here, so the whole word goes back as end and i
                            // steps back, letting the word be handled again after this line is
                            // committed.
                            end.Height = unit.Height;
                            end.Ascent = unit.Ascent;
                            _units.Insert(i, end);
                            i--;
                        }

                        // If the line cannot fit, the split is undone and the original word is put
                        // back at i, so _units is unchanged for the next attempt, which may have a
                        // different width.
                        if (body.ResidualHeight < line.Height)
                        {
                            if (start.Width > 0.0F)
                            {
                                _units.RemoveAt(i);
                                if (end.Width > 0.0F)
                                {
                                    _units.RemoveAt(i);
                                }
                            }
                            else
                            {
                                i++;
                                _units.RemoveAt(i);
                            }
                            _units.Insert(i, unit);
                            if (first)
                            {
                                return MeasureResult.None;
                            }
                            return MeasureResult.Some;
                        }
                        body.ActiveHeight += line.Height + _interval;
                        body.Lines.Add(line);
                        first = false;
                        line = new Line();
                        spaceCount = 0;
                        marker = i;
                        // After a split, the next line starts with end, one past start.
                        if (start.Width > 0.0F)
                        {
                            marker++;
                        }
                        break;

                    case UnitType.Space:
                        {
                            // A space joins the line and widens it, but neither ActiveWidth nor
                            // ActiveCount changes yet; see spaceCount.
                            if (line.Height < unit.Height)
                            {
                                line.Height = unit.Height;
                            }
                            if (line.Ascent < unit.Ascent)
                            {
                                line.Ascent = unit.Ascent;
                            }
                            line.Units.Add(unit);
                            line.Width += unit.Width;
                            spaceCount++;
                            break;
                        }

                    case UnitType.EOL:
                        if (line.Height < unit.Height)
                        {
                            line.Height = unit.Height;
                        }
                        if (line.Ascent < unit.Ascent)
                        {
                            line.Ascent = unit.Ascent;
                        }
                        line.Units.Add(unit);
                        line.Width += unit.Width;
                        // Wrapped marks a hard line end; Align never justifies such a line.
                        line.Wrapped = true;
                        if (body.ResidualHeight < line.Height)
                        {
                            if (first)
                            {
                                return MeasureResult.None;
                            }
                            return MeasureResult.Some;
                        }
                        body.ActiveHeight += line.Height;
                        // No interval follows a line end that is the text's last unit, so the body
                        // does not gain a trailing gap.
                        if (i < n - 1)
                        {
                            body.ActiveHeight += _interval;
                        }
                        body.Lines.Add(line);
                        first = false;
                        line = new Line();
                        spaceCount = 0;
                        // The next line starts after the line end.
                        marker = i + 1;
                        break;
                }
                i++;
            }

            // Commits the last partial line; its pending spaces are added to ActiveCount here
            // because no further word will do it.
            if (line.Units.Count > 0)
            {
                if (body.ResidualHeight < line.Height)
                {
                    if (first)
                    {
                        return MeasureResult.None;
                    }
                    return MeasureResult.Some;
                }
                body.ActiveHeight += line.Height;
                line.ActiveCount += spaceCount;
                body.Lines.Add(line);
                first = false;
            }
            // i equals the unit count here, so Measure sees marker == _units.Count and treats the
            // fragment as the last one.
            marker = i;
            return MeasureResult.All;
        }

        /// <summary>
        /// Splits word at the first character that overflows width. start takes the longest prefix
        /// that fits (at least one character when first is true), and end takes every character
        /// after it, even ones narrow enough to fit. Widths are measured with the style's GetFont
        /// font and character spacing.
        /// </summary>
        private void SplitWord(IGraphics graphics, Word word, Word start, Word end, float width, bool first)
        {
            graphics.Font = word.Style.GetFont();
            graphics.CharSpacing = word.Style.CharSpacing;
            float wordWidth = 0.0F;
            bool inFirst = true;
            foreach (char ch in word.Text)
            {
                float charWidth = graphics.CharWidth(ch);
                if (inFirst)
                {
                    wordWidth += charWidth;
                    if (wordWidth <= width || first)
                    {
                        start.Text.Add(ch);
                        start.Width = wordWidth;
                        first = false;
                    }
                    else
                    {
                        inFirst = false;
                    }
                }
                if (!inFirst)
                {
                    end.Text.Add(ch);
                    end.Width += charWidth;
                }
            }
        }

        /// <summary>
        /// Sets each line's Indent and each space's Extra for the chosen alignment, then adds
        /// Indent to the first line of the text's first fragment.
        /// </summary>
        private void Align(Obmevel.Report.Projection.Text.Text body, bool first, bool last)
        {
            if (body.Lines.Count == 0)
            {
                return;
            }

            // Lines hold the same Space objects as _units, so values left by an earlier Align on a
            // discarded fragment are cleared before new ones are set.
            foreach (Line line in body.Lines)
            {
                line.Indent = 0.0F;
                foreach (Unit unit in line.Units)
                {
                    if (unit.Type == UnitType.Space)
                    {
                        ((Space)unit).Extra = 0.0F;
                    }
                }
            }
            float width = body.Scene.Width;
            switch (_alignment)
            {
                case TextAlignment.Center:
                    foreach (Line line in body.Lines)
                    {
                        // Example: width 100 and ActiveWidth 60 give Indent 20 for center and 40
                        // for right.
                        line.Indent = (width - line.ActiveWidth) / 2.0F;
                    }
                    break;

                case TextAlignment.Right:
                    foreach (Line line in body.Lines)
                    {
                        line.Indent = width - line.ActiveWidth;
                    }
                    break;

                case TextAlignment.Justify:
                    {
                        // i counts down so it reaches 0 on the body's final line.
                        int i = body.Lines.Count;
                        foreach (Line line in body.Lines)
                        {
                            i--;
                            if (line.Wrapped)
                            {
                                continue;
                            }
                            // The final line of the whole text stays ragged; the last line of a
                            // non-final fragment is still justified.
                            if (last && (i == 0))
                            {
                                continue;
                            }
                            UnitCollection units = line.Units;
                            int spaceCount = 0;
                            // Only the first ActiveCount units are searched for spaces.
                            int n = line.ActiveCount;
                            for (int j = 0; j < n; j++)
                            {
                                Unit unit = units[j];
                                if (unit.Type == UnitType.Space)
                                {
                                    spaceCount++;
                                }
                            }
                            if (spaceCount == 0)
                            {
                                continue;
                            }
                            // The free width is shared evenly: width 100, ActiveWidth 88 and 3
                            // spaces give each space 4 extra.
                            float drift = (width - line.ActiveWidth) / spaceCount;
                            for (int j = 0; j < n; j++)
                            {
                                Unit unit = units[j];
                                if (unit.Type == UnitType.Space)
                                {
                                    ((Space)unit).Extra = drift;
                                }
                            }
                        }
                        break;
                    }
            }
            // Applied after alignment, so the paragraph indent adds to the centering or right
            // offset.
            if (first)
            {
                body.Lines[0].Indent += _indent;
            }
        }

        /// <summary>
        /// Copies the list because ComposeBody inserts and removes split pieces in _units; the
        /// units themselves are not cloned.
        /// </summary>
        public override void Save()
        {
            _savedUnits = new UnitCollection();
            foreach (Unit unit in _units)
            {
                _savedUnits.Add(unit);
            }
            _savedMarker = _marker;
            base.Save();
        }

        public override void Restore()
        {
            // A fresh collection is filled from the snapshot, bringing back the unit sequence as
            // it was at Save.
            _units = new UnitCollection();
            foreach (Unit unit in _savedUnits)
            {
                _units.Add(unit);
            }
            _marker = _savedMarker;
            base.Restore();
        }

        public override void Discard()
        {
            // Drops the snapshot taken by Save.
            _savedUnits = null;
            base.Discard();
        }

        /// <summary>
        /// Only the resume position returns to the start; _units keeps any pieces left by earlier
        /// splits.
        /// </summary>
        public override void Reset()
        {
            _marker = 0;
            base.Reset();
        }

        /// <summary>
        /// Text has no child elements, so the visitor's Process and Exit run back to back.
        /// </summary>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            visitor.Exit(this);
        }
    }
}
