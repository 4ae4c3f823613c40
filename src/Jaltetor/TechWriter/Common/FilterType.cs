/*
 * Chooses whether a filter includes matches, excludes them, or does neither.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum FilterType
	{
		None,
		Include,
		Exclude
	}
}
