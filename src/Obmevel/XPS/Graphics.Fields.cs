/*
 * Fields of the XPS graphics: the stack of saved states and the text run being gathered, and the
 * fields of the state and text records.
 */
using System.Collections.Generic;
using Obmevel.Utils;

namespace Obmevel.XPS
{
    internal partial class Graphics
    {
        private Stack<State> _states;
        private TextState _textState;

        /// <summary>
        /// A real state opened a Canvas and restores the resources; a dummy one only balances a
        /// SaveState that needed no Canvas.
        /// </summary>
        private enum StateType
        {
            Real,
            Dummy
        }

        private abstract partial class State
        {
            public abstract StateType Type { get; }
        }

        private partial class RealState
        {
            private Obmevel.Graphics.Font _font;
            private Obmevel.Graphics.Brush _brush;
            private Obmevel.Graphics.Pen _pen;
            private Obmevel.Graphics.Matrix _matrix;
            private float _charSpacing;
            private bool _alternateFill;
        }

        private partial class TextState
        {
            private CharBuffer _cb;
            private float _x;
            private float _y;
            private float _width;
            private bool _flushing;
        }
    }
}
