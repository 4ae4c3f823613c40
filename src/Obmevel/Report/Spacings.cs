/*
 * Holds the four gaps around a report element. Every constructor and setter rejects negatives with
 * ArgumentOutOfRangeException, so all four values stay at zero or above. All, Horizontal and
 * Vertical are write-only shortcuts that set several sides at once.
 */
using System;

namespace Obmevel.Report
{
	public class Spacings
	{
		private float _left;
		private float _right;
		private float _top;
		private float _bottom;

		#region Constructors

		/// <summary>
		/// Leaves all four sides at zero.
		/// </summary>
		public Spacings()
		{
		}

		public Spacings(float value)
		{
			if(value < 0)
			{
				throw new ArgumentOutOfRangeException("value", "[0.0, ...]");
			}
			_left = value;
			_right = value;
			_top = value;
			_bottom = value;
		}

		/// <summary>
		/// h sets left and right, and v sets top and bottom: (4, 2) gives left 4, right 4, top 2,
		/// bottom 2.
		/// </summary>
		public Spacings(float h, float v)
		{
			if(h < 0)
			{
				throw new ArgumentOutOfRangeException("h", "[0.0, ...]");
			}
			if(v < 0)
			{
				throw new ArgumentOutOfRangeException("v", "[0.0, ...]");
			}
			_left = h;
			_right = h;
			_top = v;
			_bottom = v;
		}

		/// <summary>
		/// Arguments are checked in the order left, right, top, bottom, and the first negative one
		/// is named in the exception.
		/// </summary>
		public Spacings(float left, float right, float top, float bottom)
		{
			if(left < 0)
			{
				throw new ArgumentOutOfRangeException("left", "[0.0, ...]");
			}
			if(right < 0)
			{
				throw new ArgumentOutOfRangeException("right", "[0.0, ...]");
			}
			if(top < 0)
			{
				throw new ArgumentOutOfRangeException("top", "[0.0, ...]");
			}
			if(bottom < 0)
			{
				throw new ArgumentOutOfRangeException("bottom", "[0.0, ...]");
			}
			_left = left;
			_right = right;
			_top = top;
			_bottom = bottom;
		}

		#endregion

		public float All
		{
			set
			{
				if(value < 0)
				{
					// The property setters pass a null parameter name, so unlike the constructors
					// their exceptions name no argument.
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_left = value;
				_right = value;
				_top = value;
				_bottom = value;
			}
		}

		public float Horizontal
		{
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_left = value;
				_right = value;
			}
		}

		public float Vertical
		{
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_top = value;
				_bottom = value;
			}
		}

		public float Left
		{
			get
			{
				return _left;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_left = value;
			}
		}

		public float Right
		{
			get
			{
				return _right;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_right = value;
			}
		}

		public float Top
		{
			get
			{
				return _top;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_top = value;
			}
		}

		public float Bottom
		{
			get
			{
				return _bottom;
			}
			set
			{
				if(value < 0)
				{
					throw new ArgumentOutOfRangeException(null, "[0.0, ...]");
				}
				_bottom = value;
			}
		}
	}
}
