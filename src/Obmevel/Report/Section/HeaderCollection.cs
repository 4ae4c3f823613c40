/*
 * A List of Header objects under its own type name, adding no members.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Section
{
	internal class HeaderCollection : List<Header>
	{
	}
}
