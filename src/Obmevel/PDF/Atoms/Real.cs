/*
 * Wraps one float as a PDF number atom, written through the Writer's float overload.
 */
namespace Obmevel.PDF.Atoms
{
	internal class Real : Number
	{
		float _value;

		public Real(float value)
		{
			_value = value;
		}

		public override void Write(Writer writer)
		{
			writer.Write(_value);
		}
	}
}
