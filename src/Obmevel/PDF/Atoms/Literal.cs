/*
 * Holds raw bytes as a PDF atom and writes them inside angle brackets, with the writer set to hex
 * format only for the bytes.
 */
using Obmevel.PDF;

namespace Obmevel.PDF.Atoms
{
    internal class Literal : IAtom
    {
        private byte[] _value;

        public Literal(byte[] value)
        {
            _value = value;
        }

        public Literal(string value)
        {
            // Each char is narrowed to one byte, so only its low eight bits are kept.
            _value = new byte[value.Length];
            int i = 0;
            foreach (char ch in value)
                _value[i++] = (byte)ch;
        }

        public void Write(Writer writer)
        {
            writer.Write("<");
            writer.Format = StreamFormat.Hex;
            writer.Write(_value);
            writer.Format = StreamFormat.Default;
            writer.Write(">");
        }
    }
}
