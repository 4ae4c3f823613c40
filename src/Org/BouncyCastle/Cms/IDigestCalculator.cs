/*
 * Internal contract that returns a computed digest as a byte array.
 */
namespace Org.BouncyCastle.Cms
{
    interface IDigestCalculator
    {
        byte[] GetDigest();
    }
}
