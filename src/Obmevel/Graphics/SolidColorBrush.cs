/*
 * Wraps one non-null Color as a DirectBrush that reports BrushType.SolidColor. Equality and
 * hashing both go through that color, so two brushes with equal colors compare equal and produce
 * the same hash.
 */
using System;

namespace Obmevel.Graphics
{
	public class SolidColorBrush : DirectBrush
	{
		private Color _color;

		public SolidColorBrush(Color color)
		{
			if (color == null)
			{
				throw new ArgumentNullException("color");
			}
			_color = color;
		}

		internal override BrushType Type
		{
			get
			{
				return BrushType.SolidColor;
			}
		}

		public Color Color
		{
			get
			{
				return _color;
			}
		}

		public override int GetHashCode()
		{
			return _color.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj == this)
			{
				return true;
			}
			SolidColorBrush brush = obj as SolidColorBrush;
			if (brush != null)
			{
				if (_color.Equals(brush.Color))
				{
					return true;
				}
			}
			return false;
		}
	}
}
