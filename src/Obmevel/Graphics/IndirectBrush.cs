/*
 * Brush that Bound converts into a DirectBrush for a given position and size.
 */
namespace Obmevel.Graphics
{
	public abstract class IndirectBrush:Brush
	{
		public abstract DirectBrush Bound(float x,float y,float width,float height);
	}
}
