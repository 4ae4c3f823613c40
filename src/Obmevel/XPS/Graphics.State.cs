/*
 * Holds the drawing-state and pending-text records for the XPS graphics implementation. State is
 * an abstract base whose Type tells real states from dummy ones. RealState carries the current
 * font, brush, pen, transform matrix, character spacing and fill flag, while DummyState carries
 * nothing. TextState gathers a run of characters in a CharBuffer with its start position, width
 * and a Flushing flag, and Reset empties it for reuse.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Obmevel.Graphics;
using Obmevel.Utils;
using Obmevel.XPS;

namespace Obmevel.XPS
{
    internal partial class Graphics : IGraphics
    {
        private abstract partial class State
        {
            /// <summary>
            /// The constructor is protected, so only subclasses such as RealState and DummyState
            /// create states.
            /// </summary>
            protected State () {}
        }

        private partial class RealState : State
        {
            public override StateType Type { get { return StateType.Real; } }

            /// <summary>
            /// Each property only stores or returns its field. There is no validation or copying,
            /// so a caller that changes a shared Matrix or Font object afterwards changes this
            /// state too.
            /// </summary>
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

            public bool AlternateFill
            {
                get { return _alternateFill; }
                set { _alternateFill = value; }
            }
        }

        private class DummyState : State
        {
            /// <summary>
            /// Type is the only thing a DummyState reports. It stores no font, brush or other
            /// values.
            /// </summary>
            public override StateType Type { get { return StateType.Dummy; } }
        }

        private partial class TextState
        {
            public TextState ()
            {
                // The buffer is created once, with 250 passed to its constructor, and kept for the
                // object's lifetime. Buffer has no setter, and Reset clears the buffer instead of
                // replacing it.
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
            /// Zeros the position and width, clears Flushing and empties the buffer. The same
            /// CharBuffer instance stays in use, so a reference obtained earlier from Buffer
            /// remains current.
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
