/*
 * Key pair generator contract, configured through Init and producing pairs through
 * GenerateKeyPair.
 */
namespace Org.BouncyCastle.Crypto
{
    public interface IAsymmetricCipherKeyPairGenerator
    {
        void Init(KeyGenerationParameters parameters);
        AsymmetricCipherKeyPair GenerateKeyPair();
    }
}
