/*
 * A PDF atom that writes one character _count times, as bytes holding its low eight bits.
 */
namespace Obmevel.PDF.Atoms
{
	internal class Padding: IAtom
	{
		public Padding(char ch, int count)
		{
			_ch = ch;
			_count = count;
		}

		private char _ch;
		private int _count;

		public void Write(Writer writer)
		{
			// A count of zero or less writes nothing.
			for (int i = 0; i < _count; i++)
				writer.Write((byte)_ch);
		}
	}
}
