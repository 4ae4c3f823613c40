/*
 * A plain list of Line items; it adds no members of its own to List.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Text
{
	#region LineCollection : List<Line>

	internal class LineCollection : List<Line>
	{
		#region Public Constructors

		public LineCollection( ) : base( )
		{
		}

		#endregion
	} // LineCollection

	#endregion
}
