/*
 * Lays out a table of columns, headers, footers and body rows, possibly across several
 * compositions. Each Measure call places one part: it sizes the columns, places this part's
 * header, reserves room for a footer and lays rows from _marker until space runs out. It then
 * stretches spanning cells and the grid height, places the footer, and stores the row position,
 * span state and part counter for the next call. It returns Some while rows remain, All when done
 * and None when this part must be abandoned. Save and Restore snapshot that progress, and Reset
 * clears it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Grid
{
    internal class Grid: Element, IGrid, IChain
    {
        /// <summary>
        /// Null unless set by the second constructor. Null means the grid flows below the
        /// composition's used height; otherwise it is placed at the location's offset and angle.
        /// </summary>
        private Location _location;
        private Width _width;
        private Height _height;

        private Borders _borders;
        private Spacings _spacings;
        private Paddings _paddings;
        private Background _background;

        private ColumnCollection _columns;
        private HeaderCollection _headers;
        private FooterCollection _footers;
        private RowCollection _rows;
        /// <summary>
        /// Row-span state carried between parts, with one entry per column. It is created on the
        /// first Measure and replaced after each part, and stays null until then.
        /// </summary>
        private SpanManager _spanManager;
        /// <summary>
        /// Copy taken by Save and put back by Restore, together with the other saved fields below.
        /// </summary>
        private SpanManager _savedSpanManager;

        private Boolean _keepSolid;
        private Boolean _keepWithNext;
        private Boolean _stretchOnBreak;
        private Single _minHeightOnBreak;

        /// <summary>
        /// Queues of headers and footers for each part, indexed by _bodyCounter. Measure nulls the
        /// slot it uses and appends the item again when it repeats. A repeating header therefore
        /// comes back in a later part, while a non-repeating one is used once.
        /// </summary>
        private HeaderCollection _bodyHeaders;
        private FooterCollection _bodyFooters;

        /// <summary>
        /// _bodyCounter counts the parts placed so far; _marker is the index of the first row not
        /// yet completely laid out.
        /// </summary>
        private Int32 _bodyCounter;
        private Int32 _marker;

        private HeaderCollection _savedBodyHeaders;
        private FooterCollection _savedBodyFooters;

        private Int32 _savedBodyCounter;
        private Int32 _savedMarker;

        #region Constructors

        public Grid(Report report)
            : base(report)
        {
            this._width = new Width();
            this._height = new Height();
            this._borders = new Borders();
            this._spacings = new Spacings();
            this._paddings = new Paddings();
            this._background = new Background();

            this._columns = new ColumnCollection();
            this._headers = new HeaderCollection();
            this._footers = new FooterCollection();
            this._rows = new RowCollection();
        }

        public Grid(Report report, Location location)
            : this(report)
        {
            this._location = location;
        }

        #endregion

        #region IGrid Members

        public Location Location
        {
            get { return this._location; }
        }

        public Width Width
        {
            get { return this._width; }
            // Null is rejected here and in the other layout setters, since Measure reads Type and
            // spacing values straight from these objects.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._width = value;
            }
        }

        public Height Height
        {
            get { return this._height; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._height = value;
            }
        }

        public Borders Borders
        {
            get { return this._borders; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._borders = value;
            }
        }

        public Spacings Spacings
        {
            get { return this._spacings; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._spacings = value;
            }
        }

        public Paddings Paddings
        {
            get { return this._paddings; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._paddings = value;
            }
        }

        public Background Background
        {
            get { return this._background; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._background = value;
            }
        }

        public ColumnCollection Columns
        {
            get { return this._columns; }
        }

        public HeaderCollection Headers
        {
            get { return this._headers; }
        }

        public FooterCollection Footers
        {
            get { return this._footers; }
        }

        public RowCollection Rows
        {
            get { return this._rows; }
        }

        public Boolean KeepSolid
        {
            get { return this._keepSolid; }
            set { this._keepSolid = value; }
        }

        public Boolean KeepWithNext
        {
            get { return this._keepWithNext; }
            set { this._keepWithNext = value; }
        }

        public Boolean StretchOnBreak
        {
            get { return this._stretchOnBreak; }
            set { this._stretchOnBreak = value; }
        }

        public Single MinHeightOnBreak
        {
            get { return this._minHeightOnBreak; }
            set { this._minHeightOnBreak = value; }
        }

        #endregion

        /// <summary>
        /// Each Add method creates the child tied to this grid and report, appends it, and returns
        /// it for configuration.
        /// </summary>
        public IColumn AddColumn()
        {
            Column column = new Column(this._report, this);
            this._columns.Add(column);
            return column;
        }

        public IHeader AddHeader()
        {
            Header header = new Header(this._report, this);
            this._headers.Add(header);
            return header;
        }

        public IFooter AddFooter()
        {
            Footer footer = new Footer(this._report, this);
            this._footers.Add(footer);
            return footer;
        }

        public IRow AddRow()
        {
            Row row = new Row(this._report, this);
            this._rows.Add(row);
            return row;
        }

        /// <summary>
        /// Does nothing when there are no rows.
        /// </summary>
        public void RemoveLastRow()
        {
            if (this._rows.Count > 0)
            {
                this._rows.RemoveAt(this._rows.Count - 1);
            }
        }

        public void RemoveAllRows()
        {
            this._rows.Clear();
        }

        #region Projection

        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, IGraphics graphics)
        {
            // A grid with no columns takes no space and counts as complete, adding nothing to the
            // composition.
            if (this._columns.Count == 0)
            {
                return MeasureResult.All;
            }

            Single width = 0;
            // Default width fills the scene minus horizontal spacings, Relative takes a percentage
            // of that, and Direct is used as given. A negative result is clamped to 0.
            switch (this._width.Type)
            {
                case WidthType.Default:
                    width = composition.Scene.Width - this._spacings.Left - this._spacings.Right;
                    break;

                case WidthType.Direct:
                    width = ((DirectWidth)this._width).Value;
                    break;

                case WidthType.Relative:
                    width = (composition.Scene.Width - this._spacings.Left - this._spacings.Right) * ((RelativeWidth)this._width).Value / 100f;
                    break;
            }
            if (width < 0)
            {
                width = 0;
            }

            // Available height is what is left in the parent composition after vertical spacings,
            // also clamped to 0.
            Single height = composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom;
            if (height < 0)
            {
                height = 0;
            }

            Obmevel.Report.Projection.Composition result = new Obmevel.Report.Projection.Composition();
            result.Parent = composition;
            result.Left = composition.Scene.Left;
            result.Top = composition.Scene.Top;
            result.Width = width;
            result.Height = height;
            result.Borders = this._borders;
            result.Spacings = this._spacings;
            result.Paddings = this._paddings;
            result.Background = this._background;
            // With a location the grid is positioned by offset and angle. Otherwise it sits under
            // the content already placed plus its top spacing.
            if (this._location != null)
            {
                result.Left += this._location.Left;
                result.Top += this._location.Top;
                result.Angle = this._location.Angle;
            }
            else
            {
                result.Left += this._spacings.Left;
                result.Top += composition.ActiveHeight + this._spacings.Top;
            }
            result.ResetScene();

            // 1. Columns

            Int32 i = 0, count = this._columns.Count;

            // The first part gets a fresh span manager with one empty entry per column; later
            // parts continue from the saved one.
            SpanManager spanManager = this._spanManager;
            if (spanManager == null)
            {
                spanManager = new SpanManager();
                for (; i < count; i++)
                {
                    spanManager.Add(new SpanManager.Entry());
                }
            }

            Boolean firstRow = true;

            // Direct widths are subtracted first, and the rest is shared among Default and
            // Relative columns by weight, with Default counting as 100. For a 500-wide scene with
            // columns Direct 100, Default and Relative 50: fixWidth is 100, relWidth 150 and
            // variWidth 400. The Default column gets 100*400/150 ≈ 266.7 and the Relative one
            // 50*400/150 ≈ 133.3, each minus its own horizontal spacings, while the Direct column
            // keeps 100.
            Single fixWidth = 0;
            Single relWidth = 0;
            foreach (Column column in this._columns)
            {
                switch (column.Width.Type)
                {
                    case WidthType.Default:
                        relWidth += 100;
                        break;

                    case WidthType.Direct:
                        fixWidth += ((DirectWidth)column.Width).Value;
                        break;

                    case WidthType.Relative:
                        relWidth += ((RelativeWidth)column.Width).Value;
                        break;
                }
            }

            Single variWidth = result.Scene.Width - fixWidth;
            if (variWidth < 0)
            {
                variWidth = 0;
            }

            foreach (Column column in this._columns)
            {
                switch (column.Width.Type)
                {
                    case WidthType.Default:
                        if (relWidth > 0)
                        {
                            column.ActiveWidth = 100f * variWidth / relWidth - column.Spacings.Left - column.Spacings.Right;
                        }
                        break;

                    case WidthType.Direct:
                        column.ActiveWidth = ((DirectWidth)column.Width).Value;
                        break;

                    case WidthType.Relative:
                        if (relWidth > 0)
                        {
                            column.ActiveWidth = ((RelativeWidth)column.Width).Value * variWidth / relWidth - column.Spacings.Left - column.Spacings.Right;
                        }
                        break;
                }
            }

            // The header queue is built once, on the first part, from all headers in order.
            if (this._bodyHeaders == null)
            {
                this._bodyHeaders = new HeaderCollection();
                foreach (Header header in this._headers)
                {
                    this._bodyHeaders.Add(header);
                }
            }

            // A final footer that does not repeat is held back from the per-part queue and used
            // only in the part that ends the grid.
            Footer lastFooter = null;
            if (this._footers.Count > 0 && !this._footers[this._footers.Count - 1].Repeat)
            {
                lastFooter = this._footers[this._footers.Count - 1];
            }

            if (this._bodyFooters == null)
            {
                this._bodyFooters = new FooterCollection();
                foreach (Footer footer in this._footers)
                {
                    if (footer != lastFooter)
                    {
                        this._bodyFooters.Add(footer);
                    }
                }
            }

            // 2. Body header

            if (this._bodyCounter < this._bodyHeaders.Count)
            {
                // The header is measured straight into the result, so it takes space at the top.
                // If it does not fit whole, the part is abandoned and the unused result is
                // dropped.
                Header bodyHeader = this._bodyHeaders[this._bodyCounter];
                bodyHeader.Reset();
                MeasureResult measureResult = bodyHeader.Measure(result, graphics);
                if (measureResult != MeasureResult.All)
                {
                    // Page break (skip forever)
                    return MeasureResult.None;
                }
            }

            // 4. Body footer

            Single bodyFooterHeight = 0;
            if (this._bodyCounter < this._bodyFooters.Count)
            {
                // The footer is measured in a throwaway composition only to learn its height,
                // trimmed to what it actually used. It is placed for real in step 9.
                Obmevel.Report.Projection.Composition temp = new Obmevel.Report.Projection.Composition(false);
                temp.Parent = result;
                temp.Width = result.Scene.Width;
                temp.Height = result.ResidualHeight;
                temp.ResetScene();

                Footer bodyFooter = this._bodyFooters[this._bodyCounter];
                bodyFooter.Reset();
                MeasureResult measureResult = bodyFooter.Measure(temp, graphics);
                if (measureResult != MeasureResult.All)
                {
                    // Page break (skip forever)
                    return MeasureResult.None;
                }
                if (temp.ResidualHeight > 0)
                {
                    temp.Height -= temp.ResidualHeight;
                }
                bodyFooterHeight = temp.Height;
            }

            // 5. Last footer

            Single lastFooterHeight = 0;
            // The final footer is measured the same way even in parts that will not end the grid,
            // because the row area must leave room for whichever footer ends up placed.
            if (lastFooter != null)
            {
                Obmevel.Report.Projection.Composition temp = new Obmevel.Report.Projection.Composition(false);
                temp.Parent = result;
                temp.Width = result.Scene.Width;
                temp.Height = result.ResidualHeight;
                temp.ResetScene();

                lastFooter.Reset();
                MeasureResult measureResult = lastFooter.Measure(temp, graphics);
                if (measureResult != MeasureResult.All)
                {
                    // Page break (skip forever)
                    return MeasureResult.None;
                }
                if (temp.ResidualHeight > 0)
                {
                    temp.Height -= temp.ResidualHeight;
                }
                lastFooterHeight = temp.Height;
            }

            // 6. Rows

            if (bodyFooterHeight > lastFooterHeight)
            {
                // Rows get the scene height minus the larger footer height, so either footer fits
                // below them.
                result.Scene.Height -= bodyFooterHeight;
            }
            else
            {
                result.Scene.Height -= lastFooterHeight;
            }

            // marker walks on from the first unfinished row. keepWithNextMarker, the span state
            // and a composition mark record where the current chain of keep-with-next rows began,
            // so layout can roll back to it.
            Int32 marker = this._marker;
            Int32 rowCount = this._rows.Count;
            Int32 keepWithNextMarker = -1;
            SpanManager keepWithNextClone = null;
            Obmevel.Report.Projection.Composition.Marker keepWithNextMarkerSave = null;

            Row row = null;

            while (marker < rowCount)
            {
                row = this._rows[marker];
                // Only the first row of a chain records the start; later chain rows leave it
                // alone.
                if (row.KeepWithNext && keepWithNextMarker == -1)
                {
                    keepWithNextMarker = marker;
                    // The span manager is kept without copying. Later rows work on new SpanManager
                    // instances, so it keeps the state from before the chain.
                    keepWithNextClone = spanManager;
                    keepWithNextMarkerSave = Obmevel.Report.Projection.Composition.Mark(result);
                }

                // Each row gets its own copy. Entries still covered by a span from an earlier row
                // keep their counter, cell and area, and other columns start empty.
                SpanManager temp = new SpanManager();
                foreach (SpanManager.Entry entry in spanManager)
                {
                    if (entry.SkipCounter > 0)
                    {
                        temp.Add(new SpanManager.Entry(entry.SkipCounter, entry.Cell, entry.Area));
                    }
                    else
                    {
                        temp.Add(new SpanManager.Entry());
                    }
                }

                MeasureResult measureResult = row.Measure(result, graphics, temp, firstRow);
                if (measureResult != MeasureResult.All)
                {
                    // In a KeepSolid grid, any row that does not fit whole resets every row tried
                    // in this part and moves the entire grid on.
                    if (this._keepSolid)
                    {
                        // Page break (skip forever)
                        Int32 i2 = this._marker;
                        while (i2 <= marker)
                        {
                            this._rows[i2++].Reset();
                        }
                        return MeasureResult.None;

                    }
                    // If even the first row of this part fits nothing, the part is abandoned
                    // rather than left empty.
                    if (marker == this._marker && measureResult == MeasureResult.None)
                    {
                        // Page break (skip forever)
                        return MeasureResult.None;
                    }
                    // Inside a keep-with-next chain, a failure on a chain row or a total failure
                    // sends the whole chain to the next part. Its rows are reset, span state and
                    // composition are rolled back, and row becomes the last row before the chain.
                    // If the chain began at this part's first row, the part is abandoned instead.
                    if (keepWithNextMarker >= 0)
                    {
                        if (row.KeepWithNext || measureResult == MeasureResult.None)
                        {
                            Int32 i2 = keepWithNextMarker;
                            while (i2 <= marker)
                            {
                                this._rows[i2++].Reset();
                            }

                            marker = keepWithNextMarker;
                            if (marker == this._marker)
                            {
                                // Page break (skip forever)
                                return MeasureResult.None;
                            }
                            keepWithNextMarker = -1;

                            spanManager = keepWithNextClone;

                            Obmevel.Report.Projection.Composition.Rollback(result, keepWithNextMarkerSave);
                            row = this._rows[marker - 1];
                            break;
                        }
                    }
                    // A partly fitted row keeps its span state and leaves marker on it, so the
                    // next part continues that row.
                    if (measureResult == MeasureResult.Some)
                    {
                        spanManager = temp;
                        break;
                    }
                    // A row that fits nothing ends the part before it. row is set to the last row
                    // placed, whose bottom spacing the following steps use.
                    row = this._rows[marker - 1];
                    break;
                }

                // If a span ends on this row and its cell is still not measured, the loop stops
                // without advancing. This row is then laid out again in the next part.
                Boolean keepRow = false;
                foreach (SpanManager.Entry entry in temp)
                {
                    if (entry.SkipCounter == 1 && entry.Cell != null && !entry.Cell.Measured)
                    {
                        keepRow = true;
                        break;
                    }
                }
                spanManager = temp;
                if (keepRow)
                {
                    break;
                }

                // The row is done, so span state advances and marker moves to the next row. A row
                // without KeepWithNext closes any open chain.
                spanManager.Next();
                marker++;

                firstRow = false;

                if (!row.KeepWithNext)
                {
                    keepWithNextMarker = -1;
                }
            }

            // 8. Content height, stretching

            Single maxBottom = result.TopOffset + result.Top + result.Scene.Top + result.ActiveHeight;
            // Content height is the lowest of the placed rows and of any spanning cell area plus
            // the last row's bottom spacing. The result is then shrunk to that height.
            foreach (SpanManager.Entry entry in spanManager)
            {
                Cell cell = entry.Cell;
                Area area = entry.Area;
                if (cell != null && area != null)
                {
                    Single bottom = area.TopOffset + area.Top + area.Height + row.Spacings.Bottom;
                    if (maxBottom < bottom)
                    {
                        maxBottom = bottom;
                    }
                }
            }

            result.ActiveHeight = maxBottom - result.TopOffset - result.Top - result.Scene.Top;

            if (result.ResidualHeight > 0)
            {
                result.Height -= result.ResidualHeight;
            }

            result.ResetScene();

            Single totalHeight = 0;
            // Default height is the content height, Direct is used as given, and Relative is a
            // percentage of the available height.
            switch (this._height.Type)
            {
                case HeightType.Default:
                    totalHeight = result.Height;
                    break;

                case HeightType.Direct:
                    totalHeight = ((DirectHeight)this._height).Value;
                    break;

                case HeightType.Relative:
                    totalHeight = (composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom) * ((RelativeHeight)this._height).Value / 100f;
                    break;
            }
            // A flowing grid taller than the available space resets the rows tried and returns
            // None. A grid with a location skips this check.
            if (this._location == null && totalHeight > composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom)
            {
                // Page break (skip forever)
                Int32 index = this._marker;
                while (index <= marker && index < rowCount)
                {
                    this._rows[index++].Reset();
                }
                return MeasureResult.None;
            }

            // When rows remain, StretchOnBreak fills all available height, the grid is grown to
            // totalHeight, and a part shorter than MinHeightOnBreak is abandoned. A finished grid
            // is only grown to totalHeight.
            if (marker < rowCount)
            {
                if (this._stretchOnBreak)
                {
                    totalHeight = composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom;
                }
                if (result.Height < totalHeight)
                {
                    result.Height = totalHeight;
                }
                if (this._minHeightOnBreak > 0)
                {
                    if (result.Height < this._minHeightOnBreak)
                    {
                        // Page break (skip forever)
                        Int32 index = this._marker;
                        while (index <= marker && index < rowCount)
                        {
                            this._rows[index++].Reset();
                        }
                        return MeasureResult.None;
                    }
                }
            }
            else if (result.Height < totalHeight)
            {
                result.Height = totalHeight;
            }

            result.ResetScene();

            // 9. Body header, footer

            if (this._bodyCounter < this._bodyHeaders.Count)
            {
                // This part's header slot is consumed; a repeating header is appended again so it
                // returns in a later part.
                Header bodyHeader = this._bodyHeaders[this._bodyCounter];
                this._bodyHeaders[this._bodyCounter] = null;
                if (bodyHeader.Repeat)
                {
                    this._bodyHeaders.Add(bodyHeader);
                }
            }

            // The part that finishes the rows gets the held-back final footer at the bottom of the
            // scene, and its height then stands in for bodyFooterHeight in the alignment below.
            // Any other part places its queued footer and consumes the slot the same way as
            // headers.
            if (marker == rowCount && lastFooter != null)
            {
                result.ActiveHeight = result.Scene.Height - lastFooterHeight;
                bodyFooterHeight = lastFooterHeight;
                lastFooter.Reset();
                lastFooter.Measure(result, graphics);
            }
            else if (this._bodyCounter < this._bodyFooters.Count)
            {
                result.ActiveHeight = result.Scene.Height - bodyFooterHeight;
                Footer bodyFooter = this._bodyFooters[this._bodyCounter];
                bodyFooter.Reset();
                bodyFooter.Measure(result, graphics);
                this._bodyFooters[this._bodyCounter] = null;
                if (bodyFooter.Repeat)
                {
                    this._bodyFooters.Add(bodyFooter);
                }
            }

            // 10. Cell alignment

            maxBottom = result.TopOffset + result.Top + result.Scene.Top + result.Scene.Height - bodyFooterHeight;

            // Open span cells are stretched down to the footer's top edge, less the row's bottom
            // spacing. Compositions inside them are then aligned horizontally and vertically.
            foreach (SpanManager.Entry entry in spanManager)
            {
                Cell cell = entry.Cell;
                Area area = entry.Area;
                if (cell != null && area != null)
                {
                    area.Height = maxBottom - area.TopOffset - area.Top - row.Spacings.Bottom;

                    if (area is Obmevel.Report.Projection.Composition)
                    {
                        area.ResetScene();
                        Obmevel.Report.Projection.Composition.Align(area as Obmevel.Report.Projection.Composition, cell.Alignment.Horizontal);
                        Obmevel.Report.Projection.Composition.Align(area as Obmevel.Report.Projection.Composition, cell.Alignment.Vertical);
                    }
                }
            }

            // 12. Save, clear temp variables, advance

            composition.Content.Add(result);

            // Nothing is added to the parent composition before this point, so any earlier None
            // leaves the result unused.
            this._bodyCounter++;

            // _area keeps the first part placed.
            if (this._area == null)
            {
                this._area = result;
            }
            // Only a flowing grid advances the parent's used height, by its height plus vertical
            // spacings.
            if (this._location == null)
            {
                composition.ActiveHeight += result.Height + this._spacings.Top + this._spacings.Bottom;
            }
            this._spanManager = spanManager;
            this._marker = marker;
            // Some tells the caller that rows remain for another Measure call on the next
            // composition.
            if (marker < rowCount)
            {
                return MeasureResult.Some;
            }

            return MeasureResult.All;
        }

        #endregion

        #region Parse tree

        /// <summary>
        /// Snapshots the pagination state. Each row saves itself, span entries are copied one by
        /// one, the header and footer queues are copied as new lists holding the same items, and
        /// both counters are stored.
        /// </summary>
        public override void Save()
        {
            foreach (Row row in this._rows)
            {
                row.Save();
            }

            if (this._spanManager != null)
            {
                this._savedSpanManager = new SpanManager();
                foreach (SpanManager.Entry entry in this._spanManager)
                {
                    this._savedSpanManager.Add(new SpanManager.Entry(entry.SkipCounter, entry.Cell, entry.Area));
                }
            }
            else
            {
                this._savedSpanManager = null;
            }

            if (this._bodyHeaders != null)
            {
                this._savedBodyHeaders = new HeaderCollection();
                foreach (Header header in this._bodyHeaders)
                {
                    this._savedBodyHeaders.Add(header);
                }
            }
            else
            {
                this._savedBodyHeaders = null;
            }

            if (this._bodyFooters != null)
            {
                this._savedBodyFooters = new FooterCollection();
                foreach (Footer footer in this._bodyFooters)
                {
                    this._savedBodyFooters.Add(footer);
                }
            }
            else
            {
                this._savedBodyFooters = null;
            }

            this._savedBodyCounter = this._bodyCounter;
            this._savedMarker = this._marker;

            base.Save();
        }

        /// <summary>
        /// Rebuilds the live state from fresh copies of the snapshot, so the snapshot stays intact
        /// and can be restored again.
        /// </summary>
        public override void Restore()
        {
            foreach (Row row in this._rows)
            {
                row.Restore();
            }

            if (this._savedSpanManager != null)
            {
                this._spanManager = new SpanManager();
                foreach (SpanManager.Entry entry in this._savedSpanManager)
                {
                    this._spanManager.Add(new SpanManager.Entry(entry.SkipCounter, entry.Cell, entry.Area));
                }
            }
            else
            {
                this._spanManager = null;
            }

            if (this._savedBodyHeaders != null)
            {
                this._bodyHeaders = new HeaderCollection();
                foreach (Header header in this._savedBodyHeaders)
                {
                    this._bodyHeaders.Add(header);
                }
            }
            else
            {
                this._bodyHeaders = null;
            }

            if (this._savedBodyFooters != null)
            {
                this._bodyFooters = new FooterCollection();
                foreach (Footer footer in this._savedBodyFooters)
                {
                    this._bodyFooters.Add(footer);
                }
            }
            else
            {
                this._bodyFooters = null;
            }

            this._bodyCounter = this._savedBodyCounter;
            this._marker = this._savedMarker;

            base.Restore();
        }

        /// <summary>
        /// Drops the snapshots without touching the live state.
        /// </summary>
        public override void Discard()
        {
            foreach (Row row in this._rows)
            {
                row.Discard();
            }

            this._savedSpanManager = null;
            this._savedBodyHeaders = null;
            this._savedBodyFooters = null;

            base.Discard();
        }

        /// <summary>
        /// Returns every child to its initial state and clears span state, queues and counters. The
        /// next Measure then starts at row 0 and rebuilds the header and footer queues.
        /// </summary>
        public override void Reset()
        {
            foreach (Column column in this._columns)
            {
                column.Reset();
            }

            foreach (Header header in this._headers)
            {
                header.Reset();
            }

            foreach (Footer footer in this._footers)
            {
                footer.Reset();
            }

            foreach (Row row in this._rows)
            {
                row.Reset();
            }

            this._spanManager = null;
            this._bodyHeaders = null;
            this._bodyFooters = null;
            this._bodyCounter = 0;
            this._marker = 0;
            base.Reset();
        }

        /// <summary>
        /// The visitor sees the grid, then columns, headers, footers and rows in that order, then
        /// the grid's exit.
        /// </summary>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);

            foreach (Column column in this._columns)
            {
                column.Process(visitor);
            }
            foreach (Header header in this._headers)
            {
                header.Process(visitor);
            }
            foreach (Footer footer in this._footers)
            {
                footer.Process(visitor);
            }
            foreach (Row row in this._rows)
            {
                row.Process(visitor);
            }

            visitor.Exit(this);
        }

        #endregion
    }
}
