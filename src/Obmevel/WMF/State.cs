/*
 * Holds a drawing state: the selected font, brush and pen, the current position, text and
 * background colors, background mode, text alignment, character spacing, and a linear mapping of
 * input coordinates. The constructor sets the defaults, Assign copies one state into another field
 * by field, and TranslateX and TranslateY apply the mapping built from the origin, offset, extent
 * and scale fields.
 */
using Obmevel.Graphics;

namespace Obmevel.WMF
{
    internal class State
    {
        private Font _font;
        private Brush _brush;
        private Pen _pen;
        private Point _position;
        private Color _textColor;
        private Color _backColor;
        private short _backMode;
        private short _textAlignment;
        private short _characterExtra;

        /// <summary>
        /// Output origin that TranslateX and TranslateY add after scaling.
        /// </summary>
        private float _x;
        private float _y;
        /// <summary>
        /// Subtracted from input values before scaling, so an input equal to the offset maps to
        /// (_x, _y).
        /// </summary>
        private float _offsetX;
        private float _offsetY;
        /// <summary>
        /// Divisors in the mapping.
        /// </summary>
        private float _extentX;
        private float _extentY;
        /// <summary>
        /// Multipliers in the mapping.
        /// </summary>
        private float _scaleX;
        private float _scaleY;

        /// <summary>
        /// Defaults give black text on a white, opaque background at (0,0) and an identity mapping,
        /// since origin and offsets are 0 and extents and scales are 1; font, brush and pen start
        /// null.
        /// </summary>
        public State()
        {
            _position = new Point(0, 0);
            _textColor = Colors.Black;
            _backColor = Colors.White;
            _backMode = Constants.OPAQUE;

            _extentX = 1f;
            _extentY = 1f;
            _scaleX = 1f;
            _scaleY = 1f;
        }
        
        public Font Font
        {
            get
            {
                return _font;
            }

            set
            {
                _font = value;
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

        public Point Position
        {
            get
            {
                return _position;
            }

            set
            {
                _position = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return _textColor;
            }

            set
            {
                _textColor = value;
            }
        }

        public Color BackColor
        {
            get
            {
                return _backColor;
            }

            set
            {
                _backColor = value;
            }
        }

        public short BackMode
        {
            get
            {
                return _backMode;
            }

            set
            {
                _backMode = value;
            }
        }

        public short TextAlignment
        {
            get
            {
                return _textAlignment;
            }

            set
            {
                _textAlignment = value;
            }
        }

        public short CharacterExtra
        {
            get
            {
                return _characterExtra;
            }

            set
            {
                _characterExtra = value;
            }
        }

        public float X
        {
            get
            {
                return _x;
            }

            set
            {
                _x = value;
            }
        }

        public float Y
        {
            get
            {
                return _y;
            }

            set
            {
                _y = value;
            }
        }

        public float OffsetX
        {
            get
            {
                return _offsetX;
            }

            set
            {
                _offsetX = value;
            }
        }

        public float OffsetY
        {
            get
            {
                return _offsetY;
            }

            set
            {
                _offsetY = value;
            }
        }

        public float ExtentX
        {
            get
            {
                return _extentX;
            }

            set
            {
                _extentX = value;
            }
        }

        public float ExtentY
        {
            get
            {
                return _extentY;
            }

            set
            {
                _extentY = value;
            }
        }

        public float ScaleX
        {
            get
            {
                return _scaleX;
            }

            set
            {
                _scaleX = value;
            }
        }

        public float ScaleY
        {
            get
            {
                return _scaleY;
            }

            set
            {
                _scaleY = value;
            }
        }

        /// <summary>
        /// Copies every field from state, and a null state leaves this one unchanged. Nothing is
        /// cloned, so any reference-typed value ends up held by both states.
        /// </summary>
        public void Assign(State state)
        {
            if (state != null)
            {
                _font = state.Font;
                _brush = state.Brush;
                _pen = state.Pen;

                _position = state.Position;
                _textColor = state.TextColor;
                _backColor = state.BackColor;
                _backMode = state.BackMode;
                _textAlignment = state.TextAlignment;
                _characterExtra = state.CharacterExtra;

                _x = state.X;
                _y = state.Y;
                _offsetX = state.OffsetX;
                _offsetY = state.OffsetY;
                _extentX = state.ExtentX;
                _extentY = state.ExtentY;
                _scaleX = state.ScaleX;
                _scaleY = state.ScaleY;
            }
        }

        /// <summary>
        /// Subtracts the offset, multiplies by the scale, divides by the extent and adds _x. With
        /// _x 10, _offsetX 100, _scaleX 2, _extentX 4 and value 140 the result is 10 + 40 × 2 / 4 =
        /// 30. Float division means an extent of 0 gives infinity or NaN rather than an exception.
        /// </summary>
        public float TranslateX(float value)
        {
            return _x + ((value - _offsetX) * _scaleX / _extentX);
        }

        /// <summary>
        /// Same mapping for y; with _y 0, _offsetY 0, _scaleY 1, _extentY 2 and value 50 the result
        /// is 25.
        /// </summary>
        public float TranslateY(float value)
        {
            return _y + ((value - _offsetY) * _scaleY / _extentY);
        }
    }
}
