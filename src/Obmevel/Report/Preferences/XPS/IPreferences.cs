/*
 * Holds XPS export settings, whose info object carries only a CreatorType choice.
 */
namespace Obmevel.Report.Preferences.XPS
{
	public enum CreatorType
	{
		Creator,
		Author,
		Manager,
		Company,
	}


	public interface IInfo
	{
		CreatorType CreatorType { get; set;}
	};

	public interface IPreferences
	{
		IInfo Info { get;}
	};

};
