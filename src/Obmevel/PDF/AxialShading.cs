/*
 * Writes a PDF axial shading (ShadingType 2) whose colours come from a GradientFunction built from
 * the blend. AddNotify adds that function to the document so it is written as its own object, and
 * the Function entry here is only a Reference to it. The ColorSpace name is chosen from the same
 * _document.ColorSpace that the function uses for its Range and samples, so the two agree.
 */
namespace Obmevel.PDF
{
    using Obmevel.Graphics;
    using Obmevel.PDF.Atoms;

    internal partial class AxialShading
        : Shading
    {
        private Obmevel.Graphics.Rectangle _rectangle;
        private GradientFunction _function;

        // CONSTRUCTOR
        public AxialShading(Obmevel.Graphics.Rectangle rectangle, ColorBlend blend)
        {
            _rectangle = rectangle;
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
            dictionary.Add(new Name("ShadingType"), new Integer(2));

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
            dictionary.Add(new Name("Coords"), new Atoms.Rectangle(_rectangle));

            // Function
            dictionary.Add(new Name("Function"), new Reference(_function));

            // Extend
            Atoms.Array array = new Atoms.Array();
            // Extend set to true on both ends continues the end colours beyond the start and end
            // of the axis instead of leaving those areas unpainted.
            array.Add(new Atoms.Boolean(true));
            array.Add(new Atoms.Boolean(true));
            dictionary.Add(new Name("Extend"), array);

            // <<
            dictionary.Write(writer);
            // No stream follows, so the object closes right after the dictionary.
            writer.Write((byte)10);
            // >>

            // # ENDOBJ
            writer.Write("endobj");
            writer.Write((byte)10);
        }
    }
}
