/*
 * Lists licence states: none, trial, full or beta.
 */
namespace Jaltetor.TechWriter.Common
{
    public enum LicenseType
    {
        None,
		Trial,
		Full,
        Beta
	}
}
