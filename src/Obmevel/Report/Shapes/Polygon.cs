/*
 * Describes a polygon shape by its points. The Points setter, which the constructor also uses,
 * rejects null, but the parameterless constructor leaves Points null until it is set.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Projection.Shapes;

namespace Obmevel.Report.Shapes
{
	public class Polygon : Shape
	{
		private PointCollection _points;

		public Polygon()
		{
		}

		public Polygon(PointCollection points)
		{
			this.Points = points;
		}

		public PointCollection Points
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_points = value;
			}
			get
			{
				return _points;
			}
		}
	}
}
