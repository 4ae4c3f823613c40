/*
 * Represents one grid cell: its styling (alignment, borders, paddings, background), its row and
 * column spans, and an ordered list of child elements built through the Add methods. Measure lays
 * the children out into a new child Composition sized to ActiveWidth and to the parent scene's
 * height. It can be called repeatedly: _marker remembers the first child not fully placed, so each
 * call resumes where the last one stopped and returns None, Some or All. Runs of KeepWithNext
 * children that cannot finish together are rolled back as a whole. Save, Restore, Discard and
 * Reset pass down to every child before touching the cell's own layout state, and Process walks
 * the children between the visitor's Process and Exit calls.
 */
using Obmevel.Report.Flow;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Projection;
using Obmevel.Report.Text;
using Obmevel.Report.Tree;
using Graphics = Obmevel.Graphics;

namespace Obmevel.Report.Grid
{
    internal class Cell : Element, ICell
    {
        /// <summary>
        /// Owning row, fixed at construction; there is no setter.
        /// </summary>
        private Row _row;
        private Alignment _alignment;
        private Borders _borders;
        private Paddings _paddings;
        private Background _background;
        /// <summary>
        /// Both spans start at 1, and the setters reject anything below 1.
        /// </summary>
        private int _colSpan;
        private int _rowSpan;
        /// <summary>
        /// Child elements in layout order; every Add method appends at the end, and Measure walks
        /// them by index.
        /// </summary>
        private ElementCollection _content;
        /// <summary>
        /// Width given to the body composition in Measure; it is set from outside through
        /// ActiveWidth and cleared to 0 by Reset.
        /// </summary>
        private float _activeWidth;
        /// <summary>
        /// Index of the first child not yet fully placed. Measure starts from it and stores where
        /// it stopped, so it stays between 0 and Content.Count.
        /// </summary>
        private int _marker;
        /// <summary>
        /// Becomes true only when a Measure call places all remaining children.
        /// </summary>
        private bool _measured;

        /// <summary>
        /// Snapshot taken by Save and written back by Restore.
        /// </summary>
        private float _savedActiveWidth;
        private int _savedMarker;
        private bool _savedMeasured;

        public Cell(Report report, Row row) : base(report)
        {
            _row = row;
            // Defaults are left/top alignment, a 1x1 span, fresh borders, paddings and background,
            // and empty content.
            _alignment = new Alignment(HorizontalAlignment.Left, VerticalAlignment.Top);
            _borders = new Borders();
            _paddings = new Paddings();
            _background = new Background();
            _colSpan = 1;
            _rowSpan = 1;
            _content = new ElementCollection();
        }

        public Row Row
        {
            get
            {
                return _row;
            }
        }

        public Alignment Alignment
        {
            get
            {
                return _alignment;
            }
            set
            {
                // Null is rejected here and in the other style setters, so these getters never
                // return null once constructed.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _alignment = value;
            }
        }

        public Borders Borders
        {
            get
            {
                return _borders;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _borders = value;
            }
        }

        public Paddings Paddings
        {
            get
            {
                return _paddings;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _paddings = value;
            }
        }

        public Background Background
        {
            get
            {
                return _background;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                _background = value;
            }
        }

        public int ColSpan
        {
            get
            {
                return _colSpan;
            }
            set
            {
                // A span must be at least 1; there is no upper bound here.
                if (value < 1)
                {
                    throw new System.ArgumentOutOfRangeException(null, "[1, ...]");
                }

                _colSpan = value;
            }
        }

        public int RowSpan
        {
            get
            {
                return _rowSpan;
            }
            set
            {
                if (value < 1)
                {
                    throw new System.ArgumentOutOfRangeException(null, "[1, ...]");
                }

                _rowSpan = value;
            }
        }

        public ElementCollection Content
        {
            get
            {
                return _content;
            }
        }

        public float ActiveWidth
        {
            get
            {
                return _activeWidth;
            }
            set
            {
                _activeWidth = value;
            }
        }

        public bool Measured
        {
            get
            {
                return _measured;
            }
        }

        public Obmevel.Report.Text.IText AddText()
        {
            Obmevel.Report.Text.Text text = new Obmevel.Report.Text.Text(_report);
            _content.Add(text);
            return text;
        }

        public IImage AddImage(Graphics.Image image)
        {
            if (image == null)
            {
                throw new System.ArgumentNullException("image");
            }

            Image img = new Image(_report, image);
            _content.Add(img);
            return img;
        }

        public IMetafile AddMetafile(Graphics.Metafile metafile)
        {
            if (metafile == null)
            {
                throw new System.ArgumentNullException("metafile");
            }

            Metafile meta = new Metafile(_report, metafile);
            _content.Add(meta);
            return meta;
        }

        public IFrame AddFrame(string factoryId, string extensionId)
        {
            if (factoryId == null)
            {
                throw new System.ArgumentNullException("factoryId");
            }
            if (extensionId == null)
            {
                throw new System.ArgumentNullException("extensionId");
            }

            // If the factory lookup or the extension creation throws, nothing has been appended to
            // the content yet.
            IExtensionFactory factory = _report.GetExtensionFactory(factoryId);
            IExtension extension = factory.CreateExtension(extensionId);
            Frame frame = new Frame(_report, extension);
            _content.Add(frame);
            return frame;
        }

        public IGroup AddGroup()
        {
            Group group = new Group(_report);
            _content.Add(group);
            return group;
        }

        public IGrid AddGrid()
        {
            Grid grid = new Grid(_report);
            _content.Add(grid);
            return grid;
        }

        public Obmevel.Report.List.IList AddList()
        {
            Obmevel.Report.List.List list = new Obmevel.Report.List.List(_report);
            _content.Add(list);
            return list;
        }

        public Obmevel.Report.Tree.ITree AddTree()
        {
            Obmevel.Report.Tree.Tree tree = new Obmevel.Report.Tree.Tree(_report);
            _content.Add(tree);
            return tree;
        }

        public Obmevel.Report.Flow.IFlow AddFlow()
        {
            Obmevel.Report.Flow.Flow flow = new Obmevel.Report.Flow.Flow(_report);
            _content.Add(flow);
            return flow;
        }

        public ISite AddSite()
        {
            Site site = new Site(_report);
            _content.Add(site);
            return site;
        }

        public ICanvas AddCanvas()
        {
            Canvas canvas = new Canvas(_report);
            _content.Add(canvas);
            return canvas;
        }

        public IPageNumber AddPageNumber()
        {
            PageNumber number = new PageNumber(_report);
            _content.Add(number);
            return number;
        }

        public IPageReference AddPageReference(string reference)
        {
            if (reference == null)
            {
                throw new System.ArgumentNullException("reference");
            }

            PageReference page = new PageReference(_report, reference);
            _content.Add(page);
            return page;
        }

        public void AddPageBreak()
        {
            _content.Add(new PageBreak(_report));
        }

        public void RemoveLastElement()
        {
            // Does nothing on an empty collection instead of throwing.
            if (_content.Count > 0)
            {
                _content.RemoveAt(_content.Count - 1);
            }
        }

        public void RemoveAllElements()
        {
            _content.Clear();
        }

        /// <summary>
        /// Lays out children from _marker into a fresh body composition. It returns None without
        /// adding the body in two cases: the first child of this pass places nothing, or a
        /// KeepWithNext run starting at that child has to be pushed back. Otherwise the body is
        /// added to composition and trimmed to its used height. The result is Some when children
        /// remain, or All when the last child finished.
        /// </summary>
        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, Obmevel.Graphics.IGraphics graphics)
        {
            // A negative remaining scene height is treated as zero, so the body never gets a
            // negative height.
            float height = composition.Scene.Height;
            if (height < 0.0F)
            {
                height = 0.0F;
            }

            // A new body is built on every call, so each call that places content produces its own
            // composition.
            Obmevel.Report.Projection.Composition body = new Obmevel.Report.Projection.Composition();
            body.Parent = composition;
            body.Left = composition.Scene.Left;
            body.Top = composition.Scene.Top;
            body.Width = _activeWidth;
            body.Height = height;
            body.Borders = _borders;
            body.Paddings = _paddings;
            body.Background = _background;
            body.ResetScene();

            // mark is the index where the current KeepWithNext run began (-1 when none). marker is
            // the body snapshot taken just before that run's first element was measured.
            int i = _marker;
            int n = _content.Count;
            int mark = -1;
            Obmevel.Report.Projection.Composition.Marker marker = null;
            while (i < n)
            {
                Element element = _content[i];
                // Only the first element of a run records the mark; later KeepWithNext elements
                // extend the same run.
                if ((element is IChain) && ((IChain)element).KeepWithNext && (mark == -1))
                {
                    mark = i;
                    marker = Obmevel.Report.Projection.Composition.Mark(body);
                }

                MeasureResult result = element.Measure(body, graphics);
                if (result != MeasureResult.All)
                {
                    // Nothing fit, not even the element this pass started with, so the cell
                    // contributes nothing to this composition.
                    if ((i == _marker) && (result == MeasureResult.None))
                    {
                        return MeasureResult.None;
                    }

                    // Stops with a partial result when no run is open. It also stops when the
                    // element that fell short is not itself KeepWithNext and placed at least part
                    // of itself; i stays on that element so the next call continues it. Otherwise
                    // the open run must move as a whole.
                    if (mark < 0 || (!(element is IChain) || !((IChain)element).KeepWithNext) && result != MeasureResult.None)
                    {
                        break;
                    }

                    // Every element of the run, including the one that fell short, is reset so it
                    // is measured from its start next time.
                    for (int j = mark; j <= i; j++)
                    {
                        _content[j].Reset();
                    }
                    i = mark;
                    // If the run began at the first element of this pass, rolling back would leave
                    // nothing, so None is returned. Example: with [A keep-with-next, B] and
                    // _marker 0, A gives All and opens mark 0, then B gives None, so both are
                    // reset and None is returned. With [X, A, B], the body keeps X, is rolled back
                    // to the snapshot taken before A, and Some is returned with _marker 1.
                    if (i == _marker)
                    {
                        return MeasureResult.None;
                    }

                    mark = -1;
                    Obmevel.Report.Projection.Composition.Rollback(body, marker);
                    break;
                }

                i++;
                // A run closes after the first element placed in full that is not KeepWithNext;
                // that element is the one the run was kept with.
                if (!(element is IChain) || !((IChain)element).KeepWithNext)
                {
                    mark = -1;
                }
            }

            composition.Content.Add(body);
            // _area keeps the first body ever produced; later fragments do not replace it.
            if (_area == null)
            {
                _area = body;
            }
            // Shrinks the body to the height actually used by removing the part left unfilled.
            if (body.ResidualHeight > 0.0F)
            {
                body.Height -= body.ResidualHeight;
            }
            _marker = i;
            if (i < n)
            {
                return MeasureResult.Some;
            }

            // Measured is set only here; a partial result leaves it false.
            _measured = true;
            return MeasureResult.All;
        }

        /// <summary>
        /// Children are saved before the cell's own fields, so Restore brings both back to the same
        /// point.
        /// </summary>
        public override void Save()
        {
            foreach (Element element in _content)
            {
                element.Save();
            }
            _savedActiveWidth = _activeWidth;
            _savedMarker = _marker;
            _savedMeasured = _measured;
            base.Save();
        }

        public override void Restore()
        {
            foreach (Element element in _content)
            {
                element.Restore();
            }
            _activeWidth = _savedActiveWidth;
            _marker = _savedMarker;
            _measured = _savedMeasured;
            base.Restore();
        }

        /// <summary>
        /// Only forwards to the children and the base class; the cell's saved fields are left as
        /// they are.
        /// </summary>
        public override void Discard()
        {
            foreach (Element element in _content)
            {
                element.Discard();
            }
            base.Discard();
        }

        /// <summary>
        /// Returns the cell and all children to the unmeasured state, including ActiveWidth, so a
        /// width must be assigned again before the next Measure.
        /// </summary>
        public override void Reset()
        {
            foreach (Element element in _content)
            {
                element.Reset();
            }
            _activeWidth = 0.0F;
            _marker = 0;
            _measured = false;
            base.Reset();
        }

        /// <summary>
        /// Depth-first walk: the visitor sees the cell, then each child in content order
        /// (recursively), then the cell's Exit.
        /// </summary>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            foreach (Element element in _content)
            {
                element.Process(visitor);
            }
            visitor.Exit(this);
        }
    }
}
