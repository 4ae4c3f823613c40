/*
 * Keeps the current state of a graphics context (font, brush, pen, transformation matrix,
 * character spacing, fill rule, hyperlink flag) and measures text, but produces no output: every
 * drawing, filling, clipping, path and image method returns without doing anything. Setting Font
 * looks the font up in a dictionary of parsed Obmevel.TTF.Font objects, parsing and adding it on a
 * miss, and stores the size-scaled ascent, descent and height that FontMetrics reports. SaveState
 * and SaveClip push snapshots onto one shared stack that RestoreState and RestoreClip pop, so
 * saves and restores must pair up in order.
 */
using System;
using System.Collections.Generic;

using Obmevel.Graphics;
using Obmevel.TTF;

namespace Obmevel.Graphics
{
    internal partial class Graphics : IGraphics
    {
        #region Members

        /// <summary>
        /// Current transformation; Transform changes it in place, while PushState and
        /// Transformation hand out clones, so neither saved states nor callers share this object.
        /// </summary>
        private Matrix _matrix;
        /// <summary>
        /// Cache of parsed TrueType data per Font, filled lazily by the Font setter; it comes from
        /// the constructor, so several Graphics objects can share parsed fonts.
        /// </summary>
        private Dictionary<Font, Obmevel.TTF.Font> _fontHash;
        private Obmevel.TTF.Font _ttFont;
        private Font _font;
        private Brush _brush;
        private Pen _pen;

        /// <summary>
        /// Set only by the Font setter; when Font becomes null these keep the last non-null font's
        /// values, so FontMetrics still reports them.
        /// </summary>
        private float _fontSize;
        private float _fontAscent;
        private float _fontDescent;
        private float _fontHeight;

        private bool _hyperlinkStarted;

        /// <summary>
        /// Added once per character in CharWidth, so a string of n characters gains n times this
        /// value.
        /// </summary>
        private float _charSpacing;

        private bool _alternateFill;

        #endregion


        #region Constructor

        /// <summary>
        /// Creates a private cache with an initial capacity of 100 entries.
        /// </summary>
        public Graphics() : this(new Dictionary<Font, Obmevel.TTF.Font>(100))
        {
        }

        /// <summary>
        /// activeFonts is kept by reference, not copied, so fonts parsed through one Graphics are
        /// reused by every other Graphics built with the same dictionary.
        /// </summary>
        public Graphics(Dictionary<Font, Obmevel.TTF.Font> activeFonts)
        {
            _matrix = new Matrix();
            _states = new Stack<State>();
            _fontHash = activeFonts;
            _alternateFill = true;
        }

        #endregion


        #region Properties

        public Font Font
        {
            get
            {
                return _font;
            }

            set
            {
                // Assigning the font that is already current does nothing, so restoring a state
                // with the same font neither looks up nor recomputes metrics.
                if (_font != value)
                {
                    _font = value;

                    if (_font != null)
                    {
                        if (_fontHash.ContainsKey(_font))
                        {
                            _ttFont = _fontHash[_font];
                        }
                        else
                        {
                            // Cache miss: the font's stream is parsed once here and remembered, so
                            // later assignments of the same key reuse the parsed object.
                            _ttFont = new Obmevel.TTF.Font(_font.Stream);
                            _fontHash.Add(_font, _ttFont);
                        }

                        // Metrics are the font's proportional values times the point size; for
                        // example size 10 with an Ascent of 0.9 gives _fontAscent 9.
                        _fontSize = _font.Size;
                        _fontAscent = _fontSize * _ttFont.Ascent;
                        _fontDescent = _fontSize * _ttFont.Descent;
                        _fontHeight = _fontSize * _ttFont.Height;
                    }
                    else
                    {
                        // With no font, CharWidth and StringWidth return 0; the cached metrics are
                        // left unchanged.
                        _ttFont = null;
                    }
                }
            }
        }

        public Brush Brush
        {
            get
            {
                return _brush;
            }

            set
            {
                _brush = value;
            }
        }

        public Pen Pen
        {
            get
            {
                return _pen;
            }

            set
            {
                _pen = value;
            }
        }

        public FontMetrics FontMetrics
        {
            get
            {
                // Builds a fresh FontMetrics on each call from the values cached by the last
                // non-null font assignment.
                return new FontMetrics(_fontAscent, _fontDescent, _fontHeight);
            }
        }

        public Matrix Transformation
        {
            get
            {
                return _matrix.Clone();
            }
        }

        public bool HyperlinkStarted
        {
            get
            {
                return _hyperlinkStarted;
            }
        }

        public float CharSpacing
        {
            get
            {
                return _charSpacing;
            }

            set
            {
                _charSpacing = value;
            }
        }

        public bool AlternateFill
        {
            get
            {
                return _alternateFill;
            }

            set
            {
                _alternateFill = value;
            }
        }

        #endregion


        #region State

        /// <summary>
        /// The rectangle is not used: a clip save only pushes the same snapshot as SaveState, onto
        /// the same stack.
        /// </summary>
        public void SaveClip(float x, float y, float width, float height)
        {
            PushState();
        }

        public void RestoreClip()
        {
            // Restoring with an empty stack is silently ignored instead of throwing; RestoreClip
            // pops whatever was pushed last, even a SaveState entry.
            if (_states.Count > 0)
            {
                PopState();
            }
        }

        public void SaveState()
        {
            PushState();
        }

        public void RestoreState()
        {
            if (_states.Count > 0)
            {
                PopState();
            }
        }

        /// <summary>
        /// Snapshots the current settings; font, brush and pen are stored by reference, but the
        /// matrix is cloned so later Transform calls cannot change the saved copy.
        /// </summary>
        private void PushState()
        {
            State state = new State();
            state.Font = _font;
            state.Brush = _brush;
            state.Pen = _pen;
            state.Matrix = _matrix.Clone();
            state.CharSpacing = _charSpacing;
            state.AlternateFill = _alternateFill;

            _states.Push(state);
        }

        private void PopState()
        {
            State state = _states.Pop();
            // Font is restored through its property so _ttFont and the metrics follow the saved
            // font; the matrix is assigned directly because the popped clone is no longer held by
            // the stack.
            Font = state.Font;
            Brush = state.Brush;
            Pen = state.Pen;
            _matrix = state.Matrix;
            _charSpacing = state.CharSpacing;
            _alternateFill = state.AlternateFill;
        }

        #endregion


        #region Transformation

        /// <summary>
        /// Combines the argument into the current matrix with MatrixOrder.Prepend; a null matrix
        /// throws ArgumentNullException before any change.
        /// </summary>
        public void Transform(Matrix matrix)
        {
            if (matrix == null)
                throw new ArgumentNullException("matrix");

            _matrix.Multiply(matrix, MatrixOrder.Prepend);
        }

        /// <summary>
        /// Each transform helper builds a fresh Matrix holding one operation and sends it through
        /// Transform, so all of them share its null check and prepend composition.
        /// </summary>
        public void Translate(float offsetX, float offsetY)
        {
            Matrix matrix = new Matrix();
            matrix.Translate(offsetX, offsetY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        public void Rotate(float centerX, float centerY, float angle)
        {
            Matrix matrix = new Matrix();
            matrix.RotateAt(angle, new Point(centerX, centerY), MatrixOrder.Prepend);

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

        /// <summary>
        /// Kept apart from Shear: it calls Matrix.Skew rather than Matrix.Shear.
        /// </summary>
        public void Skew(float skewX, float skewY)
        {
            Matrix matrix = new Matrix();
            matrix.Skew(skewX, skewY, MatrixOrder.Prepend);

            Transform(matrix);
        }

        #endregion


        #region Hyperlink

        /// <summary>
        /// A null reference leaves the flag as it was; the target is not stored, only whether a
        /// link is open.
        /// </summary>
        public void StartHyperlink(string reference)
        {
            if (reference != null)
                _hyperlinkStarted = true;
        }

        /// <summary>
        /// The page and position are not kept; this overload always marks a link as started.
        /// </summary>
        public void StartHyperlink(int pageIndex, float x, float y)
        {
            _hyperlinkStarted = true;
        }

        public void EndHyperlink()
        {
            _hyperlinkStarted = false;
        }

        /// <summary>
        /// Does nothing and does not read or change the hyperlink flag.
        /// </summary>
        public void HyperlinkArea(float x, float y, float width, float height)
        {
        }

        #endregion


        #region Strings

        /// <summary>
        /// Glyph widths are in thousandths of the font size; for example size 12, glyph width 500
        /// and spacing 0.5 give 12 * 500 / 1000 + 0.5 = 6.5. With no font the result is 0, spacing
        /// included.
        /// </summary>
        public float CharWidth(char ch)
        {
            if (_ttFont != null)
                return _fontSize * _ttFont.GlyphWidth(ch) / 1000f + _charSpacing;

            return 0.0f;
        }

        /// <summary>
        /// Sums CharWidth over the text, so each character adds the spacing, the last one too; a
        /// null text throws NullReferenceException on text.Length.
        /// </summary>
        public float StringWidth(string text)
        {
            float width = 0.0f;

            for (int i = 0, l = text.Length; i < l; i++)
            {
                char ch = text[i];
                // Control characters below 32, such as tab or newline, are measured as a space, so
                // "a\tb" has the width of "a b".
                if (ch < 32)
                    ch = ' ';

                width += CharWidth(ch);
            }

            return width;
        }


        /// <summary>
        /// Does nothing; like every drawing, filling, clipping, path and image method below, it
        /// neither draws nor changes any state.
        /// </summary>
        public void DrawString(float x, float y, string text)
        {
        }

        #endregion


        #region Rectangles

        public void DrawRectangle(float x, float y, float width, float height)
        {
        }

        public void FillRectangle(float x, float y, float width, float height)
        {
        }

        /// <summary>
        /// Clip calls here do not touch the state stack; only SaveClip and RestoreClip do.
        /// </summary>
        public void ClipRectangle(float x, float y, float width, float height)
        {
        }

        public void DrawRectangle(float x, float y, float width, float height, PaintMode mode)
        {
        }

        #endregion


        #region RoundRect

        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
        }

        public void FillRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
        }

        public void ClipRoundRect(float x, float y, float width, float height, float ew, float eh)
        {
        }

        public void DrawRoundRect(float x, float y, float width, float height, float ew, float eh, PaintMode mode)
        {
        }

        #endregion


        #region Lines

        public void DrawLine(float x1, float y1, float x2, float y2)
        {
        }

        public void DrawLines(PointCollection points)
        {
        }

        #endregion


        #region Polygons

        public void DrawPolygon(PointCollection points)
        {
        }

        public void FillPolygon(PointCollection points)
        {
        }

        public void ClipPolygon(PointCollection points)
        {
        }

        public void DrawPolygon(PointCollection points, PaintMode mode)
        {
        }

        #endregion


        #region Ellipses

        public void DrawEllipse(float x, float y, float width, float height)
        {
        }

        public void FillEllipse(float x, float y, float width, float height)
        {
        }

        public void ClipEllipse(float x, float y, float width, float height)
        {
        }

        public void DrawEllipse(float x, float y, float width, float height, PaintMode mode)
        {
        }

        #endregion


        #region Arcs

        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void ClipArc(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
        }

        #endregion


        #region Pies

        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void FillPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void ClipPie(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void DrawPie(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
        }

        #endregion


        #region Chords

        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void FillChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void ClipChord(float x, float y, float width, float height, float startAngle, float endAngle)
        {
        }

        public void DrawChord(float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode)
        {
        }

        #endregion


        #region Curves

        public void DrawCurve(PointCollection points, float tension)
        {
        }

        public void DrawClosedCurve(PointCollection points, float tension)
        {
        }

        public void FillClosedCurve(PointCollection points, float tension)
        {
        }

        public void ClipClosedCurve(PointCollection points, float tension)
        {
        }

        public void DrawClosedCurve(PointCollection points, float tension, PaintMode mode)
        {
        }

        #endregion


        #region Bezier

        public void DrawBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
        }

        public void DrawBeziers(PointCollection points)
        {
        }

        public void FillBeziers(PointCollection points)
        {
        }

        public void ClipBeziers(PointCollection points)
        {
        }

        public void DrawBeziers(PointCollection points, PaintMode mode)
        {
        }

        #endregion


        #region Paths

        /// <summary>
        /// Path building does nothing: no current point or shape is recorded between StartShape and
        /// EndShape.
        /// </summary>
        public void StartShape(PaintMode mode)
        {
        }

        public void MoveTo(float x, float y)
        {
        }

        public void LineTo(float x, float y)
        {
        }

        public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
        {
        }

        public void ClosePath()
        {
        }

        public void EndShape()
        {
        }

        #endregion


        #region Image

        public void DrawImage(Image image, float x, float y, float width, float height)
        {
        }

        #endregion


        #region Flush

        /// <summary>
        /// Clears pen, brush and font through their properties, so _ttFont becomes null and text
        /// widths drop to 0; the matrix, saved states, character spacing, hyperlink flag and font
        /// cache remain.
        /// </summary>
        public void Flush()
        {
            Pen = null;
            Brush = null;
            Font = null;
        }

        #endregion

    }
}
