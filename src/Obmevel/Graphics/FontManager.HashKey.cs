namespace Obmevel.Graphics
{
	/// <summary>
	/// Коллекция поставщиков шрифтов.
	/// 
	/// Объект этого класса обеспечивает связывание данных шрифтов и таблиц кодов 
	/// в единый объект, производный от Obmevel.Graphics.Font.
	/// </summary>
	public partial class FontManager
	{
		private partial class HashKey
		{
			public HashKey(string name, float size, bool bold, bool italic)
			{
				_name = name;
				_size = size;
				_bold = bold;
				_italic = italic;
			}

			/// <summary>
			/// Название шрифта
			/// </summary>
			public string Name
			{
				get { return _name; }
			}

			/// <summary>
			/// Размер шрифта
			/// </summary>
			public float Size
			{
				get { return _size; }
			}
			/// <summary>
			/// Атрибут "полужирный"
			/// </summary>
			public bool Bold
			{
				get { return _bold; }
			}

			/// <summary>
			/// Атрибут "курсив"
			/// </summary>
			public bool Italic
			{
				get { return _italic; }
			}

			public override int GetHashCode()
			{
				return _name.GetHashCode() ^ _size.GetHashCode() ^ _bold.GetHashCode() ^ _italic.GetHashCode();
			}
			
			public override bool Equals(object key)
			{
				if (key == null) return false;
				if (key == this) return true;
				if (key is HashKey)
				{
					HashKey k = (HashKey)key;
					if (_name == k.Name && _size == k.Size && _bold == k.Bold && _italic == k.Italic)
						return true;
				}
				return false;
			}
		}
	}
}
