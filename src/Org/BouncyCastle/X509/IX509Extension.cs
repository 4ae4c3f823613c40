/*
 * Contract for X.509 objects that return an extension value by object identifier and list their
 * critical and non-critical extension identifiers as sets.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Utilities.Collections;

namespace Org.BouncyCastle.X509
{
    public interface IX509Extension
    {
        Asn1.Asn1OctetString GetExtensionValue(DerObjectIdentifier oid);
        [System.Obsolete("Use version taking a DerObjectIdentifier instead")]
        Asn1.Asn1OctetString GetExtensionValue(string oid);
        ISet GetNonCriticalExtensionOids();
        ISet GetCriticalExtensionOids();
    }
}
