/*
 * Signer that can also report and return a message recovered from a signature.
 */
namespace Org.BouncyCastle.Crypto
{
    public interface ISignerWithRecovery : ISigner
    {
        bool HasFullMessage();

        byte[] GetRecoveredMessage();
    }
}
