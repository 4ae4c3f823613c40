/*
 * Draws one node of a tree diagram: its child areas first, then the connector lines over them. A
 * vertical line runs down from PointA, and each child node adds a horizontal branch from that line
 * to the child's PointB. The DrawLine flags set during layout decide which of these lines appear.
 */
using Obmevel.Graphics;
using Obmevel.Report.Tree;

namespace Obmevel.Report.Projection.Tree
{
  /// <summary>
  /// Представляет элемент дерева.
  /// </summary>
  internal class Node : Composition
  {
    #region Private

    private Obmevel.Report.Tree.Node _node;

    private Obmevel.Graphics.Point _pointA;
    private Obmevel.Graphics.Point _pointB;

    private bool _drawLineA;
    private bool _drawLineB;
    private bool _drawLineC;
    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Report.Projection.Tree.Node"/>
    /// </summary>
    /// <param name="node">Элемент</param>
    public Node(Obmevel.Report.Tree.Node node)
    {
      _node = node;

      _pointA = new Obmevel.Graphics.Point(0, 0);
      _pointB = new Obmevel.Graphics.Point(0, 0);

      _drawLineA = true;
      _drawLineB = true;
      _drawLineC = true;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Точка A.
    /// </summary>
    public Obmevel.Graphics.Point PointA
    {
      get { return _pointA; }
      set { _pointA = value; }
    }

    /// <summary>
    /// Точка B.
    /// </summary>
    public Obmevel.Graphics.Point PointB
    {
      get { return _pointB; }
      set { _pointB = value; }
    }

    /// <summary>
    /// Следует ли рисовать линию A
    /// </summary>
    public bool DrawLineA
    {
      get { return _drawLineA; }
      set { _drawLineA = value; }
    }

    /// <summary>
    /// Следует ли рисовать линию B
    /// </summary>
    public bool DrawLineB
    {
      get { return _drawLineB; }
      set { _drawLineB = value; }
    }

    /// <summary>
    /// Следует ли рисовать линию C
    /// </summary>
    public bool DrawLineC
    {
      get { return _drawLineC; }
      set { _drawLineC = value; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Отрисовывает проекцию элемента вложенного списка.
    /// </summary>
    /// <param name="graphics">Графика</param>
    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      if (_width <= 0 || _height <= 0)
        return;

      Obmevel.Graphics.Point v = ClientToView(0, 0);
      float x0 = v.X;
      float y0 = v.Y;

      // PointA is relative to this node and each PointB to its child node, so both are shifted
      // into view coordinates.
      float ax = x0 + PointA.X;
      float ay = y0 + PointA.Y;

      float bx = ax;
      float by = ay;

      float cy = ay;

      Obmevel.Report.Tree.Tree tree = _node.GetTree();

      foreach (Area area in _content)
      {
        area.Draw(graphics);
        if (area is Node)
        {
          Node node = (Node)area;

          bx = x0 + node.Left + node.PointB.X;
          by = y0 + node.Top + node.PointB.Y;

          if (node.DrawLineB)
          {
            graphics.Pen = tree.Lines.Pen;
            // Both ends are offset by half the pen width, so the branch starts at the vertical
            // line's right edge and its lower edge sits at PointB's height. cy then tracks the
            // last connected child.
            graphics.DrawLine(ax + tree.Lines.Pen.Width / 2, by - tree.Lines.Pen.Width / 2, bx,
              by - tree.Lines.Pen.Width / 2);
            cy = by;
          }
        }
      }

      // With DrawLineC, the vertical line runs to this node's bottom instead of stopping at the
      // last branch. Without it, origin y 200, PointA.Y 10 and a last branch at 250 give a line
      // from 210 to 250. With no branch at all, the line has zero length.
      if (_drawLineC)
        cy = y0 + _height;

      if (_drawLineA)
      {
        graphics.Pen = tree.Lines.Pen;
        graphics.DrawLine(ax, ay, ax, cy);
      }
    }

    #endregion
  }
}
