/*
 * Wraps a graphics rectangle as a PDF array atom, writing its lower-left and upper-right corners
 * instead of an origin and a size.
 */
using Obmevel.Graphics;

namespace Obmevel.PDF.Atoms
{
	internal class Rectangle : IAtom
	{
		#region Variables

		private Obmevel.Graphics.Rectangle _bounds;

		#endregion
		#region Methods

		public Rectangle(float x, float y, float width, float height)
		{
			_bounds = new Obmevel.Graphics.Rectangle(x, y, width, height);
		}

		public Rectangle(Obmevel.Graphics.Rectangle bounds)
		{
			_bounds = bounds;
		}

		#region Events

		public void Write(Writer writer)
		{
			writer.Write("[ ");
			writer.Write(_bounds.X);
			writer.Write(" ");
			writer.Write(_bounds.Y);
			writer.Write(" ");
			// The far corner is origin plus size: x 10, y 20, width 30, height 40 writes [ 10 20
			// 40 60 ].
			writer.Write(_bounds.X + _bounds.Width);
			writer.Write(" ");
			writer.Write(_bounds.Y + _bounds.Height);
			writer.Write(" ]");
		}
		#endregion
		#endregion
	}
}
