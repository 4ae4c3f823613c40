/*
 * Turns a ColorBlend into a PDF sampled function object (FunctionType 0). CreateGradient
 * interpolates the blend into 35 colours, and Write converts each colour to bytes for the
 * document's colour space, deflates them and, when the writer has an encryptor, encrypts them,
 * then writes the dictionary and the stream. The colour space read from _document decides both the
 * Range entries and the bytes per sample, so the two stay in step. AxialShading and RadialShading
 * each create one of these and add it to the document in AddNotify, so their Function reference
 * has an object to point at.
 */
namespace Obmevel.PDF
{
    using System;
    using System.IO;

    using Obmevel.Graphics;
    using Obmevel.PDF.Atoms;

    internal partial class GradientFunction
        : Object
    {
        private ColorBlend _blend;

        // CONSTRUCTOR
        public GradientFunction(ColorBlend blend)
        {
            _blend = blend;
        }

        // PRIVATE
        private Color[] CreateGradient(int length)
        {
            // Fills the samples segment by segment. For each pair of neighbouring entries it steps
            // linearly from the first colour up to index floor(next offset × length), and once the
            // last entry is reached it repeats that colour to the end. The first entry's offset is
            // never read, so sampling always starts at index 0. Example: entries at 0 and 1 with
            // length 35 give endIndex 35 and a step of (end − begin)/35, so sample 34 holds begin
            // plus 34/35 of the difference.
            Color[] result = new Color[length];

            int index = 0;
            int entryIndex = 0;
            int count = _blend.Count;
            while (index < length)
            {
                if (entryIndex < count - 1)
                {
                    Color begin = _blend[entryIndex].Color;
                    Color end = _blend[entryIndex + 1].Color;

                    // The cast truncates. When endIndex is at or below the current index, the
                    // inner loop never runs and that segment adds no samples.
                    int endIndex = (int)(_blend[entryIndex + 1].Offset * length);

                    float deltaIndex = endIndex - index;
                    if (deltaIndex == 0) deltaIndex = 1; // Avoid division by zero.
                    float deltaRed = (end.R - begin.R) / deltaIndex;
                    float deltaGreen = (end.G - begin.G) / deltaIndex;
                    float deltaBlue = (end.B - begin.B) / deltaIndex;

                    float red = begin.R;
                    float green = begin.G;
                    float blue = begin.B;
                    while (index < endIndex)
                    {
                        result[index] = new Color((byte)red, (byte)green, (byte)blue);

                        red += deltaRed;
                        green += deltaGreen;
                        blue += deltaBlue;

                        index += 1;
                    }

                    entryIndex += 1;
                }
                else
                {
                    // With a single entry this branch fills every sample. With an empty blend the
                    // indexer throws ArgumentOutOfRangeException.
                    Color color = _blend[entryIndex].Color;
                    while (index < length)
                    {
                        result[index] = color;
                        index += 1;
                    }
                }
            }

            return result;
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

            // FunctionType
            dictionary.Add(new Name("FunctionType"), new Integer(0));

            // BitsPerSample
            dictionary.Add(new Name("BitsPerSample"), new Integer(8));

            // Domain
            Atoms.Array domain = new Atoms.Array();
            domain.Add(new Integer(0));
            domain.Add(new Integer(1));
            dictionary.Add(new Name("Domain"), domain);

            // Size
            int colorSample = 35;
            // Size [35] and Encode [0 34] map the domain 0..1 onto sample indices 0 to 34,
            // matching the 35 samples written below.
            Color[] colors = CreateGradient(colorSample);

            Atoms.Array sizeNumberArray = new Atoms.Array();
            sizeNumberArray.Add(new Integer(colorSample));
            dictionary.Add(new Name("Size"), sizeNumberArray);

            // Encode
            Atoms.Array encodeNumberArray = new Atoms.Array();
            encodeNumberArray.Add(new Integer(0));
            encodeNumberArray.Add(new Integer(colorSample - 1));
            dictionary.Add(new Name("Encode"), encodeNumberArray);

            // Range
            Atoms.Array rangeNumberArray = new Atoms.Array();

            // Range needs one 0..1 pair per output component: one for gray, three for RGB and four
            // for CMYK, which are the same counts of bytes written per sample below.
            switch (_document.ColorSpace)
            {
                case ColorSpace.Gray:
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    break;

                case ColorSpace.RGB:
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    break;

                case ColorSpace.CMYK:
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    rangeNumberArray.Add(new Integer(0));
                    rangeNumberArray.Add(new Integer(1));
                    break;
            }

            dictionary.Add(new Name("Range"), rangeNumberArray);

            // Data
            MemoryStream memory = new MemoryStream();
            for (int index = 0; index < colorSample; index++)
            {
                Color c = colors[index];
                switch (_document.ColorSpace)
                {
                    case ColorSpace.Gray:
                        float gray = 0.3F * c.R + 0.59F * c.G + 0.11F * c.B;

                        memory.WriteByte((byte)gray);
                        break;

                    case ColorSpace.RGB:
                        memory.WriteByte(c.R);
                        memory.WriteByte(c.G);
                        memory.WriteByte(c.B);
                        break;

                    case ColorSpace.CMYK:
                        // Gray Component Replacement = 100% ...
                        // Black Generation = 100% ...
                        // Undercolor Removal = 100% ...
                        float cyan = 255 - c.R;
                        float magenta = 255 - c.G;
                        float yellow = 255 - c.B;

                        // Black takes the smallest of the three inks, and that amount is then
                        // removed from each ink. Example: colour (200, 100, 50) gives inks 55,
                        // 155, 205 and black 55, so the bytes written are 0, 100, 150, 55.
                        float black = cyan;
                        if (black > magenta)
                        {
                            black = magenta;
                        }
                        if (black > yellow)
                        {
                            black = yellow;
                        }

                        cyan -= black;
                        magenta -= black;
                        yellow -= black;

                        memory.WriteByte((byte)cyan);
                        memory.WriteByte((byte)magenta);
                        memory.WriteByte((byte)yellow);
                        memory.WriteByte((byte)black);
                        break;
                }
            }
            // Rewinds after writing so the samples can be read back from the beginning.
            memory.Position = 0;

            // Compression comes before encryption. Length below takes the size of the final bytes,
            // which are exactly the bytes written between stream and endstream.
            MemoryStream squeezed = _document.Compressor.Deflate(memory);

            Encryptor encryptor = writer.Encryptor;
            if (encryptor != null)
            {
                squeezed.Position = 0;
                squeezed = encryptor.Cipher.Encrypt(squeezed, encryptor.Key);
            }

            // Length
            dictionary.Add(new Name("Length"), new Long(squeezed.Length));

            // Filter
            dictionary.Add(new Name("Filter"), new Name("FlateDecode"));

            // <<
            dictionary.Write(writer);
            writer.Write((byte)10);
            // >>

            // STREAM
            writer.Write("stream");
            // PDF requires an end-of-line after the stream keyword. This CR LF and the one before
            // endstream are not counted in Length.
            writer.Write((byte)13);
            writer.Write((byte)10);

            // DATA
            writer.WriteUnchecked(squeezed.ToArray());

            // ENDSTREAM
            writer.Write((byte)13);
            writer.Write((byte)10);
            writer.Write("endstream");
            writer.Write((byte)10);

            // # ENDOBJ
            writer.Write("endobj");
            writer.Write((byte)10);
        }
    }
}
