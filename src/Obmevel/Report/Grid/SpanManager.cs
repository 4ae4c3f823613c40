/*
 * Tracks spanned cells as entries that pair a Cell and an Area with a skip counter. Next lowers
 * every positive counter by one and leaves counters at zero untouched, so an entry with counter n
 * reaches zero after n calls. Entries are never removed here.
 */
namespace Obmevel.Report.Grid
{
	using System.Collections.Generic;

	using Obmevel.Report.Projection;

	internal partial class SpanManager
        : List<SpanManager.Entry>
	{
		// PUBLIC
		public void Next()
		{
			foreach (Entry entry in this)
			{
				if (entry.SkipCounter > 0)
				{
					entry.SkipCounter = entry.SkipCounter - 1;
				}
			}
		}

		public partial class Entry
		{
			// CONSTRUCTOR
			public Entry()
			{
			}

			public Entry(int skipCounter, Cell cell, Area area)
			{
				_skipCounter = skipCounter;
				_cell = cell;
				_area = area;
			}

			// PUBLIC
            public int SkipCounter
            {
                get
                {
                    return _skipCounter;
                }
                set
                {
                    _skipCounter = value;
                }
            }

			public Cell Cell
			{
				get
				{
					return _cell;
				}

				set
				{
					_cell = value;
				}
			}

			public Area Area
			{
				get
				{
					return _area;
				}

				set
				{
					_area = value;
				}
			}
		}
	}
}
