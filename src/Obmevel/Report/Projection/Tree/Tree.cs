/*
 * Draws a tree composition: each child area draws itself, and a connector line runs from a
 * vertical trunk at PointA to every child Node whose DrawLineB is set. The trunk ends at the last
 * such connector, or at the bottom of the area when DrawLineC is set. The trunk is drawn only when
 * DrawLineA is set.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Tree;

namespace Obmevel.Report.Projection.Tree
{
    internal class Tree : Composition
    {
	    private Obmevel.Report.Tree.Tree _tree;
	    private Obmevel.Graphics.Point _pointA;
	    private Obmevel.Graphics.Point _pointB;
	    private bool _drawLineA;
	    private bool _drawLineB;
	    private bool _drawLineC;
	
	    public Tree(Obmevel.Report.Tree.Tree tree)
	    {
		    _tree = tree;

		    _pointA = new Obmevel.Graphics.Point(0, 0);
		    _pointB = new Obmevel.Graphics.Point(0, 0);
            _drawLineA = true;
            _drawLineB = true;
            _drawLineC = true;
	    }

	    #region Properties
	    /// <summary>
	    /// The position of Point A
	    /// </summary>
	    public Obmevel.Graphics.Point PointA
	    {
		    get { return _pointA; }
		    set { _pointA = value; }
	    }

	    /// <summary>
	    /// The position of the Point B.
	    /// </summary>
	    public Obmevel.Graphics.Point PointB
	    {
		    get { return _pointB; }
		    set { _pointB = value; }
	    }

	    /// <summary>
	    /// Draws the line A?
	    /// </summary>
	    public bool DrawLineA
	    {
		    get { return _drawLineA; }
		    set { _drawLineA = value; }
	    }

	    /// <summary>
	    /// Draws the line B?
	    /// </summary>
	    public bool DrawLineB
	    {
		    get { return _drawLineB; }
		    set { _drawLineB = value; }
	    }

	    /// <summary>
	    /// Draws the line C?
	    /// </summary>
	    public bool DrawLineC
	    {
		    get { return _drawLineC; }
		    set { _drawLineC = value; }
	    }

	    #endregion

	    public override void Draw(Obmevel.Graphics.IGraphics graphics)
	    {
		    if ((_width <= 0) || (_height <= 0))
			    return;

		    Obmevel.Graphics.Point p = ClientToView(0, 0);

		    float x, y;

		    // PointA is relative to the area's view origin and fixes the trunk's x for all
		    // connectors.
		    float lx = p.X + _pointA.X;
		    float ly = p.Y + _pointA.Y;
            // ty starts at the trunk's top, so with no connectors and DrawLineC off the trunk has
            // zero length.
            float ty = ly;

		    foreach (Area node in _content)
            {
			    node.Draw(graphics);

			    if (node is Node)
                {
				    Node o = (Node)node;

				    // The child's PointB is relative to the child's own Left and Top, so the
				    // connector ends at that point within the child.
				    x = p.X + o.Left + o.PointB.X;
				    y = p.Y + o.Top + o.PointB.Y;

                    if (o.DrawLineB)
                    {
					    graphics.Pen = _tree.Lines.Pen;
                        // The line's start x and its y are both shifted by half the pen width so
                        // the horizontal line meets the trunk flush; with a 2-unit pen the line
                        // starts at lx + 1 and sits 1 unit above PointB.
                        graphics.DrawLine(lx + _tree.Lines.Pen.Width / 2, y - _tree.Lines.Pen.Width / 2, x, y - _tree.Lines.Pen.Width / 2);

                        ty = y;
                    }
                }
		    }

            if (_drawLineC)
            {
                ty = p.Y + _height;
            }

            if (_drawLineA)
            {
			    graphics.Pen = _tree.Lines.Pen;
			    graphics.DrawLine(lx, ly, lx, ty);
            }
	    }
    }
}
