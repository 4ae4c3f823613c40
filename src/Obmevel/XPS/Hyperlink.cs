/*
 * A link region paired with an action, which can grow by absorbing neighbouring rectangles on the
 * same line that carry the same action. TryMerge returns false and leaves the region unchanged
 * when any test fails.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.XPS
{
	internal class Hyperlink
	{
		#region Variables

		private Rectangle _rectangle;
		private Action _action;

		#endregion
		#region Methods

		public Hyperlink(Rectangle rectangle, Action action)
		{
			_rectangle = rectangle;
			_action = action;
		}

		public bool TryMerge(Rectangle rectangle, Action action)
		{
			// merge only with the identical action
			if (_action != action)
			{
				return false;
			}

			// merge only with the same line
			if (_rectangle.Y != rectangle.Y || _rectangle.Height != rectangle.Height)
			{
				return false;
			}

			// merge only near rectangles
			int right1 = (int)((rectangle.X + rectangle.Width) * 1000) + 1;
			int left2 = (int)(_rectangle.X * 1000);
			int left1 = (int)(rectangle.X * 1000);
			int right2 = (int)((_rectangle.X + _rectangle.Width) * 1000) + 1;

			// Edges are compared in thousandths, truncated, with one added to each right edge, so
			// gaps up to 0.001 still merge: for a stored X of 10 and Width of 5 (right 15001), a
			// new X of 15.0005 gives left 15000 and merges, while 15.002 gives 15002 and does not.
			if (right1 < left2 || left1 > right2)
			{
				return false;
			}

			// Union grows the stored rectangle over both, so later calls test against the combined
			// extent.
			_rectangle = _rectangle.Union(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
			return true;
		}
		#endregion
		#region Properties

		public Rectangle Rectangle
		{
			get { return _rectangle; }
		}

		public Action Action
		{
			get { return _action; }
		}
		#endregion
	}
}
