/*
 * Holds a fixed, non-negative width that reports itself as the Direct kind of Width.
 */
using System;

namespace Obmevel.Report
{
    public class DirectWidth : Width
    {
        private float _value;

        public DirectWidth(float value)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "[0.0, ...]");

            _value = value;
        }
        
        internal override WidthType Type
        {
            get { return WidthType.Direct; }
        }

        public float Value
        {
            get { return _value; }
            set
            {
                // Repeats the constructor's rule so the value can never become negative after
                // creation; zero is allowed.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(null, "[0.0, ...]");

                _value = value;
            }
        }
    }
}
