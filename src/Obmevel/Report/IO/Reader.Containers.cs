/*
 * Builds report layout objects from XML through a shared reader cursor. Each Load method fills one
 * container (a group, a grid with its columns, headers, footers, rows and cells, a list with its
 * items, a tree with its nodes, or a flow) from the attributes of the element the reader is on. It
 * then walks the child nodes with Next and dispatches on a per-container symbol table that maps
 * element names to small ids. Child objects are created by the container's Add methods and handed
 * to the matching Load method, so the recursion follows the XML nesting and each call reads up to
 * its own end tag. Box properties are collected into a local PropertyCollection from a shorthand
 * attribute, dotted attributes and child elements, and are turned into objects only after the
 * loop, so their place among the children does not matter. Every method moves the same reader, so
 * attributes must be read while it still sits on the element they belong to.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obmevel.Utils;
using Obmevel.Report;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Flow;
using Obmevel.Report.Text;
using Obmevel.Report.Tree;

using Obmevel.Graphics;

namespace Obmevel.Report.IO
{
    internal partial class Reader
    {
        #region Methods
        /// <summary>
        /// Fills an already created group from the element under the reader, which must be the
        /// group's start tag. Scalar settings are read and assigned at once. Alignment, borders,
        /// spacings, paddings and background are gathered first and assigned after all children
        /// have been read. Almost every content kind may appear inside, and nested groups recurse
        /// back into this method. Injector elements are accepted here but not in cells, items or
        /// nodes.
        /// </summary>
        private void LoadGroup(IGroup group)
        {
            // The (string)null cast selects the string overload of GetAttribute and gives null as
            // the fallback. The lines below pass the object's current value as the fallback
            // instead.
            group.Id = GetAttribute("Id", (string)null);
            // LoadWidth and LoadHeight get the current size as their fallback, in the same way
            // that the flag lines below pass the current setting.
            group.Width = LoadWidth(group.Width);
            group.Height = LoadHeight(group.Height);
            group.KeepSolid = GetAttribute("KeepSolid", group.KeepSolid);
            group.KeepWithNext = GetAttribute("KeepWithNext", group.KeepWithNext);
            group.StretchOnBreak = GetAttribute("StretchOnBreak", group.StretchOnBreak);
            group.MinHeightOnBreak = GetAttribute("MinHeightOnBreak", group.MinHeightOnBreak);

            // Keys go in under the category name plus a dot. Nothing is copied to the group until
            // after the child loop.
            PropertyCollection properties = new PropertyCollection();

            // Each box property has three sources, read in this order. First the shorthand
            // attribute, split into parts. Then the dotted attributes, where the path "Alignment"
            // is a prefix for attribute names, as LoadListBullets shows with Bullets.Type. Last
            // come any Alignment child elements, read inside the loop with an empty path.
            LoadAlignment("Alignment", properties, Converter.Split(GetAttribute("Alignment", (string)null)));
            LoadAlignment("Alignment", "Alignment", properties);
            // Borders and background are split on ';', while alignment, spacings and paddings use
            // the default separator of Converter.Split.
            LoadBorders("Borders", properties, Converter.Split(GetAttribute("Borders", (string)null), ';'));
            LoadBorders("Borders", "Borders", properties);
            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);
            LoadPaddings("Paddings", properties, Converter.Split(GetAttribute("Paddings", (string)null)));
            LoadPaddings("Paddings", "Paddings", properties);
            LoadBackground("Background", properties, Converter.Split(GetAttribute("Background", (string)null), ';'));
            LoadBackground("Background", "Background", properties);

            // For a self-closing element, XmlReader reports IsEmptyElement and produces no end
            // node. If the loop ran anyway it would read past the group into the content of its
            // siblings. So empty elements go straight to applying the collected properties.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    // Next moves the shared reader to the following node. If it returns false, the
                    // method returns at once and the properties collected so far are not assigned
                    // to the group.
                    if (!Next())
                        return;

                    // Names missing from _groupSymbols are skipped, whether they appear as a start
                    // or an end tag. Id 1 stands for the group element's own name.
                    if (_groupSymbols.ContainsKey(_reader.Name))
                    {
                        // The id is looked up once. The node type then decides whether it opens
                        // content or, for id 1, closes this group.
                        short stringId = _groupSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    // The nested group recurses and reads up to and including its
                                    // own end tag. When control returns here, the next id-1 end
                                    // tag this loop meets belongs to the current group.
                                    case 1:
                                        LoadGroup(group.AddGroup());
                                        break;
                                    case 2:
                                        // This is the child-element form of alignment. The path is
                                        // empty because the reader is now on the Alignment element
                                        // itself, so its attribute names are read without a prefix
                                        // while the keys still use the "Alignment." category.
                                        LoadAlignment("Alignment", "", properties);
                                        break;
                                    case 3:
                                        LoadBorders("Borders", "", properties);
                                        break;
                                    case 4:
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 5:
                                        LoadPaddings("Paddings", "", properties);
                                        break;
                                    case 6:
                                        LoadBackground("Background", "", properties);
                                        break;
                                    case 7:
                                        // Each content child is appended through the group's Add
                                        // method in document order, and the new object is filled
                                        // by its own Load method.
                                        LoadText(group.AddText());
                                        break;
                                    case 8:
                                        // The Source attribute is read from the image child
                                        // element, because the reader has already moved onto it.
                                        // The image is resolved before AddImage, so the new
                                        // element is created with it.
                                        LoadImage(group.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 9:
                                        LoadGrid(group.AddGrid());
                                        break;
                                    case 10:
                                        LoadList(group.AddList());
                                        break;
                                    case 11:
                                        LoadTree(group.AddTree());
                                        break;
                                    case 12:
                                        LoadFlow(group.AddFlow());
                                        break;
                                    case 13:
                                        LoadSite(group.AddSite());
                                        break;
                                    case 14:
                                        LoadCanvas(group.AddCanvas());
                                        break;
                                    case 15:
                                        LoadPageNumber(group.AddPageNumber());
                                        break;
                                    case 16:
                                        // Reference is taken from the page-reference element
                                        // before the element is created, then LoadPageReference
                                        // reads the rest of that element.
                                        LoadPageReference(group.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 17:
                                        // A page break has nothing to load. Only the marker is
                                        // appended.
                                        group.AddPageBreak();
                                        break;
                                    case 18:
                                        // An injector raises the report callback with its Name
                                        // attribute and this group, so the callback works on the
                                        // group at the current position among its children. With
                                        // no callback set, the element is ignored.
                                        if (_report.Callback != null)
                                            _report.Callback.OnInjector(GetAttribute("Name", (string)null), group);
                                        break;
                                    case 19:
                                        // A metafile follows the same pattern as an image: Source
                                        // is resolved first, then the element is created and
                                        // loaded.
                                        LoadMetafile(group.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 20:
                                        // FactoryId and ExtensionId are both read from the frame
                                        // element and passed to AddFrame. LoadFrame then reads the
                                        // rest of that element.
                                        LoadFrame(group.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            // Only the end tag with id 1 stops the loop. End tags of other known
                            // names, such as property elements, fall through with no effect.
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // Each Get method builds an object from the collected keys. Null results are skipped
            // below, so the group keeps any value it already had for that property.
            Alignment alignment = GetAlignment("Alignment", properties);
            Borders borders = GetBorders("Borders", properties);
            Spacings spacings = GetSpacings("Spacings", properties);
            Paddings paddings = GetPaddings("Paddings", properties);
            Background background = GetBackground("Background", properties);

            if (alignment != null)
                group.Alignment = alignment;
            if (borders != null)
                group.Borders = borders;
            if (spacings != null)
                group.Spacings = spacings;
            if (paddings != null)
                group.Paddings = paddings;
            if (background != null)
                group.Background = background;
        }

        /// <summary>
        /// Fills a grid the same way LoadGroup fills a group, but a grid has no alignment and its
        /// children are structural: columns, headers, footers and rows. Each of these has its own
        /// Load method. Nested content such as text lives only in cells, which LoadGridRow reaches.
        /// </summary>
        private void LoadGrid(IGrid grid)
        {
            grid.Id = GetAttribute("Id", (string)null);
            grid.Width = LoadWidth(grid.Width);
            grid.Height = LoadHeight(grid.Height);
            grid.KeepSolid = GetAttribute("KeepSolid", grid.KeepSolid);
            grid.KeepWithNext = GetAttribute("KeepWithNext", grid.KeepWithNext);
            grid.StretchOnBreak = GetAttribute("StretchOnBreak", grid.StretchOnBreak);
            grid.MinHeightOnBreak = GetAttribute("MinHeightOnBreak", grid.MinHeightOnBreak);

            PropertyCollection properties = new PropertyCollection();

            // Each box property is read as a shorthand attribute, then as dotted attributes under
            // its own name, then as child elements inside the loop.
            LoadBorders("Borders", properties, Converter.Split(GetAttribute("Borders", (string)null), ';'));
            LoadBorders("Borders", "Borders", properties);
            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);
            LoadPaddings("Paddings", properties, Converter.Split(GetAttribute("Paddings", (string)null)));
            LoadPaddings("Paddings", "Paddings", properties);
            LoadBackground("Background", properties, Converter.Split(GetAttribute("Background", (string)null), ';'));
            LoadBackground("Background", "Background", properties);

            // An empty grid element has no end tag to wait for, so the loop is skipped.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    // When Next fails, the grid keeps whatever columns and rows were added so far,
                    // but its box properties are not assigned.
                    if (!Next())
                        return;

                    // _gridSymbols has its own numbering. For example, id 2 leads to LoadBorders
                    // here but to LoadAlignment in LoadGroup. Id 1 is checked only on end tags.
                    if (_gridSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadBorders("Borders", "", properties);
                                        break;
                                    case 3:
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 4:
                                        LoadPaddings("Paddings", "", properties);
                                        break;
                                    case 5:
                                        LoadBackground("Background", "", properties);
                                        break;
                                    case 6:
                                        // Columns, headers, footers and rows are appended in
                                        // document order through the grid's Add methods.
                                        LoadGridColumn(grid.AddColumn());
                                        break;
                                    case 7:
                                        LoadGridHeader(grid.AddHeader());
                                        break;
                                    case 8:
                                        LoadGridFooter(grid.AddFooter());
                                        break;
                                    case 9:
                                        LoadGridRow(grid.AddRow());
                                        break;
                                }
                                break;
                            // Reaching the grid's own end tag ends the loop. The child methods
                            // have already consumed the end tags of their own elements.
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // Because the properties are applied after the loop, property elements placed after
            // the rows still take effect.
            Borders borders = GetBorders("Borders", properties);
            Spacings spacings = GetSpacings("Spacings", properties);
            Paddings paddings = GetPaddings("Paddings", properties);
            Background background = GetBackground("Background", properties);

            if (borders != null)
                grid.Borders = borders;
            if (spacings != null)
                grid.Spacings = spacings;
            if (paddings != null)
                grid.Paddings = paddings;
            if (background != null)
                grid.Background = background;
        }

        /// <summary>
        /// Fills a grid column, which has only a width and horizontal spacings. The full type name
        /// selects the grid's column interface.
        /// </summary>
        private void LoadGridColumn(Obmevel.Report.Grid.IColumn column)
        {
            // The current width is passed as the fallback when the attribute is absent.
            column.Width = LoadWidth(column.Width);

            PropertyCollection properties = new PropertyCollection();

            // Columns use LoadHorizontalSpacings, so shorthand and dotted Spacings values are read
            // in their horizontal form under the same "Spacings." keys.
            LoadHorizontalSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadHorizontalSpacings("Spacings", "Spacings", properties);

            // A self-closing column element has no children, so the loop is skipped and only the
            // attribute values are applied.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Unknown names inside a column are skipped. Id 2 is a Spacings child element
                    // and id 1 closes the column.
                    if (_gridColumnSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridColumnSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadHorizontalSpacings("Spacings", "", properties);
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // A null result leaves the column's spacings as they were.
            HorizontalSpacings spacings = GetHorizontalSpacings("Spacings", properties);

            if (spacings != null)
                column.Spacings = spacings;
        }

        /// <summary>
        /// Fills a grid header, whose only setting is Repeat and whose only content is rows. Each
        /// row is loaded by LoadGridRow, the same method the grid body uses.
        /// </summary>
        private void LoadGridHeader(IHeader header)
        {
            // When the Repeat attribute is absent, the current value is kept as the fallback.
            header.Repeat = GetAttribute("Repeat", header.Repeat);

            PropertyCollection properties = new PropertyCollection();

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Only the row id opens content here. Every other known name does nothing
                    // until the closing id 1 is reached.
                    if (_gridHeaderSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridHeaderSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadGridRow(header.AddRow());
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a grid footer in the same way LoadGridHeader fills a header, but it uses its own
        /// symbol table, _gridFooterSymbols.
        /// </summary>
        private void LoadGridFooter(IFooter footer)
        {
            // The current Repeat value serves as the fallback when the attribute is absent.
            footer.Repeat = GetAttribute("Repeat", footer.Repeat);

            PropertyCollection properties = new PropertyCollection();

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    if (_gridFooterSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridFooterSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        // Footer rows are loaded exactly like header and body
                                        // rows, so cells and their content follow the same rules
                                        // in every part of the grid.
                                        LoadGridRow(footer.AddRow());
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a grid row with Id, Height, the two keep flags, vertical spacings and its cells.
        /// It is called from the grid body and from headers and footers alike.
        /// </summary>
        private void LoadGridRow(IRow row)
        {
            row.Id = GetAttribute("Id", (string)null);
            // Rows read only a height. Width comes from the grid's columns, which LoadGridColumn
            // sets.
            row.Height = LoadHeight(row.Height);
            row.KeepSolid = GetAttribute("KeepSolid", row.KeepSolid);
            row.KeepWithNext = GetAttribute("KeepWithNext", row.KeepWithNext);

            PropertyCollection properties = new PropertyCollection();

            // Rows take vertical spacings only, so a Spacings shorthand on a row goes through
            // LoadVerticalSpacings.
            LoadVerticalSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadVerticalSpacings("Spacings", "Spacings", properties);

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    if (_gridRowSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridRowSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadVerticalSpacings("Spacings", "", properties);
                                        break;
                                    case 3:
                                        // Each Cell element appends a new cell in order. ColSpan
                                        // and RowSpan are read inside LoadGridCell while the
                                        // reader sits on that cell.
                                        LoadGridCell(row.AddCell());
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // Spacings are assigned after all cells have been read. A null result keeps the row's
            // current spacings.
            VerticalSpacings spacings = GetVerticalSpacings("Spacings", properties);

            if (spacings != null)
                row.Spacings = spacings;
        }

        /// <summary>
        /// Fills a grid cell with its span, alignment, borders, paddings and background. A cell
        /// holds almost the same content as a group, but it has no spacings and no injector
        /// element. Its ids are numbered differently from a group's: 18 is a metafile here but an
        /// injector in LoadGroup.
        /// </summary>
        private void LoadGridCell(ICell cell)
        {
            cell.Id = GetAttribute("Id", (string)null);
            // ColSpan and RowSpan pass the cell's current values as fallbacks. The values read are
            // assigned as they are.
            cell.ColSpan = GetAttribute("ColSpan", cell.ColSpan);
            cell.RowSpan = GetAttribute("RowSpan", cell.RowSpan);

            PropertyCollection properties = new PropertyCollection();

            // The cell reads the same three sources per property as a group, minus spacings.
            LoadAlignment("Alignment", properties, Converter.Split(GetAttribute("Alignment", (string)null)));
            LoadAlignment("Alignment", "Alignment", properties);
            LoadBorders("Borders", properties, Converter.Split(GetAttribute("Borders", (string)null), ';'));
            LoadBorders("Borders", "Borders", properties);
            LoadPaddings("Paddings", properties, Converter.Split(GetAttribute("Paddings", (string)null)));
            LoadPaddings("Paddings", "Paddings", properties);
            LoadBackground("Background", properties, Converter.Split(GetAttribute("Background", (string)null), ';'));
            LoadBackground("Background", "Background", properties);

            // A self-closing cell stays empty and only takes its attribute-based properties.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    if (_gridCellSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _gridCellSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadAlignment("Alignment", "", properties);
                                        break;
                                    case 3:
                                        LoadBorders("Borders", "", properties);
                                        break;
                                    case 4:
                                        LoadPaddings("Paddings", "", properties);
                                        break;
                                    case 5:
                                        LoadBackground("Background", "", properties);
                                        break;
                                    case 6:
                                        LoadText(cell.AddText());
                                        break;
                                    case 7:
                                        LoadImage(cell.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 8:
                                        // A group inside a cell recurses into LoadGroup, which can
                                        // itself contain grids. Nesting depth therefore follows
                                        // the document, and no limit is set here.
                                        LoadGroup(cell.AddGroup());
                                        break;
                                    case 9:
                                        // A grid nested in a cell starts a fresh call to LoadGrid.
                                        // That call consumes the inner grid's end tag, so this
                                        // loop only ends on the cell's own closing id.
                                        LoadGrid(cell.AddGrid());
                                        break;
                                    case 10:
                                        LoadList(cell.AddList());
                                        break;
                                    case 11:
                                        LoadTree(cell.AddTree());
                                        break;
                                    case 12:
                                        LoadFlow(cell.AddFlow());
                                        break;
                                    case 13:
                                        LoadSite(cell.AddSite());
                                        break;
                                    case 14:
                                        LoadCanvas(cell.AddCanvas());
                                        break;
                                    case 15:
                                        LoadPageNumber(cell.AddPageNumber());
                                        break;
                                    case 16:
                                        LoadPageReference(cell.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 17:
                                        cell.AddPageBreak();
                                        break;
                                    case 18:
                                        LoadMetafile(cell.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 19:
                                        LoadFrame(cell.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // Cell properties are assigned after the content, so Alignment or Borders elements may
            // come after the text they style.
            Alignment alignment = GetAlignment("Alignment", properties);
            Borders borders = GetBorders("Borders", properties);
            Paddings paddings = GetPaddings("Paddings", properties);
            Background background = GetBackground("Background", properties);

            if (alignment != null)
                cell.Alignment = alignment;
            if (borders != null)
                cell.Borders = borders;
            if (paddings != null)
                cell.Paddings = paddings;
            if (background != null)
                cell.Background = background;
        }

        /// <summary>
        /// Fills a list with its indent, interval, keep flags, spacings and bullets, then loads
        /// each Item child through LoadListItem. A list has no height attribute.
        /// </summary>
        private void LoadList(IList list)
        {
            list.Id = GetAttribute("Id", (string)null);
            list.Width = LoadWidth(list.Width);
            // Indent and Interval keep their current values when the attributes are absent.
            list.Indent = GetAttribute("Indent", list.Indent);
            list.Interval = GetAttribute("Interval", list.Interval);
            list.KeepSolid = GetAttribute("KeepSolid", list.KeepSolid);
            list.KeepWithNext = GetAttribute("KeepWithNext", list.KeepWithNext);

            PropertyCollection properties = new PropertyCollection();

            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);
            // Bullets has no shorthand attribute. It is read only from dotted attributes on the
            // list and from a Bullets child element.
            LoadListBullets("Bullets", "Bullets", properties);

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Unknown names are skipped. Id 2 is spacings, 3 is bullets, 4 is an item and
                    // 1 closes the list.
                    if (_listSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _listSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 3:
                                        LoadListBullets("Bullets", "", properties);
                                        break;
                                    case 4:
                                        // Each item is appended in document order before its
                                        // content is read.
                                        LoadListItem(list.AddItem());
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            Spacings spacings = GetSpacings("Spacings", properties);
            // GetListBullets returns null when no bullet key was collected. In that case
            // list.Bullets keeps its current value.
            Obmevel.Report.List.Bullets bullets = GetListBullets("Bullets", properties);

            if (spacings != null)
                list.Spacings = spacings;
            if (bullets != null)
                list.Bullets = bullets;
        }

        /// <summary>
        /// Copies bullet attributes into the collection. For example, with category "Bullets" and
        /// path "Bullets", the attributes Bullets.Type, Bullets.Template and Bullets.Style are
        /// stored under the same names. With the empty path used for a Bullets child element, the
        /// plain Type, Template and Style attributes are stored as Bullets.Type, Bullets.Template
        /// and Bullets.Style.
        /// </summary>
        private void LoadListBullets(string category, string path, PropertyCollection properties)
        {
            category += ".";
            // The dot is added only to a non-empty path, so a child element's attributes are read
            // without a leading dot.
            if (path != "")
                path += ".";
            // A key is written only when its attribute exists, so a later source sets just the
            // keys it names. Because presence is checked first, the "Circle" fallback passed to
            // GetAttribute is not used.
            if (ContainsAttribute(path + "Type"))
                properties.SetValue(category + "Type", GetAttribute(path + "Type", "Circle"));
            if (ContainsAttribute(path + "Template"))
                properties.SetValue(category + "Template", GetAttribute(path + "Template", (string)null));
            if (ContainsAttribute(path + "Style"))
                properties.SetValue(category + "Style", GetAttribute(path + "Style", (string)null));
        }
        /// <summary>
        /// Builds a Bullets object if at least one of the three keys was collected, and fills the
        /// missing parts with defaults. For example, if only Bullets.Template was given, the type
        /// is Circle and the style comes from GetStyle(null). It returns null when none of the keys
        /// is present.
        /// </summary>
        private Obmevel.Report.List.Bullets GetListBullets(string category, PropertyCollection properties)
        {
            category += ".";
            if (properties.ContainsKey(category + "Type") || properties.ContainsKey(category + "Template") || properties.ContainsKey(category + "Style"))
            {
                // Enum.Parse with no ignoreCase argument is case-sensitive. It throws
                // ArgumentException for a name that is not a BulletType member, and the exception
                // propagates out of this method.
                BulletType type = (BulletType)Enum.Parse(typeof(BulletType), properties.GetValue(category + "Type", "Circle"));
                // Without a Template key, the template defaults to the single placeholder {0}.
                string template = properties.GetValue(category + "Template", "{0}");
                Style style = GetStyle(properties.GetValue(category + "Style", (string)null));

                return new Obmevel.Report.List.Bullets(type, template, style);
            }
            return null;
        }

        /// <summary>
        /// Fills a list item with its Id and keep flags, then its content. Items have no property
        /// collection and no box properties of their own. An item cannot contain another item
        /// directly; deeper levels come from a nested list at id 6.
        /// </summary>
        private void LoadListItem(IItem item)
        {
            item.Id = GetAttribute("Id", (string)null);
            item.KeepSolid = GetAttribute("KeepSolid", item.KeepSolid);
            item.KeepWithNext = GetAttribute("KeepWithNext", item.KeepWithNext);

            // A self-closing item element is left with no content.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Unknown names are skipped. Ids 2 to 15 add content and id 1 closes the item.
                    if (_listItemSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _listItemSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 2:
                                        LoadText(item.AddText());
                                        break;
                                    case 3:
                                        // Source is read from the image child element before the
                                        // image is added to the item.
                                        LoadImage(item.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 4:
                                        LoadGroup(item.AddGroup());
                                        break;
                                    case 5:
                                        LoadGrid(item.AddGrid());
                                        break;
                                    case 6:
                                        LoadList(item.AddList());
                                        break;
                                    case 7:
                                        LoadTree(item.AddTree());
                                        break;
                                    case 8:
                                        LoadFlow(item.AddFlow());
                                        break;
                                    case 9:
                                        LoadSite(item.AddSite());
                                        break;
                                    case 10:
                                        LoadCanvas(item.AddCanvas());
                                        break;
                                    case 11:
                                        LoadPageNumber(item.AddPageNumber());
                                        break;
                                    case 12:
                                        LoadPageReference(item.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 13:
                                        item.AddPageBreak();
                                        break;
                                    case 14:
                                        LoadMetafile(item.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 15:
                                        LoadFrame(item.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a tree with its indent, interval, keep flags, spacings and line pen, then reads
        /// its content. The content may include nested trees, nodes loaded by LoadTreeNode, and
        /// most of the kinds a group accepts.
        /// </summary>
        private void LoadTree(ITree tree)
        {
            tree.Id = GetAttribute("Id", (string)null);
            tree.Width = LoadWidth(tree.Width);
            tree.Indent = GetAttribute("Indent", tree.Indent);
            tree.Interval = GetAttribute("Interval", tree.Interval);
            tree.KeepSolid = GetAttribute("KeepSolid", tree.KeepSolid);
            tree.KeepWithNext = GetAttribute("KeepWithNext", tree.KeepWithNext);

            PropertyCollection properties = new PropertyCollection();

            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);
            // Lines is a pen value, so it has a shorthand attribute split with the default
            // separator as well as dotted attributes and a Lines child element.
            LoadTreeLines("Lines", properties, Converter.Split(GetAttribute("Lines", (string)null)));
            LoadTreeLines("Lines", "Lines", properties);

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Unknown names are skipped. Id 1 stands for the tree element's own name.
                    if (_treeSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _treeSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    // Id 1 both opens a nested tree and, as an end tag, closes the
                                    // current one. The nested call consumes its own end tag, so
                                    // this loop stops only at the end of the current tree.
                                    case 1:
                                        LoadTree(tree.AddTree());
                                        break;
                                    case 2:
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 3:
                                        LoadTreeLines("Lines", "", properties);
                                        break;
                                    case 4:
                                        LoadText(tree.AddText());
                                        break;
                                    case 5:
                                        LoadImage(tree.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 6:
                                        LoadGroup(tree.AddGroup());
                                        break;
                                    case 7:
                                        LoadGrid(tree.AddGrid());
                                        break;
                                    case 8:
                                        LoadList(tree.AddList());
                                        break;
                                    case 9:
                                        LoadFlow(tree.AddFlow());
                                        break;
                                    case 10:
                                        LoadSite(tree.AddSite());
                                        break;
                                    case 11:
                                        LoadCanvas(tree.AddCanvas());
                                        break;
                                    case 12:
                                        LoadPageNumber(tree.AddPageNumber());
                                        break;
                                    case 13:
                                        LoadPageReference(tree.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 14:
                                        tree.AddPageBreak();
                                        break;
                                    case 15:
                                        // Nodes are appended in order, and LoadTreeNode recurses
                                        // for nodes nested under them.
                                        LoadTreeNode(tree.AddNode());
                                        break;
                                    case 16:
                                        LoadMetafile(tree.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 17:
                                        LoadFrame(tree.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            Spacings spacings = GetSpacings("Spacings", properties);
            // GetTreeLines returns null when no pen was collected. In that case tree.Lines keeps
            // its current value.
            Obmevel.Report.Tree.Lines lines = GetTreeLines("Lines", properties);

            if (spacings != null)
                tree.Spacings = spacings;
            if (lines != null)
                tree.Lines = lines;
        }

        /// <summary>
        /// Fills a tree node with its Id and KeepSolid only; nodes read no KeepWithNext and have no
        /// properties. The content matches a list item's, plus nested nodes at id 1. A nested node
        /// recurses here and consumes its own end tag, so only the matching end tag closes this
        /// node.
        /// </summary>
        private void LoadTreeNode(INode node)
        {
            node.Id = GetAttribute("Id", (string)null);
            node.KeepSolid = GetAttribute("KeepSolid", node.KeepSolid);

            // A self-closing node element has no children to load.
            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    if (_treeNodeSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _treeNodeSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 1:
                                        // Each nested node is appended to this node and filled by
                                        // a recursive call, so the node hierarchy follows the XML
                                        // nesting.
                                        LoadTreeNode(node.AddNode());
                                        break;
                                    case 2:
                                        LoadText(node.AddText());
                                        break;
                                    case 3:
                                        LoadImage(node.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 4:
                                        LoadGroup(node.AddGroup());
                                        break;
                                    case 5:
                                        LoadGrid(node.AddGrid());
                                        break;
                                    case 6:
                                        LoadList(node.AddList());
                                        break;
                                    case 7:
                                        LoadTree(node.AddTree());
                                        break;
                                    case 8:
                                        LoadFlow(node.AddFlow());
                                        break;
                                    case 9:
                                        LoadSite(node.AddSite());
                                        break;
                                    case 10:
                                        LoadCanvas(node.AddCanvas());
                                        break;
                                    case 11:
                                        LoadPageNumber(node.AddPageNumber());
                                        break;
                                    case 12:
                                        LoadPageReference(node.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 13:
                                        node.AddPageBreak();
                                        break;
                                    case 14:
                                        LoadMetafile(node.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 15:
                                        LoadFrame(node.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both LoadTreeLines overloads forward to LoadPen unchanged, so the "Lines." keys are
        /// whatever LoadPen writes and GetPen reads.
        /// </summary>
        private void LoadTreeLines(string category, PropertyCollection properties, string[] values)
        {
            LoadPen(category, properties, values);
        }
        private void LoadTreeLines(string category, string path, PropertyCollection properties)
        {
            LoadPen(category, path, properties);
        }
        /// <summary>
        /// Wraps the collected pen in a Lines object. It returns null when GetPen finds no pen
        /// data, so callers can keep their existing lines.
        /// </summary>
        private Obmevel.Report.Tree.Lines GetTreeLines(string category, PropertyCollection properties)
        {
            Pen pen = GetPen(category, properties);

            if (pen != null)
                return new Obmevel.Report.Tree.Lines(pen);

            return null;
        }

        /// <summary>
        /// Fills a flow with its size, keep flags and spacings, then its content. Besides the usual
        /// content kinds, a flow accepts nested flows, column definitions loaded by LoadFlowColumn,
        /// and column breaks. It reads no StretchOnBreak or MinHeightOnBreak, unlike a group or
        /// grid.
        /// </summary>
        private void LoadFlow(IFlow flow)
        {
            flow.Id = GetAttribute("Id", (string)null);
            flow.Width = LoadWidth(flow.Width);
            flow.Height = LoadHeight(flow.Height);
            flow.KeepSolid = GetAttribute("KeepSolid", flow.KeepSolid);
            flow.KeepWithNext = GetAttribute("KeepWithNext", flow.KeepWithNext);

            PropertyCollection properties = new PropertyCollection();

            // Spacings is the only box property of a flow. It is read as a shorthand, as dotted
            // attributes and as child elements.
            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);

            if (!_reader.IsEmptyElement)
            {
                bool cycle = true;
                while (cycle)
                {
                    if (!Next())
                        return;

                    // Unknown names are skipped. Id 1 stands for the flow element's own name.
                    if (_flowSymbols.ContainsKey(_reader.Name))
                    {
                        short stringId = _flowSymbols[_reader.Name];
                        switch (_reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (stringId)
                                {
                                    case 1:
                                        // A nested flow recurses and reads through its own end
                                        // tag, so the next id-1 end tag seen here closes this
                                        // flow.
                                        LoadFlow(flow.AddFlow());
                                        break;
                                    case 2:
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 3:
                                        // Column elements are loaded in document order through
                                        // LoadFlowColumn.
                                        LoadFlowColumn(flow.AddColumn());
                                        break;
                                    case 4:
                                        LoadText(flow.AddText());
                                        break;
                                    case 5:
                                        LoadImage(flow.AddImage(GetImage(GetAttribute("Source", (string)null))));
                                        break;
                                    case 6:
                                        LoadGroup(flow.AddGroup());
                                        break;
                                    case 7:
                                        LoadGrid(flow.AddGrid());
                                        break;
                                    case 8:
                                        LoadList(flow.AddList());
                                        break;
                                    case 9:
                                        LoadTree(flow.AddTree());
                                        break;
                                    case 10:
                                        LoadSite(flow.AddSite());
                                        break;
                                    case 11:
                                        LoadCanvas(flow.AddCanvas());
                                        break;
                                    case 12:
                                        LoadPageNumber(flow.AddPageNumber());
                                        break;
                                    case 13:
                                        LoadPageReference(flow.AddPageReference(GetAttribute("Reference", (string)null)));
                                        break;
                                    case 14:
                                        flow.AddPageBreak();
                                        break;
                                    case 15:
                                        // Like a page break, a column break carries nothing to
                                        // load, so only the marker is appended at this point in
                                        // the content.
                                        flow.AddColumnBreak();
                                        break;
                                    case 16:
                                        LoadMetafile(flow.AddMetafile(GetMetafile(GetAttribute("Source", (string)null))));
                                        break;
                                    case 17:
                                        LoadFrame(flow.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null)));
                                        break;
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (stringId == 1)
                                    cycle = false;
                                break;
                        }
                    }
                }
            }

            // Spacings are assigned after all content has been read. A null result keeps the
            // flow's current spacings.
            Spacings spacings = GetSpacings("Spacings", properties);

            if (spacings != null)
                flow.Spacings = spacings;
        }
        #endregion
    }
}
