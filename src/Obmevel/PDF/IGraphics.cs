/*
 * PDF graphics contract that adds the Page it belongs to.
 */
using Obmevel.Graphics;

namespace Obmevel.PDF
{
    internal interface IGraphics : Obmevel.Graphics.IGraphics
    {
        Page Page { get; }
    }
}
