/*
 * Abstract root of all brushes; each kind reports its BrushType through Type.
 */
namespace Obmevel.Graphics
{
	public abstract class Brush
	{
		internal abstract BrushType Type
		{
			get;
		}
	}
}
