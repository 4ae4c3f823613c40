/*
 * Produces a font's ToUnicode CMap as a compressed PDF stream object. Add collects character/code
 * pairs in order, and Write renders them as CMap program text into an in-memory writer. Write then
 * deflates that buffer through the document's compressor and encrypts it when the output writer
 * carries an encryptor. Only after that does it write the dictionary, because /Length must give
 * the size of the bytes actually stored. Whether the font is composite decides both the code space
 * range and whether codes are written as two bytes or one.
 */
using Obmevel.PDF.Atoms;
using System;
using System.Collections.Generic;
using System.IO;

namespace Obmevel.PDF
{
    internal partial class UnicodeMap: Object
    {
        #region Variables

        private FontReference _fontReference;

        #endregion

        #region Constructors

        public UnicodeMap(FontReference fontReference)
        {
            this._content = new List<UnicodeItem>(256);
            this._fontReference = fontReference;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Entries are kept in insertion order and are not checked for duplicates; each one becomes
        /// its own bfchar line.
        /// </summary>
        public void Add(Char ch, Int32 code)
        {
            this._content.Add(new UnicodeItem(ch, code));
        }

        #endregion

        #region Atom Members

        public override void Write(Writer writer)
        {
            writer.Write(this._id);
            writer.Write(" 0 obj");
            writer.Write((Byte)0x0A);

            // Content

            MemoryStream ms = new MemoryStream();
            Writer cWriter = new Writer(ms);

            cWriter.Write("/CIDInit /ProcSet findresource begin");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("12 dict begin");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("begincmap");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("/CIDSystemInfo <</Registry (" + this._fontReference.Font.ResourceName() + "+0) /Supplement 0 >> def");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("/CMapName /" + this._fontReference.Font.ResourceName() + "+0 def");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("/CMapType 2 def");
            cWriter.Write((Byte)0x0A);

            // Composite fonts use two-byte codes over the full range. Simple fonts use one byte,
            // bounded by the encoding's first and last index when an encoding is set and by 00 to
            // FF otherwise.
            if (this._fontReference.Font.Composite)
            {
                cWriter.Write("1 begincodespacerange <0000><FFFF> endcodespacerange");
            }
            else
            {
                Encoding encoding = this._fontReference.Encoding;
                if (encoding != null)
                {
                    cWriter.Write("1 begincodespacerange <" + Obmevel.Utils.Converter.ToHex((byte)encoding.FirstIndex) + "><" + Obmevel.Utils.Converter.ToHex((byte)encoding.LastIndex) + "> endcodespacerange");
                }
                else
                {
                    cWriter.Write("1 begincodespacerange <" + Obmevel.Utils.Converter.ToHex((byte)0) + "><" + Obmevel.Utils.Converter.ToHex((byte)255) + "> endcodespacerange");
                }
            }
            cWriter.Write((Byte)0x0A);

            Int32 count = this._content.Count;
            // bfchar entries are emitted in blocks of at most 100, the CMap limit per block. For
            // 250 entries the loop writes blocks of 100, 100 and 50: count goes 250, 150, 50, and
            // the third pass sets bite to 50 before count drops to -50 and ends the loop.
            Int32 bite = 100;
            Int32 offset = 0;
            int i;
            UnicodeItem item;
            byte ch1, ch2, ch3, ch4;
            Int32 j;
            UnicodeItem item1;
            byte a, b;

            while (count > 0)
            {
                if (count < 100)
                {
                    bite = count;
                }

                cWriter.Write(bite + " beginbfchar");
                cWriter.Write((Byte)0x0A);

                if (this._fontReference.Font.Composite)
                {
                    for (i = 0; i < bite; i++)
                    {
                        item = this._content[i + offset];
                        // Writes the two-byte source code, then the character's UTF-16 code unit,
                        // both high byte first.
                        ch1 = (byte)(item.Code >> 8);
                        ch2 = (byte)item.Code;
                        ch3 = (byte)(item.Char >> 8);
                        ch4 = (byte)item.Char;
                        cWriter.Write("<" + Obmevel.Utils.Converter.ToHex(ch1) + Obmevel.Utils.Converter.ToHex(ch2) + "> <" + Obmevel.Utils.Converter.ToHex(ch3) + Obmevel.Utils.Converter.ToHex(ch4) + ">");
                        cWriter.Write((Byte)0x0A);
                    }
                }
                else
                {
                    for (j = 0; j < bite; j++)
                    {
                        item1 = this._content[j + offset];
                        a = (byte)(item1.Char >> 8);
                        b = (byte)item1.Char;
                        // Simple fonts map a single code byte, so only the low byte of Code is
                        // written.
                        cWriter.Write("<" + Obmevel.Utils.Converter.ToHex((byte)item1.Code) + "><" + Obmevel.Utils.Converter.ToHex(a) + Obmevel.Utils.Converter.ToHex(b) + ">");
                        cWriter.Write((Byte)0x0A);
                    }
                }
                cWriter.Write("endbfchar");
                cWriter.Write((Byte)0x0A);

                count -= 100;
                offset += 100;
            }

            cWriter.Write("endcmap");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("CMapName currentdict /CMap defineresource pop");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("end");
            cWriter.Write((Byte)0x0A);

            cWriter.Write("end");

            Dictionary dic = new Dictionary();
            dic.WrapBound = 1;

            // Filter
            ms.Position = 0;
            ms = this._document.Compressor.Deflate(ms);

            // Encrypt
            Encryptor encryptor = writer.Encryptor;
            if (encryptor != null)
            {
                ms.Position = 0;
                ms = encryptor.Cipher.Encrypt(ms, encryptor.Key);
            }

            // Length is taken after compression and encryption, so it matches the bytes written
            // below. /Filter is always FlateDecode because the data is always deflated.
            dic.Add(new Name("Length"), new Long(ms.Length));
            dic.Add(new Name("Filter"), new Name("FlateDecode"));

            dic.Write(writer);
            writer.Write((Byte)0x0A);

            writer.Write("stream");
            writer.Write((Byte)0x0D);
            writer.Write((Byte)0x0A);

            writer.WriteUnchecked(ms.ToArray());

            writer.Write((Byte)0x0D);
            writer.Write((Byte)0x0A);

            writer.Write("endstream");
            writer.Write((Byte)0x0A);

            writer.Write("endobj");
            writer.Write((Byte)0x0A);
        }

        #endregion
    }
}
