/*
 * Gives a named list type for Column items, adding nothing to List<Column>.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Grid
{
	internal class ColumnCollection: List<Column>
	{
	}
}
