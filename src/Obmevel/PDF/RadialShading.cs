/*
 * Writes a PDF radial shading (ShadingType 3) backed by a GradientFunction that AddNotify adds to
 * the document. It mirrors AxialShading except for the shading type and the coordinates.
 */
namespace Obmevel.PDF
{
    using Obmevel.Graphics;
    using Obmevel.PDF.Atoms;

    internal partial class RadialShading
        : Shading
    {
        private Point _center;
        private float _radius;
        private Point _focus;
        private GradientFunction _function;

        // CONSTRUCTOR
        public RadialShading(Point center, float radius, Point focus, ColorBlend blend)
        {
            _center = center;
            _radius = radius;
            _focus = focus;
            _function = new GradientFunction(blend);
        }

        // Shading
        public override void AddNotify()
        {
            _document.Add(_function);
        }

        // Document
        public override void Write(Writer writer)
        {
            // # OBJ
            // <id> 0 obj
            writer.Write(_id);
            writer.Write(" 0 obj");
            writer.Write((byte)10);

            // # DATA
            // <<
            Dictionary dictionary = new Dictionary();
            dictionary.WrapBound = 1;

            // ShadingType
            dictionary.Add(new Name("ShadingType"), new Integer(3));

            // ColorSpace
            switch (_document.ColorSpace)
            {
                case ColorSpace.Gray:
                    dictionary.Add(new Name("ColorSpace"), new Name("DeviceGray"));
                    break;

                case ColorSpace.RGB:
                    dictionary.Add(new Name("ColorSpace"), new Name("DeviceRGB"));
                    break;

                case ColorSpace.CMYK:
                    dictionary.Add(new Name("ColorSpace"), new Name("DeviceCMYK"));
                    break;
            }

            // AntiAlias
            dictionary.Add(new Name("AntiAlias"), new Atoms.Boolean(_antiAlias));

            // Coords
            Atoms.Array array = new Atoms.Array();
            // Coords are x0 y0 r0 x1 y1 r1. The starting circle sits at the centre with the given
            // radius, and the ending circle shrinks to a point at the focus. Function value 0
            // therefore paints the outer circle and value 1 the focus, which matches
            // RadialGradientBrush.Bound placing the blend's last colour at offset 0.
            array.Add(new Real(_center.X));
            array.Add(new Real(_center.Y));
            array.Add(new Real(_radius));
            array.Add(new Real(_focus.X));
            array.Add(new Real(_focus.Y));
            array.Add(new Real(0f));
            dictionary.Add(new Name("Coords"), array);

            // Function
            dictionary.Add(new Name("Function"), new Reference(_function));

            // Extend
            Atoms.Array extendArray = new Atoms.Array();
            // Extend set to true on both ends continues the colours at 0 and 1 past the starting
            // and ending circles.
            extendArray.Add(new Atoms.Boolean(true));
            extendArray.Add(new Atoms.Boolean(true));
            dictionary.Add(new Name("Extend"), extendArray);

            // <<
            dictionary.Write(writer);
            // No stream follows, so endobj comes right after the dictionary.
            writer.Write((byte)10);
            // >>

            // # ENDOBJ
            writer.Write("endobj");
            writer.Write((byte)10);
        }
    }
}
