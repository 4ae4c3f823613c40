/*
 * Holds an unsigned AdvanceWidth and a signed Lsb as plain settable values with no checks.
 */
namespace Obmevel.TTF
{
	internal class Metric
	{
		private ushort _advanceWidth;
		private short _lsb;

		public ushort AdvanceWidth
		{
			get
			{
				return _advanceWidth;
			}
			set
			{
				_advanceWidth = value;
			}
		}

		public short Lsb
		{
			get
			{
				return _lsb;
			}
			set
			{
				_lsb = value;
			}
		}
	}
}
