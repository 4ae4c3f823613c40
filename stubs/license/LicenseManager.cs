/*
 * Stand-in for the native licence library (Jaltetor.TechWriter.Native, the eSellerate
 * SoftwarePassport serial number check), which can't be had here. It always refuses: every serial
 * number is invalid, so the program runs only as a trial.
 */
namespace Jaltetor.TechWriter.Native
{
	public class LicenseManager
	{
		/// <summary>
		/// Returns a value greater than 0 for a valid serial number; this stand-in always returns 0.
		/// </summary>
		public int ValidateSerialNumber( string serialNumber, string userName, string extra, string publisherKey )
		{
			return 0;
		}
	}
}
