/*
 * Extends the shared graphics interface for XPS output with a read-only Page property.
 */
using Obmevel.Graphics;


namespace Obmevel.XPS
{
	internal interface IGraphics : Obmevel.Graphics.IGraphics
	{
		Page Page { get; }
	}
}; // Obmevel.XPS
