/*
 * Signature algorithm contract that produces and checks signatures as a pair of BigInteger values.
 */
using Org.BouncyCastle.Math;

namespace Org.BouncyCastle.Crypto
{
    public interface IDsa
    {
        string AlgorithmName { get; }
        /// <summary>
        /// forSigning chooses between signing and verifying.
        /// </summary>
        void Init(bool forSigning, ICipherParameters parameters);
        BigInteger[] GenerateSignature(byte[] message);
        bool VerifySignature(byte[] message, BigInteger r, BigInteger s);
    }
}
