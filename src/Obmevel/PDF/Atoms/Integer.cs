/*
 * A PDF numeric atom that writes a 32-bit integer through the writer.
 */
namespace Obmevel.PDF.Atoms
{
	internal class Integer: Number
	{
		public Integer(int value)
		{
			_value = value;
		}

		private int _value;

		public override void Write(Writer writer)
		{
			writer.Write(_value);
		}
	}
}
