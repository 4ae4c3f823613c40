/*
 * Represents a page's width and height and keeps a fixed table of named standard sizes. The static
 * constructor builds eleven shared instances and two lookups: one from name to size for GetSize,
 * and one from the size's ToString text to name for GetName. The reverse lookup keys on text built
 * from width and height. So any PageSize with matching dimensions resolves to a name, not just the
 * shared instance. Width and height are set only in the constructor, which keeps those text keys
 * valid for the life of an instance.
 */
using System;
using System.Collections.Generic;
using Obmevel.Utils;

namespace Obmevel.Report
{
    public class PageSize
    {
        private float _width;
        private float _height;
        /// <summary>
        /// Case-sensitive lookup from a standard name such as "A4" to its shared instance.
        /// </summary>
        private static Dictionary<string, PageSize> _sizes;
        /// <summary>
        /// Maps a size's ToString text back to its standard name, filled for the same eleven sizes
        /// as _sizes.
        /// </summary>
        private static Dictionary<string, string> _names;
        private static PageSize _sizeLetter;
        private static PageSize _sizeLegal;
        private static PageSize _sizeTabloid;
        private static PageSize _sizeLedger;
        private static PageSize _sizeStatement;
        private static PageSize _sizeExecutive;
        private static PageSize _sizeFolio;
        private static PageSize _sizeQuarto;
        private static PageSize _sizeA5;
        private static PageSize _sizeA4;
        private static PageSize _sizeA3;

        static PageSize()
        {
            _sizes = new Dictionary<string, PageSize>(25);
            _names = new Dictionary<string, string>(25);

            _sizeLetter = new PageSize(612, 792);
            _sizeLegal = new PageSize(612, 1008);
            _sizeTabloid = new PageSize(792, 1224);
            // Ledger has Tabloid's dimensions swapped, so the two stay distinct both in Equals and
            // as _names keys.
            _sizeLedger = new PageSize(1224, 792);
            _sizeStatement = new PageSize(396, 612);
            _sizeExecutive = new PageSize(540, 720);
            _sizeFolio = new PageSize(612, 936);
            _sizeQuarto = new PageSize(610, 780);
            _sizeA5 = new PageSize(420, 595);
            _sizeA4 = new PageSize(595, 842);
            _sizeA3 = new PageSize(842, 1190);

            _sizes.Add("Letter", _sizeLetter);
            _sizes.Add("Legal", _sizeLegal);
            _sizes.Add("Tabloid", _sizeTabloid);
            _sizes.Add("Ledger", _sizeLedger);
            _sizes.Add("Statement", _sizeStatement);
            _sizes.Add("Executive", _sizeExecutive);
            _sizes.Add("Folio", _sizeFolio);
            _sizes.Add("Quarto", _sizeQuarto);
            _sizes.Add("A5", _sizeA5);
            _sizes.Add("A4", _sizeA4);
            _sizes.Add("A3", _sizeA3);

            // Dictionary.Add throws on a duplicate key. Every standard size therefore needs a
            // distinct width and height text, or the type initializer fails.
            _names.Add(_sizeLetter.ToString(), "Letter");
            _names.Add(_sizeLegal.ToString(), "Legal");
            _names.Add(_sizeTabloid.ToString(), "Tabloid");
            _names.Add(_sizeLedger.ToString(), "Ledger");
            _names.Add(_sizeStatement.ToString(), "Statement");
            _names.Add(_sizeExecutive.ToString(), "Executive");
            _names.Add(_sizeFolio.ToString(), "Folio");
            _names.Add(_sizeQuarto.ToString(), "Quarto");
            _names.Add(_sizeA5.ToString(), "A5");
            _names.Add(_sizeA4.ToString(), "A4");
            _names.Add(_sizeA3.ToString(), "A3");
        }

        public PageSize(float width, float height)
        {
            // Zero is allowed; only negative dimensions are rejected.
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "[0.0, ...]");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "[0.0, ...]");
            _width = width;
            _height = height;
        }

        public float Width
        {
            get { return _width; }
        }

        public float Height
        {
            get { return _height; }
        }

        /// <summary>
        /// Null when the dimensions match none of the standard sizes.
        /// </summary>
        public string Name
        {
            get { return GetName(this); }
        }

        /// <summary>
        /// Derived only from the two dimensions, so sizes that Equals treats as equal get the same
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _width.GetHashCode() | _height.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            if (obj is PageSize)
            {
                PageSize other = (PageSize)obj;
                // Compares width to width and height to height, so orientation matters: 612 by 792
                // does not equal 792 by 612.
                if (_width == other.Width && _height == other.Height)
                    return true;
            }
            return false;
        }

        public override string ToString()
        {
            return Converter.ToString(_width, 3) + ", " +
                Converter.ToString(_height, 3);
        }

        /// <summary>
        /// Returns null for a null or unknown name instead of throwing; names must match exactly as
        /// registered.
        /// </summary>
        public static PageSize GetSize(string name)
        {
            if (name == null)
                return null;
            if (_sizes.ContainsKey(name))
                return _sizes[name];
            return null;
        }

        /// <summary>
        /// Example: new PageSize(595, 842) is not the shared A4 instance, yet its ToString text
        /// equals A4's, so this returns "A4".
        /// </summary>
        public static string GetName(PageSize size)
        {
            if (size == null)
                return null;
            string key = size.ToString();
            if (_names.ContainsKey(key))
                return _names[key];
            return null;
        }

        /// <summary>
        /// Each standard-size accessor returns the same shared instance created in the static
        /// constructor.
        /// </summary>
        public static PageSize Letter
        {
            get { return _sizeLetter; }
        }

        public static PageSize Legal
        {
            get { return _sizeLegal; }
        }

        public static PageSize Tabloid
        {
            get { return _sizeTabloid; }
        }

        public static PageSize Ledger
        {
            get { return _sizeLedger; }
        }

        public static PageSize Statement
        {
            get { return _sizeStatement; }
        }

        public static PageSize Executive
        {
            get { return _sizeExecutive; }
        }

        public static PageSize Folio
        {
            get { return _sizeFolio; }
        }

        public static PageSize Quarto
        {
            get { return _sizeQuarto; }
        }

        public static PageSize A5
        {
            get { return _sizeA5; }
        }

        public static PageSize A4
        {
            get { return _sizeA4; }
        }

        public static PageSize A3
        {
            get { return _sizeA3; }
        }
    }
}
