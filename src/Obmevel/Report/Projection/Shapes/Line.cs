/*
 * Projection area that draws a line shape from its first to its second endpoint, offset into the
 * area's scene.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Shapes
{
    internal class Line: Area
    {
        #region Variables

        private Obmevel.Report.Shapes.Line _line;

        #endregion

        #region Constructors

        public Line(Obmevel.Report.Shapes.Line line)
        {
            this._line = line;
        }

        #endregion

        #region Area Overrides

        public override Rectangle GetBounds(IGraphics graphics)
        {
            // Starting from a zero-size rectangle at the first endpoint and adding the second
            // gives the bounding box whatever the line's direction.
            return new Rectangle(this._line.X1, this._line.Y1, 0, 0).Union(this._line.X2, this._line.Y2);
        }

        public override void Draw(IGraphics graphics)
        {
            if (this._width <= 0 || this._height <= 0)
            {
                return;
            }

            // Endpoints are taken relative to the scene's top-left corner, converted from client
            // to view coordinates.
            Point origin = this.ClientToView(0, 0);
            Single left = origin.X + this._scene.Left;
            Single top = origin.Y + this._scene.Top;

            graphics.Pen = this._line.Pen;
            graphics.DrawLine(left + this._line.X1, top + this._line.Y1, left + this._line.X2, top + this._line.Y2);
        }

        #endregion
    }
}
