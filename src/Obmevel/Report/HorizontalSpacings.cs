/*
 * Holds separate left and right spacings, each kept at zero or more by every constructor and
 * setter.
 */
using System;

namespace Obmevel.Report
{
    public class HorizontalSpacings
    {
        private float _left;
        private float _right;

        /// <summary>
        /// Leaves both sides at their default of zero.
        /// </summary>
        public HorizontalSpacings()
        {
        }

        public HorizontalSpacings(float value)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "[0.0, ...]");

            _left = value;
            _right = value;
        }

        public HorizontalSpacings(float left, float right)
        {
            // Left is checked first, so when both values are negative the exception names "left".
            if (left < 0)
                throw new ArgumentOutOfRangeException("left", "[0.0, ...]");

            if (right < 0)
                throw new ArgumentOutOfRangeException("right", "[0.0, ...]");

            _left = left;
            _right = right;
        }

        /// <summary>
        /// Write-only: it sets both sides to one value, and there is no getter because the sides
        /// can differ.
        /// </summary>
        public float All
        {
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

                _left = value;
                _right = value;
            }
        }

        public float Left
        {
            get { return _left; }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

                _left = value;
            }
        }

        public float Right
        {
            get { return _right; }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

                _right = value;
            }
        }
    }
}
