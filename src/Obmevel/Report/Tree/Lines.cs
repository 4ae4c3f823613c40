/*
 * Pen used to draw tree lines; the constructor and the setter both reject null, so Pen is never
 * null.
 */
using System;

using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report.Tree  
{
	public class Lines
	{
		private Pen _pen;

		public Lines(Pen pen)
		{
			if (pen==null)
				throw new ArgumentNullException("pen");

			_pen=pen;
		}

		public Pen Pen
		{
			get
			{
				return _pen;
			}
			set
			{
				if (value==null)
					throw new ArgumentNullException();

				_pen=value;
			}
		}
	}
}
