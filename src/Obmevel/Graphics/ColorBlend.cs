/*
 * Keeps gradient colour stops as an ordered list of colour and offset pairs; the two-colour
 * constructor places them at 0 and 1. Add and Insert only wrap the values in an Entry and neither
 * sorts nor checks offsets, so entries stay in the order given, which is the order
 * GradientFunction walks them.
 */
namespace Obmevel.Graphics
{
    using System;
    using System.Collections.Generic;

    public partial class ColorBlend
        : List<ColorBlend.Entry>
    {
        // CONSTRUCTOR
        public ColorBlend()
        {
        }

        public ColorBlend(Color startColor, Color endColor)
        {
            this.Add(startColor, 0.0F);
            this.Add(endColor, 1.0F);
        }

        // PUBLIC
        public void Add(Color color, float offset)
        {
            base.Add(new Entry(color, offset));
        }

        public void Insert(int index, Color color, float offset)
        {
            base.Insert(index, new Entry(color, offset));
        }

        /// <summary>
        /// Returns a new blend padded to start at 0 and end at 1 by repeating the first and last
        /// colours, and leaves the original untouched. Example: (red, 0.2), (blue, 0.7) becomes
        /// (red, 0), (red, 0.2), (blue, 0.7), (blue, 1). An empty blend throws on this[0].
        /// </summary>
        public ColorBlend Complete()
        {
            ColorBlend blend = new ColorBlend();

            if (this[0].Offset != 0.0F)
            {
                blend.Add(this[0].Color, 0.0F);
            }

            foreach (Entry entry in this)
            {
                blend.Add(entry.Color, entry.Offset);
            }

            if (this[Count - 1].Offset != 1.0F)
            {
                blend.Add(this[Count - 1].Color, 1.0F);
            }

            return blend;
        }


        public partial class Entry
        {
            // CONSTRUCTOR
            public Entry(Color color, float offset)
            {
                if (color == null) throw new ArgumentNullException("color");

                _color = color;
                _offset = offset;
            }

            // PUBLIC
            public Color Color
            {
                get
                {
                    return _color;
                }

                set
                {
                    if (value == null) throw new ArgumentNullException();

                    _color = value;
                }
            }

            public float Offset
            {
                get
                {
                    return _offset;
                }

                set
                {
                    _offset = value;
                }
            }
        }
    }
}
