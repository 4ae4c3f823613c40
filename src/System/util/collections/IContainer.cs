/*
 * The container interface the map interfaces in IMap.cs extend; it is missing from this copy of the
 * collections library, and nothing here uses its members.
 */
namespace System.util.collections
{
	public interface IContainer
	{
	}
}
