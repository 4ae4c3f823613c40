using System.Collections.Generic;

namespace Obmevel.Report.Text
{
	internal class UnitCollection : List<Unit>
	{
		private bool _measured;

		/// <summary>
		/// Set once the units have got their sizes.
		/// </summary>
		public bool Measured
		{
			get { return _measured; }
			set { _measured = value; }
		}
	}
}
