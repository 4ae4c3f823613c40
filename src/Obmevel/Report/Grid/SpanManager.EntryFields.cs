/*
 * Holds the private fields of the nested Entry class: a skip counter, a Cell and an Area.
 */
namespace Obmevel.Report.Grid
{
	using Obmevel.Report.Projection;

	internal partial class SpanManager
	{
		public partial class Entry
		{
			private int _skipCounter;
			private Cell _cell;
			private Area _area;
		}
	}
}
