/*
 * Contract for named items with an editable title and description, an exclusion flag and cloning.
 */
namespace Jaltetor.TechWriter.Common
{
	public interface IDescribable
	{
		DocBookFragment Description { get; set; }
		string Title { get; set; }

		string Name { get; }

		bool Exclude { get; }

		IDescribable Clone();

	}
}
