/*
 * Encoder contract that writes encoded or decoded bytes to a stream, each method returning an int.
 */
using System.IO;

namespace Org.BouncyCastle.Utilities.Encoders
{
    public interface IEncoder
    {
        /// <summary>
        /// off and length choose a slice of data.
        /// </summary>
        int Encode(byte[] data, int off, int length, Stream outStream);

        int Decode(byte[] data, int off, int length, Stream outStream);

        int DecodeString(string data, Stream outStream);
    }
}
