/*
 * Numeric tags for user attribute subpackets; only ImageAttribute, value 1, is defined.
 */
namespace Org.BouncyCastle.Bcpg
{
    public enum UserAttributeSubpacketTag
    {
        ImageAttribute = 1
    }
}
