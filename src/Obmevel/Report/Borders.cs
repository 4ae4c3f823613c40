/*
 * Holds one Border per side plus a Corners value. Every constructor assigns all five fields, and
 * every setter rejects null, so the getters never return null.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report
{
	public class Borders
	{
		private Border _left;
		private Border _right;
		private Border _top;
		private Border _bottom;
		private Corners _corners;

		public Borders()
		{
			_left = new Border();
			_right = new Border();
			_top = new Border();
			_bottom = new Border();
			_corners = new Corners();
		}

		public Borders(Pen pen)
		{
			_left = new Border(pen);
			_right = new Border(pen);
			_top = new Border(pen);
			_bottom = new Border(pen);
			_corners = new Corners();
		}

		/// <summary>
		/// This is the only constructor that passes the pen and radius to Corners; the others use
		/// default corners.
		/// </summary>
		public Borders(Pen pen, float radius)
		{
			_left = new Border(pen);
			_right = new Border(pen);
			_top = new Border(pen);
			_bottom = new Border(pen);
			_corners = new Corners(pen, radius);
		}

		/// <summary>
		/// A null pen falls back to a default Border for that pair of sides, so Borders(pen, null)
		/// draws top and bottom only.
		/// </summary>
		public Borders(Pen h, Pen v)
		{
			if (h != null)
			{
				_top = new Border(h);
				_bottom = new Border(h);
			}
			else
			{
				_top = new Border();
				_bottom = new Border();
			}
			if (v != null)
			{
				_left = new Border(v);
				_right = new Border(v);
			}
			else
			{
				_left = new Border();
				_right = new Border();
			}
			_corners = new Corners();
		}

		/// <summary>
		/// Each pen goes straight to Border without the null fallback the two-pen constructor
		/// applies.
		/// </summary>
		public Borders(Pen left, Pen right, Pen top, Pen bottom)
		{
			_left = new Border(left);
			_right = new Border(right);
			_top = new Border(top);
			_bottom = new Border(bottom);
			_corners = new Corners();
		}

		/// <summary>
		/// Unlike the constructors, which build a separate Border per side, All assigns one shared
		/// instance to all four sides. Changing that Border later through Left, for example,
		/// changes every side. Horizontal and Vertical share an instance across their two sides in
		/// the same way.
		/// </summary>
		public Border All
		{
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_left = value;
				_right = value;
				_top = value;
				_bottom = value;
			}
		}

		public Border Horizontal
		{
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_top = value;
				_bottom = value;
			}
		}

		public Border Vertical
		{
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_left = value;
				_right = value;
			}
		}

		public Border Left
		{
			get { return _left; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_left = value;
			}
		}

		public Border Right
		{
			get { return _right; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_right = value;
			}
		}

		public Border Top
		{
			get { return _top; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_top = value;
			}
		}

		public Border Bottom
		{
			get { return _bottom; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_bottom = value;
			}
		}

		public Corners Corners
		{
			get { return _corners; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				_corners = value;
			}
		}
	}
}
