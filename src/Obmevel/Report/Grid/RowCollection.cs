/*
 * A plain list of Row with no added members or behaviour.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Grid
{
	internal class RowCollection : List<Row>
	{
	}
}
