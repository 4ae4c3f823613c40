/*
 * A list of Metric values that adds no members to List<Metric>.
 */
using System.Collections.Generic;

namespace Obmevel.TTF
{
	internal class MetricCollection : List<Metric>
	{
	}
}
