/*
 * Byte-sized codes for text encodings, numbered 0 to 4.
 */
namespace Jaltetor.TechWriter.XmlEditor
{
	public enum EncodingType : byte
	{
		UTF7 = 0,
		UTF8 = 1,
		Unicode = 2,
		ASCII = 3,
		WindowsCurrent = 4
	}
}
