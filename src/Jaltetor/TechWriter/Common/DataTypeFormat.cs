/*
 * Lists the notations in which data type names can be written.
 */
namespace Jaltetor.TechWriter.Common
{
	public enum DataTypeFormat
	{
		Ado,
		Native,
		DotNet,
		CSharp,
		VB,
		Java
	}
}
