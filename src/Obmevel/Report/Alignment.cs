/*
 * Holds a horizontal and a vertical alignment value as one mutable pair. The constructor sets both
 * values, and each property reads or replaces one of them directly, without checks.
 */
namespace Obmevel.Report
{
	#region class Alignment

	public class Alignment
	{
		#region Fields

		// Horizontal alignment
		private HorizontalAlignment _h;

		// Vertical alignment
		private VerticalAlignment _v;

		#endregion

		#region Initialization / Finalization

		public Alignment(HorizontalAlignment h, VerticalAlignment v)
		{
			// Initialize horizontal alignment
			_h = h;

			// Initialize vertical alignment
			_v = v;
		}

		#endregion

		#region Access Members

		public HorizontalAlignment Horizontal
		{
			get { return _h; }
			set { _h = value; }
		}

		public VerticalAlignment Vertical
		{
			get { return _v; }
			set { _v = value; }
		}

		#endregion
	}

	#endregion
}
