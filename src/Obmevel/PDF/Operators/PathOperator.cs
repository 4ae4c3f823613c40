/*
 * Emits PDF content-stream operators for paths. Callers first set graphics state (fill and stroke
 * color, pattern, line width, cap, join, miter limit, dash). They then record geometry with
 * MoveTo, LineTo, CurveTo and ClosePath, and call OutPath to write it with the painting operator
 * chosen by the Fill, Stroke, Clip and Alternate flags. Every writing method does nothing unless
 * the inherited _active is set, and each write clears _empty. OutPath clears the recorded commands
 * and resets all four flags.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.PDF.Operators
{
	internal class PathOperator : Operator
	{
		private Obmevel.Graphics.Path _path;
		/// <summary>
		/// Read once by OutPath and reset to false after it writes, so they must be set again
		/// before each path.
		/// </summary>
		private bool _fill;
		private bool _stroke;
		private bool _clip;
		private bool _alternate;

		public PathOperator(Document document)
			: base(document)
		{
			_path = new Obmevel.Graphics.Path();
		}

		public Obmevel.Graphics.Path Path
		{
			get
			{
				return _path;
			}
		}

		public bool Fill
		{
			get
			{
				return _fill;
			}
			set
			{
				_fill = value;
			}
		}

		public bool Stroke
		{
			get
			{
				return _stroke;
			}
			set
			{
				_stroke = value;
			}
		}

		public bool Clip
		{
			get
			{
				return _clip;
			}
			set
			{
				_clip = value;
			}
		}

		public bool Alternate
		{
			get
			{
				return _alternate;
			}
			set
			{
				_alternate = value;
			}
		}

		public void SetFillPattern(Pattern pattern)
		{
			if (_active)
			{
				// Switches nonstroking paint to the Pattern color space, then selects the named
				// pattern resource with scn.
				_writer.Write("/Pattern cs ");
				_writer.Write("/");
				_writer.Write(pattern.ResourceName());
				_writer.Write(" scn ");
				_writer.Write((byte)0x0a);
				_empty = false;
			}
		}

		public void SetFillColor(float r, float g, float b)
		{
			if (_active)
			{
				// The document-wide ColorSpace picks the operator; a value the switch does not
				// match writes nothing but still clears _empty.
				ColorSpace space = _document.ColorSpace;
				switch (space)
				{
				case ColorSpace.Gray:
					{
						// Weighted luminance, e.g. r=1, g=0, b=0 gives gray 0.3.
						float gray = 0.3f * r + 0.59f * g + 0.11f * b;
						_writer.Write(gray);
						_writer.Write(" g ");
					}
					break;
				case ColorSpace.RGB:
					{
						_writer.Write(r);
						_writer.Write(" ");
						_writer.Write(g);
						_writer.Write(" ");
						_writer.Write(b);
						_writer.Write(" rg ");
					}
					break;
				case ColorSpace.CMYK:
					{
						// k is the smallest of the three complements and is taken out of each,
						// e.g. r=0.2, g=0.4, b=0.6 gives c, m, y of 0.8, 0.6, 0.4, then k=0.4, so
						// it writes 0.4 0.2 0 0.4 k.
						float c = 1.0f - r;
						float m = 1.0f - g;
						float y = 1.0f - b;
						float k = c;
						if (k > m)
						{
							k = m;
						}
						if (k > y)
						{
							k = y;
						}
						c -= k;
						m -= k;
						y -= k;
						_writer.Write(c);
						_writer.Write(" ");
						_writer.Write(m);
						_writer.Write(" ");
						_writer.Write(y);
						_writer.Write(" ");
						_writer.Write(k);
						_writer.Write(" k ");
					}
					break;
				}
				_empty = false;
			}
		}

		public void SetStrokeColor(float r, float g, float b)
		{
			if (_active)
			{
				ColorSpace space = _document.ColorSpace;
				// Same conversions as SetFillColor, with the stroking operators G, RG and K in
				// place of g, rg and k.
				switch (space)
				{
				case ColorSpace.Gray:
					{
						float gray = 0.3f * r + 0.59f * g + 0.11f * b;
						_writer.Write(gray);
						_writer.Write(" G ");
					}
					break;
				case ColorSpace.RGB:
					{
						_writer.Write(r);
						_writer.Write(" ");
						_writer.Write(g);
						_writer.Write(" ");
						_writer.Write(b);
						_writer.Write(" RG ");
					}
					break;
				case ColorSpace.CMYK:
					{
						float c = 1.0f - r;
						float m = 1.0f - g;
						float y = 1.0f - b;
						float k = c;
						if (k > m)
						{
							k = m;
						}
						if (k > y)
						{
							k = y;
						}
						c -= k;
						m -= k;
						y -= k;
						_writer.Write(c);
						_writer.Write(" ");
						_writer.Write(m);
						_writer.Write(" ");
						_writer.Write(y);
						_writer.Write(" ");
						_writer.Write(k);
						_writer.Write(" K ");
					}
					break;
				}
				_empty = false;
			}
		}

		public void SetLineWidth(float value)
		{
			if (_active)
			{
				_writer.Write(value);
				_writer.Write(" w ");
				_empty = false;
			}
		}

		public void SetLineCap(int value)
		{
			if (_active)
			{
				_writer.Write(value);
				_writer.Write(" J ");
				_empty = false;
			}
		}

		public void SetLineMiterLimit(float value)
		{
			if (_active)
			{
				_writer.Write(value);
				_writer.Write(" M ");
				_empty = false;
			}
		}

		public void SetLineJoin(int value)
		{
			if (_active)
			{
				_writer.Write(value);
				_writer.Write(" j ");
				_empty = false;
			}
		}

		public void SetLinePattern(float[] pattern, float width)
		{
			if (_active)
			{
				// Each dash entry is scaled by width, so {3, 1} with width 2 writes [6 2] 0 d. The
				// phase is always 0, and an empty array writes [] 0 d, a solid line.
				_writer.Write("[");
				int p = pattern.Length;
				for (int i = 0; i < p; i++)
				{
					_writer.Write(pattern[i] * width);
					if (i < p - 1)
					{
						_writer.Write(" ");
					}
				}
				_writer.Write("] ");
				_writer.Write("0 d ");
				_empty = false;
			}
		}

		/// <summary>
		/// Geometry calls only record into the path, whether or not the operator is active; nothing
		/// reaches the writer until OutPath.
		/// </summary>
		public void MoveTo(float x, float y)
		{
			_path.MoveTo(x, y);
		}

		public void LineTo(float x, float y)
		{
			_path.LineTo(x, y);
		}

		public void CurveTo(float x1, float y1, float x2, float y2, float x3, float y3)
		{
			_path.CurveTo(x1, y1, x2, y2, x3, y3);
		}

		public void ClosePath()
		{
			_path.ClosePath();
		}

		public void OutPath()
		{
			if (_active)
			{
				// Replays the recorded commands in order as m, l, c and h operators.
				foreach (Obmevel.Graphics.Path.ICommand command in _path.Commands)
				{
					switch (command.Type)
					{
					case Obmevel.Graphics.Path.CommandType.MoveTo:
						{
							Obmevel.Graphics.Path.MoveToCommand cmd = (Obmevel.Graphics.Path.MoveToCommand)command;
							_writer.Write(cmd.X);
							_writer.Write(" ");
							_writer.Write(cmd.Y);
							_writer.Write(" m ");
						}
						break;
					case Obmevel.Graphics.Path.CommandType.LineTo:
						{
							Obmevel.Graphics.Path.LineToCommand cmd = (Obmevel.Graphics.Path.LineToCommand)command;
							_writer.Write(cmd.X);
							_writer.Write(" ");
							_writer.Write(cmd.Y);
							_writer.Write(" l ");
						}
						break;
					case Obmevel.Graphics.Path.CommandType.CurveTo:
						{
							Obmevel.Graphics.Path.CurveToCommand cmd = (Obmevel.Graphics.Path.CurveToCommand)command;
							_writer.Write(cmd.X1);
							_writer.Write(" ");
							_writer.Write(cmd.Y1);
							_writer.Write(" ");
							_writer.Write(cmd.X2);
							_writer.Write(" ");
							_writer.Write(cmd.Y2);
							_writer.Write(" ");
							_writer.Write(cmd.X3);
							_writer.Write(" ");
							_writer.Write(cmd.Y3);
							_writer.Write(" c ");
						}
						break;
					case Obmevel.Graphics.Path.CommandType.ClosePath:
						_writer.Write("h ");
						break;
					}
				}
				// When _active is false the method never reaches this point, so recorded commands
				// keep accumulating until an active OutPath.
				_path.Commands.Clear();
				// Alternate selects the even-odd forms W*, B* and f*; stroke-only S is the same
				// either way. The clip operator is written before the painting one, and with
				// neither fill nor stroke, n ends the path, so a clip alone gives "W n".
				if (_alternate)
				{
					if (_clip)
					{
						_writer.Write("W* ");
					}
					if (_fill && _stroke)
					{
						_writer.Write("B* ");
					}
					if (!_fill && !_stroke)
					{
						_writer.Write("n ");
					}
					if (_fill && !_stroke)
					{
						_writer.Write("f* ");
					}
					if (!_fill && _stroke)
					{
						_writer.Write("S ");
					}
				}
				else
				{
					if (_clip)
					{
						_writer.Write("W ");
					}
					if (_fill && _stroke)
					{
						_writer.Write("B ");
					}
					if (!_fill && !_stroke)
					{
						_writer.Write("n ");
					}
					if (_fill && !_stroke)
					{
						_writer.Write("f ");
					}
					if (!_fill && _stroke)
					{
						_writer.Write("S ");
					}
				}
				_writer.Write((byte)0x0a);
				_fill = false;
				_stroke = false;
				_clip = false;
				_alternate = false;
				_empty = false;
			}
		}
	}
}
