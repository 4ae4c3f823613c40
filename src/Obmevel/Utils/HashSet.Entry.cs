using System.Collections.Generic;

namespace Obmevel.Utils
{
	//============================================================================

	/// <summary>
	/// Коллекция обеспечивающая сохранение порядка следования элементов и 
	/// быстрый доступ к ним на основе хэш-адресации
	/// </summary>
	internal partial class HashSet<T>
	{
		//----------------------------------------------------------------------------

		/// <summary>
		/// Элемент коллекции
		/// </summary>
		public partial class Entry
		{
			private T _item;
			private Entry _next;

			//------------------------------------------------------------------------
			
			/// <summary>
			/// Конструктор
			/// </summary>
			public Entry() : this(default(T))
			{
			}
			
			/// <summary>
			/// Конструктор
			/// </summary>
			/// <param name="item">Элемент</param>
			public Entry(T item)
			{
				_item = item;
			}
			
			
			/// <summary>
			/// Элемент
			/// </summary>
			public T Item
			{
				get { return _item; }
				set { _item = value; }
			}
			
			
			/// <summary>
			/// Следующий элемент
			/// </summary>
			public Entry Next
			{
				get { return _next; }
				set { _next = value; }
			}
		}
	}

	//============================================================================
}
