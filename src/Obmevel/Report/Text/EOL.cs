/*
 * The unit for a hard line break in text.
 */
namespace Obmevel.Report.Text
{
	internal class EOL : Unit
	{
		public EOL(Style style, Hyperlink hyperlink) : base(style, hyperlink) {}

		public override UnitType Type
		{
			get { return UnitType.EOL; }
		}
	}
}
