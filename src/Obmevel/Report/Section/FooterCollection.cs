/*
 * A List of Footer objects under its own type name, adding no members.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Section
{
	internal class FooterCollection : List<Footer>
	{
	}
}
