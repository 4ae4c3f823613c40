/*
 * A flow element with no data of its own. Process passes it to the visitor and then calls Exit.
 */
using Obmevel.Report.Projection;

namespace Obmevel.Report.Flow
{
	internal class ColumnBreak: Element
	{
		public ColumnBreak(Report report)
			: base(report)
		{
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
