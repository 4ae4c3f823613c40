/*
 * Holds a platform value, a length and an offset as 16-bit numbers; the properties get and set
 * them with no checks.
 */
namespace Obmevel.TTF
{
	internal class NameReference
	{
		private ushort _platform;
		private ushort _length;
		private ushort _offset;

		public ushort Platform
		{
			get
			{
				return _platform;
			}
			set
			{
				_platform = value;
			}
		} // Platform

		public ushort Length
		{
			get
			{
				return _length;
			}
			set
			{
				_length = value;
			}
		} // Length

		public ushort Offset
		{
			get
			{
				return _offset;
			}
			set
			{
				_offset = value;
			}
		} // Offset
	} // NameReference
}
