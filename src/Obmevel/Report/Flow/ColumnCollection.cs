/*
 * A List of Column objects under its own type name, adding no members.
 */
using System.Collections.Generic;
using Obmevel.Report.Projection.Text;

namespace Obmevel.Report.Flow
{
	internal class ColumnCollection : List<Column>
	{
	}
}
