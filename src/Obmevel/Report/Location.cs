/*
 * The offset of an absolutely positioned element inside a panel or site: left and top in points
 * from the layer's corner and a rotation angle in degrees. Elements without a location flow.
 */
namespace Obmevel.Report
{
	public class Location
	{
		#region Variables

		private float _left;
		private float _top;
		private float _angle;

		#endregion
		#region Methods

		public Location(float left, float top, float angle)
		{
			_left = left;
			_top = top;
			_angle = angle;
		}
		#endregion

		#region Properties

		public float Left
		{
			get { return _left; }
		}

		public float Top
		{
			get { return _top; }
		}

		public float Angle
		{
			get { return _angle; }
		}
		#endregion
	}
}
