/*
 * An immutable rectangle on the graphics surface: its left-top corner and size. Union grows it to
 * take in a point or another rectangle and returns the new rectangle.
 */
using System;

using Obmevel.Utils;

namespace Obmevel.Graphics
{
	/// <summary>
	/// Прямоугольник на графической поверхности.
	/// </summary>
	public class Rectangle
	{
		#region Variables

		private float _x;
		private float _y;
		private float _width;
		private float _height;

		#endregion
		#region Methods

		public Rectangle(float x, float y, float width, float height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		/// <summary>
		/// Прямоугольник, включающий текущий и заданную точку.
		/// </summary>
		public Rectangle Union(float x, float y)
		{
			return Union(x, y, 0, 0);
		}

		/// <summary>
		/// Прямоугольник, включающий текущий и заданный.
		/// </summary>
		public Rectangle Union(float x, float y, float width, float height)
		{
			float left = Math.Min(_x, x);
			float top = Math.Min(_y, y);
			float right = Math.Max(_x + _width, x + width);
			float bottom = Math.Max(_y + _height, y + height);
			return new Rectangle(left, top, right - left, bottom - top);
		}

		public override string ToString()
		{
			CharBuffer sb = new CharBuffer();
			sb.Add(Converter.ToString(_x, 3));
			sb.Add(", ");
			sb.Add(Converter.ToString(_y, 3));
			sb.Add(", ");
			sb.Add(Converter.ToString(_width, 3));
			sb.Add(", ");
			sb.Add(Converter.ToString(_height, 3));
			return sb.ToString();
		}
		#endregion

		#region Properties

		public float X
		{
			get { return _x; }
		}

		public float Y
		{
			get { return _y; }
		}

		public float Width
		{
			get { return _width; }
		}

		public float Height
		{
			get { return _height; }
		}
		#endregion
	}
}
