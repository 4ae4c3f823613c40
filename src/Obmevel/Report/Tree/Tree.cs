/*
 * Lays out a report tree node page by page. Measure places the node's own content elements, then
 * its child nodes indented by Indent, into a projection area that it adds to the composition.
 * _marker1 and _marker2 remember the first element and child not yet placed, so each call resumes
 * where the previous page stopped and returns All, Some or None. Process visits the node, its
 * content and its children in that order.
 */
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Tree
{
    internal class Tree: Node, ITree, IChain
    {
        private Location _location;
        private Width _width;
        private Spacings _spacings;
        private Lines _lines;
        private float _indent;
        private float _interval;
        private bool _keepWithNext;

        public Tree(Report report): base(report, null)
        {
            _width = new Width();
            _spacings = new Spacings();
            _lines = new Lines(Pens.Black);
            // By default children start 20 to the right and sit 5 apart.
            _indent = 20;
            _interval = 5;
        }
        public Tree(Report report, Location location): this(report)
        {
            _location = location;
        }
        public Location Location
        {
            get
            {
                return _location;
            }
        }
        public Width Width
        {
            get
            {
                return _width;
            }
            set
            {
                // Width, Spacings and Lines reject null, so Measure reads them without checks.
                if (value == null) throw new System.ArgumentNullException();
                _width = value;
            }
        }
        public Spacings Spacings
        {
            get
            {
                return _spacings;
            }
            set
            {
                if (value == null) throw new System.ArgumentNullException();
                _spacings = value;
            }
        }
        public Lines Lines
        {
            get
            {
                return _lines;
            }
            set
            {
                if (value == null) throw new System.ArgumentNullException();
                _lines = value;
            }
        }
        public float Indent
        {
            get
            {
                return _indent;
            }
            set
            {
                _indent = value;
            }
        }
        public float Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
            }
        }
        public bool KeepWithNext
        {
            get
            {
                return _keepWithNext;
            }
            set
            {
                _keepWithNext = value;
            }
        }
        public override Tree GetTree()
        {
            return this;
        }
        public override MeasureResult Measure(Composition composition, IGraphics graphics)
        {
            // Node measure
            float width = 0;
            switch (_width.Type)
            {
                case WidthType.Default:
                    // Default width fills the scene minus the left and right spacings, and
                    // Relative takes a percentage of that. A scene of 500 with spacings 10 and 10
                    // at 50 gives 240. A negative result is clamped to 0.
                    width = composition.Scene.Width - _spacings.Left - _spacings.Right;
                    break;
                case WidthType.Direct:
                    width = ((DirectWidth)_width).Value;
                    break;
                case WidthType.Relative:
                    width = (composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value / 100;
                    break;
            }
            if (width < 0) width = 0;
            float height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
            if (height < 0) height = 0;
            Projection.Tree.Tree area = new Projection.Tree.Tree(this);
            area.Parent = composition;
            area.Left = composition.Scene.Left;
            area.Top = composition.Scene.Top;
            area.Width = width;
            area.Height = height;
            area.Spacings = _spacings;
            // A Location places the area at a fixed offset and angle from the scene origin.
            // Without one, the area flows below what the composition already holds, and only then
            // does it add to the composition's height.
            if (_location != null)
            {
                area.Left += _location.Left;
                area.Top += _location.Top;
                area.Angle = _location.Angle;
            }
            else
            {
                area.Left += _spacings.Left;
                area.Top += composition.ActiveHeight + _spacings.Top;
            }
            area.ResetScene();
            // Elements measure
            int i = _marker1; // Start
            // i keeps the starting element so the children's phase can roll back. m and mark
            // record where the current run of KeepWithNext elements began and the area state at
            // that point.
            int j = _marker1; // Marker
            int n = _content.Count;
            // Keep with next
            int m = -1; // Depend from
            Composition.Marker mark = null;
            while (j < n)
            {
                Element element = _content[j];
                if (element is IChain && ((IChain)element).KeepWithNext)
                {
                    if (m == -1)
                    {
                        m = j;
                        mark = Composition.Mark(area);
                    }
                }
                MeasureResult result = element.Measure(area, graphics);
                if (result != MeasureResult.All)
                {
                    // A solid tree is placed whole or not at all: a shortfall resets every element
                    // measured in this call and places nothing.
                    if (_keepSolid)
                    {
                        for (int k = _marker1; k <= j; k++) _content[k].Reset();
                        return MeasureResult.None;
                    }
                    if (j == _marker1 && result == MeasureResult.None) return MeasureResult.None;
                    // The whole run is reset and the area rolled back when the failing element is
                    // KeepWithNext, or follows the run and fits not at all. The run then moves to
                    // the next page with its successor; if it began at the first element, None is
                    // returned.
                    if (m >= 0 && (element is IChain && ((IChain)element).KeepWithNext || result == MeasureResult.None))
                    {
                        for (int k = m; k <= j; k++) _content[k].Reset();
                        j = m;
                        if (j == _marker1) return MeasureResult.None;
                        m = -1;
                        Composition.Rollback(area, mark);
                    }
                    break;
                }
                j++;
                // A fully placed element keeps the run open only if it is itself KeepWithNext.
                if (element is IChain && ((IChain)element).KeepWithNext) continue;
                m = -1;
            }
            if (area.Content.Count == 0)
                area.DrawLineB = false;
            // Bottom Line
            float lx1 = area.Scene.Left, ly1 = area.Scene.Top + area.ActiveHeight / 2;
            // PointB sits at the scene's left halfway down the content placed so far, and PointA
            // half an indent right at its bottom. With left 50, top 100, ActiveHeight 20 and
            // Indent 20, B is (50, 110) and A is (60, 120).
            area.PointB = new Point(lx1, ly1);
            // Top Line
            lx1 += _indent / 2;
            ly1 += area.ActiveHeight / 2;
            area.PointA = new Point(lx1, ly1);
            _marker1 = j;
            // Leftover elements mean the children cannot start on this page, so the area is
            // trimmed, added and reported as Some without measuring nodes.
            if (j < n)
            {
                if (area.ResidualHeight > 0)
                    area.Height -= area.ResidualHeight;
                area.ResetScene();
                area.DrawLineA = false;
                area.DrawLineC = false;
                composition.Content.Add(area);
                if (_area == null) _area = area;
                // Increase height
                if (_location == null)
                {
                    composition.ActiveHeight += area.Height + _spacings.Top + _spacings.Bottom;
                }
                return MeasureResult.Some;
            }
            // Nodes measure
            area.Scene.Left += _indent;
            // The narrowed scene is undone after the loop, so the area keeps its full width.
            area.Scene.Width -= _indent;
            int q = _marker2, c = _nodes.Count;
            if (c > 0)
            {
                // Interval separates the content from the first child and each child from the
                // next, never after the last.
                if (area.Content.Count > 0) area.ActiveHeight += _interval;
            }
            else
            {
                area.DrawLineA = false;
                area.DrawLineC = false;
            }
            while (q < c)
            {
                Node node = _nodes[q];
                MeasureResult result = node.Measure(area, graphics);
                if (result != MeasureResult.All)
                {
                    if (_keepSolid)
                    {
                        for (int l = _marker2; l <= q; l++) _nodes[l].Reset();
                        // The reset covers the elements placed in this call, from i to _marker1,
                        // which already equals j. _marker1 is put back to i, so the next call
                        // starts this node over.
                        for (int l = i, a = _marker1; l <= a && l < _content.Count; l++) _content[l].Reset();
                        _marker1 = i;
                        return MeasureResult.None;
                    }
                    // The elements are rolled back the same way when the first child fits not at
                    // all and the area holds no content.
                    if (q == _marker2 && result == MeasureResult.None && area.Content.Count == 0)
                    {
                        for (int l = i, a = _marker1; l <= a && l < _content.Count; l++) _content[l].Reset();
                        _marker1 = i;
                        return MeasureResult.None;
                    }
                    break;
                }
                q++;
                if (q < c) area.ActiveHeight += _interval;
            }
            area.Scene.Left -= _indent;
            area.Scene.Width += _indent;
            if (area.ResidualHeight > 0)
                area.Height -= area.ResidualHeight;
            area.ResetScene();
            composition.Content.Add(area);
            if (_area == null) _area = area;
            // Increase height
            if (_location == null)
            {
                composition.ActiveHeight += area.Height + _spacings.Top + _spacings.Bottom;
            }
            _marker2 = q;
            if (q < c)
            {
                // When only the last child remains and its caption is already placed, line C is
                // dropped on this part.
                if (q == c - 1 && _nodes[q].CaptionMeasured) area.DrawLineC = false;
                return MeasureResult.Some;
            }
            area.DrawLineC = false;
            return MeasureResult.All;
        }
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            foreach (Element element in _content) element.Process(visitor);
            foreach (Node node in _nodes) node.Process(visitor);
            visitor.Exit(this);
        }
    }
}
