/*
 * Typed List of Cell objects with no added members.
 */
namespace Obmevel.Report.Grid
{
	internal class CellCollection : System.Collections.Generic.List<Cell>
	{
		public CellCollection()
		{
		}
	}
}
