/*
 * An immutable width and height pair that never changes after construction; Clone returns a
 * separate Size holding the same two values.
 */
namespace Obmevel.Graphics
{
	public class Size
	{
		#region Variables

		private float _width;
		private float _height;

		#endregion
		#region Methods

		public Size(float width, float height)
		{
			_width = width;
			_height = height;
		}
		#endregion

		#region Properties

		public float Width
		{
			get { return _width; }
		}

		public float Height
		{
			get { return _height; }
		}

		/// <summary>
		/// Empty only when both sides are exactly zero, so a 0 by 5 size is not empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				if (_width == 0F && _height == 0F)
				{
					return true;
				}
				return false;
			}
		}

		#endregion
		#region Members
		
		public Size Clone()
		{
			return new Size(_width, _height);
		}
		#endregion
	}
}
