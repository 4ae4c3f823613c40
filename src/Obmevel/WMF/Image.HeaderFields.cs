/*
 * Holds the BITMAPINFOHEADER values of a bitmap record as one int per field, in the header's field
 * order.
 */
namespace Obmevel.WMF
{
	internal partial class Image
	{
		/// <summary>
		/// Поля заголовка растра (BITMAPINFOHEADER)
		/// </summary>
		private partial class Header
		{
			private int _size;
			private int _width;
			private int _height;
			private int _planes;
			private int _bitCount;
			private int _compression;
			private int _sizeImage;
			private int _xPelsPerMeter;
			private int _yPelsPerMeter;
			private int _clrUsed;
			private int _clrImportant;
		}
	}
}
