/*
 * Turns font, brush, pen, transform, text, shape, image and hyperlink calls into PDF content for
 * one page, through a text, a path, an image and a state operator. Brush and pen settings the
 * caller asks for are kept apart from the fill and stroke values last written. UpdateFill,
 * UpdateStroke and UpdateOpacity write a setting only when it differs from that cache or when an
 * _apply flag forces it after a save, restore or clip. DrawString collects text into a pending
 * run, and FlushText writes it before later calls change state or draw, so text keeps its place in
 * the paint order. Save and restore calls pair a PDF save or restore with a managed stack of
 * settings. StartShape through EndShape gathers the geometry of several calls into one path that
 * is painted with a single mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Obmevel.Graphics;
using Obmevel.PDF.Operators;

namespace Obmevel.PDF
{
    internal partial class Graphics : IGraphics, Obmevel.Graphics.IGraphics
    {
        /// <summary>
        /// Page that supplies the content stream, fonts, patterns, images, annotations and the
        /// height used for the y-axis flip.
        /// </summary>
        private Page            _page;
        /// <summary>
        /// Managed copy of the current transformation. Transform prepends each new matrix here as
        /// it writes that matrix, PopState puts back the saved copy, and HyperlinkArea reads it to
        /// map areas into page space.
        /// </summary>
        private Matrix          _matrix;

        /// <summary>
        /// Built on the page stream. The code selects an operator through it before emitting that
        /// operator's settings or painting, and selects null when done.
        /// </summary>
        private Semaphore       _semaphore;
        /// <summary>
        /// Holds one entry per SaveState or SaveClip still open. Restores pop it only when it is
        /// non-empty, so each pop matches an earlier PDF save.
        /// </summary>
        private Stack<PDF.Graphics.State> _states;
        /// <summary>
        /// Pending text run: its start position, its measured width and the buffered characters.
        /// FlushText writes it out as one piece.
        /// </summary>
        private TextState       _textState;

        /// <summary>
        /// Tells UpdateFill whether the fill setting goes to the text operator or to the path
        /// operator.
        /// </summary>
        private enum Target { Text, Path }

        /// <summary>
        /// The four operators are created on the page's document. The Draw and Fill methods choose
        /// among them through _semaphore.
        /// </summary>
        private TextOperator    _textOperator;
        private PathOperator    _pathOperator;
        private ImageOperator   _imageOperator;
        private StateOperator   _stateOperator;

        #region Current graphical state variables

        /// <summary>
        /// _font, _brush and _pen are the objects the caller set. Most fields below are derived
        /// from them by the property setters, or are the last values written to the stream.
        /// </summary>
        private Obmevel.Graphics.Font       _font;
        private Brush                       _brush;
        /// <summary>
        /// Non-null when the brush is an IndirectBrush. Its concrete colour or pattern is unknown
        /// until BoundIndirectBrush resolves it against the bounds of what is about to be painted.
        /// </summary>
        private IndirectBrush               _indirectBrush;
        private Pen                         _pen;

        /// <summary>
        /// Page-level font for _font, or null when no font is set. With null, DrawString drops its
        /// text and CharWidth returns 0.
        /// </summary>
        private PDF.Font                    _pdfFont;
        /// <summary>
        /// Link action attached by HyperlinkArea. It is null after EndHyperlink, and it stays unset
        /// when StartHyperlink gets a null reference.
        /// </summary>
        private Action                      _pdfAction;

        /// <summary>
        /// Font size and metrics in user units. Each metric is the size times the font's ratio, so
        /// a size of 12 and an ascent ratio of 0.75 give _fontAscent = 9.
        /// </summary>
        private float                       _fontSize;
        private float                       _fontAscent;
        private float                       _fontDescent;
        private float                       _fontHeight;

        // Fill
        private Color                       _brushColor;
        /// <summary>
        /// Together with _brushColor above, these describe the fill the current brush asks for.
        /// After the Brush setter or BoundIndirectBrush, at most one of colour and pattern is set.
        /// With both null, FlushText discards the pending text.
        /// </summary>
        private PDF.Pattern                 _brushPattern;
        private float                       _brushOpacity;

        /// <summary>
        /// Fill colour, pattern and opacity last written to the stream. They are compared with the
        /// _brush fields so that unchanged settings are not written again.
        /// </summary>
        private Color                       _fillColor;
        private PDF.Pattern                 _fillPattern;
        private float                       _fillOpacity;

        /// <summary>
        /// When true, the next UpdateFill writes the colour or pattern even if the cache matches.
        /// They are set at construction, after a clip or a pop, and when the brush switches between
        /// colour and pattern.
        /// </summary>
        private bool                        _applyFillColor;
        private bool                        _applyFillPattern;
        
        // Stroke
        private Color                       _penColor;
        /// <summary>
        /// Values from the current pen. Opacity is alpha / 255. Cap and join are stored as PDF
        /// numeric codes. The miter limit defaults to 10, the PDF default.
        /// </summary>
        private float                       _penOpacity;
        private float                       _penWidth;
        private int                         _penCap;
        private float                       _penMiterLimit;
        private int                         _penJoin;
        private float[]                     _penPattern;
        
        /// <summary>
        /// Stroke settings last written to the stream. UpdateStroke compares each of them with its
        /// _pen counterpart.
        /// </summary>
        private Color                       _strokeColor;
        private float                       _strokeOpacity;
        private float                       _strokeWidth;
        private int                         _strokeCap;
        private float                       _strokeMiterLimit;
        private int                         _strokeJoin;
        private float[]                     _strokePattern;

        /// <summary>
        /// Each flag forces its stroke setting to be written on the next UpdateStroke. They are set
        /// at construction, after a clip and after a pop, when the PDF state may no longer match
        /// the cache.
        /// </summary>
        private bool                        _applyStrokeColor;
        private bool                        _applyStrokeWidth;
        private bool                        _applyStrokeCap;
        private bool                        _applyStrokeMiterLimit;
        private bool                        _applyStrokeJoin;
        private bool                        _applyStrokePattern;
        
        /// <summary>
        /// True between a StartHyperlink call and EndHyperlink. While it is true, FlushText adds a
        /// link area for each text run it writes or discards.
        /// </summary>
        private bool                        _hyperlinkStarted;
        
        /// <summary>
        /// End point of the last DrawString. DrawString derives the run width from _posX.
        /// </summary>
        private float                       _posX;
        private float                       _posY;
        /// <summary>
        /// Character spacing added after each glyph. _applyCharSpacing makes the next written text
        /// run emit it once.
        /// </summary>
        private float                       _charSpacing;
        private bool                        _applyCharSpacing;

        /// <summary>
        /// Selects even-odd filling and clipping on the path operator. It is true by default.
        /// </summary>
        private bool                        _alternateFill;

        /// <summary>
        /// While _shapeStarted is true, the Draw and Fill methods only add geometry to the path.
        /// EndShape paints that path with _shapePaintMode.
        /// </summary>
        private bool                        _shapeStarted;
        private PaintMode                   _shapePaintMode;

        #endregion

        /// <summary>
        /// Sets the defaults: opacities of 1, a miter limit of 10, a solid dash and every _apply
        /// flag true, so the first paint writes each setting. The text operator is also forced to
        /// write its font and matrix on first use.
        /// </summary>
        public Graphics(Page page)
        {
            _page = page;
            _matrix = new Matrix();
            _states = new Stack<PDF.Graphics.State>();

            _semaphore = new Semaphore(_page.Stream);

            _textOperator = new TextOperator(_page.Document);
            _pathOperator = new PathOperator(_page.Document);
            _imageOperator = new ImageOperator(_page.Document);
            _stateOperator = new StateOperator(_page.Document);

            _textOperator.ForceApplyFont();
            _textOperator.ForseApplyMatrix();

            _textState = new TextState();

            _brushOpacity = 1;

            _fillOpacity = 1;
            _applyFillColor = true;
            _applyFillPattern = true;

            _penOpacity = 1;
            _penMiterLimit = 10;
            _penPattern = DashStylePattern.Solid;

            _strokeOpacity = 1;
            _strokeMiterLimit = 10;
            _strokePattern = DashStylePattern.Solid;

            _applyStrokeColor = true;
            _applyStrokeWidth = true;
            _applyStrokeCap = true;
            _applyStrokeMiterLimit = true;
            _applyStrokeJoin = true;
            _applyStrokePattern = true;

            _alternateFill = true;

            _shapePaintMode = PaintMode.Stroke;

            // Flips the y axis so callers work top-down. With M22 = -1 and an offset of the page
            // height, y = 0 maps to the page height (the top edge in PDF's bottom-up space) and y
            // = page height maps to 0.
            Transform(new Matrix(1, 0, 0, -1, 0, _page.Height));
        }

        #region Public properties

        public Page Page
        {
            get { return _page; }
        }

        public Obmevel.Graphics.Font Font
        {
            get { return _font; }
            set
            {
                // Assigning the current font again does nothing, so the buffered text and the text
                // operator are left alone.
                if (_font != value)
                {
                    // Writes the pending text first, so that it goes out with the font it was
                    // measured in.
                    FlushText();

                    _font = value;

                    if (_font != null)
                    {
                        // The metrics come from the page font scaled by the size. For example, a
                        // size of 10 with a descent ratio of -0.2 gives _fontDescent = -2.
                        _pdfFont = _page.GetFont(_font);

                        _fontSize = _font.Size;
                        _fontAscent = _fontSize * _pdfFont.Ascent;
                        _fontDescent = _fontSize * _pdfFont.Descent;
                        _fontHeight = _fontSize * _pdfFont.Height;

                        _pdfFont.Size = _fontSize;

                        // The text operator is selected and given the new font right away. Setting
                        // a null font changes neither the operator nor the metrics fields.
                        _semaphore.Select(_textOperator);
                        _textOperator.SetFont(_pdfFont);
                    }
                    else
                        _pdfFont = null;
                }
            }
        }

        public Obmevel.Graphics.Brush Brush
        {
            get { return _brush; }
            set
            {
                // An unchanged brush keeps the pending text and the derived values as they are.
                if (_brush != value)
                {
                    FlushText();

                    // The derived fill is cleared before the new brush is classified. This keeps a
                    // previous brush's colour or pattern from surviving, and leaves both null for
                    // a null brush.
                    _brushColor = null;
                    _brushPattern = null;
                    _brushOpacity = 1.0f;

                    _indirectBrush = null;

                    _brush = value;

                    if (_brush != null)
                    {
                        // An indirect brush leaves colour and pattern null here. Its fill is
                        // resolved per shape or text run by BoundIndirectBrush.
                        if (_brush is IndirectBrush)
                            _indirectBrush = (IndirectBrush)_brush;
                        else if (_brush.Type == BrushType.SolidColor)
                        {
                            _brushColor = ((SolidColorBrush)_brush).Color;

                            // Opacity comes from the alpha byte: A = 255 gives 1.0, and A = 51
                            // gives 0.2.
                            _brushOpacity = _brushColor.A / 255.0f;

                            // Writing a colour replaces any fill pattern in the PDF state, so
                            // switching back to a pattern later must write that pattern again even
                            // if the cached reference matches.
                            _applyFillPattern = true;
                        }
                        else
                        {
                            // Any non-solid brush becomes a page pattern. The colour flag is
                            // raised for the same reason the pattern flag is raised in the colour
                            // branch.
                            _brushPattern = _page.GetPattern(_brush);

                            _applyFillColor = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the indirect brush against a bounding box into a colour or a pattern, in the
        /// same way as the Brush setter. For an empty or negative box it returns before touching
        /// the fill fields, so the values from the last successful bound stay in effect.
        /// </summary>
        private void BoundIndirectBrush(Obmevel.Graphics.Rectangle rectangle)
        {
            if (rectangle.Width <= 0 || rectangle.Height <= 0)
                return;

            _brushColor = null;
            _brushPattern = null;
            _brushOpacity = 1.0f;

            // The rectangle is in the caller's current user space: text run bounds or path bounds.
            Brush brush = _indirectBrush.Bound(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);

            if (brush.Type == BrushType.SolidColor)
            {
                _brushColor = ((SolidColorBrush)brush).Color;
                _brushOpacity = _brushColor.A / 255.0f;
                _applyFillPattern = true;
            }
            else
            {
                _brushPattern = _page.GetPattern(brush);
                _applyFillColor = true;
            }
        }

        public Obmevel.Graphics.Pen Pen
        {
            get { return _pen; }
            set
            {
                // An unchanged pen keeps the pending text and the derived values as they are.
                if (_pen != value)
                {
                    FlushText();

                    // Resets to a thin solid stroke with PDF's default miter limit. A null pen
                    // keeps these values and a null _penColor, which makes UpdateStroke skip
                    // stroking.
                    _penColor = null;
                    _penOpacity = 1.0f;
                    _penWidth = 0;
                    _penCap = 0;
                    _penMiterLimit = 10;
                    _penJoin = 0;
                    _penPattern = DashStylePattern.Solid;

                    _pen = value;

                    if (_pen != null)
                    {
                        _penColor = _pen.Color;
                        _penOpacity = _penColor.A / 255.0f;
                        _penWidth = _pen.Width;

                        // Maps to the PDF line cap codes: 0 butt, 1 round, 2 projecting square.
                        // Any other cap keeps 0.
                        switch (_pen.Cap)
                        {
                        case LineCap.Flat:
                            _penCap = 0;
                            break;
                        case LineCap.Round:
                            _penCap = 1;
                            break;
                        case LineCap.Square:
                            _penCap = 2;
                            break;
                        }

                        _penMiterLimit = _pen.MiterLimit;

                        // Maps to the PDF line join codes: 0 miter, 1 round, 2 bevel. Any other
                        // join keeps 0.
                        switch (_pen.Join)
                        {
                        case LineJoin.Miter:
                            _penJoin = 0;
                            break;
                        case LineJoin.Round:
                            _penJoin = 1;
                            break;
                        case LineJoin.Bevel:
                            _penJoin = 2;
                            break;
                        }

                        _penPattern = DashStylePattern.GetPattern(_pen);
                    }
                }
            }
        }

        public FontMetrics FontMetrics
        {
            // Builds a new metrics object from the scaled values on each call. Before any font is
            // set, all three values are 0.
            get { return new FontMetrics(_fontAscent, _fontDescent, _fontHeight); }
        }

        public Matrix Transformation
        {
            // Returns a copy, so callers cannot change the matrix that HyperlinkArea and PushState
            // rely on.
            get { return _matrix.Clone(); }
        }

        public bool HyperlinkStarted
        {
            get { return _hyperlinkStarted; }
        }

        public float CharSpacing
        {
            get { return _charSpacing; }
            set
            {
                // A changed spacing flushes the pending run, which was measured with the old
                // value. The new value is written with the next run.
                if (_charSpacing != value)
                {
                    FlushText();

                    _charSpacing = value;

                    _applyCharSpacing = true;
                }
            }
        }

        public bool AlternateFill
        {
            get { return _alternateFill; }
            // Nothing is flushed here. The value takes effect at the next UpdateFill or SaveClip,
            // which copy it to the path operator.
            set { _alternateFill = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Pushes the managed state and writes a PDF save, then clips to the rectangle. RestoreClip
        /// or RestoreState therefore removes the clip together with the other saved settings.
        /// </summary>
        public void SaveClip(float x, float y, float width, float height)
        {
            FlushText();

            PushState();

            _semaphore.Select(_stateOperator);

            _stateOperator.Save();

            // Builds the rectangle from its top-left corner. For example, x = 10, y = 20, width
            // 100, height 50 gives corners (10, 20) and (110, 70).
            float l = x;
            float t = y;
            float r = l + width;
            float b = t + height;

            _semaphore.Select(_pathOperator);

            _pathOperator.MoveTo(l, t);
            _pathOperator.LineTo(r, t);
            _pathOperator.LineTo(r, b);
            _pathOperator.LineTo(l, b);
            _pathOperator.ClosePath();

            // Only the clip flag is set, so the path limits later painting without being filled or
            // stroked itself.
            _pathOperator.Clip = true;
            _pathOperator.Alternate = _alternateFill;

            _pathOperator.OutPath();

            _semaphore.Select(null);

            // Raises every fill and stroke flag, so the next paint writes its settings whatever
            // the caches hold.
            _applyFillColor = true;
            _applyFillPattern = true;
            _applyStrokeColor = true;
            _applyStrokeWidth = true;
            _applyStrokeCap = true;
            _applyStrokeMiterLimit = true;
            _applyStrokeJoin = true;
            _applyStrokePattern = true;

            _textOperator.ForceApplyFont();
            _textOperator.ForseApplyMatrix();
        }

        public void RestoreClip()
        {
            // Does the same as RestoreState. With no saved entry it does nothing, so no PDF
            // restore is written without a matching save.
            if (_states.Count > 0)
            {
                FlushText();

                _semaphore.Select(_stateOperator);
                _stateOperator.Restore();
                _semaphore.Select(null);

                PopState();
            }
        }

        /// <summary>
        /// Saves the managed settings and the PDF graphics state together. The matrix and opacities
        /// are held on the stack so that PopState can mirror what the PDF restore brings back.
        /// </summary>
        public void SaveState()
        {
            FlushText();

            PushState();

            _semaphore.Select(_stateOperator);
            _stateOperator.Save();
            _semaphore.Select(null);

            _textOperator.ForceApplyFont();
            _textOperator.ForseApplyMatrix();
        }

        public void RestoreState()
        {
            // An unmatched restore is ignored, both in the stream and on the stack.
            if (_states.Count > 0)
            {
                FlushText();

                _semaphore.Select(_stateOperator);
                _stateOperator.Restore();
                _semaphore.Select(null);

                PopState();
            }
        }

        private void PushState()
        {
            // Records the caller-level objects, not the derived values. PopState rebuilds the
            // derived values through the property setters.
            PDF.Graphics.State state = new PDF.Graphics.State();

            state.Font = _font;
            state.Brush = _brush;
            state.Pen = _pen;
            // Cloned because Transform changes _matrix in place, which would otherwise change the
            // saved entry too.
            state.Matrix = _matrix.Clone();
            state.CharSpacing = _charSpacing;
            state.FillOpacity = _fillOpacity;
            state.StrokeOpacity = _strokeOpacity;
            state.AlternateFill = _alternateFill;

            _states.Push(state);
        }

        private void PopState()
        {
            PDF.Graphics.State state = _states.Pop();

            // Goes through the setters so the font metrics, the brush and pen fields and the text
            // operator's font are rebuilt. Their FlushText calls find nothing pending, because
            // both callers flushed first.
            this.Font = state.Font;
            this.Brush = state.Brush;
            this.Pen = state.Pen;
            this.CharSpacing = state.CharSpacing;
            // Assigned directly rather than through Transform, because the PDF restore has already
            // brought back the earlier transformation.
            _matrix = state.Matrix;
            // Opacities come back without raising a flag, since the PDF restore also brings back
            // the opacity state they describe.
            _fillOpacity = state.FillOpacity;
            _strokeOpacity = state.StrokeOpacity;
            _alternateFill = state.AlternateFill;

            // Colours, widths and dash settings also revert in the PDF, but the caches do not.
            // These flags force each of them to be written again.
            _applyFillColor = true;
            _applyFillPattern = true;
            _applyStrokeColor = true;
            _applyStrokeWidth = true;
            _applyStrokeCap = true;
            _applyStrokeMiterLimit = true;
            _applyStrokeJoin = true;
            _applyStrokePattern = true;

            _textOperator.ForceApplyFont();
            _textOperator.ForseApplyMatrix();
        }

        public void Transform(Matrix matrix)
        {
            FlushText();

            // Prepending applies the new matrix before the existing transformation, which matches
            // the way PDF concatenates a new matrix onto the current one. Only the new matrix is
            // written.
            _matrix.Multiply(matrix, MatrixOrder.Prepend);

            _semaphore.Select(_stateOperator);

            _stateOperator.Transform(matrix);

            _semaphore.Select(null);
        }

        public void Translate(float offsetX, float offsetY)
        {
            // Each helper starts from an identity matrix, adds one operation and hands the result
            // to Transform.
            Matrix matrix = new Matrix();
            matrix.Translate(offsetX, offsetY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void Rotate(float centerX, float centerY, float angle)
        {
            Matrix matrix = new Matrix();
            // RotateAt turns around the given centre, so that point stays fixed.
            matrix.RotateAt(angle, new Obmevel.Graphics.Point(centerX, centerY), MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void Scale(float scaleX, float scaleY)
        {
            Matrix matrix = new Matrix();
            matrix.Scale(scaleX, scaleY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void Shear(float shearX, float shearY)
        {
            Matrix matrix = new Matrix();
            matrix.Shear(shearX, shearY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void Skew(float skewX, float skewY)
        {
            Matrix matrix = new Matrix();
            matrix.Skew(skewX, skewY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void StartHyperlink(string reference)
        {
            // Flushes first so that text written before the link is not counted as part of it.
            FlushText();

            _hyperlinkStarted = true;

            // With a null reference no new action is created, and HyperlinkArea adds areas only
            // while an action is set.
            if (reference != null)
                _pdfAction = _page.Document.GetURI(reference);
        }

        public void StartHyperlink(int pageIndex, float x, float y)
        {
            FlushText();

            _hyperlinkStarted = true;

            // No action is created for a partial document or when the page index is not below the
            // page count.
            if (!_page.Document.Partial && pageIndex < _page.Document.Pages.Count)
            {
                Page linkedPage = _page.Document.Pages[pageIndex];

                // The destination's y is flipped into PDF's bottom-up space. On a linked page 842
                // units high, y = 100 becomes 742.
                _pdfAction = new GotoAction(new Atoms.Destination(linkedPage, x, linkedPage.Height - y));

                _page.Document.Add(_pdfAction);
            }
        }

        public void EndHyperlink()
        {
            // Flushes first so the pending run still gets its link area before the action is
            // dropped.
            FlushText();
            
            _hyperlinkStarted = false;
            _pdfAction = null;
        }

        public void HyperlinkArea(float x, float y, float width, float height)
        {
            FlushText();

            if (_pdfAction != null)
            {
                // Maps the area with the scale and offset terms of the current matrix. After only
                // the initial flip on a page 800 high, x = 50, y = 100, width 30, height 20 give l
                // = 50, t = 700, w = 30, h = -20.
                float l = x * _matrix.M11 + _matrix.OffsetX;
                float t = y * _matrix.M22 + _matrix.OffsetY;
                float w = width * _matrix.M11;
                float h = height * _matrix.M22;

                _page.AddAnnot(new Obmevel.Graphics.Rectangle(l, t, w, h), _pdfAction);
            }
        }

        public float CharWidth(char ch)
        {
            // Glyph widths are in thousandths of the font size. A size of 12 and a glyph width of
            // 500 give 6, plus the character spacing. With no font the result is 0.
            return _pdfFont != null ? _fontSize * _pdfFont.GlyphWidth(ch) / 1000.0f + _charSpacing : 0;
        }

        public float StringWidth(string text)
        {
            float totalWidth = 0;

            for (int i = 0, l = text.Length; i < l; i++)
            {
                char ch = text[i];

                // Control characters are measured as spaces, which is the same replacement
                // FlushText makes when it writes them.
                if (ch < ' ')
                    ch = ' ';

                 totalWidth += CharWidth(ch);
            }

            return totalWidth;
        }

        public void DrawString(float x, float y, string text)
        {
            // Without a font the text is dropped, and the pending run keeps its state.
            if (_pdfFont == null) return;

            // A pending run is extended when the new string starts about one space width after the
            // run's end on the same line. This lets words drawn separately go out as one text run.
            if (_textState.Buffer.Count > 0)
            {
                float charWidth = CharWidth(' ');

                // Positions are compared in hundredths, truncated to integers, with a tolerance of
                // 1. For a run at x = 10, width 30, and a space of 2.5, the expected start is
                // 42.5, or 4250. x = 42.5 joins the run, while x = 43 (4300) flushes it.
                int current_x = (int)(x * 100);
                int sugested_x = (int)((_textState.X + _textState.Width + charWidth) * 100);

                int current_y = (int)(y * 100);
                int sugested_y = (int)(_textState.Y * 100);

                if (Math.Abs(current_x - sugested_x) <= 1 && Math.Abs(current_y - sugested_y) <= 1)
                {
                    // The gap becomes a real space in the buffer, so the written run still lines
                    // up with the separately drawn strings.
                    _textState.Buffer.Add(' ');

                    _posX += charWidth;
                }
                else
                {
                    // A string that does not continue the run writes the old run and starts a new
                    // one at this position.
                    FlushText();
                    _textState.X = x;
                    _textState.Y = y;
                }
            }
            else
            {
                _textState.X = x;
                _textState.Y = y;
            }

            // The run width is measured from the run's start, so it includes the strings and
            // spaces added earlier.
            _posX = x + StringWidth(text);
            _posY = y;

            _textState.Buffer.Add(text);
            _textState.Width = _posX - _textState.X;
        }

        /// <summary>
        /// Writes the pending text run as one piece, adding its link area and resolving an indirect
        /// brush first. Callers run this before changing a setting the text was measured with, and
        /// before painting anything else.
        /// </summary>
        private void FlushText()
        {
            // HyperlinkArea calls FlushText itself. Without this guard that call would re-enter
            // while the run is being written.
            if (_textState.Flushing) return; // for avoiding reentrance

            if (_textState.Buffer.Count > 0)
            {
                _textState.Flushing = true;

                float x = _textState.X;
                float y = _textState.Y;
                float w = _textState.Width;

                if (_hyperlinkStarted)
                {
                    // With negative spacing the width is widened by one spacing value. A run width
                    // of 40 with spacing -0.5 gives a link width of 40.5.
                    if (_charSpacing < 0)
                        w -= _charSpacing;

                    HyperlinkArea(x, y, w, _fontHeight);
                }

                // An indirect brush is resolved against the run's box: its start, its width and
                // one line of font height.
                if (_indirectBrush != null)
                    BoundIndirectBrush(new Obmevel.Graphics.Rectangle(x, y, w, _fontHeight));

                // With nothing to fill, the run is discarded. Its link area has already been added
                // above.
                if (_brushColor == null && _brushPattern == null)
                {
                    _textState.Reset();
                    return;
                }

                // Runs before the text operator is selected, because UpdateOpacity selects the
                // state operator itself.
                UpdateOpacity();

                _semaphore.Select(_textOperator);

                // The run's y is its top edge in the flipped space. The baseline lies one ascent
                // below it, so y = 100 with an ascent of 9 places the text at 109.
                _textOperator.SetPosition(x, y + _fontAscent);

                UpdateFill(Target.Text);

                // Spacing is written once after each change, not with every run.
                if (_applyCharSpacing)
                {
                    _textOperator.SetCharSpacing(_charSpacing);

                    _applyCharSpacing = false;
                }

                // Control characters are written as spaces, the width the text was measured with.
                char[] text = _textState.Buffer.ToString().ToCharArray();
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] < ' ')
                        text[i] = ' ';
                }
                _textOperator.OutText(new string(text));

                _textState.Reset();
            }
        }

        private void UpdateOpacity()
        {
            // Writes new opacities only when the pen or brush values differ from those last
            // written. Both caches are updated before the lookup, so a null result is not tried
            // again for the same values.
            if (_strokeOpacity != _penOpacity || _fillOpacity != _brushOpacity)
            {
                _strokeOpacity = _penOpacity;
                _fillOpacity = _brushOpacity;

                PDF.ExtGState extGState = _page.GetExtGState(_strokeOpacity, _fillOpacity);
                if (extGState != null)
                {
                    _semaphore.Select(_stateOperator);
                    _stateOperator.Apply(extGState);
                    _semaphore.Select(null);

                    // After applying the new opacity, the text operator is made to write its font
                    // and matrix again on its next use.
                    _textOperator.ForceApplyFont();
                    _textOperator.ForseApplyMatrix();
                }
            }
        }

        /// <summary>
        /// Writes the brush's pattern or colour to the chosen operator when it differs from the
        /// last value written or when a flag forces it. A pattern takes precedence over a colour.
        /// </summary>
        private void UpdateFill(Target target)
        {
            if (_brushPattern != null)
            {
                // Compares references, so a different object with the same content is written
                // again.
                if (_applyFillPattern || !object.ReferenceEquals(_fillPattern, _brushPattern))
                {
                    switch (target)
                    {
                    case Target.Text:
                        _textOperator.SetFillPattern(_brushPattern);
                        break;
                    case Target.Path:
                        _pathOperator.SetFillPattern(_brushPattern);
                        break;
                    }

                    _fillPattern = _brushPattern;

                    _applyFillPattern = false;
                }
            }
            else
            {
                // With no colour and no pattern, the fill cache is cleared and nothing is written.
                if (_brushColor == null)
                {
                    _fillColor = null;
                    _applyFillColor = false;
                    return;
                }

                if (_applyFillColor || !object.ReferenceEquals(_fillColor, _brushColor))
                {
                    // Colour bytes are scaled to the 0–1 range PDF uses: 255 becomes 1.0 and 128
                    // becomes about 0.502.
                    float r = _brushColor.R / 255.0f;
                    float g = _brushColor.G / 255.0f;
                    float b = _brushColor.B / 255.0f;

                    switch (target)
                    {
                    case Target.Text:
                        _textOperator.SetFillColor(r, g, b);
                        break;
                    case Target.Path:
                        _pathOperator.SetFillColor(r, g, b);
                        break;
                    }

                    _fillColor = _brushColor;

                    _applyFillColor = false;
                }
            }

            // The even-odd setting goes to the path operator even when the target is text.
            if (_alternateFill)
                _pathOperator.Alternate = true;
            else
                _pathOperator.Alternate = false;
        }

        /// <summary>
        /// Writes each stroke setting that differs from the last value written or whose flag is
        /// raised, so unchanged settings are not repeated.
        /// </summary>
        private void UpdateStroke()
        {
            // _penColor is non-null only while a pen is set, so the later read of _pen.Style
            // cannot be reached without a pen. With no colour, nothing is written and the caller
            // leaves Stroke off.
            if (_penColor == null)
            {
                _strokeColor = null;
                _applyStrokeColor = false;
                return;
            }

            if (_applyStrokeColor || !object.ReferenceEquals(_strokeColor, _penColor))
            {
                float r = _penColor.R / 255.0f;
                float g = _penColor.G / 255.0f;
                float b = _penColor.B / 255.0f;

                _pathOperator.SetStrokeColor(r, g, b);

                _strokeColor = _penColor;

                _applyStrokeColor = false;
            }

            if (_applyStrokeWidth || _strokeWidth != _penWidth)
            {
                _pathOperator.SetLineWidth(_penWidth);

                _strokeWidth = _penWidth;

                _applyStrokeWidth = false;

                // The dash pattern is written together with the line width, so a width change
                // forces a non-solid pattern to be written again at the new width.
                if (_pen.Style != DashStyle.Solid)
                    _applyStrokePattern = true;
            }

            if (_applyStrokeCap || _strokeCap != _penCap)
            {
                _pathOperator.SetLineCap(_penCap);

                _strokeCap = _penCap;

                _applyStrokeCap = false;
            }

            if (_applyStrokeMiterLimit || _strokeMiterLimit != _penMiterLimit)
            {
                _pathOperator.SetLineMiterLimit(_penMiterLimit);

                _strokeMiterLimit = _penMiterLimit;

                _applyStrokeMiterLimit = false;
            }

            if (_applyStrokeJoin || _strokeJoin != _penJoin)
            {
                _pathOperator.SetLineJoin(_penJoin);

                _strokeJoin = _penJoin;

                _applyStrokeJoin = false;
            }

            // Dash arrays are compared by reference. A new pen with the same dash array object
            // counts as unchanged.
            if (_applyStrokePattern || _strokePattern != _penPattern)
            {
                _pathOperator.SetLinePattern(_penPattern, _penWidth);

                _strokePattern = _penPattern;

                _applyStrokePattern = false;
            }
        }

        /// <summary>
        /// These wrappers fix the paint mode and share the body of the mode-taking overload.
        /// </summary>
        public void DrawRectangle(float x, float y, float width, float height)
        {
            DrawRectangle(x, y, width, height, PaintMode.Stroke);
        }

        public void FillRectangle(float x, float y, float width, float height)
        {
            DrawRectangle(x, y, width, height, PaintMode.Fill);
        }

        public void ClipRectangle(float x, float y, float width, float height)
        {
            DrawRectangle(x, y, width, height, PaintMode.Clip);
        }

        /// <summary>
        /// Adds the rectangle as a closed path, then paints it in the given mode unless a shape is
        /// open. While a shape is open, the rectangle joins that shape's path and mode is ignored.
        /// </summary>
        public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
        {
            // Zero or negative sizes draw nothing. The check comes before FlushText, so the
            // pending text also stays pending.
            if (width <= 0 || height <= 0)
                return;

            FlushText();

            float l = x;
            float t = y;
            float r = l + width;
            float b = t + height;

            _pathOperator.MoveTo(l, t);
            _pathOperator.LineTo(r, t);
            _pathOperator.LineTo(r, b);
            _pathOperator.LineTo(l, b);
            _pathOperator.ClosePath();

           // While StartShape is in effect, painting is left to EndShape, which uses the mode
           // given to StartShape.
           if (!_shapeStarted)
           {
               switch (mode)
               {
               case PaintMode.Fill:
                   // The indirect brush is bounded by the finished path, before UpdateOpacity,
                   // because bounding can change the brush opacity.
                   if (_indirectBrush != null)
                       BoundIndirectBrush(_pathOperator.Path.GetBounds());

                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateFill(Target.Path);

                   // Fill is turned on only when UpdateFill left a colour or pattern in the cache.
                   if (_fillColor != null || _fillPattern != null)
                       _pathOperator.Fill = true;

                   break;

               case PaintMode.Stroke:

                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateStroke();

                   if (_strokeColor != null)
                       _pathOperator.Stroke = true;

                   break;

               case PaintMode.FillStroke:
                   if (_indirectBrush != null)
                       BoundIndirectBrush(_pathOperator.Path.GetBounds());

                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateFill(Target.Path);

                   UpdateStroke();

                   if (_fillColor != null || _fillPattern != null)
                       _pathOperator.Fill = true;

                   if (_strokeColor != null)
                       _pathOperator.Stroke = true;

                   break;

               // Clipping skips opacity and colour updates because the path is not painted.
               case PaintMode.Clip:

                   _semaphore.Select(_pathOperator);

                   _pathOperator.Clip = true;

                   break;
               }

               // Writes the path with the fill, stroke or clip flags set above.
               _pathOperator.OutPath();

               _semaphore.Select(null);

               // After path output, the text operator is made to write its matrix again before its
               // next text.
               _textOperator.ForseApplyMatrix();
           }
        }

        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Stroke);
        }

        public void FillRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Fill);
        }

        public void ClipRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Clip);
        }

        /// <summary>
        /// Builds a rounded rectangle from four straight edges and four quarter-ellipse corners
        /// drawn as cubic curves, then paints it like DrawRectangle.
        /// </summary>
        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode)
        {
            // Zero or negative sizes and negative corner sizes draw nothing. Zero corner sizes
            // give sharp corners, because the curves collapse onto the corner points.
            if (width <= 0 || height <= 0 || ew < 0 || eh < 0)
                return;

            FlushText();

            // ew and eh are full corner diameters, so each corner's radii are half of them. ew =
            // 20 gives r_x = 10.
            float r_x = ew / 2;
            float r_y = eh / 2;

            // The points run clockwise in the flipped space from the top edge: 0 and 3 on the top,
            // 6 and 7 on the right, 10 and 13 on the bottom, 16 and 19 on the left. The corner
            // centres are (x3, y6), (x10, y7), (x13, y16) and (x0, y19).
            float x0 = x + r_x;
            float y0 = y;
            float x3 = x + width - r_x;
            float y3 = y;
            float x6 = x + width;
            float y6 = y + r_y;
            float x7 = x + width;
            float y7 = y + height - r_y;
            float x10 = x + width - r_x;
            float y10 = y + height;
            float x13 = x + r_x;
            float y13 = y + height;
            float x16 = x;
            float y16 = y + height - r_y;
            float x19 = x;
            float y19 = y + r_y;

            // Top right corner
            float s = 0;
            float e = (float)Math.PI / 2;

            float y0y = (float)Math.Sin(s);
            float x0x = (float)Math.Cos(s);
            float y1y = (float)Math.Sin(e);
            float x1x = (float)Math.Cos(e);

            // Cubic control distance for a circular arc, 4/3·(1 − cos(θ/2)) / sin(θ/2). For a 90°
            // corner, θ/2 = 45° gives about 0.5523 of the radius.
            float k = 4 * (float)(1 - Math.Cos((e - s) / 2)) / (float)Math.Sin((e - s) / 2) / 3;

            // For the top-right corner, the first control point lands at (x3 + 0.5523·r_x, y) on
            // the top edge, and the second at (x + width, y + r_y − 0.5523·r_y) on the right edge.
            // The curve therefore leaves and enters tangentially.
            float x1 = r_x * (x1x + k * y1y);
            float y1 = -r_y * (y1y - k * x1x);
            float x2 = r_x * (x0x - k * y0y);
            float y2 = -r_y * (y0y + k * x0x);

            x1 += x3;
            y1 += y6;

            x2 += x3;
            y2 += y6;

            // Bottom right corner
            s = (float)Math.PI * 3 / 2;
            e = (float)Math.PI * 2;

            y0y = (float)Math.Sin(s);
            x0x = (float)Math.Cos(s);
            y1y = (float)Math.Sin(e);
            x1x = (float)Math.Cos(e);

            k = 4 * (float)(1 - Math.Cos((e - s) / 2)) / (float)Math.Sin((e - s) / 2) / 3;

            // The same construction for the bottom-right corner. The first control point is (x10 +
            // r_x, y7 + 0.5523·r_y), straight below point 7 on the right edge.
            float x4 = r_x * (x1x + k * y1y);
            float y4 = -r_y * (y1y - k * x1x);
            float x5 = r_x * (x0x - k * y0y);
            float y5 = -r_y * (y0y + k * x0x);

            x4 += x10;
            y4 += y7;

            x5 += x10;
            y5 += y7;

            // Bottom left corner
            s = (float)Math.PI;
            e = (float)Math.PI * 3 / 2;

            y0y = (float)Math.Sin(s);
            x0x = (float)Math.Cos(s);
            y1y = (float)Math.Sin(e);
            x1x = (float)Math.Cos(e);

            k = 4 * (float)(1 - Math.Cos((e - s) / 2)) / (float)Math.Sin((e - s) / 2) / 3;

            float x8 = r_x * (x1x + k * y1y);
            float y8 = -r_y * (y1y - k * x1x);
            float x9 = r_x * (x0x - k * y0y);
            float y9 = -r_y * (y0y + k * x0x);

            x8 += x13;
            y8 += y16;

            x9 += x13;
            y9 += y16;

            // Top left corner
            s = (float)Math.PI / 2;
            e = (float)Math.PI;

            y0y = (float)Math.Sin(s);
            x0x = (float)Math.Cos(s);
            y1y = (float)Math.Sin(e);
            x1x = (float)Math.Cos(e);

            k = 4 * (float)(1 - Math.Cos((e - s) / 2)) / (float)Math.Sin((e - s) / 2) / 3;

            float x11 = r_x * (x1x + k * y1y);
            float y11 = -r_y * (y1y - k * x1x);
            float x12 = r_x * (x0x - k * y0y);
            float y12 = -r_y * (y0y + k * x0x);

            x11 += x0;
            y11 += y19;

            x12 += x0;
            y12 += y19;

            // Each LineTo runs along one edge and each CurveTo rounds the next corner. The final
            // curve ends back at the start point before the path is closed.
            _pathOperator.MoveTo(x0, y0);
            _pathOperator.LineTo(x3, y3);
            _pathOperator.CurveTo(x1, y1, x2, y2, x6, y6);
            _pathOperator.LineTo(x7, y7);
            _pathOperator.CurveTo(x4, y4, x5, y5, x10, y10);
            _pathOperator.LineTo(x13, y13);
            _pathOperator.CurveTo(x8, y8, x9, y9, x16, y16);
            _pathOperator.LineTo(x19, y19);
            _pathOperator.CurveTo(x11, y11, x12, y12, x0, y0);
            _pathOperator.ClosePath();

           // Painting follows the same steps as DrawRectangle.
           if (!_shapeStarted)
           {
               switch (mode)
               {
               case PaintMode.Fill:
                   if (_indirectBrush != null)
                       BoundIndirectBrush(_pathOperator.Path.GetBounds());

                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateFill(Target.Path);

                   if (_fillColor != null || _fillPattern != null)
                       _pathOperator.Fill = true;

                   break;

               case PaintMode.Stroke:
                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateStroke();

                   if (_strokeColor != null)
                       _pathOperator.Stroke = true;

                   break;

               case PaintMode.FillStroke:
                   if (_indirectBrush != null)
                       BoundIndirectBrush(_pathOperator.Path.GetBounds());

                   UpdateOpacity();

                   _semaphore.Select(_pathOperator);

                   UpdateFill(Target.Path);

                   UpdateStroke();

                   if (_fillColor != null || _fillPattern != null)
                       _pathOperator.Fill = true;

                   if (_strokeColor != null)
                       _pathOperator.Stroke = true;

                   break;

               case PaintMode.Clip:
                   _semaphore.Select(_pathOperator);

                   _pathOperator.Clip = true;

                   break;
               }

               _pathOperator.OutPath();

               _semaphore.Select(null);

               _textOperator.ForseApplyMatrix();
           }
        }

        /// <summary>
        /// Strokes one segment. Inside an open shape, the segment becomes part of the shape's path
        /// instead.
        /// </summary>
        public void DrawLine(float x1, float y1, float x2, float y2)
        {
            FlushText();

            _pathOperator.MoveTo(x1, y1);
            _pathOperator.LineTo(x2, y2);

            if (!_shapeStarted)
            {
                UpdateOpacity();

                _semaphore.Select(_pathOperator);

                UpdateStroke();

                if (_strokeColor != null)
                    _pathOperator.Stroke = true;

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        /// <summary>
        /// Strokes an open polyline through the points in order. It needs at least one point, since
        /// the first point is read without a check.
        /// </summary>
        public void DrawLines(PointCollection points)
        {
            FlushText();

            _pathOperator.MoveTo(points[0].X, points[0].Y);

            for (int i = points.Count, j = 1; j < i; j++)
                _pathOperator.LineTo(points[j].X, points[j].Y);

            if (!_shapeStarted)
            {
                UpdateOpacity();

                _semaphore.Select(_pathOperator);

                UpdateStroke();

                if (_strokeColor != null)
                    _pathOperator.Stroke = true;

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawPolygon(PointCollection points)
        {
            DrawPolygon(points, PaintMode.Stroke);
        }

        public void FillPolygon(PointCollection points)
        {
            DrawPolygon(points, PaintMode.Fill);
        }

        public void ClipPolygon(PointCollection points)
        {
            DrawPolygon(points, PaintMode.Clip);
        }

        /// <summary>
        /// Like DrawLines, but the path is closed back to the first point, so it can also be filled
        /// or used as a clip.
        /// </summary>
        public void DrawPolygon(PointCollection points, PaintMode mode)
        {
            FlushText();

            _pathOperator.MoveTo(points[0].X, points[0].Y);

            for (int i = points.Count, j = 1; j < i; j++)
                _pathOperator.LineTo(points[j].X, points[j].Y);

            _pathOperator.ClosePath();

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;

                case PaintMode.Stroke:

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.Clip:

                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawEllipse(float x, float y, float width, float height)
        {
            DrawEllipse(x, y, width, height, PaintMode.Stroke);
        }

        public void FillEllipse(float x, float y, float width, float height)
        {
            DrawEllipse(x, y, width, height, PaintMode.Fill);
        }

        public void ClipEllipse(float x, float y, float width, float height)
        {
            DrawEllipse(x, y, width, height, PaintMode.Clip);
        }

        /// <summary>
        /// Approximates the ellipse inside the box with four cubic curves, one per 90° quarter,
        /// then paints it in the given mode.
        /// </summary>
        public void DrawEllipse(float x, float y, float width, float height, PaintMode mode)
        {
            if (width <= 0 || height <= 0)
                return;

            FlushText();

            // a and b are the semi-axes and (cx, cy) is the centre. A 100 by 50 box at (0, 0)
            // gives a = 50, b = 25 and a centre at (50, 25).
            float a = width / 2;
            float b = height / 2;
            float cx = x + a;
            float cy = y + b;

            const float max = 360f;

            float sp = 0;
            float ep = sp;

            bool first = true;

            // The loop runs from 0° in 90° steps, with sp at 0, 90, 180 and 270. It starts at the
            // rightmost point and moves toward larger y, which is downward on the page.
            while (sp < max)
            {
                if (max - sp < 90f)
                    ep = max;
                else
                    ep = sp + 90f;

                float a1 = (float)(sp * Math.PI / 180);
                float a2 = (float)(ep * Math.PI / 180);

                float siny1 = (float)Math.Sin(a1);
                float cosx1 = (float)Math.Cos(a1);
                float siny2 = (float)Math.Sin(a2);
                float cosx2 = (float)Math.Cos(a2);
                // About 0.5523 for each 90° step, as in DrawRoundRect.
                float k = 4 * (float)(1 - Math.Cos((a2 - a1) / 2)) / (float)Math.Sin((a2 - a1) / 2) / 3;

                float x1 = a * cosx1 + cx;
                float y1 = b * siny1 + cy;

                // Each control point sits k radii along the tangent from its end point. For the
                // first quarter the controls are (cx + a, cy + k·b) and (cx + k·a, cy + b).
                float x2 = a * (cosx1 - k * siny1) + cx;
                float y2 = b * (siny1 + k * cosx1) + cy;

                float x3 = a * (cosx2 + k * siny2) + cx;
                float y3 = b * (siny2 - k * cosx2) + cy;

                float x4 = a * cosx2 + cx;
                float y4 = b * siny2 + cy;

                // Only the first quarter needs a MoveTo. Each later curve starts where the
                // previous one ended.
                if (first)
                {
                    first = false;
                    _pathOperator.MoveTo(x1, y1);
                }

                _pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

                sp += 90f;
            }

            _pathOperator.ClosePath();

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;
                case PaintMode.Stroke:
                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.Clip:
                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        /// <summary>
        /// Builds an elliptical arc from startAngle to endAngle, in degrees, using curves of at
        /// most 90° each. In the non-stroke modes the path starts at the centre, so fills and clips
        /// cover the wedge.
        /// </summary>
        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            // Zero or negative sizes draw nothing.
            if (width <= 0 || height <= 0)
                return;

            FlushText();

            // The end is moved forward until it is not below the start. Start 300 and end 30
            // become 300 to 390, one 90° sweep.
            while (endAngle < startAngle)
                endAngle += 360;

            // Equal angles draw nothing. A full circle needs an end 360 past the start, such as 0
            // to 360.
            if (startAngle == endAngle)
                return;

            float a = width / 2;
            float b = height / 2;
            float cx = x + a;
            float cy = y + b;

            // Fill, clip and fill-stroke start at the centre. The first arc point is then reached
            // with LineTo, which gives the wedge's first radius.
            if (mode != PaintMode.Stroke)
                _pathOperator.MoveTo(cx, cy);

            bool first = true;

            while (startAngle < endAngle)
            {
                float sp;
                float ep;

                // Each step takes 90° or whatever is left. A sweep from 0 to 135 becomes 0–90 and
                // 90–135.
                if (endAngle - startAngle < 90f)
                {
                    sp = startAngle;
                    ep = endAngle;
                }
                else
                {
                    sp = startAngle;
                    ep = sp + 90f;
                }

                float a1 = (float)(sp * Math.PI / 180);
                float a2 = (float)(ep * Math.PI / 180);

                float siny1 = (float)Math.Sin(a1);
                float cosx1 = (float)Math.Cos(a1);
                float siny2 = (float)Math.Sin(a2);
                float cosx2 = (float)Math.Cos(a2);
                
                float k = 4 * (float)(1 - Math.Cos((a2 - a1) / 2)) / (float)Math.Sin((a2 - a1) / 2) / 3;
                float x1 = a * cosx1 + cx;
                float y1 = b * siny1 + cy;
                float x2 = a * (cosx1 - k * siny1) + cx;
                float y2 = b * (siny1 + k * cosx1) + cy;
                float x3 = a * (cosx2 + k * siny2) + cx;
                float y3 = b * (siny2 - k * cosx2) + cy;
                float x4 = a * cosx2 + cx;
                float y4 = b * siny2 + cy;

                if (first)
                {
                    first = false;

                    // A stroked arc begins on the ellipse itself, so no radius is drawn.
                    if (mode == PaintMode.Stroke)
                        _pathOperator.MoveTo(x1, y1);
                    else
                        _pathOperator.LineTo(x1, y1);
                }

                _pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

                startAngle += 90f;
            }
            
            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    // The path is closed only in the painted non-stroke cases, which draws the
                    // second radius back to the centre. A stroked arc stays open.
                    _pathOperator.ClosePath();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;

                case PaintMode.Stroke:

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    _pathOperator.ClosePath();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.Clip:

                    _semaphore.Select(_pathOperator);

                    _pathOperator.ClosePath();

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        /// <summary>
        /// Like DrawArc, but the path always starts at the centre and is closed. Even in stroke
        /// mode, both radii are drawn with the arc.
        /// </summary>
        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            if (width <= 0 || height <= 0)
                return;

            FlushText();

            while (endAngle < startAngle)
                endAngle += 360;

            if (startAngle == endAngle)
                return;

            float a = width / 2;
            float b = height / 2;
            float cx = x + a;
            float cy = y + b;

            // The centre comes first. The LineTo before the first curve draws the starting radius.
            _pathOperator.MoveTo(cx, cy);

            bool first = true;

            while (startAngle < endAngle)
            {
                float sp;
                float ep;

                if (endAngle - startAngle < 90f)
                {
                    sp = startAngle;
                    ep = endAngle;
                }
                else
                {
                    sp = startAngle;
                    ep = sp + 90f;
                }

                float a1 = (float)(sp * Math.PI / 180);
                float a2 = (float)(ep * Math.PI / 180);

                float siny1 = (float)Math.Sin(a1);
                float cosx1 = (float)Math.Cos(a1);
                float siny2 = (float)Math.Sin(a2);
                float cosx2 = (float)Math.Cos(a2);

                float k = 4 * (float)(1 - Math.Cos((a2 - a1) / 2)) / (float)Math.Sin((a2 - a1) / 2) / 3;
                float x1 = a * cosx1 + cx;
                float y1 = b * siny1 + cy;
                float x2 = a * (cosx1 - k * siny1) + cx;
                float y2 = b * (siny1 + k * cosx1) + cy;
                float x3 = a * (cosx2 + k * siny2) + cx;
                float y3 = b * (siny2 - k * cosx2) + cy;
                float x4 = a * cosx2 + cx;
                float y4 = b * siny2 + cy;

                if (first)
                {
                    first = false;

                    _pathOperator.LineTo(x1, y1);
                }

                _pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

                startAngle += 90f;
            }

            // Closing returns to the centre, which draws the second radius.
            _pathOperator.ClosePath();

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;
                case PaintMode.Stroke:
                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.Clip:
                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        /// <summary>
        /// Like DrawArc, but the path starts on the ellipse and ClosePath joins the arc's ends with
        /// a straight chord.
        /// </summary>
        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            if (width <= 0 || height <= 0)
                return;

            FlushText();

            while (endAngle < startAngle)
                endAngle += 360;

            if (startAngle == endAngle)
                return;

            float a = width / 2;
            float b = height / 2;
            float cx = x + a;
            float cy = y + b;

            bool first = true;

            while (startAngle < endAngle)
            {
                float sp;
                float ep;

                if (endAngle - startAngle < 90f)
                {
                    sp = startAngle;
                    ep = endAngle;
                }
                else
                {
                    sp = startAngle;
                    ep = sp + 90f;
                }

                float a1 = (float)(sp * Math.PI / 180);
                float a2 = (float)(ep * Math.PI / 180);

                float siny1 = (float)Math.Sin(a1);
                float cosx1 = (float)Math.Cos(a1);
                float siny2 = (float)Math.Sin(a2);
                float cosx2 = (float)Math.Cos(a2);

                float k = 4 * (float)(1 - Math.Cos((a2 - a1) / 2)) / (float)Math.Sin((a2 - a1) / 2) / 3;
                float x1 = a * cosx1 + cx;
                float y1 = b * siny1 + cy;
                float x2 = a * (cosx1 - k * siny1) + cx;
                float y2 = b * (siny1 + k * cosx1) + cy;
                float x3 = a * (cosx2 + k * siny2) + cx;
                float y3 = b * (siny2 - k * cosx2) + cy;
                float x4 = a * cosx2 + cx;
                float y4 = b * siny2 + cy;

                if (first)
                {
                    first = false;

                    // Starting at the arc's first point, with no centre, is what makes the closing
                    // edge a chord rather than two radii.
                    _pathOperator.MoveTo(x1, y1);
                }

                _pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

                startAngle += 90f;
            }

            _pathOperator.ClosePath();

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;
                case PaintMode.Stroke:
                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.Clip:
                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        /// <summary>
        /// Draws an open cardinal spline through the points, one cubic curve per gap. It needs at
        /// least three points, since points 0 to 2 are read without a check.
        /// </summary>
        public void DrawCurve(PointCollection points, float tension)
        {
            FlushText();

            float x0 = points[0].X;
            float y0 = points[0].Y;
            float x1 = points[1].X;
            float y1 = points[1].Y;
            float x2 = points[2].X;
            float y2 = points[2].Y;

            // In the first segment (point 0 to point 1), the first control point uses the
            // one-sided difference toward point 1, and the second control point uses the central
            // difference (p2 − p0) / 2. A tension of 0 puts the controls on the end points, which
            // gives straight lines.
            float cp1x = x0 + tension * ((x1 - x0) / 2);
            float cp1y = y0 + tension * ((y1 - y0) / 2);
            float cp2x = x1 - tension * ((x2 - x0) / 2);
            float cp2y = y1 - tension * ((y2 - y0) / 2);

            _pathOperator.MoveTo(x0, y0);
            _pathOperator.CurveTo(cp1x, cp1y, cp2x, cp2y, x1, y1);

            // Interior segments run from point i to point i + 1 for i = 1 to Count − 3, and each
            // uses its outer neighbours i − 1 and i + 2. With 4 points, only the 1→2 segment is
            // drawn here. With 3 points, none are.
            int length = points.Count - 2;

            for (int i = 1; i < length; i++) 
            {
                x0 = points[i - 1].X;
                y0 = points[i - 1].Y;
                x1 = points[i].X;
                y1 = points[i].Y;
                x2 = points[i + 1].X;
                y2 = points[i + 1].Y;

                float x3 = points[i + 2].X;
                float y3 = points[i + 2].Y;

                cp1x = x1 + tension * ((x2 - x0) / 2);
                cp1y = y1 + tension * ((y2 - y0) / 2);
                cp2x = x2 - tension * ((x3 - x1) / 2);
                cp2y = y2 - tension * ((y3 - y1) / 2);

                _pathOperator.CurveTo(cp1x, cp1y, cp2x, cp2y, x2, y2);
            }

            // length is back to Count, so the last segment runs from point Count − 2 to point
            // Count − 1. With 3 points that is 1→2, following the 0→1 segment above.
            length += 2;

            x1 = points[length - 3].X;
            y1 = points[length - 3].Y;
            x2 = points[length - 2].X;
            y2 = points[length - 2].Y;

            float xn = points[length - 1].X;
            float yn = points[length - 1].Y;

            // The end tangent uses the one-sided difference (pn − p2) / 2, mirroring the first
            // segment.
            cp1x = x2 + tension * ((xn - x1) / 2f);
            cp1y = y2 + tension * ((yn - y1) / 2f);
            cp2x = xn - tension * ((xn - x2) / 2f);
            cp2y = yn - tension * ((yn - y2) / 2f);

            _pathOperator.CurveTo(cp1x, cp1y, cp2x, cp2y, xn, yn);

            if (!_shapeStarted)
            {
                UpdateOpacity();

                _semaphore.Select(_pathOperator);

                UpdateStroke();

                if (_strokeColor != null)
                    _pathOperator.Stroke = true;

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawClosedCurve(PointCollection points, float tension)
        {
            DrawClosedCurve(points, tension, PaintMode.Stroke);
        }

        public void FillClosedCurve(PointCollection points, float tension)
        {
            DrawClosedCurve(points, tension, PaintMode.Fill);
        }

        public void ClipClosedCurve(PointCollection points, float tension)
        {
            DrawClosedCurve(points, tension, PaintMode.Clip);
        }

        /// <summary>
        /// Draws a closed cardinal spline. It draws one curve from each point to the next and wraps
        /// the neighbour indexes around the list, so the last curve ends on the first point.
        /// </summary>
        public void DrawClosedCurve(PointCollection points, float tension, PaintMode mode)
        {
            FlushText();

            for (int i = 0; i < points.Count; i++)
            {
                float x0, y0;

                if (i == 0)
                {
                    // For the first point, the previous neighbour is the last point of the list.
                    y0 = points[points.Count - 1].Y;
                    x0 = points[points.Count - 1].X;
                }
                else
                {
                    x0 = points[i - 1].X;
                    y0 = points[i - 1].Y;
                }

                float x1 = points[i].X;
                float y1 = points[i].Y;

                // Wraps the next two indexes. With 3 points, i = 1 uses 2 and 0, and i = 2 uses 0
                // and 1.
                int ni = i + 1;
                int nnn = i + 2;

                if (nnn >= points.Count) nnn = 0;
                if (ni >= points.Count)
                {
                    ni = 0;
                    nnn = 1;
                }

                float x2 = points[ni].X;
                float y2 = points[ni].Y;

                float x3 = points[nnn].X;
                float y3 = points[nnn].Y;

                float cx1 = x1 + tension * ((x2 - x0) / 2);
                float cy1 = y1 + tension * ((y2 - y0) / 2);
                float cx2 = x2 - tension * ((x3 - x1) / 2);
                float cy2 = y2 - tension * ((y3 - y1) / 2);

                // Only the first curve needs a MoveTo. The path is not closed explicitly, because
                // the final curve already returns to point 0.
                if (i == 0)
                    _pathOperator.MoveTo(x1, y1);

                _pathOperator.CurveTo(cx1, cy1, cx2, cy2, x2, y2);
            }

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;
                case PaintMode.Stroke:
                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.Clip:
                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        /// <summary>
        /// Strokes one cubic curve from (x1, y1) to (x4, y4), with the two middle points as
        /// controls.
        /// </summary>
        public void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            FlushText();

            _pathOperator.MoveTo(x1, y1);
            _pathOperator.CurveTo(x2, y2, x3, y3, x4, y4);

            if (!_shapeStarted)
            {
                UpdateOpacity();

                _semaphore.Select(_pathOperator);

                UpdateStroke();

                if (_strokeColor != null)
                    _pathOperator.Stroke = true;

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        public void DrawBeziers(PointCollection points)
        {
            DrawBeziers(points, PaintMode.Stroke);
        }

        public void FillBeziers(PointCollection points)
        {
            DrawBeziers(points, PaintMode.Fill);
        }

        public void ClipBeziers(PointCollection points)
        {
            DrawBeziers(points, PaintMode.Clip);
        }

        /// <summary>
        /// Reads the first point as the start and each following triple as control, control, end. A
        /// triple missing points is ignored: 4 points give one curve, and 6 points also give one,
        /// leaving the last two unused.
        /// </summary>
        public void DrawBeziers(PointCollection points, PaintMode mode)
        {
            FlushText();

            int length = points.Count;

            float sx = points[0].X;
            float sy = points[0].Y;

            _pathOperator.MoveTo(sx, sy);

            // Stopping at Count − 2 keeps i + 2 inside the list. For 7 points, i takes 1 and 4,
            // using points 1–3 and 4–6.
            length = length - 2;

            for (int i = 1; i < length; i += 3)
            {
                float x = points[i].X;
                float y = points[i].Y;

                float dx = points[i + 1].X;
                float dy = points[i + 1].Y;

                float ex = points[i + 2].X;
                float ey = points[i + 2].Y;

                _pathOperator.CurveTo(x, y, dx, dy, ex, ey);
            }

            if (!_shapeStarted)
            {
                switch (mode)
                {
                case PaintMode.Fill:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;
                case PaintMode.Stroke:
                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;
                case PaintMode.Clip:
                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();
            }
        }

        /// <summary>
        /// Opens a shape. Later path calls and Draw/Fill methods add geometry without painting,
        /// until EndShape paints everything with this mode. A second call while a shape is open is
        /// ignored, along with its mode.
        /// </summary>
        public void StartShape(PaintMode mode)
        {
            if (!_shapeStarted)
            {
                FlushText();

                _shapeStarted = true;
                _shapePaintMode = mode;
            }
        }

        public void MoveTo(float x, float y)
        {
            // Path building methods have an effect only while a shape is open. Outside one, they
            // do nothing.
            if (_shapeStarted)
                _pathOperator.MoveTo(x, y);
        }

        public void LineTo(float x, float y)
        {
            if (_shapeStarted)
                _pathOperator.LineTo(x, y);
        }

        public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
        {
            if (_shapeStarted)
                _pathOperator.CurveTo(x1, y1, x2, y2, x3, y3);
        }

        public void ClosePath()
        {
            if (_shapeStarted)
                _pathOperator.ClosePath();
        }

        /// <summary>
        /// Paints the gathered path with the mode saved by StartShape, following the same steps as
        /// the single-shape methods, then closes the shape. Without an open shape it does nothing.
        /// </summary>
        public void EndShape()
        {
            if (_shapeStarted)
            {
                switch (_shapePaintMode)
                {
                case PaintMode.Fill:
                    // For an indirect brush, the bounds cover the whole gathered path, not its
                    // separate pieces.
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    break;

                case PaintMode.Stroke:

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateStroke();

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.FillStroke:
                    if (_indirectBrush != null)
                        BoundIndirectBrush(_pathOperator.Path.GetBounds());

                    UpdateOpacity();

                    _semaphore.Select(_pathOperator);

                    UpdateFill(Target.Path);

                    UpdateStroke();

                    if (_fillColor != null || _fillPattern != null)
                        _pathOperator.Fill = true;

                    if (_strokeColor != null)
                        _pathOperator.Stroke = true;

                    break;

                case PaintMode.Clip:

                    _semaphore.Select(_pathOperator);

                    _pathOperator.Clip = true;

                    break;
                }

                _pathOperator.OutPath();

                _semaphore.Select(null);

                _textOperator.ForseApplyMatrix();

                _shapeStarted = false;
            }
        }

        /// <summary>
        /// Places an image in the box, wrapped in its own PDF save and restore. Opacity and other
        /// changes made for the image therefore do not carry over to later drawing.
        /// </summary>
        public void DrawImage(Obmevel.Graphics.Image image, float x, float y, float width, float height)
        {
            FlushText();

            _semaphore.Select(_stateOperator);
            _stateOperator.Save();

            // The page image is fetched after the save and before any drawing commands for it.
            PDF.Image pdfImage = _page.GetImage(image);

            // Images are drawn fully opaque. The pen and brush opacities are set to 1 just long
            // enough for UpdateOpacity to write that, then put back, so the next paint compares
            // its real opacity against the 1 now cached.
            if (_penOpacity != 1.0f || _brushOpacity != 1.0f)
            {
                float po = _penOpacity;
                float bo = _brushOpacity;

                _penOpacity = 1.0f;
                _brushOpacity = 1.0f;

                UpdateOpacity();

                _penOpacity = po;
                _brushOpacity = bo;
            }

            // Very thin boxes are widened to at least half a unit. A width of 0.2 is drawn as 0.5.
            if (width < 0.5f) width = 0.5f;
            if (height < 0.5f) height = 0.5f;

            _semaphore.Select(_imageOperator);

            _imageOperator.SetPosition(x, y);
            _imageOperator.SetSize(width, height);
            _imageOperator.OutImage(pdfImage);

            _semaphore.Select(_stateOperator);
            // The restore undoes the image's state changes, and the text operator's matrix is
            // written again on its next use.
            _stateOperator.Restore();
            _semaphore.Select(null);

            _textOperator.ForseApplyMatrix();
        }

        /// <summary>
        /// Writes any pending text and clears the font, brush and pen through their setters, so the
        /// next use fetches them from the page again. It then deselects the current operator.
        /// </summary>
        public void Flush()
        {
            FlushText();

            Font = null;
            Brush = null;
            Pen = null;

            _semaphore.Select(null);
        }

        #endregion
    }
}
