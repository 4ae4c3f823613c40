/*
 * The main body of a path: the commands in drawing order (move, line, Bezier curve, close), the fill
 * mode, the bounds of its points and the path in the abbreviated geometry syntax of XPS markup.
 */
using System;
using System.Collections.Generic;

using Obmevel.Utils;

namespace Obmevel.Graphics
{
	public partial class Path
	{
		#region Variables

		/// <summary>
		/// Commands stay in the order they were added, and GetBounds and ToString both walk them in
		/// that order.
		/// </summary>
		private CommandCollection _commands;
		private FillMode _mode;

		#endregion
		#region Methods

		public Path()
		{
			_commands = new CommandCollection();
			// With Alternate as the default, ToString starts with "F0" unless Mode is set to
			// Winding.
			_mode = FillMode.Alternate;
		}

		public void MoveTo(float x, float y)
		{
			_commands.Add(new MoveToCommand(x, y));
		}

		public void LineTo(float x, float y)
		{
			_commands.Add(new LineToCommand(x, y));
		}

		public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			_commands.Add(new CurveToCommand(x1, y1, x2, y2, x3, y3));
		}

		public void ClosePath()
		{
			_commands.Add(new ClosePathCommand());
		}

		/// <summary>
		/// Границы точек пути (включая управляющие точки кривых)
		/// </summary>
		public Rectangle GetBounds()
		{
			// The bounds stay null until the first point, so the first point seeds a zero-size
			// rectangle instead of being joined with the origin.
			Rectangle bounds = null;
			foreach (ICommand command in _commands)
			{
				switch (command.Type)
				{
					case CommandType.MoveTo:
						bounds = Union(bounds, ((MoveToCommand)command).X, ((MoveToCommand)command).Y);
						break;
					case CommandType.LineTo:
						bounds = Union(bounds, ((LineToCommand)command).X, ((LineToCommand)command).Y);
						break;
					// All three points of a curve count, control points included, so the bounds
					// can be larger than the drawn curve.
					case CommandType.CurveTo:
						CurveToCommand curve = (CurveToCommand)command;
						bounds = Union(bounds, curve.X1, curve.Y1);
						bounds = Union(bounds, curve.X2, curve.Y2);
						bounds = Union(bounds, curve.X3, curve.Y3);
						break;
				}
			}
			// A path with no commands, or with only ClosePath commands, adds no point and yields a
			// zero rectangle at the origin.
			if (bounds == null)
				return new Rectangle(0, 0, 0, 0);
			return bounds;
		}

		/// <summary>
		/// Путь в сокращённом синтаксисе геометрии XPS: "F0 M x,y L x,y C x1,y1 x2,y2 x3,y3 Z"
		/// </summary>
		public override string ToString()
		{
			CharBuffer sb = new CharBuffer();
			// F0 is written for Alternate and F1 for Winding; each command token then brings its
			// own leading space.
			sb.Add(_mode == FillMode.Alternate ? "F0" : "F1");
			foreach (ICommand command in _commands)
			{
				switch (command.Type)
				{
					case CommandType.MoveTo:
						sb.Add(" M ");
						AddPoint(sb, ((MoveToCommand)command).X, ((MoveToCommand)command).Y);
						break;
					case CommandType.LineTo:
						sb.Add(" L ");
						AddPoint(sb, ((LineToCommand)command).X, ((LineToCommand)command).Y);
						break;
					case CommandType.CurveTo:
						CurveToCommand curve = (CurveToCommand)command;
						sb.Add(" C ");
						AddPoint(sb, curve.X1, curve.Y1);
						sb.Add(" ");
						AddPoint(sb, curve.X2, curve.Y2);
						sb.Add(" ");
						AddPoint(sb, curve.X3, curve.Y3);
						break;
					// Z takes no point, so a closed triangle ends "... L x,y Z".
					case CommandType.ClosePath:
						sb.Add(" Z");
						break;
				}
			}
			return sb.ToString();
		}

		private static Rectangle Union(Rectangle bounds, float x, float y)
		{
			// The first point gives a rectangle of zero width and height at that point; later
			// points go to Rectangle.Union.
			if (bounds == null)
				return new Rectangle(x, y, 0, 0);
			return bounds.Union(x, y);
		}

		private static void AddPoint(CharBuffer sb, float x, float y)
		{
			// A point is written as x,y with no space, and each coordinate is formatted by
			// Converter.ToString with 3 as its second argument.
			sb.Add(Converter.ToString(x, 3));
			sb.Add(",");
			sb.Add(Converter.ToString(y, 3));
		}
		#endregion

		#region Properties

		/// <summary>
		/// This returns the collection itself, so commands added through it show up in GetBounds
		/// and ToString.
		/// </summary>
		public CommandCollection Commands
		{
			get { return _commands; }
		}

		public FillMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
		#endregion

		#region Nested types

		/// <summary>
		/// Правило заливки: чётно-нечётное или ненулевое
		/// </summary>
		public enum FillMode
		{
			Alternate,
			Winding
		}

		public enum CommandType
		{
			MoveTo,
			LineTo,
			CurveTo,
			ClosePath
		}

		/// <summary>
		/// Команда пути
		/// </summary>
		public interface ICommand
		{
			/// <summary>
			/// GetBounds and ToString switch on Type and cast to the matching class, so a command
			/// whose Type names another class throws InvalidCastException there.
			/// </summary>
			CommandType Type { get; }
			ICommand Clone();
		}

		public partial class MoveToCommand : ICommand
		{
			private float _x;
			private float _y;
		}

		public partial class LineToCommand : ICommand
		{
			private float _x;
			private float _y;
		}

		public partial class CurveToCommand : ICommand
		{
			private float _x1;
			private float _y1;
			private float _x2;
			private float _y2;
			private float _x3;
			private float _y3;
		}
		#endregion
	}
}
