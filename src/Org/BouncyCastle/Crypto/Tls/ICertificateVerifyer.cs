/*
 * Contract that decides whether an array of X.509 certificate structures is acceptable.
 */
using Org.BouncyCastle.Asn1.X509;

namespace Org.BouncyCastle.Crypto.Tls
{
    public interface ICertificateVerifyer
    {
        bool IsValid(X509CertificateStructure[] certs);
    }
}
