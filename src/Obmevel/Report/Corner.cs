/*
 * Rounded-corner style: a pen and a radius that both the constructor and the setter keep
 * non-negative; the default constructor leaves a null pen and a radius of 0.
 */
using System;

using Obmevel.Graphics;

namespace Obmevel.Report
{
	public class Corner
	{
		private Pen _pen;
		private float _radius;

		public Corner()
		{
		}

		public Corner(Pen pen,float radius)
		{
			if (radius<0.0f)
				throw new System.ArgumentOutOfRangeException("radius","[0.0, ...]");

			_pen=pen;
			_radius=radius;
		}
 
		public Pen Pen
		{
			get
			{
				return _pen;
			}
			set
			{
				_pen=value;
			}
		}

		public float Radius
		{
			get
			{
				return _radius;
			}
			set
			{
				if (value<0.0f)
					throw new System.ArgumentOutOfRangeException(null,"[0.0, ...]");

				_radius=value;
			}
		}
	}
}
