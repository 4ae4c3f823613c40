/*
 * Contract that builds a CMS attribute table from an untyped parameters dictionary.
 */
using System.Collections;

using Org.BouncyCastle.Asn1.Cms;

namespace Org.BouncyCastle.Cms
{
    public interface CmsAttributeTableGenerator
    {
        AttributeTable GetAttributes(IDictionary parameters);
    }
}
