/*
 * Holds the four corner styles of a rectangle, each a Corner. Every setter, including the
 * write-only All, rejects null, so the four getters always return a Corner. The constructors give
 * each position its own Corner instance, while All puts one shared instance in all four positions.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report
{
	public class Corners
	{
		#region Variables

		private Corner _topLeft;
		private Corner _topRight;
		private Corner _bottomLeft;
		private Corner _bottomRight;

		#endregion
		#region Methods

		public Corners()
		{
			_topLeft = new Corner();
			_topRight = new Corner();
			_bottomLeft = new Corner();
			_bottomRight = new Corner();
		}

		/// <summary>
		/// Each position gets a separate Corner built from the same pen and radius, so changing one
		/// corner object later does not reach the other three.
		/// </summary>
		public Corners(Pen pen, float radius)
		{
			_topLeft = new Corner(pen, radius);
			_topRight = new Corner(pen, radius);
			_bottomLeft = new Corner(pen, radius);
			_bottomRight = new Corner(pen, radius);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Write-only; assigns the very same instance to all four positions, so a later change made
		/// through TopLeft also shows through the other three getters.
		/// </summary>
		public Corner All
		{
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_topLeft = value;
				_topRight = value;
				_bottomLeft = value;
				_bottomRight = value;
			}
		}
		
		public Corner TopLeft
		{
			get { return _topLeft; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_topLeft = value;
			}
		}

		public Corner TopRight
		{
			get { return _topRight; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_topRight = value;
			}
		}

		public Corner BottomLeft
		{
			get { return _bottomLeft; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_bottomLeft = value;
			}
		}

		public Corner BottomRight
		{
			get { return _bottomRight; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_bottomRight = value;
			}
		}
		#endregion
	}
}
