/*
 * Holds one certificate ID to be queried, with optional extensions, and turns it into an ASN.1
 * Request.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.X509;

namespace Org.BouncyCastle.Ocsp
{
    public partial class OcspReqGenerator
    {
        private partial class RequestObject
        {
            public RequestObject(
                CertificateID certId,
                X509Extensions extensions)
            {
                this.certId = certId;
                this.extensions = extensions;
            }

            public Request ToRequest()
            {
                // The certificate ID is converted on each call, so every call builds a new Request
                // from the stored values.
                return new Request(certId.ToAsn1Object(), extensions);
            }
        }
    }
}
