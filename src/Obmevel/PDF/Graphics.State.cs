/*
 * Holds the drawing-state and pending-text records for the PDF graphics implementation. State
 * carries the font, brush, pen, transform matrix, character spacing, fill and stroke opacity, and
 * a fill flag. TextState gathers a run of characters in a CharBuffer with its start position,
 * width and a Flushing flag. Reset returns a TextState to empty so it can take the next run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.PDF
{
    internal partial class Graphics : IGraphics
    {
        private partial class State
        {
            private Obmevel.Graphics.Font _font;
            private Obmevel.Graphics.Brush _brush;
            private Obmevel.Graphics.Pen _pen;
            private Obmevel.Graphics.Matrix _matrix;
            private float _charSpacing;
            private float _fillOpacity;
            private float _strokeOpacity;
            private bool _alternateFill;

            public State ()
            {
                // Both opacities start at 1, so a new state draws fully opaque until a caller
                // lowers them. The other fields keep their type defaults, such as a null font and
                // zero spacing.
                _fillOpacity = 1f;
                _strokeOpacity = 1f;
            }

            public Obmevel.Graphics.Font Font
            {
                get { return _font; }
                set { _font = value; }
            }

            public Obmevel.Graphics.Brush Brush
            {
                get { return _brush; }
                set { _brush = value; }
            }

            public Obmevel.Graphics.Pen Pen
            {
                get { return _pen; }
                set { _pen = value; }
            }

            public Obmevel.Graphics.Matrix Matrix
            {
                get { return _matrix; }
                set { _matrix = value; }
            }

            public float CharSpacing
            {
                get { return _charSpacing; }
                set { _charSpacing = value; }
            }

            public float FillOpacity
            {
                get { return _fillOpacity; }
                // No range check is made: a value outside 0 to 1 is stored as given.
                set { _fillOpacity = value; }
            }

            public float StrokeOpacity
            {
                get { return _strokeOpacity; }
                set { _strokeOpacity = value; }
            }

            public bool AlternateFill
            {
                get { return _alternateFill; }
                set { _alternateFill = value; }
            }
        }

        private partial class TextState
        {
            private float _x;
            private float _y;
            private float _width;
            private bool _flushing;
            private CharBuffer _cb;

            public TextState ()
            {
                // The buffer is created once, with 250 passed to its constructor, and Buffer has
                // no setter, so callers always share this one instance.
                _cb = new CharBuffer (250);
            }
#region Properties

            public float X
            {
                get { return _x; }
                set { _x = value; }
            }

            public float Y
            {
                get { return _y; }
                set { _y = value; }
            }

            public float Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public bool Flushing
            {
                get { return _flushing; }
                set { _flushing = value; }
            }

            public CharBuffer Buffer
            {
                get { return _cb; }
            }

#endregion Properties

            /// <summary>
            /// Zeros the position and width, clears Flushing and empties the buffer while keeping
            /// the same CharBuffer, so references obtained earlier from Buffer stay current.
            /// </summary>
            public void Reset ()
            {
                _x = 0;
                _y = 0;
                _width = 0;

                _flushing = false;
                _cb.Clear ();
            }
        }
    }
}
