/*
 * A PDF numeric atom that writes a 64-bit integer, such as a stream length.
 */
namespace Obmevel.PDF.Atoms
{
	internal class Long : Number
	{
		private long _value;

		public Long(long value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_value);
		}
	}
}
