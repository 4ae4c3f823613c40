/*
 * Keeps a set of CID codes as one bit per code and writes it as a PDF stream object. The stream
 * data is the Flate-compressed bitmap, encrypted afterwards when the writer carries an encryptor.
 * Codes are marked with SetFlag before Write, and the whole map is written however few bits were
 * set.
 */
using System.IO;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
    internal class CIDSet: Object
    {
        private byte[] _map;
        public CIDSet()
        {
            // 8192 bytes give 65536 bits, so codes 0 to 65535 fit; a code of 65536 or more indexes
            // past the array and throws.
            _map = new byte[8192];
        }
        public void SetFlag(int code)
        {
            // Bits are packed most significant first: code 10 gives byte 1, bit offset 2 and mask
            // 0x20.
            int i = code / 8;
            int j = code % 8;
            int m = 0x80 >> j;
            _map[i] |= (byte)m;
        }
        public override void Write(Writer writer)
        {
            writer.Write(_id);
            writer.Write(" 0 obj");
            writer.Write(Strings.NewLine);
            MemoryStream temp = new MemoryStream();
            Writer tempWriter = new Writer(temp);
            tempWriter.WriteUnchecked(_map);
            Obmevel.PDF.Atoms.Dictionary dictionary = new Obmevel.PDF.Atoms.Dictionary();
            dictionary.WrapBound = 1;
            temp.Position = 0;
            temp = _document.Compressor.Deflate(temp);
            Encryptor encryptor = writer.Encryptor;
            if (encryptor != null)
            {
                temp.Position = 0;
                temp = encryptor.Cipher.Encrypt(temp, encryptor.Key);
            }
            // Length is taken after compression and encryption, so it counts the bytes actually
            // written between stream and endstream.
            dictionary.Add(new Name("Length"), new Long(temp.Length));
            dictionary.Add(new Name("Filter"), new Name("FlateDecode"));
            dictionary.Write(writer);
            writer.Write(Strings.NewLine);
            writer.Write("stream");
            writer.Write(Strings.CR);
            writer.Write(Strings.NewLine);
            writer.WriteUnchecked(temp.ToArray());
            writer.Write(Strings.CR);
            writer.Write(Strings.NewLine);
            writer.Write("endstream");
            writer.Write(Strings.NewLine);
            writer.Write("endobj");
            writer.Write(Strings.NewLine);
        }
    }
}
