/*
 * Groups export settings, with separate read-only PDF and XPS preference objects.
 */
namespace Obmevel.Report.Preferences
{
	public interface IPreferences
	{
		Obmevel.Report.Preferences.PDF.IPreferences PDF { get;}
		Obmevel.Report.Preferences.XPS.IPreferences XPS { get;}
	};

};
