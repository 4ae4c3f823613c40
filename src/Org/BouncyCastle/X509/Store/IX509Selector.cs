/*
 * Cloneable predicate that decides whether a given object matches.
 */
using System;

namespace Org.BouncyCastle.X509.Store
{
    public interface IX509Selector
        : ICloneable
    {
        bool Match(object obj);
    }
}
