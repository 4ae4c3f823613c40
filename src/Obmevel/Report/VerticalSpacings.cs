/*
 * Holds a top and a bottom spacing that can never go negative. Every constructor and setter throws
 * ArgumentOutOfRangeException for a value below zero and accepts zero, which is also the default.
 */
using System;

namespace Obmevel.Report
{
    public class VerticalSpacings
    {
        private float _top = 0;
        private float _bottom = 0;
        public VerticalSpacings() { }
        public VerticalSpacings(float value)
        {
            if (value < 0) throw new ArgumentOutOfRangeException("value", "[0.0, ...]");
            _top = value;
            _bottom = value;
        }
        public VerticalSpacings(float top, float bottom)
        {
            if (top < 0) throw new ArgumentOutOfRangeException("top", "[0.0, ...]");
            if (bottom < 0) throw new ArgumentOutOfRangeException("bottom", "[0.0, ...]");
            _top = top;
            _bottom = bottom;
        }
        /// <summary>
        /// All is write-only and sets both sides to one value, so read Top and Bottom separately.
        /// </summary>
        public float All
        {
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
                _top = value;
                _bottom = value;
            }
        }
        public float Top
        {
            get
            {
                return _top;
            }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
                _top = value;
            }
        }
        public float Bottom
        {
            get
            {
                return _bottom;
            }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
                _bottom = value;
            }
        }
    }
}
