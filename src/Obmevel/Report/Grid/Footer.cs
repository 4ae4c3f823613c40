/*
 * Lays out a grid footer as one block placed below what the parent composition already holds.
 * Measure lays out the rows in order against one span entry per grid column, and the result is all
 * or nothing: if a row or span does not fit, every row measured so far is reset and nothing is
 * added. Save, Restore, Discard, Reset and Process each pass on to every row.
 */
namespace Obmevel.Report.Grid
{
    internal class Footer : Element, IFooter
    {
        private Grid _grid;
        private bool _repeat;
        private RowCollection _rows;

        public Footer(Report report, Grid grid)
            : base(report)
        {
            _grid = grid;
            // Repeat starts true; this class only stores it.
            _repeat = true;
            _rows = new RowCollection();
        }

        public Grid Grid
        {
            get { return _grid; }
        }

        public bool Repeat
        {
            get
            {
                return _repeat;
            }

            set
            {
                _repeat = value;
            }
        }

        public RowCollection Rows
        {
            get
            {
                return _rows;
            }
        }

        public IRow AddRow()
        {
            // New rows share this footer's report and grid and are measured in the order they were
            // added.
            Row row = new Row(_report, _grid);
            _rows.Add(row);

            return row;
        }

        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, Obmevel.Graphics.IGraphics graphics)
        {
            // The footer gets its own child composition that starts at the parent's first free
            // line (scene top plus active height), spans the scene width and may use the parent's
            // residual height.
            Obmevel.Report.Projection.Composition content = new Obmevel.Report.Projection.Composition();
            content.Parent = composition;

            content.Left = composition.Scene.Left;
            content.Top = composition.Scene.Top + composition.ActiveHeight;
            content.Width = composition.Scene.Width;
            content.Height = composition.ResidualHeight;
            content.ResetScene();            
            
            int i = 0, l = _grid.Columns.Count;
            // The span manager gets one entry per grid column, is passed to each row's Measure and
            // is advanced with Next after each row.
            SpanManager spanManager = new SpanManager();
            for (; i < l; i++)
            {
                spanManager.Add(new SpanManager.Entry());
            }

            bool first = true;

            i = 0;
            l = _rows.Count;
            Row row = null;

            while (i < l)
            {
                row = _rows[i];
                MeasureResult result = row.Measure(content, graphics, spanManager, first);
                
                // A row that only partly fits fails the whole footer: rows 0 through i, the
                // failing one included, are reset before None is returned.
                if (result != MeasureResult.All)
                {
                    for (int j = 0; j <= i; ++j)
                        _rows[j].Reset();

                    return MeasureResult.None;
                }

                foreach (SpanManager.Entry entry in spanManager)
                {
                    // An entry whose SkipCounter is 1 and whose cell is still unmeasured also
                    // fails the footer, with the same reset.
                    if (entry.SkipCounter == 1 && entry.Cell != null && !entry.Cell.Measured)
                    {
                        for (int j = 0; j <= i; ++j)
                            _rows[j].Reset();

                        return MeasureResult.None;
                    }
                }

                spanManager.Next();

                ++i;
                first = false;
            }

            // bottom starts at the content's active bottom and is pushed down to the lowest span
            // area plus the last row's bottom spacing; a content bottom of 100 and an area ending
            // at 130 with spacing 5 give 135.
            float bottom = content.TopOffset + content.Top + content.Scene.Top + content.ActiveHeight;

            foreach (SpanManager.Entry entry in spanManager)
            {
                Cell cell = entry.Cell;
                Obmevel.Report.Projection.Area area = entry.Area;

                if (cell != null && area != null)
                {
                    float realBottom = area.TopOffset + area.Top + area.Height + row.Spacings.Bottom;

                    if (bottom < realBottom)
                        bottom = realBottom;
                }
            }

            content.ActiveHeight = bottom - content.TopOffset - content.Top - content.Scene.Top;        // * Whole footer height

            if (content.ResidualHeight > 0)
                content.Height -= content.ResidualHeight;                                               // * Only this footer height

            // ResetScene runs again after Height changes, before Scene.Height is read for the
            // final bottom.
            content.ResetScene();

            bottom = content.TopOffset + content.Top + content.Scene.Top + content.Scene.Height;

            // Each span area is stretched so its bottom plus the last row's bottom spacing meets
            // the footer bottom, and compositions are realigned for the new height.
            foreach (SpanManager.Entry entry in spanManager)
            {
                Cell cell = entry.Cell;
                Obmevel.Report.Projection.Area area = entry.Area;

                if (cell != null && area != null)
                {
                    area.Height = bottom - area.TopOffset - area.Top - row.Spacings.Bottom;

                    if (area is Obmevel.Report.Projection.Composition)
                    {
                        area.ResetScene();
                        Obmevel.Report.Projection.Composition.Align((Obmevel.Report.Projection.Composition)area, cell.Alignment.Horizontal);
                        Obmevel.Report.Projection.Composition.Align((Obmevel.Report.Projection.Composition)area, cell.Alignment.Vertical);
                    }
                }
            }

            // Content is attached to the parent only on success, and _area keeps the first content
            // measured.
            composition.Content.Add(content);

            if (_area == null)
                _area = content;

            // Growing the parent's active height makes later content start below the footer.
            composition.ActiveHeight += content.Height;

            return MeasureResult.All;
        }

        public override void Save()
        {
            foreach (Row row in _rows)
                row.Save();

            base.Save();
        }

        public override void Restore()
        {
            foreach (Row row in _rows)
                row.Restore();

            base.Restore();
        }

        public override void Discard()
        {
            foreach (Row row in _rows)
                row.Discard();

            base.Discard();
        }

        public override void Reset()
        {
            foreach (Row row in _rows)
                row.Reset();

            base.Reset();
        }

        public override void Process(Visitor visitor)
        {
            // The visitor enters the footer, visits each row in order, then exits.
            visitor.Process(this);

            foreach (Row row in _rows)
                row.Process(visitor);

            visitor.Exit(this);
        }

    }
}
