/*
 * Forces the rest of its container onto the next page. The first Measure on a page reports Some,
 * which makes the section start a new page and measure the break again; there it reports All.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report
{
	internal class PageBreak : Element
	{
		private bool _broken;
		private bool _savedBroken;

		public PageBreak(Report report) : base(report)
		{
		}

		public override MeasureResult Measure(Composition composition, IGraphics graphics)
		{
			if (_broken)
				return MeasureResult.All;
			_broken = true;
			return MeasureResult.Some;
		}

		public override void Save()
		{
			base.Save();
			_savedBroken = _broken;
		}

		public override void Restore()
		{
			base.Restore();
			_broken = _savedBroken;
		}

		public override void Reset()
		{
			base.Reset();
			_broken = false;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
