/*
 * Key agreement contract that computes a BigInteger value from a peer's public key.
 */
using Org.BouncyCastle.Math;

namespace Org.BouncyCastle.Crypto
{
    public interface IBasicAgreement
    {
        void Init(ICipherParameters parameters);
        BigInteger CalculateAgreement(ICipherParameters pubKey);
    }
}
