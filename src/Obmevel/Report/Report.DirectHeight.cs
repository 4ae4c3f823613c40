/*
 * Holds a height given as a fixed non-negative number. The constructor and the Value setter both
 * reject negatives with ArgumentOutOfRangeException, and Type reports HeightType.Direct.
 */
using System;

namespace Obmevel.Report
{
    public class DirectHeight : Height
    {
        private float _value;

        public DirectHeight(float value)
        {
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "[0.0, ...]");
            _value = value;
        }

        internal override HeightType Type
        {
            get { return HeightType.Direct; }
        }

        public float Value
        {
            get { return _value; }
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
                _value = value;
            }
        }
    }
}
