using System;

namespace Obmevel.Report.Projection
{
	//============================================================================

	/// <summary>
	/// Компоновка элементов в фиксированных областях листа
	/// </summary>
	internal partial class Composition : Area
	{
		//------------------------------------------------------------------------
		
		/// <summary>
		/// Точка прерывания компоновки
		/// </summary>
		public partial class Marker
		{
			/// <summary>
			/// Конструктор точки прерывания
			/// </summary>
			public Marker(int index, float activeHeight)
			{ 
				_index = index;
				_activeHeight = activeHeight;
			}
			
			/// <summary>
			/// Индекс элемента, компоновка которого была незавершена
			/// </summary>
			public int Index
			{
				get { return _index; }
			}
			
			/// <summary>
			/// Высота активной области страницы до прерывания
			/// </summary>
			public float ActiveHeight
			{
				get { return _activeHeight; }
			}
		}
	}

	//============================================================================
}
