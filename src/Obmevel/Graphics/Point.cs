/*
 * An immutable two-dimensional point with text formatting and parsing. It is used both for
 * positions and for offsets.
 */
using System;

using Obmevel.Utils;

namespace Obmevel.Graphics
{
	/// <summary>
	/// Точка на графической поверхности.
	/// </summary>
	public class Point
	{
		/// <summary>
		/// Создаёт точку с заданными смещениями.
		/// </summary>
		public Point(float x, float y)
		{
			_x = x;
			_y = y;
		}

		private float _x;
		/// <summary>
		/// Смещение по горизонтали.
		/// </summary>
		public float X
		{
			get { return _x; }
		}

		private float _y;
		/// <summary>
		/// Смещение по вертикали.
		/// </summary>
		public float Y
		{
			get { return _y; }
		}

		/// <summary>
		/// Обозначает является ли точка пустой.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// Only the origin counts as empty, so a real point at (0, 0) also reports empty.
				return _x == 0 && _y == 0;
			}
		}

		/// <summary>
		/// Клонирует текущую точку.
		/// </summary>
		public Point Clone()
		{
			return new Point(_x, _y);
		}

		/// <summary>
		/// Преобразует точку в строку.
		/// </summary>
		public override string ToString()
		{
			CharBuffer sb = new CharBuffer();
			// Both coordinates go through Converter.ToString with argument 3 and are joined by a
			// comma and a space.
			sb.Add(Converter.ToString(_x, 3));
			sb.Add(", ");
			sb.Add(Converter.ToString(_y, 3));
			return sb.ToString();
		}

		/// <summary>
		/// Cоздает новый экземпляр класса Point на основе содержимого строки.
		/// </summary>
		public static Point Parse(string s)
		{
			if (s == null)
				throw new ArgumentNullException("s");

			// Only the first two parts from Converter.Split are read. Fewer than two make the
			// array index throw, and any more are ignored. Each part is parsed with
			// Converter.NumberFormatInfo.
			string[] str = Converter.Split(s);
			float x = Convert.ToSingle(str[0], Converter.NumberFormatInfo);
			float y = Convert.ToSingle(str[1], Converter.NumberFormatInfo);

			return new Point(x, y);
		}
	}
}
