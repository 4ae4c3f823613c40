/*
 * The iterator the map interfaces in IMap.cs return; it is missing from this copy of the
 * collections library, and nothing here uses its members.
 */
namespace System.util.collections
{
	public abstract class k_Iterator
	{
	}
}
