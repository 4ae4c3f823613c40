// Commands
namespace Jaltetor.TechWriter.XmlEditor
{
				/// <summary>
				/// Byte-sized command state, running from Unsupported at 0 to Unknown at 4.
				/// </summary>
				public enum CommandStatus : byte
				{
								Unsupported = 0,
								Disabled = 1, 
								Enabled = 2, 
								EnabledAndToggledOn = 3,
								Unknown = 4
				}
}
