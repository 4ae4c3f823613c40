/*
 * Ordered, indexable list that holds a section's decoration layers.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Section
{
	internal class DecorationCollection : List<Decoration>
	{
	}
}
