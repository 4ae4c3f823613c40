using System;
using System.Collections.Generic;

namespace Obmevel.Graphics
{
	//============================================================================
	
	/// <summary>
	/// Контур в графическом контексте
	/// </summary>
	public partial class Path
	{
		//----------------------------------------------------------------------------

		/// <summary>
		/// Коллекция команд пути
		/// </summary>
		public class CommandCollection : System.Collections.Generic.List<ICommand>
		{
			#region Constructors

			public CommandCollection()
			{
			}
			#endregion Constructors
		}
		
		//============================================================================

		/// <summary>
		/// Команда пути - переместить
		/// </summary>
		public partial class MoveToCommand 
		{
			#region Constructors

			/// <param name="x">Координата X конечной точки</param>
			/// <param name="y">Координата Y конечной точки</param>
			public MoveToCommand(float x, float y)
			{
				_x = x;
				_y = y;
			}
			#endregion Constructors
			
			
			#region ICommand Members

			public CommandType Type { get { return CommandType.MoveTo; } }

			#endregion
			
			#region Properties
			
			/// Координата X
			public float X
			{
				get { return _x; }
				set { _x = value; }
			}

			/// Координата Y
			public float Y
			{
				get { return _y; }
				set { _y = value; }
			}
			#endregion Properties
			
		public ICommand Clone()
		{
			return new MoveToCommand(_x, _y);
		}
		}
		
		//============================================================================

		/// <summary>
		/// Команда пути - нарисовать линию
		/// </summary>
		public partial class LineToCommand 
		{
			#region Constructors

			/// <param name="x">Координата X конечной точки линии</param>
			/// <param name="y">Координата Y конечной точки линии</param>
			public LineToCommand(float x, float y)
			{
				_x = x;
				_y = y;
			}
			#endregion Constructors
			
			
			#region ICommand Members

			public CommandType Type { get { return CommandType.LineTo; } }

			#endregion
			
			#region Properties
			
			/// Координата X
			public float X
			{
				get { return _x; }
				set { _x = value; }
			}

			/// Координата Y
			public float Y
			{
				get { return _y; }
				set { _y = value; }
			}
			#endregion Properties

		public ICommand Clone()
		{
			return new LineToCommand(_x, _y);
		}
	}
		
		//============================================================================

		/// <summary>
		/// Команда пути - нарисовать кривую Безье
		/// </summary>
		public partial class CurveToCommand 
		{
			#region Constructors

			/// Конструктор
			public CurveToCommand(
				float x1, float y1, 
				float x2, float y2, 
				float x3, float y3)
			{
				_x1 = x1;
				_y1 = y1;
				_x2 = x2;
				_y2 = y2;
				_x3 = x3;
				_y3 = y3;
			}
			#endregion Constructors
			
			
			#region ICommand Members

			public CommandType Type { get { return CommandType.CurveTo; } }

			#endregion
			
			#region Properties
			
			/// Координата X1
			public float X1
			{
				get { return _x1; }
				set { _x1 = value; }
			}

			/// Координата Y1
			public float Y1
			{
				get { return _y1; }
				set { _y1 = value; }
			}

			/// Координата X2
			public float X2
			{
				get { return _x2; }
				set { _x2 = value; }
			}

			/// Координата Y2
			public float Y2
			{
				get { return _y2; }
				set { _y2 = value; }
			}

			/// Координата X3
			public float X3
			{
				get { return _x3; }
				set { _x3 = value; }
			}

			/// Координата Y3
			public float Y3
			{
				get { return _y3; }
				set { _y3 = value; }
			}
			#endregion Properties

		public ICommand Clone()
		{
			return new CurveToCommand(_x1, _y1, _x2, _y2, _x3, _y3);
		}
	}
		
		//============================================================================

		/// <summary>
		/// Команда пути - закрыть линию, предполагается замыкание фигуры
		/// </summary>
		public class ClosePathCommand : ICommand
		{
			#region ICommand Members

			public CommandType Type { get { return CommandType.ClosePath; } }

			#endregion

		public ICommand Clone()
		{
				return new ClosePathCommand();
			}
		}
		//============================================================================
	}
}
