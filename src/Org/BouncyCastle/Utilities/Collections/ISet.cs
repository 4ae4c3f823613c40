/*
 * Untyped set contract that adds Add, Contains and Remove to ICollection.
 */
using System.Collections;

namespace Org.BouncyCastle.Utilities.Collections
{
    public interface ISet
        : ICollection
    {
        void Add(object o);

	    bool Contains(object o);

        void Remove(object o);
    }
}
