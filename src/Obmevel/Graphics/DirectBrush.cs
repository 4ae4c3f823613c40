/*
 * Brush kind that IndirectBrush.Bound produces; adds no members of its own.
 */
namespace Obmevel.Graphics
{
	public abstract class DirectBrush:Brush
	{
	}
}
