namespace Obmevel.WMF
{
	/// <summary>
	/// Растровое изображение
	/// </summary>
	internal partial class Image : Object
	{
		//----------------------------------------------------------------------------

		/// <summary>
		/// Заголовок растрового изображения
		/// </summary>
		private partial class Header
		{
			/// Размер структуры в байтах.
			public int Size { get { return _size; } }

			/// Ширина растра в пикселях.
			public int Width { get { return _width; } }

			/// Высота растра в пикселях.
			public int Height { get { return _height; } }

			/// Количество цветовых плоскостей в растре.
			public int Planes { get { return _planes; } }

			/// Количество бит на пиксель.
			public int BitCount { get { return _bitCount; } }

			/// Тип сжатия изображения.
			public int Compression { get { return _compression; } }

			/// Размер растрового изображения в байтах.
			public int SizeImage { get { return _sizeImage; } }

			/// Горизонтальное разрешение, пикселей на метр.
			public int XPelsPerMeter { get { return _xPelsPerMeter; } }

			/// Вертикальное разрешение, пикселей на метр.
			public int YPelsPerMeter { get { return _yPelsPerMeter; } }

			/// Количество цветовых индексов в таблице цветов,используемых в битовом объекте.
			public int ClrUsed { get { return _clrUsed; } }

			/// Количество цветовых индексов, которые требуются для отображения растрового 
			/// изображения. Если это значение ноль, то все цветовые индексы важны.
			public int ClrImportant { get { return _clrImportant; } }

			/// <summary>
			/// Загрузить данные из читателя
			/// </summary>
			public void Load(Reader reader)
			{
				_size = reader.ReadInt();
				_width = reader.ReadInt();
				_height = reader.ReadInt();
				_planes = reader.ReadShort();
				_bitCount = reader.ReadShort();
				_compression = reader.ReadInt();
				_sizeImage = reader.ReadInt();
				_xPelsPerMeter = reader.ReadInt();
				_yPelsPerMeter = reader.ReadInt();
				_clrUsed = reader.ReadInt();
				_clrImportant = reader.ReadInt();
				if (_width < 1) _width = 1;
				if (_height < 1) _height = 1;
			}
		}
		//--------------------------------------------------------------------------
	}
}
