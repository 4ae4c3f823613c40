/*
 * Names of parameters for CMS attribute tables: content type, digest, signature, digest algorithm.
 */
namespace Org.BouncyCastle.Cms
{
    public enum CmsAttributeTableParameter
    {
        ContentType,
        Digest,
        Signature,
        DigestAlgorithmIdentifier
    }
}
