/*
 * The fields of the partial classes of Obmevel.Graphics whose other parts hold the members: the
 * gradient brushes and their blend entries, the font manager and its keys, and the measuring
 * graphics with its saved states.
 */
using System.Collections.Generic;
using System.IO;

namespace Obmevel.Graphics
{
    public partial class ColorBlend
    {
        public partial class Entry
        {
            private Color _color;
            private float _offset;
        }
    }

    public partial class LinearGradientBrush
    {
        private ColorBlend _blend;
        private float _angle;
    }

    public partial class LinearGradientDirectBrush
    {
        private ColorBlend _blend;
        private Rectangle _rectangle;
        private Matrix _transform;
    }

    public partial class RadialGradientBrush
    {
        private ColorBlend _blend;
        private float _angle;
        private Point _center;
        private Point _radius;
        private Point _focus;
    }

    public partial class RadialGradientDirectBrush
    {
        private ColorBlend _blend;
        private Point _center;
        private Point _radius;
        private Point _focus;
        private Matrix _transform;
    }

    public partial class FontManager
    {
        private Dictionary<HashKey, Font> _fonts;
        private Dictionary<HashKey, Stream> _streams;

        private partial class HashKey
        {
            private string _name;
            private float _size;
            private bool _bold;
            private bool _italic;
        }
    }

    internal partial class Graphics
    {
        private Stack<State> _states;

        private partial class State
        {
            private Font _font;
            private Brush _brush;
            private Pen _pen;
            private Matrix _matrix;
            private float _charSpacing;
            private bool _alternateFill;
        }
    }
}
