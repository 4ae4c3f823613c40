/*
 * A plain list of Element with nothing added; Group keeps its children in one and measures them in
 * list order.
 */
using System.Collections.Generic;

namespace Obmevel.Report
{
	internal class ElementCollection : List<Element>
	{
	}
}
