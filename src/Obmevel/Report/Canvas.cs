/*
 * Records drawing calls as a byte command stream instead of drawing at once. Each call writes an
 * opcode from C and its arguments to an in-memory stream through the nested Writer. Fonts,
 * brushes, pens and images are not written inline. Each one is registered once in report-wide
 * index dictionaries and lists, and the stream holds only its index. The canvas also tracks the
 * current font metrics, transform and character spacing, so callers can measure text and ask for
 * the transform while recording, and a state stack follows SaveState and SaveClip. Measure places
 * a projection canvas in a composition, either at a fixed location or below content already
 * placed.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Obmevel.Graphics;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Canvas;

namespace Obmevel.Report
{
    internal partial class Canvas : Element, ICanvas, IChain
    {
        /// <summary>
        /// When set, Measure places the canvas at this offset and angle, and the canvas takes no
        /// flow height.
        /// </summary>
        private Location _location;

        private Width _width;
        private Height _height;
        private Spacings _spacings;

        private bool _keepWithNext;

        // Save commands
        private MemoryStream _stream;

        /// <summary>
        /// The combined transform of every Transform call so far. It is saved and restored with the
        /// state stack.
        /// </summary>
        private Matrix _matrix;

        private Font _font;											// Font
        /// <summary>
        /// Parsed metrics for the current font, shared through the report's TTFonts cache. Null
        /// when no font is set.
        /// </summary>
        private Obmevel.TTF.Font _ttFont;							// metrics
        private Brush _brush;										// Brush
        private Pen _pen;											// Pen

        /// <summary>
        /// Updated only when a non-null font is set. Resetting the font leaves these values as they
        /// were.
        /// </summary>
        private float _fontSize;
        private float _fontAscent;
        private float _fontDescent;
        private float _fontHeight;

        /// <summary>
        /// Set by either StartHyperlink overload that records something, and cleared by
        /// EndHyperlink.
        /// </summary>
        private bool _hyperlinkStarted;
        private float _charSpacing;
        private bool _alternateFill;

        public Canvas(Report report)
            : base(report)
        {
            this._width = new Width();
            this._height = new Height();
            this._spacings = new Spacings();

            // Save commands
            this._stream = new MemoryStream();
            // The writer and the Stream property share one MemoryStream, so readers of Stream see
            // every recorded command.
            this._writer = new Writer(this._stream);

            this._matrix = new Matrix();

            this._states = new Stack<State>();

            // The starting true is never recorded. Only later changes write an ALTERNATE_FILL
            // command.
            this._alternateFill = true;
        }

        public Canvas(Report report, Location location)
            : this(report)
        {
            this._location = location;
        }

        #region Properties

        public Location Location
        {
            get
            {
                return this._location;
            }
        }

        public Width Width
        {
            get
            {
                return this._width;
            }
            set
            {
                // Width, Height and Spacings reject null, which keeps the null-free reads in
                // Measure valid.
                if (value == null)
                    throw new ArgumentNullException();

                this._width = value;
            }
        }

        public Height Height
        {
            get
            {
                return this._height;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this._height = value;
            }
        }

        public Spacings Spacings
        {
            get
            {
                return this._spacings;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                this._spacings = value;
            }
        }

        public bool KeepWithNext
        {
            get
            {
                return this._keepWithNext;
            }
            set
            {
                this._keepWithNext = value;
            }
        }

        public MemoryStream Stream
        {
            get
            {
                return this._stream;
            }
        }

        public Font Font
        {
            get
            {
                return this._font;
            }
            set
            {
                // Setting the current font again writes nothing. Only a change, as judged by !=,
                // is recorded.
                if (this._font != value)
                {
                    this._font = value;

                    if (this._font == null)
                    {
                        // Reset font
                        this._writer.Write((byte)C.RESET_FONT);
                        // With no font, CharWidth returns 0 because _ttFont is null.
                        this._ttFont = null;
                   }
                    else
                    {
                        // Change font
                        if (this._report.FontIndexes.ContainsKey(this._font))
                        {
                            this._writer.Write((byte)C.SET_FONT);
                            this._writer.Write(this._report.FontIndexes[this._font]);
                        }
                        else
                        {
                            int count = this._report.FontIndexes.Count;

                            this._report.FontIndexes.Add(this._font, count);
                            this._report.Fonts.Add(this._font);

                            this._writer.Write((byte)C.SET_FONT);
                            this._writer.Write(count);
                        }

                        if (this._report.TTFonts.ContainsKey(this._font))
                            this._ttFont = this._report.TTFonts[this._font];
                        else
                        {
                            // The font file is parsed once per font for each report, and the
                            // result is reused from TTFonts afterwards.
                            this._ttFont = new Obmevel.TTF.Font(this._font.Stream);
                            this._report.TTFonts.Add(this._font, this._ttFont);
                        }

                        // The metric factors are scaled by the font size: size 10 with an ascent
                        // factor of 0.8 gives an ascent of 8.
                        this._fontSize = this._font.Size;
                        this._fontAscent = this._fontSize * this._ttFont.Ascent;
                        this._fontDescent = this._fontSize * this._ttFont.Descent;
                        this._fontHeight = this._fontSize * this._ttFont.Height;
                    }
                }
            }
        }

        public Brush Brush
        {
            get
            {
                return this._brush;
            }
            set
            {
                if (this._brush != value)
                {
                    this._brush = value;

                    // Null records RESET_BRUSH. Any other brush is indexed the same way as fonts,
                    // through BrushIndexes and Brushes.
                    if (this._brush == null)
                        this._writer.Write((byte)C.RESET_BRUSH);
                    else
                    {
                        // Change brush
                        if (this._report.BrushIndexes.ContainsKey(this._brush))
                        {
                            this._writer.Write((byte)C.SET_BRUSH);
                            this._writer.Write(this._report.BrushIndexes[this._brush]);

                        }
                        else
                        {
                            int count = this._report.BrushIndexes.Count;

                            this._report.BrushIndexes.Add(this._brush, count);
                            this._report.Brushes.Add(this._brush);

                            this._writer.Write((byte)C.SET_BRUSH);
                            this._writer.Write(count);
                        }
                    }
                }
            }
        }

        public Pen Pen
        {
            get
            {
                return this._pen;
            }
            set
            {
                if (this._pen != value)
                {
                    this._pen = value;

                    // Null records RESET_PEN. Any other pen is indexed through PenIndexes and
                    // Pens, as fonts are.
                    if (this._pen == null)
                        this._writer.Write((byte)C.RESET_PEN);
                    else
                    {
                        // Change pen
                        if (this._report.PenIndexes.ContainsKey(this._pen))
                        {
                            this._writer.Write((byte)C.SET_PEN);
                            this._writer.Write(this._report.PenIndexes[this._pen]);

                        }
                        else
                        {
                            int count = this._report.PenIndexes.Count;

                            this._report.PenIndexes.Add(this._pen, count);
                            this._report.Pens.Add(this._pen);

                            this._writer.Write((byte)C.SET_PEN);
                            this._writer.Write(count);
                        }
                    }
                }
            }
        }

        public FontMetrics FontMetrics
        {
            get
            {
                // Built fresh on each read from the cached size-scaled values.
                return new FontMetrics(this._fontAscent, this._fontDescent, this._fontHeight);
            }
        }

        public Matrix Transformation
        {
            get
            {
                // Returns a clone, so changes made by the caller do not reach the tracked matrix.
                return this._matrix.Clone();
            }
        }

        public bool HyperlinkStarted
        {
            get
            {
                return this._hyperlinkStarted;
            }
        }

        public float CharSpacing
        {
            get
            {
                return this._charSpacing;
            }
            set
            {
                // Recorded only on change. The value is also added to every CharWidth result.
                if (this._charSpacing != value)
                {
                    this._charSpacing = value;

                    this._writer.Write((byte)C.SET_CHAR_SPACING);
                    this._writer.Write(this._charSpacing);
                }
            }
        }

        public bool AlternateFill
        {
            get
            {
                return this._alternateFill;
            }
            set
            {
                if (this._alternateFill != value)
                {
                    this._alternateFill = value;

                    // The opcode is followed by the new value written as a bool.
                    this._writer.Write((byte)C.ALTERNATE_FILL);
                    this._writer.Write(this._alternateFill);
                }
            }
        }

        #endregion

        #region Clip and state

        public void SaveClip(float x, float y, float width, float height)
        {
            // The rectangle is recorded first, then the current settings are pushed. A later
            // RestoreClip pops them.
            this._writer.Write((byte)C.SAVE_CLIP);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);

            this.PushState();
        }

        public void RestoreClip()
        {
            // An unmatched restore, made with an empty stack, records nothing and changes nothing.
            if (this._states.Count > 0)
            {
                this._writer.Write((byte)C.RESTORE_CLIP);

                this.PopState();
            }
        }

        public void SaveState()
        {
            this._writer.Write((byte)C.SAVE_STATE);

            this.PushState();
        }

        public void RestoreState()
        {
            if (this._states.Count > 0)
            {
                this._writer.Write((byte)C.RESTORE_STATE);

                this.PopState();
            }
        }

        private void PushState()
        {
            State state = new State();

            state.Font = this._font;
            state.Brush = this._brush;
            state.Pen = this._pen;

            // The matrix is cloned so that later transforms do not change the saved copy.
            state.Matrix = this._matrix.Clone();

            state.CharSpacing = this._charSpacing;
            state.AlternateFill = this._alternateFill;

            this._states.Push(state);
        }

        private void PopState()
        {
            State state = this._states.Pop();

            // Font, Brush and Pen are restored through their properties, so any change records SET
            // or RESET commands and reloads font metrics. The matrix, spacing and fill flag are
            // set on the fields directly and record nothing.
            this.Font = state.Font;
            this.Brush = state.Brush;
            this.Pen = state.Pen;

            this._matrix = state.Matrix;

            this._charSpacing = state.CharSpacing;
            this._alternateFill = state.AlternateFill;
        }

        #endregion

        #region Transformation methods

        public void Transform(Matrix matrix)
        {
            if (matrix == null)
                throw new ArgumentNullException("matrix");

            // The whole matrix is recorded, then combined into the tracked matrix with Prepend.
            // Playback and the Transformation property therefore stay in step.
            this._writer.Write((byte)C.TRANSFORM);
            this._writer.Write(matrix);

            this._matrix.Multiply(matrix, MatrixOrder.Prepend);
        }

        public void Translate(float offsetX, float offsetY)
        {
            // Each helper builds a fresh matrix with one operation and hands it to Transform, so
            // all of them are recorded as TRANSFORM commands.
            Matrix matrix = new Matrix();
            matrix.Translate(offsetX, offsetY, MatrixOrder.Prepend);

            this.Transform(matrix);
        }

        public void Rotate(float centerX, float centerY, float angle)
        {
            Matrix matrix = new Matrix();
            // The rotation turns about the given centre point rather than the origin.
            matrix.RotateAt(angle, new Point(centerX, centerY), MatrixOrder.Prepend);

            this.Transform(matrix);
        }

        public void Scale(float scaleX, float scaleY)
        {
            Matrix matrix = new Matrix();
            matrix.Scale(scaleX, scaleY, MatrixOrder.Prepend);

            this.Transform(matrix);
        }

        public void Shear(float shearX, float shearY)
        {
            Matrix matrix = new Matrix();
            matrix.Shear(shearX, shearY, MatrixOrder.Prepend);

            this.Transform(matrix);
        }

        public void Skew(float skewX, float skewY)
        {
            Matrix matrix = new Matrix();
            matrix.Skew(skewX, skewY, MatrixOrder.Prepend);

            this.Transform(matrix);
        }

        #endregion
        
        #region Loading methods

        public void StartHyperlink(string reference)
        {
            // A null reference records nothing and leaves HyperlinkStarted unchanged.
            if (reference != null)
            {
                this._writer.Write((byte)C.START_HYPERLINK);
                // A true flag marks a text reference. The page overload writes false, then the
                // page index and point, so a reader can tell which form follows.
                this._writer.Write(true);
                this._writer.Write(reference);

                this._hyperlinkStarted = true;
            }
        }

        public void StartHyperlink(int pageIndex, float x, float y)
        {
            this._writer.Write((byte)C.START_HYPERLINK);
            this._writer.Write(false);
            this._writer.Write(pageIndex);
            this._writer.Write(x);
            this._writer.Write(y);

            this._hyperlinkStarted = true;
        }

        public void EndHyperlink()
        {
			// Recorded even when no hyperlink was started.
			this._writer.Write((byte)C.END_HYPERLINK);

            this._hyperlinkStarted = false;
        }

        public void HyperlinkArea(float x, float y, float width, float height)
        {
            this._writer.Write((byte)C.HYPERLINK_AREA);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
        }

        #endregion

        #region Text methods

        public float CharWidth(char ch)
        {
            // The glyph width is scaled by the font size, divided by 1000, then spacing is added.
            // Size 12, glyph width 500 and spacing 1 give 6 + 1 = 7. With no font the result is 0
            // and spacing is not added.
            if (this._ttFont != null)
                return (this._fontSize * this._ttFont.GlyphWidth(ch) / 1000) + this._charSpacing;

            return 0;
        }

        public float StringWidth(string text)
        {
            float width = 0;

            for (int i = 0, end = text.Length; i < end; i++)
            {
                char ch = text[i];

                // Control characters are measured as spaces. An empty string measures 0.
                if (ch < ' ')
                    ch = ' ';

                width += this.CharWidth(ch);
            }

            return width;
        }

        public void DrawString(float x, float y, string text)
        {
            if (text == null)
                throw new ArgumentNullException("text");

            // Only the position and text are recorded. The font used when the commands are played
            // back is the one set by the last SET_FONT command before this one.
            this._writer.Write((byte)C.DRAW_STRING);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(text);
        }

        #endregion

        #region Rectangle methods

        public void DrawRectangle(float x, float y, float width, float height)
        {
            this.DrawRectangle(x, y, width, height, PaintMode.Stroke);
        }

        public void FillRectangle(float x, float y, float width, float height)
        {
            this.DrawRectangle(x, y, width, height, PaintMode.Fill);
        }

        public void ClipRectangle(float x, float y, float width, float height)
        {
            this.DrawRectangle(x, y, width, height, PaintMode.Clip);
        }

        public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
        {
            // The paint mode is always the last byte. The Draw, Fill and Clip wrappers differ only
            // in this value.
            this._writer.Write((byte)C.DRAW_RECTANGLE);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Round rectangle methods

        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            this.DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Stroke);
        }

        public void FillRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            this.DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Fill);
        }

        public void ClipRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
            this.DrawRoundRect(x, y, width, height, ew, eh, PaintMode.Clip);
        }

        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode)
        {
            this._writer.Write((byte)C.DRAW_ROUND_RECT);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            // The two values after the size, ew and eh, are recorded before the mode.
            this._writer.Write(ew);
            this._writer.Write(eh);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Line methods

        public void DrawLine(float x1, float y1, float x2, float y2)
        {
            this._writer.Write((byte)C.DRAW_LINE);
            this._writer.Write(x1);
            this._writer.Write(y1);
            this._writer.Write(x2);
            this._writer.Write(y2);
        }

        public void DrawLines(PointCollection points)
        {
            if (points == null)
                throw new ArgumentNullException("points");
            
            // Lines need at least 2 points, polygons 3 and curves 4. Fewer throw before anything
            // is recorded.
            if (points.Count < 2)
                throw new ArgumentOutOfRangeException("points", "[2, ...]");

            this._writer.Write((byte)C.DRAW_LINES);
            this._writer.Write(points);
        }

        #endregion

        #region Polygon methods

        public void DrawPolygon(PointCollection points)
        {
            this.DrawPolygon(points, PaintMode.Stroke);
        }

        public void FillPolygon(PointCollection points)
        {
            this.DrawPolygon(points, PaintMode.Fill);
        }

        public void ClipPolygon(PointCollection points)
        {
            this.DrawPolygon(points, PaintMode.Clip);
        }

        public void DrawPolygon(PointCollection points, PaintMode mode)
        {
            if (points == null)
                throw new ArgumentNullException("points");
            
            if (points.Count < 3)
                throw new ArgumentOutOfRangeException("points", "[3, ...]");

            this._writer.Write((byte)C.DRAW_POLYGON);
            this._writer.Write(points);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Ellipse methods

        public void DrawEllipse(float x, float y, float width, float height)
        {
            this.DrawEllipse(x, y, width, height, PaintMode.Stroke);
        }

        public void FillEllipse(float x, float y, float width, float height)
        {
            this.DrawEllipse(x, y, width, height, PaintMode.Fill);
        }

        public void ClipEllipse(float x, float y, float width, float height)
        {
            this.DrawEllipse(x, y, width, height, PaintMode.Clip);
        }

        public void DrawEllipse(float x, float y, float width, float height, PaintMode mode)
        {
            this._writer.Write((byte)C.DRAW_ELLIPSE);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Arc methods

        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawArc(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            this._writer.Write((byte)C.DRAW_ARC);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            this._writer.Write(startAngle);
            this._writer.Write(endAngle);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Pie methods

        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawPie(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            // 25 is the same value as C.DRAW_PIE.
            this._writer.Write((byte)25);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            this._writer.Write(startAngle);
            this._writer.Write(endAngle);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Chord methods

        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Stroke);
        }

        public void FillChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Fill);
        }

        public void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
            this.DrawChord(x, y, width, height, startAngle, endAngle, PaintMode.Clip);
        }

        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
            this._writer.Write((byte)C.DRAW_CHORD);
            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
            this._writer.Write(startAngle);
            this._writer.Write(endAngle);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Curve methods

        public void DrawCurve(PointCollection points, float tension)
        {
            if (points == null)
                throw new ArgumentNullException("points");

            if (points.Count < 4)
                throw new ArgumentOutOfRangeException("points", "[4, ...]");

            this._writer.Write((byte)C.DRAW_CURVE);
            this._writer.Write(points);
            this._writer.Write(tension);
        }

        #endregion

        #region Closed curve methods

        public void DrawClosedCurve(PointCollection points, float tension)
        {
            this.DrawClosedCurve(points, tension, PaintMode.Stroke);
        }

        public void FillClosedCurve(PointCollection points, float tension)
        {
            this.DrawClosedCurve(points, tension, PaintMode.Fill);
        }

        public void ClipClosedCurve(PointCollection points, float tension)
        {
            this.DrawClosedCurve(points, tension, PaintMode.Clip);
        }

        public void DrawClosedCurve(PointCollection points, float tension, PaintMode mode)
        {
            if (points == null)
                throw new ArgumentNullException("points");

            if (points.Count < 4)
                throw new ArgumentOutOfRangeException("points", "[4, ...]");

            this._writer.Write((byte)C.DRAW_CLOSED_CURVE);
            this._writer.Write(points);
            this._writer.Write(tension);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Bezier methods

        public void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            this._writer.Write((byte)C.DRAW_BEZIER);
            this._writer.Write(x1);
            this._writer.Write(y1);
            this._writer.Write(x2);
            this._writer.Write(y2);
            this._writer.Write(x3);
            this._writer.Write(y3);
            this._writer.Write(x4);
            this._writer.Write(y4);
        }

        public void DrawBeziers(PointCollection points)
        {
            if (points == null)
                throw new ArgumentNullException("points");

            int count = points.Count;

            // Valid counts are 4, 7, 10 and so on: a start point plus 3 per segment, so 7 points
            // make 2 segments. This check runs only on this stroke entry point. FillBeziers and
            // ClipBeziers pass their points straight to the recorder.
            if (count < 4 || (count - 1) % 3 != 0)
                throw new ArgumentOutOfRangeException("points", "[4, ...] AND MOD 3");

            this.DrawBeziers(points, PaintMode.Stroke);
        }

        public void FillBeziers(PointCollection points)
        {
            this.DrawBeziers(points, PaintMode.Fill);
        }

        public void ClipBeziers(PointCollection points)
        {
            this.DrawBeziers(points, PaintMode.Clip);
        }

        public void DrawBeziers(PointCollection points, PaintMode mode)
        {
            this._writer.Write((byte)C.DRAW_BEZIERS);
            this._writer.Write(points);
            this._writer.Write((byte)mode);
        }

        #endregion

        #region Shape methods

        public void StartShape(PaintMode mode)
        {
            // The mode is recorded at the start of the shape. MoveTo, LineTo, CurveTo and
            // ClosePath record path pieces until EndShape, and the canvas does not check their
            // order.
            this._writer.Write((byte)C.START_SHAPE);
            this._writer.Write((byte)mode);
        }

        public void MoveTo(float x, float y)
        {
            this._writer.Write((byte)C.MOVE_TO);
            this._writer.Write(x);
            this._writer.Write(y);
        }

        public void LineTo(float x, float y)
        {
            this._writer.Write((byte)C.LINE_TO);
            this._writer.Write(x);
            this._writer.Write(y);
        }

        public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
        {
            this._writer.Write((byte)C.CURVE_TO);
            this._writer.Write(x1);
            this._writer.Write(y1);
            this._writer.Write(x2);
            this._writer.Write(y2);
            this._writer.Write(x3);
            this._writer.Write(y3);
        }

        public void ClosePath()
        {
            this._writer.Write((byte)C.CLOSE_PATH);
        }

        public void EndShape()
        {
            this._writer.Write((byte)C.END_SHAPE);
        }

        #endregion

        #region Image methods

        public void DrawImage(Graphics.Image image, float x, float y, float width, float height)
        {
            this._writer.Write((byte)C.DRAW_IMAGE);

			// Images use the same index scheme as fonts, through ImageIndexes and Images. The
			// index is followed by the target rectangle.
			if (this._report.ImageIndexes.ContainsKey(image))
				this._writer.Write(this._report.ImageIndexes[image]);
			else
			{
				int count = this._report.ImageIndexes.Count;

				this._report.ImageIndexes.Add(image, count);
				this._report.Images.Add(image);

				this._writer.Write(count);
			}

            this._writer.Write(x);
            this._writer.Write(y);
            this._writer.Write(width);
            this._writer.Write(height);
        }

        #endregion

        public override MeasureResult Measure(Composition composition, IGraphics graphics)
        {
            float width = 0, height = 0;

            // Default fills the scene width less the left and right spacings. Direct is a fixed
            // value, and Relative is a percentage of the default width. Scene 500, spacings 20 and
            // 20, and Relative 50 give 230. Negative results are clamped to 0.
            switch (this._width.Type)
            {
                case WidthType.Default:
                    width = composition.Scene.Width - this._spacings.Left - this._spacings.Right;
                    break;
                case WidthType.Direct:
                    width = ((DirectWidth)this._width).Value;
                    break;
                case WidthType.Relative:
                    width = (composition.Scene.Width - this._spacings.Left - this._spacings.Right) * ((RelativeWidth)this._width).Value / 100;
                    break;
            }
            if (width < 0)
                width = 0;

            switch (this._height.Type)
            {
                case HeightType.Default:
                    // Height follows the same rules but works from the composition's
                    // ResidualHeight.
                    height = composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom;
                    break;
                case HeightType.Direct:
                    height = ((DirectHeight)this._height).Value;
                    break;
                case HeightType.Relative:
                    height = (composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom) * ((RelativeHeight)this._height).Value / 100;
                    break;
            }
            if (height < 0)
                height = 0;

			Obmevel.Report.Projection.Canvas.Canvas canvas = new Obmevel.Report.Projection.Canvas.Canvas(this);

            canvas.Parent = composition;

            canvas.Left = composition.Scene.Left;
            canvas.Top = composition.Scene.Top;

            canvas.Width = width;
            canvas.Height = height;
            canvas.Spacings = this._spacings;

            // A located canvas is offset from the scene's top-left corner and keeps its angle.
            // Otherwise it flows: left spacing across, and below ActiveHeight plus the top
            // spacing.
            if (this._location != null)
            {
                canvas.Left += this._location.Left;
                canvas.Top += this._location.Top;
                canvas.Angle = this._location.Angle;
            }
            else
            {
                canvas.Left += this._spacings.Left;
                canvas.Top += composition.ActiveHeight + this._spacings.Top;
            }

            // A flowing canvas that does not fit is reset and rejected, and nothing is added. With
            // residual 100, spacings 10 and 10, and height 90: 90 > 80, so the result is None.
            // Located canvases skip this check.
            if (this._location == null && canvas.Height > composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom)
            {
                this.Reset();
    
                return MeasureResult.None;
            }

            canvas.ResetScene();

            composition.Content.Add(canvas);

            // Only the first successful measure sets the area.
            if (this._area == null)
                this._area = canvas;

            // Flowing canvases move the composition down by their height plus the top and bottom
            // spacings. Located canvases leave ActiveHeight unchanged.
            if (this._location == null)
                composition.ActiveHeight += canvas.Height + this._spacings.Top + this._spacings.Bottom;

            return MeasureResult.All;
        }

        public override void Process(Visitor visitor)
        {
            // The canvas has no child elements, so the visitor's Exit follows Process directly.
            visitor.Process(this);
            visitor.Exit(this);
        }
    }
}
