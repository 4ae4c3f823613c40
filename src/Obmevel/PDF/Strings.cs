namespace Obmevel.PDF
{
	/// <summary>
	/// Line-end bytes of the PDF syntax.
	/// </summary>
	internal static class Strings
	{
		public const byte NewLine = 0x0A;
		public const byte CR = 0x0D;
	}
}
