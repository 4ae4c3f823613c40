/*
 * A plain list of Watermark items that adds no members to List.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Section
{
	internal class WatermarkCollection : List<Watermark>
	{
	}
}
