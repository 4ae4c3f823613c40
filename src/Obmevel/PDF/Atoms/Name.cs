/*
 * A PDF name, written as a slash and its characters; delimiters, '#', and bytes outside the
 * printable range are written as #xx.
 */
using Obmevel.Utils;

namespace Obmevel.PDF.Atoms
{
	internal class Name : IAtom
	{
		private string _value;

		public Name() : this("")
		{
		}

		public Name(string value)
		{
			_value = value;
		}

		public void Write(Writer writer)
		{
			writer.Write("/");
			foreach (char ch in _value)
			{
				if (ch < 0x21 || ch > 0x7E || "#()<>[]{}/%".IndexOf(ch) >= 0)
					writer.Write("#" + Converter.ToHex((byte)ch));
				else
					writer.Write(ch);
			}
		}
	}
}
