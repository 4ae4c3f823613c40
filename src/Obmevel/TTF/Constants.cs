namespace Obmevel.TTF
{
	internal static class Constants
	{
		/// <summary>
		/// Platform ids of the 'cmap' and 'name' records.
		/// </summary>
		public enum Platform
		{
			Unicode = 0,
			Mac = 1,
			Windows = 3
		}
	}
}
