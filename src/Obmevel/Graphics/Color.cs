using System;

using Obmevel.Utils;

namespace Obmevel.Graphics
{
    /// <summary>
    /// Defines color with ARGB space
    /// </summary>
    public class Color
    {
        /// <summary>
        /// Alpha value of a color
        /// </summary>
        private byte _a;
        /// <summary>
        /// Red value of a color
        /// </summary>
        private byte _r;
        /// <summary>
        /// Green value of a color
        /// </summary>
        private byte _g;
        /// <summary>
        /// Blue value of a color
        /// </summary>
        private byte _b;

        /// <summary>
        /// Creates a color object
        /// </summary>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        public Color(byte r, byte g, byte b) : this(255, r, g, b)
        {
        }

        /// <summary>
        /// Creates a color object
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        public Color(byte a, byte r, byte g, byte b)
        {
            _a = a;
            _r = r;
            _g = g;
            _b = b;
        }

        /// <summary>
        /// Gets alpha value of a color
        /// </summary>
        public byte A
        {
            get
            {
                return _a;
            }
        }

        /// <summary>
        /// Gets red value of a color
        /// </summary>
        public byte R
        {
            get
            {
                return _r;
            }
        }

        /// <summary>
        /// Gets green value of a color
        /// </summary>
        public byte G
        {
            get
            {
                return _g;
            }
        }

        /// <summary>
        /// Gets blue value of a color
        /// </summary>
        public byte B
        {
            get
            {
                return _b;
            }
        }

        /// <summary>
        /// Creates a copy of this color
        /// </summary>
        /// <returns></returns>
        public Color Clone()
        {
            return new Color(_a, _r, _g, _b);
        }

        /// <summary>
        /// Serves as hash function for Color object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing 
        /// algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            return (_a << 24) | (_r << 16) | (_g << 8) | _b;
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Color
        /// </summary>
        /// <param name="obj">The Object to compare with the current Color</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj == this)
                return true;

            if (obj is Color)
            {
                Color color = (Color)obj;
                if (_a == color.A && _r == color.R && _g == color.G && _b == color.B)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns string representation of the Color
        /// </summary>
        /// <returns>String representation of the Color</returns>
        public override string ToString()
        {
            string colorName = Colors.GetName(this);

            if (colorName != null)
                return colorName;

            CharBuffer buffer = new CharBuffer();
            buffer.Add('#');
            buffer.Add(Converter.ToHex(_a));
            buffer.Add(Converter.ToHex(_r));
            buffer.Add(Converter.ToHex(_g));
            buffer.Add(Converter.ToHex(_b));

            return buffer.ToString();
        }

        /// <summary>
        /// Returns Hex string representation of the color
        /// </summary>
        /// <returns>Hex representation of the color</returns>
        public string ToHex()
        {
            CharBuffer buffer = new CharBuffer();
            buffer.Add('#');

            if (_a != 255)
                buffer.Add(Converter.ToHex(_a));
            
            buffer.Add(Converter.ToHex(_r));
            buffer.Add(Converter.ToHex(_g));
            buffer.Add(Converter.ToHex(_b));

            return buffer.ToString();
        }

        /// <summary>
        /// Converts string to Color
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Color Parse(string s)
        {
            if (s == null)
                throw new ArgumentNullException("s");

            if (s[0] == '#')
            {
                if (s.Length == 7)
                {
                    byte red = Convert.ToByte(s.Substring(1, 2), 16);
                    byte green = Convert.ToByte(s.Substring(3, 2), 16);
                    byte blue = Convert.ToByte(s.Substring(5, 2), 16);

                    return new Color(red, green, blue);
                }

                byte a = Convert.ToByte(s.Substring(1, 2), 16);
                byte r = Convert.ToByte(s.Substring(3, 2), 16);
                byte g = Convert.ToByte(s.Substring(5, 2), 16);
                byte b = Convert.ToByte(s.Substring(7, 2), 16);

                return new Color(a, r, g, b);
            }
            else
            {
                return Colors.GetColor(s);
            }
        } 
    }
}
