/*
 * Digit and Roman numeral tables shared by the converters and the PDF writer.
 */
namespace Obmevel.Utils
{
	internal static class Defs
	{
		/// <summary>
		/// Indexing with a value from 0 to 15 gives its uppercase hex digit.
		/// </summary>
		public static readonly char[] HexDigits = "0123456789ABCDEF".ToCharArray();
		public static readonly char[] Digits = "0123456789".ToCharArray();

		/// <summary>
		/// Each Roman table is indexed by one decimal digit, so 1994 gives M + CM + XC + IV. The
		/// thousands table has six entries, so digits 0 to 5 fit.
		/// </summary>
		public static readonly string[] RomanThousands = { "", "M", "MM", "MMM", "MMMM", "MMMMM" };
		public static readonly string[] RomanHundreds = { "", "C", "CC", "CCC", "CD", "D", "DC", "DCC", "DCCC", "CM" };
		public static readonly string[] RomanTens = { "", "X", "XX", "XXX", "XL", "L", "LX", "LXX", "LXXX", "XC" };
		public static readonly string[] RomanUnits = { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX" };
	}
}
