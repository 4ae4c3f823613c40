/*
 * Reads report layout XML into the report object model: each loader runs while the shared
 * XmlReader (_reader) sits on an element's start tag, copies that element's attributes onto the
 * object it was given, then steps forward with Next() until the element's own end tag. Recognised
 * child elements are dispatched by looking their names up in a per-element symbol table. Style
 * groups such as borders, spacings, paddings, pens and brushes are gathered into a local
 * PropertyCollection, first from attributes and then from child elements, and turned into objects
 * only after the end tag. LoadSite recurses into nested sites and hands each child to its loader,
 * which moves the same reader past that child's end tag before control returns. LoadCanvas replays
 * its children as canvas calls in document order.
 */
using System;
using System.Collections.Generic;

using Obmevel.Utils;
using Obmevel.Report.Shapes;
using Obmevel.Report.Flow;
using Obmevel.Graphics;

namespace Obmevel.Report.IO
{
    internal partial class Reader
    {
        #region Loader

        /// <summary>
        /// Fills a flow column from the current element. Alignment, Borders, Spacings, Paddings and
        /// Background are all collected in one PropertyCollection. The column's existing value for
        /// a group is replaced only when the matching Get call returns non-null.
        /// </summary>
        private void LoadFlowColumn(IColumn column)
        {
            column.Width = LoadWidth(column.Width);

            // Each group is stored and read back under the name passed as the first argument. The
            // name given to a Load call must match the one given to the Get call after the loop,
            // or the loaded values are never read.
            PropertyCollection properties = new PropertyCollection();

            // Each group is loaded twice from the start tag: first from its single attribute split
            // into parts, then through the overload that takes the element name as the second
            // argument. Both run before the loop because the loop's Next() moves the reader off
            // this start tag and onto child nodes.
            LoadAlignment("Alignment", properties, Converter.Split(GetAttribute("Alignment", (string)null)));
            LoadAlignment("Alignment", "Alignment", properties);

            // Borders and Background are split on ';', while Alignment, Spacings and Paddings use
            // Split's default separator. Their shorthand strings therefore use different
            // delimiters.
            LoadBorders("Borders", properties, Converter.Split(GetAttribute("Borders", (string)null), ';'));
            LoadBorders("Borders", "Borders", properties);

            // A column reads HorizontalSpacings, whereas sites, canvases and page numbers read
            // Spacings. The Get call after the loop uses the matching type.
            LoadHorizontalSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadHorizontalSpacings("Spacings", "Spacings", properties);

            LoadPaddings("Paddings", properties, Converter.Split(GetAttribute("Paddings", (string)null)));
            LoadPaddings("Paddings", "Paddings", properties);

            LoadBackground("Background", properties, Converter.Split(GetAttribute("Background", (string)null), ';'));
            LoadBackground("Background", "Background", properties);

            // A self-closing <Column/> produces no end tag, so the loop is skipped. Entering it
            // would read on into the parent's nodes while waiting for a </Column> that never
            // comes.
            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                // The loop runs while end is true, and only this column's own end tag sets it to
                // false.
                while (end)
                {
                    // If the input runs out before </Column>, the method returns here. The style
                    // settings gathered so far are then never applied to the column.
                    if (!Next()) return;

                    // Names missing from the symbol table are passed over, so unknown child
                    // elements, their contents and other nodes are skipped one node at a time
                    // rather than rejected.
                    if (_flowColumnSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _flowColumnSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            // Child elements go through the two-string overload with an empty
                            // second argument. They add to the same collection that the
                            // attribute-based loads filled before the loop.
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Alignment>
                                        LoadAlignment("Alignment", "", properties);
                                        break;
                                    case 3: // <Borders>
                                        LoadBorders("Borders", "", properties);
                                        break;
                                    case 4: // <Spacings>
                                        LoadHorizontalSpacings("Spacings", "", properties);
                                        break;
                                    case 5: // <Paddings>
                                        LoadPaddings("Paddings", "", properties);
                                        break;
                                    case 6: // <Background>
                                        LoadBackground("Background", "", properties);
                                        break;
                                }
                                break;

                            // Only symbol 1, the column's own end tag, stops the loop. End tags of
                            // children such as </Borders> are ignored, and a start tag carrying
                            // symbol 1 matches no case in the inner switch, so it has no effect.
                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Column>
                                break;
                        }
                    }
                }
            }

            // The objects are built only after the end tag, so each reflects the attributes and
            // the child elements together. Where a result is null, the column keeps its current
            // value.
            Alignment alignment = GetAlignment("Alignment", properties);
            Borders borders = GetBorders("Borders", properties);
            HorizontalSpacings spacings = GetHorizontalSpacings("Spacings", properties);
            Paddings paddings = GetPaddings("Paddings", properties);
            Background background = GetBackground("Background", properties);

            if (alignment != null) column.Alignment = alignment;
            if (borders != null) column.Borders = borders;
            if (spacings != null) column.Spacings = spacings;
            if (paddings != null) column.Paddings = paddings;
            if (background != null) column.Background = background;
        }

        /// <summary>
        /// Loads a site and, recursively, everything placed on it. Id is overwritten with null when
        /// the element has no Id attribute, whereas KeepWithNext falls back to the site's current
        /// value.
        /// </summary>
        private void LoadSite(ISite site)
        {
            site.Id = GetAttribute("Id", (string)null);
            site.Width = LoadWidth(site.Width);
            site.Height = LoadHeight(site.Height);
            site.KeepWithNext = GetAttribute("KeepWithNext", site.KeepWithNext);

            // Holds the Borders, Spacings, Paddings and Background groups. A site has no Alignment
            // group, unlike a flow column.
            PropertyCollection properties = new PropertyCollection();
            
            LoadBorders("Borders", properties, Converter.Split(GetAttribute("Borders", (string)null), ';'));
            LoadBorders("Borders", "Borders", properties);

            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);

            LoadPaddings("Paddings", properties, Converter.Split(GetAttribute("Paddings", (string)null)));
            LoadPaddings("Paddings", "Paddings", properties);

            LoadBackground("Background", properties, Converter.Split(GetAttribute("Background", (string)null), ';'));
            LoadBackground("Background", "Background", properties);

            // A self-closing <Site/> has no end tag to wait for, so its children loop is skipped
            // and the style groups come from attributes alone.
            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    // Returning early here skips the style assignments at the bottom of the
                    // method.
                    if (!Next()) return;

                    // Only names in the site symbol table are acted on; everything else is stepped
                    // over.
                    if (_siteSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _siteSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    // A nested <Site> is added at Left, Top and Angle, each 0 when
                                    // missing, and loaded by a recursive call. That call consumes
                                    // the nested </Site>, so the symbol-1 check below only ever
                                    // sees this site's own closing tag.
                                    case 1: // <Site>
                                        LoadSite(site.AddSite(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 2: // <Borders>
                                        LoadBorders("Borders", "", properties);
                                        break;
                                    case 3: // <Spacings>
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    case 4: // <Paddings>
                                        LoadPaddings("Paddings", "", properties);
                                        break;
                                    case 5: // <Background>
                                        LoadBackground("Background", "", properties);
                                        break;
                                    // Positioned children are created first, with Left, Top and
                                    // Angle read from the child's start tag (0 by default). The
                                    // matching loader then reads the rest of that element and
                                    // advances the reader past its end tag before this loop
                                    // resumes.
                                    case 6: // <Text>
                                        LoadText(site.AddText(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 7: // <Image>
                                        // The image is looked up from the Source attribute before
                                        // AddImage is called. Source is null when the attribute is
                                        // missing, and that null is passed to GetImage as it is.
                                        LoadImage(site.AddImage(GetImage(GetAttribute("Source", (string)null)), GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 8: // <Group>
                                        LoadGroup(site.AddGroup(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 9: // <Grid>
                                        LoadGrid(site.AddGrid(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 10: // <List>
                                        LoadList(site.AddList(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 11: // <Tree>
                                        LoadTree(site.AddTree(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 12: // <Flow>
                                        LoadFlow(site.AddFlow(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 13: // <Canvas>
                                        LoadCanvas(site.AddCanvas(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 14: // <PageNumber>
                                        LoadPageNumber(site.AddPageNumber(GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    case 15: // <PageReference>
                                        // A page reference also passes its Reference attribute to
                                        // AddPageReference. LoadPageReference itself never reads
                                        // Reference.
                                        LoadPageReference(site.AddPageReference(GetAttribute("Reference", (string)null), GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    // Shapes from Label to Path are added to site.Shapes without a
                                    // position. Their loaders read coordinates such as X, Y or
                                    // Points from the shape element itself.
                                    case 16: // <Label>
                                        LoadLabel(site.Shapes.AddLabel());
                                        break;
                                    case 17: // <Line>
                                        LoadLine(site.Shapes.AddLine());
                                        break;
                                    case 18: // <Polyline>
                                        LoadPolyline(site.Shapes.AddPolyline());
                                        break;
                                    case 19: // <Polygon>
                                        LoadPolygon(site.Shapes.AddPolygon());
                                        break;
                                    case 20: // <Rectangle>
                                        LoadRectangle(site.Shapes.AddRectangle());
                                        break;
                                    case 21: // <Ellipse>
                                        LoadEllipse(site.Shapes.AddEllipse());
                                        break;
                                    case 22: // <Arc>
                                        LoadArc(site.Shapes.AddArc());
                                        break;
                                    case 23: // <Pie>
                                        LoadPie(site.Shapes.AddPie());
                                        break;
                                    case 24: // <Path>
                                        LoadPath(site.Shapes.AddPath());
                                        break;
                                    // An injector calls the report's Callback with the Name
                                    // attribute and this site. When no callback is set, the
                                    // element has no effect.
                                    case 25: // <Injector>
                                        if (_report.Callback != null) _report.Callback.OnInjector(GetAttribute("Name", (string)null), site);
                                        break;
                                    case 26: // <Metafile>
                                        // A metafile is resolved from Source the same way as an
                                        // image, then added at the usual Left, Top and Angle.
                                        LoadMetafile(site.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)), GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                    // A frame passes its FactoryId and ExtensionId attributes,
                                    // both null when missing, to AddFrame ahead of the position.
                                    case 27: // <Frame>
                                        LoadFrame(site.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null), GetAttribute("Left", 0f), GetAttribute("Top", 0f), GetAttribute("Angle", 0f)));
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Site>
                                break;
                        }
                    }
                }
            }

            // Non-null results replace the site's Borders, Spacings, Paddings and Background. A
            // null result leaves the site's previous value in place.
            Borders borders = GetBorders("Borders", properties);
            Spacings spacings = GetSpacings("Spacings", properties);
            Paddings paddings = GetPaddings("Paddings", properties);
            Background background = GetBackground("Background", properties);

            if (borders != null) site.Borders = borders;
            if (spacings != null) site.Spacings = spacings;
            if (paddings != null) site.Paddings = paddings;
            if (background != null) site.Background = background;
        }

        /// <summary>
        /// Replays a canvas element as drawing calls. Each child becomes one canvas call at the
        /// point where it appears, so font, brush, pen, clip, state, transform, hyperlink and path
        /// elements are applied in document order. This reader does no pairing of its own for
        /// SaveState/RestoreState, SaveClip/RestoreClip, Hyperlink/its end, or Path/EndShape. Only
        /// Spacings is collected into a PropertyCollection and applied after the end tag.
        /// </summary>
        private void LoadCanvas(ICanvas canvas)
        {
            canvas.Id = GetAttribute("Id", (string)null);
            canvas.Width = LoadWidth(canvas.Width);
            canvas.Height = LoadHeight(canvas.Height);
            canvas.KeepWithNext = GetAttribute("KeepWithNext", canvas.KeepWithNext);

            PropertyCollection properties = new PropertyCollection();

            // Spacings is the only canvas group read from the start tag, from the split attribute
            // and the element-name overload.
            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);

            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    // Returning early leaves any drawing calls already made in place but skips the
                    // Spacings assignment.
                    if (!Next()) return;

                    if (_canvasSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _canvasSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Spacings>
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                    // Each <Font> builds a fresh collection, so nothing from an
                                    // earlier <Font> carries over. The result replaces the canvas
                                    // font at once.
                                    case 3: // <Font>
                                        {
                                            PropertyCollection props = new PropertyCollection();

                                            LoadFont("Font", "", props);

                                            canvas.Font = GetFont("Font", props);
                                        }
                                        break;
                                    // Symbols 4, 6 and 8 set the canvas font, brush and pen to
                                    // null respectively, at their place in the sequence.
                                    case 4:
                                        canvas.Font = null;
                                        break;
                                    // A <Brush> is read into its own fresh collection and replaces
                                    // the canvas brush, just as a <Font> replaces the font.
                                    case 5: // <Brush>
                                        {
                                            PropertyCollection props = new PropertyCollection();

                                            LoadBrush("Brush", "", props);

                                            canvas.Brush = GetBrush("Brush", props);
                                        }
                                        break;
                                    case 6:
                                        canvas.Brush = null;
                                        break;
                                    // A <Pen> is read the same way and replaces the canvas pen.
                                    case 7: // <Pen>
                                        {
                                            PropertyCollection props = new PropertyCollection();

                                            LoadPen("Pen", "", props);

                                            canvas.Pen = GetPen("Pen", props);
                                        }
                                        break;
                                    case 8:
                                        canvas.Pen = null;
                                        break;
                                    // CharSpacing defaults to 0 when Value is missing, but
                                    // AlternateFill defaults to true. So an <AlternateFill/> with
                                    // no attribute turns it on.
                                    case 9: // <CharSpacing>
                                        canvas.CharSpacing = GetAttribute("Value", 0f);
                                        break;
                                    case 10: // <AlternateFill>
                                        canvas.AlternateFill = GetAttribute("Value", true);
                                        break;
                                    // SaveClip's rectangle falls back to 0 for any missing X, Y,
                                    // Width or Height.
                                    case 11: // <SaveClip>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);

                                            canvas.SaveClip(x, y, width, height);
                                        }
                                        break;
                                    case 12: // <RestoreClip>
                                        canvas.RestoreClip();
                                        break;
                                    case 13: // <SaveState>
                                        canvas.SaveState();
                                        break;
                                    case 14: // <RestoreState>
                                        canvas.RestoreState();
                                        break;
                                    // Missing matrix entries fall back to 1, 0, 0, 1 for M11, M12,
                                    // M21 and M22, and to 0 for the offsets. For example,
                                    // <Transform OffsetX="10"/> builds Matrix(1, 0, 0, 1, 10, 0).
                                    case 15: // <Transform>
                                        {
                                            float m11 = GetAttribute("M11", 1f);
                                            float m12 = GetAttribute("M12", 0f);
                                            float m21 = GetAttribute("M21", 0f);
                                            float m22 = GetAttribute("M22", 1f);
                                            float offsetX = GetAttribute("OffsetX", 0f);
                                            float offsetY = GetAttribute("OffsetY", 0f);

                                            canvas.Transform(new Matrix(m11, m12, m21, m22, offsetX, offsetY));
                                        }
                                        break;
                                    // A Reference attribute selects the string overload. Only when
                                    // it is missing are PageIndex, X and Y read, each defaulting
                                    // to 0, so an attribute-less <Hyperlink/> starts a link to
                                    // page index 0 at (0, 0).
                                    case 16: // <Hyperlink>
                                        {
                                            string reference = GetAttribute("Reference", (string)null);

                                            if (reference != null)
                                            {
                                                canvas.StartHyperlink(reference);
                                            }
                                            else
                                            {
                                                int pageIndex = GetAttribute("PageIndex", 0);
                                                float x = GetAttribute("X", 0f);
                                                float y = GetAttribute("Y", 0f);

                                                canvas.StartHyperlink(pageIndex, x, y);
                                            }
                                        }
                                        break;
                                    // Symbol 17 calls EndHyperlink with no arguments. Which link
                                    // it ends is left to the canvas.
                                    case 17:
                                        canvas.EndHyperlink();
                                        break;
                                    // HyperlinkArea takes a rectangle whose four values each
                                    // default to 0.
                                    case 18: // <HyperlinkArea>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);

                                            canvas.HyperlinkArea(x, y, width, height);
                                        }
                                        break;
                                    // Text is null when the element has no Text attribute, and
                                    // DrawString receives it unchanged.
                                    case 19: // <String>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            string text = GetAttribute("Text", (string)null);

                                            canvas.DrawString(x, y, text);
                                        }
                                        break;
                                    // Mode is parsed with Enum.Parse, which is case-sensitive in
                                    // this overload and throws ArgumentException for a name
                                    // PaintMode does not define. A missing Mode means "Stroke".
                                    case 20: // <Rectangle>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawRectangle(x, y, width, height, mode);
                                        }
                                        break;
                                    // Same bounds and mode handling as <Rectangle>, plus EW and
                                    // EH, which also default to 0.
                                    case 21: // <RoundRect>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            float ew = GetAttribute("EW", 0f);
                                            float eh = GetAttribute("EH", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawRoundRect(x, y, width, height, ew, eh, mode);
                                        }
                                        break;
                                    // A single line takes two end points, each coordinate 0 when
                                    // missing, and no paint mode.
                                    case 22: // <Line>
                                        {
                                            float x1 = GetAttribute("X1", 0f);
                                            float y1 = GetAttribute("Y1", 0f);
                                            float x2 = GetAttribute("X2", 0f);
                                            float y2 = GetAttribute("Y2", 0f);

                                            canvas.DrawLine(x1, y1, x2, y2);
                                        }
                                        break;
                                    // Point lists come from PointCollection.Parse on the Points
                                    // attribute. When Points is missing, null is what gets parsed.
                                    case 23: // <Lines>
                                        {
                                            canvas.DrawLines(PointCollection.Parse(GetAttribute("Points", (string)null)));
                                        }
                                        break;
                                    // A polygon combines a parsed point list with a Mode,
                                    // defaulting to "Stroke".
                                    case 24: // <Polygon>
                                        {
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawPolygon(PointCollection.Parse(GetAttribute("Points", (string)null)), mode);
                                        }
                                        break;
                                    // Ellipse uses the same bounds and mode handling as Rectangle.
                                    case 25: // <Ellipse>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawEllipse(x, y, width, height, mode);
                                        }
                                        break;
                                    // Arc, Pie and Chord read the same six numbers plus Mode.
                                    // StartAngle and EndAngle both default to 0, so leaving both
                                    // out passes equal angles.
                                    case 26: // <Arc>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            float startAngle = GetAttribute("StartAngle", 0f);
                                            float endAngle = GetAttribute("EndAngle", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawArc(x, y, width, height, startAngle, endAngle, mode);
                                        }
                                        break;
                                    case 27: // <Pie>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            float startAngle = GetAttribute("StartAngle", 0f);
                                            float endAngle = GetAttribute("EndAngle", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawPie(x, y, width, height, startAngle, endAngle, mode);
                                        }
                                        break;
                                    case 28: // <Chord>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", 0f);
                                            float height = GetAttribute("Height", 0f);
                                            float startAngle = GetAttribute("StartAngle", 0f);
                                            float endAngle = GetAttribute("EndAngle", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawChord(x, y, width, height, startAngle, endAngle, mode);
                                        }
                                        break;
                                    // Tension defaults to 0 when absent. Curve takes no Mode,
                                    // while ClosedCurve does.
                                    case 29: // <Curve>
                                        {
                                            float tension = GetAttribute("Tension", 0f);

                                            canvas.DrawCurve(PointCollection.Parse(GetAttribute("Points", (string)null)), tension);
                                        }
                                        break;
                                    case 30: // <ClosedCurve>
                                        {
                                            float tension = GetAttribute("Tension", 0f);
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawClosedCurve(PointCollection.Parse(GetAttribute("Points", (string)null)), tension, mode);
                                        }
                                        break;
                                    // Bezier takes four explicit points with each coordinate
                                    // defaulting to 0, while Beziers takes a parsed point list
                                    // plus a Mode.
                                    case 31: // <Bezier>
                                        {
                                            float x1 = GetAttribute("X1", 0f);
                                            float y1 = GetAttribute("Y1", 0f);
                                            float x2 = GetAttribute("X2", 0f);
                                            float y2 = GetAttribute("Y2", 0f);
                                            float x3 = GetAttribute("X3", 0f);
                                            float y3 = GetAttribute("Y3", 0f);
                                            float x4 = GetAttribute("X4", 0f);
                                            float y4 = GetAttribute("Y4", 0f);

                                            canvas.DrawBezier(x1, y1, x2, y2, x3, y3, x4, y4);
                                        }
                                        break;
                                    case 32: // <Beziers>
                                        {
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.DrawBeziers(PointCollection.Parse(GetAttribute("Points", (string)null)), mode);
                                        }
                                        break;
                                    // Path building spans several sibling elements: <Path> starts
                                    // a shape with a paint mode, MoveTo, LineTo, CurveTo and
                                    // ClosePath extend it, and <EndShape> finishes it. Each is a
                                    // separate canvas call, so the file order of these elements is
                                    // the call order.
                                    case 33: // <Path>
                                        {
                                            PaintMode mode = (PaintMode)Enum.Parse(typeof(PaintMode), GetAttribute("Mode", "Stroke"));

                                            canvas.StartShape(mode);
                                        }
                                        break;
                                    case 34: // <MoveTo>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);

                                            canvas.MoveTo(x, y);
                                        }
                                        break;
                                    case 35: // <LineTo>
                                        {
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);

                                            canvas.LineTo(x, y);
                                        }
                                        break;
                                    // CurveTo reads three points, each coordinate defaulting to 0.
                                    case 36: // <CurveTo>
                                        {
                                            float x1 = GetAttribute("X1", 0f);
                                            float y1 = GetAttribute("Y1", 0f);
                                            float x2 = GetAttribute("X2", 0f);
                                            float y2 = GetAttribute("Y2", 0f);
                                            float x3 = GetAttribute("X3", 0f);
                                            float y3 = GetAttribute("Y3", 0f);

                                            canvas.CurveTo(x1, y1, x2, y2, x3, y3);
                                        }
                                        break;
                                    case 37: // <ClosePath>
                                        {
                                            canvas.ClosePath();
                                        }
                                        break;
                                    case 38: // <EndShape>
                                        {
                                            canvas.EndShape();
                                        }
                                        break;
                                    // GetImage runs first because the Width and Height defaults
                                    // read image.Width and image.Height. Those pixel sizes are
                                    // converted with PixelsToPoints, so giving only Width still
                                    // takes the height from the image.
                                    case 39: // <Image>
                                        {
                                            string source = GetAttribute("Source", (string)null);
                                            Obmevel.Graphics.Image image = GetImage(source);
                                            float x = GetAttribute("X", 0f);
                                            float y = GetAttribute("Y", 0f);
                                            float width = GetAttribute("Width", Converter.PixelsToPoints(image.Width));
                                            float height = GetAttribute("Height", Converter.PixelsToPoints(image.Height));

                                            canvas.DrawImage(image, x, y, width, height);
                                        }
                                        break;
                                    // As in a site, an injector calls the report's Callback with
                                    // Name and, here, the canvas. It does nothing without a
                                    // callback.
                                    case 40: // <Injector>
                                        if (_report.Callback != null) _report.Callback.OnInjector(GetAttribute("Name", (string)null), canvas);
                                        break;
                                }
                                break;

                            // Symbol 1 is the canvas's own end tag. No nested canvas is loaded
                            // here, so the first </Canvas> seen ends this loop.
                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Canvas>
                                break;
                        }
                    }
                }
            }

            // Spacings is set only when GetSpacings returns non-null; otherwise the canvas keeps
            // its current value.
            Spacings spacings = GetSpacings("Spacings", properties);

            if (spacings != null) canvas.Spacings = spacings;
        }

        /// <summary>
        /// Loads a page number's settings. Template defaults to "{0}", Format to Decimal and
        /// Alignment to Right. Format and Alignment go through Enum.Parse, so an undefined name
        /// throws ArgumentException before any spacing is read.
        /// </summary>
        private void LoadPageNumber(IPageNumber pageNumber)
        {
            pageNumber.Id = GetAttribute("Id", (string)null);
            // LoadStyle is handed the current style, and its result replaces it.
            pageNumber.Style = LoadStyle(pageNumber.Style);
            pageNumber.Template = GetAttribute("Template", "{0}");
            pageNumber.Format = (NumberFormat)Enum.Parse(typeof(NumberFormat), GetAttribute("Format", "Decimal"));
            pageNumber.Alignment = (NumberAlignment)Enum.Parse(typeof(NumberAlignment), GetAttribute("Alignment", "Right"));

            PropertyCollection properties = new PropertyCollection();

            // Spacings is the only style group on a page number, loaded from the attribute first
            // and then from <Spacings> children.
            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);

            // Only <Spacings> children are acted on; any other child is stepped over until
            // </PageNumber>.
            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    // Running out of input here returns before the Spacings assignment.
                    if (!Next()) return;

                    if (_pageNumberSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _pageNumberSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Spacings>
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </PageNumber>
                                break;
                        }
                    }
                }
            }

            // A null result leaves the page number's current Spacings unchanged.
            Spacings spacings = GetSpacings("Spacings", properties);

            if (spacings != null) pageNumber.Spacings = spacings;
        }

        /// <summary>
        /// Follows the same steps as LoadPageNumber, with the same defaults, using the page
        /// reference's own symbol table. The Reference value was already passed to AddPageReference
        /// by LoadSite and is not read here.
        /// </summary>
        private void LoadPageReference(IPageReference pageReference)
        {
            pageReference.Id = GetAttribute("Id", (string)null);
            pageReference.Style = LoadStyle(pageReference.Style);
            pageReference.Template = GetAttribute("Template", "{0}");
            pageReference.Format = (NumberFormat)Enum.Parse(typeof(NumberFormat), GetAttribute("Format", "Decimal"));
            pageReference.Alignment = (NumberAlignment)Enum.Parse(typeof(NumberAlignment), GetAttribute("Alignment", "Right"));

            PropertyCollection properties = new PropertyCollection();

            LoadSpacings("Spacings", properties, Converter.Split(GetAttribute("Spacings", (string)null)));
            LoadSpacings("Spacings", "Spacings", properties);

            // A self-closing element skips the loop, leaving Spacings to the attributes alone.
            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    if (!Next()) return;

                    if (_pageReferenceSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _pageReferenceSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Spacings>
                                        LoadSpacings("Spacings", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </PageReference>
                                break;
                        }
                    }
                }
            }

            // A null result keeps the page reference's current Spacings.
            Spacings spacings = GetSpacings("Spacings", properties);

            if (spacings != null) pageReference.Spacings = spacings;
        }

        /// <summary>
        /// Loads a label. Position, text and angle come straight from attributes, defaulting to 0
        /// or null. Font and brush are gathered from their split attributes, the element-name
        /// overloads and any &lt;Font&gt; or &lt;Brush&gt; children.
        /// </summary>
        private void LoadLabel(ILabel label)
        {
            label.X = GetAttribute("X", 0f);
            label.Y = GetAttribute("Y", 0f);
            label.Text = GetAttribute("Text", (string)null);
            label.Angle = GetAttribute("Angle", 0f);

            PropertyCollection properties = new PropertyCollection();

            LoadFont("Font", properties, Converter.Split(GetAttribute("Font", (string)null)));
            LoadFont("Font", "Font", properties);

            LoadBrush("Brush", properties, Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            // Only <Font> and <Brush> children are acted on before </Label> ends the loop.
            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    if (!Next()) return;

                    if (_labelSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _labelSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Font>
                                        LoadFont("Font", "", properties);
                                        break;
                                    case 3: // <Brush>
                                        LoadBrush("Brush", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Label>
                                break;
                        }
                    }
                }
            }

            // Font and Brush are assigned unconditionally, unlike in the site and column loaders.
            // A null result from GetFont or GetBrush therefore overwrites whatever the label held.
            label.Font = GetFont("Font", properties);
            label.Brush = GetBrush("Brush", properties);
        }

        /// <summary>
        /// Loads a line's end points, each 0 when missing. Its pen comes from the split Pen
        /// attribute and &lt;Pen&gt; children only; unlike LoadPolygon and LoadRectangle, there is
        /// no call with "Pen" as the second argument.
        /// </summary>
        private void LoadLine(ILine line)
        {
            line.X1 = GetAttribute("X1", 0f);
            line.Y1 = GetAttribute("Y1", 0f);
            line.X2 = GetAttribute("X2", 0f);
            line.Y2 = GetAttribute("Y2", 0f);

            PropertyCollection properties = new PropertyCollection();

            LoadPen("Pen", properties, Converter.Split(GetAttribute("Pen", (string)null)));

            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    // Running out of input here returns before the pen is assigned.
                    if (!Next()) return;

                    if (_lineSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _lineSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Pen>
                                        LoadPen("Pen", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Line>
                                break;
                        }
                    }
                }
            }

            // Pen is assigned even when GetPen returns null.
            line.Pen = GetPen("Pen", properties);
        }

        /// <summary>
        /// Loads a polyline. Points is parsed once from the attribute, and the pen is collected the
        /// same way as for a line.
        /// </summary>
        private void LoadPolyline(IPolyline polyline)
        {
            polyline.Points = PointCollection.Parse(GetAttribute("Points", (string)null));

            PropertyCollection properties = new PropertyCollection();

            LoadPen("Pen", properties, Converter.Split(GetAttribute("Pen", (string)null)));

            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    if (!Next()) return;

                    if (_polylineSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _polylineSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Pen>
                                        LoadPen("Pen", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Polyline>
                                break;
                        }
                    }
                }
            }

            // As with a line, Pen is assigned even when null.
            polyline.Pen = GetPen("Pen", properties);
        }

        /// <summary>
        /// Loads a polygon. Pen and brush each go through all three sources: the split attribute,
        /// the element-name overload, then child elements.
        /// </summary>
        private void LoadPolygon(IPolygon polygon)
        {
            polygon.Points = PointCollection.Parse(GetAttribute("Points", (string)null));

            PropertyCollection properties = new PropertyCollection();

            LoadPen("Pen", properties, Converter.Split(GetAttribute("Pen", (string)null)));
            LoadPen("Pen", "Pen", properties);

            LoadBrush("Brush", properties, Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    if (!Next()) return;

                    if (_polygonSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _polygonSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Pen>
                                        LoadPen("Pen", "", properties);
                                        break;
                                    case 3: // <Brush>
                                        LoadBrush("Brush", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Polygon>
                                break;
                        }
                    }
                }
            }

            // Both are assigned unconditionally, so a null result replaces the polygon's previous
            // pen or brush.
            polygon.Pen = GetPen("Pen", properties);
            polygon.Brush = GetBrush("Brush", properties);
        }

        /// <summary>
        /// Loads a rectangle's bounds, corner Radius and Angle, each 0 when missing, then its pen
        /// and brush the same way as a polygon.
        /// </summary>
        private void LoadRectangle(IRectangle rectangle)
        {
            rectangle.X = GetAttribute("X", 0f);
            rectangle.Y = GetAttribute("Y", 0f);
            rectangle.Width = GetAttribute("Width", 0f);
            rectangle.Height = GetAttribute("Height", 0f);
            rectangle.Radius = GetAttribute("Radius", 0f);
            rectangle.Angle = GetAttribute("Angle", 0f);

            PropertyCollection properties = new PropertyCollection();

            LoadPen("Pen", properties, Converter.Split(GetAttribute("Pen", (string)null)));
            LoadPen("Pen", "Pen", properties);

            LoadBrush("Brush", properties, Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            if (!_reader.IsEmptyElement)
            {
                bool end = true;

                while (end)
                {
                    if (!Next()) return;

                    if (_rectangleSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _rectangleSymbols[_reader.Name];

                        switch (_reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (symbol)
                                {
                                    case 2: // <Pen>
                                        LoadPen("Pen", "", properties);
                                        break;
                                    case 3: // <Brush>
                                        LoadBrush("Brush", "", properties);
                                        break;
                                }
                                break;

                            case System.Xml.XmlNodeType.EndElement:
                                if (symbol == 1) end = false; // </Rectangle>
                                break;
                        }
                    }
                }
            }

            // Pen and Brush are assigned even when null, after </Rectangle> has been reached.
            rectangle.Pen = GetPen("Pen", properties);
            rectangle.Brush = GetBrush("Brush", properties);
        }

        #endregion
    }
}
