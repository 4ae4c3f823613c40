/*
 * Exposes the fields of the generic graphics State as read-write properties: font, brush, pen,
 * transform matrix, character spacing and the alternate-fill flag. Each property only stores or
 * returns its field, with no validation or side effects, so setting one never changes another. An
 * object such as a Matrix is stored by reference, so a caller that changes it later also changes
 * what this state holds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obmevel.Graphics
{
    internal partial class Graphics : IGraphics
    {
        private partial class State
        {
            public Font Font
            {
                get { return _font; }
                set { _font = value; }
            }

            public Brush Brush
            {
                get { return _brush; }
                set { _brush = value; }
            }

            public Pen Pen
            {
                get { return _pen; }
                set { _pen = value; }
            }

            public Matrix Matrix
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
    }
}
