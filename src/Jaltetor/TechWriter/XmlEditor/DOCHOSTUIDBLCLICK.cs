/*
 * Groups three integer constants, 0 to 2, for double-click handling. The struct has no instance
 * fields, so it only names values.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
				#region DOCHOSTUIDBLCLICK
				/// <summary>
				/// DOCHOSTUIDBLCLICK
				/// </summary>
				internal struct DOCHOSTUIDBLCLICK
				{
								#region Constants
								public const int DEFAULT = 0;
								public const int SHOWPROPERTIES = 1;
								public const int SHOWCODE = 2;
								#endregion
				}
				#endregion
}
