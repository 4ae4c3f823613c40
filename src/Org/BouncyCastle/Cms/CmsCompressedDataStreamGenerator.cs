/*
 * Wraps a deflating stream so that bytes written to it are compressed straight into a BER-encoded
 * CMS compressed-data structure. Writes pass through unchanged to the deflater. Closing finishes
 * the deflater and then the three sequence generators it was given.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Utilities.Zlib;
using Org.BouncyCastle.Utilities.IO;

namespace Org.BouncyCastle.Cms
{
    public partial class CmsCompressedDataStreamGenerator
    {
        private partial class CmsCompressedOutputStream : BaseOutputStream
        {
            internal CmsCompressedOutputStream(
                ZDeflaterOutputStream outStream,
                BerSequenceGenerator  sGen,
                BerSequenceGenerator  cGen,
                BerSequenceGenerator  eiGen)
            {
                _out = outStream;
                _sGen = sGen;
                _cGen = cGen;
                _eiGen = eiGen;
            }

            public override void WriteByte(
                byte b)
            {
                _out.WriteByte(b);
            }

            public override void Write(
                byte[] bytes,
                int    off,
                int    len)
            {
                _out.Write(bytes, off, len);
            }

            public override void Close()
            {
                // The order matters. The deflater closes first, so its last compressed bytes land
                // inside the innermost sequence before eiGen closes. Then each sequence closes
                // before the one around it, so the BER end markers nest correctly.
                _out.Close();
                _eiGen.Close();
                _cGen.Close();
                _sGen.Close();

                base.Close();
            }
        }
    }
}
