/*
 * Loads shape geometry from the XML element the reader is on, along with the value groups shapes
 * use: points, rectangles, matrices, alignment, borders, corners and spacings. Each group is
 * staged in a PropertyCollection under keys formed as category plus '.' plus a field name. Most
 * groups have three steps. One overload parses a compact attribute already split into strings, one
 * reads separate attributes under a path, and a Get method turns the stored keys into an object or
 * null. Callers run compact, then path, then nested child elements, so later sources overwrite
 * earlier ones. Child loops advance the shared reader up to the matching end tag.
 */
using System;
using System.Xml;

using Obmevel.Graphics;
using Obmevel.Utils;

using Obmevel.Report.Shapes;
using Rectangle = Obmevel.Graphics.Rectangle;

namespace Obmevel.Report.IO
{
    /// <summary>
    /// This class represents the report reader for loading from xml document.
    /// </summary>
    /// 
    internal partial class Reader
    {
        #region Ellipse

        /// <summary>
        /// Reads the ellipse's own geometry, then merges its pen and brush settings from three
        /// sources in turn: the compact Pen and Brush attributes, the Pen and Brush path
        /// attributes, and Pen or Brush child elements. Each later source overwrites fields set by
        /// an earlier one.
        /// </summary>
        private void LoadEllipse(IEllipse ellipse)
		{
			// Each geometry attribute is requested with 0 as the default handed to GetAttribute.
			ellipse.X = GetAttribute("X", 0f);
			ellipse.Y = GetAttribute("Y", 0f);
			ellipse.Width = GetAttribute("Width", 0f);
			ellipse.Height = GetAttribute("Height", 0f);
			ellipse.Angle = GetAttribute("Angle", 0f);

            // Pen and brush settings from every source collect here and become objects only at the
            // end. This lets a child element refine values that were given as attributes.
            PropertyCollection properties = new PropertyCollection();

			//pen
            LoadPen("Pen", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Pen", (string)null)));
			// Runs after the compact Pen attribute, so separate attributes under the Pen path win
			// wherever both set the same field.
			LoadPen("Pen", "Pen", properties);

			//brush
            LoadBrush("Brush", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            // A self-closing element has no end tag, so scanning for children would run past it
            // into the following sibling nodes.
            if (!_reader.IsEmptyElement)
            {
                bool b = true;
                while (b)
                {
                    // Next advances the shared reader. When it reports no further node, the method
                    // stops here.
                    if (!Next())
                        return;

                    // Names missing from _ellipseSymbols are skipped, so unknown child elements
                    // and other nodes are passed over without error.
                    if (_ellipseSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _ellipseSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            switch (symbol)
                            {
                                case 2: // Pen
                                    // The empty path reads the attributes of the Pen child element
                                    // the reader now sits on, unprefixed, on top of whatever the
                                    // attributes of the ellipse already set.
                                    LoadPen("Pen", "", properties);
                                    break;
                                case 3: // Brush
                                    LoadBrush("Brush", "", properties);
                                    break;
                            }
                        }
                        else
                        if (_reader.NodeType == XmlNodeType.EndElement)
                        {
                            // Only the end tag mapped to 1 ends the loop. End tags of Pen or Brush
                            // children (2 or 3) fall through and scanning continues.
                            if (symbol == 1) // Ellipse
                            {
                                b = false;
                            }
                        }
                    }
                }
            }

			// Pen and brush objects are built only after all three sources have been merged under
			// the "Pen" and "Brush" categories.
			ellipse.Pen = GetPen("Pen", properties);
            ellipse.Brush = GetBrush("Brush", properties);
		}

        /// <summary>
        /// Follows the same flow as LoadEllipse, adding start and end angles and leaving out any
        /// brush. Only a Pen child element (symbol 2 in _arcSymbols) is acted on.
        /// </summary>
        private void LoadArc(IArc arc)
        {
            arc.X = GetAttribute("X", 0f);
            arc.Y = GetAttribute("Y", 0f);
            arc.Width = GetAttribute("Width", 0f);
            arc.Height = GetAttribute("Height", 0f);
            arc.StartAngle = GetAttribute("StartAngle", 0f);
            arc.EndAngle = GetAttribute("EndAngle", 0f);
            arc.Angle = GetAttribute("Angle", 0f);

            PropertyCollection properties = new PropertyCollection();

            //pen
            LoadPen("Pen", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Pen", (string)null)));
            LoadPen("Pen", "Pen", properties);

            // Skipped for a self-closing element, which has no children and no end tag to wait
            // for.
            if (!_reader.IsEmptyElement)
            {
                bool b = true;
                while (b)
                {
                    if (!Next())
                        return;

                    if (_arcSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _arcSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            // Any other element found in _arcSymbols is left alone; the arc reads
                            // no brush.
                            if (symbol == 2) // Pen
                            {
                                LoadPen("Pen", "", properties);
                            }
                        }
                        else
                        if (_reader.NodeType == XmlNodeType.EndElement)
                        {
                            // The loop ends at the end tag mapped to 1. A Pen child's end tag does
                            // not stop it.
                            if (symbol == 1) // Arc
                            {
                                b = false;
                            }
                        }
                    }
                }
            }

            // The arc gets only a pen, built from everything merged under "Pen".
            arc.Pen = GetPen("Pen", properties);
        }

        /// <summary>
        /// Reads geometry and angles as LoadArc does, and also merges a brush in the same three
        /// steps LoadEllipse uses.
        /// </summary>
        private void LoadPie(IPie pie)
		{
			pie.X = GetAttribute("X", 0f);
			pie.Y = GetAttribute("Y", 0f);
			pie.Width = GetAttribute("Width", 0f);
			pie.Height = GetAttribute("Height", 0f);
			pie.StartAngle = GetAttribute("StartAngle", 0f);
			pie.EndAngle = GetAttribute("EndAngle", 0f);
			pie.Angle = GetAttribute("Angle", 0f);

            PropertyCollection properties = new PropertyCollection();

            //pen
            LoadPen("Pen", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Pen", (string)null)));
            LoadPen("Pen", "Pen", properties);

            //brush
            LoadBrush("Brush", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            // The self-closing check keeps the child loop from reading past a pie element that has
            // no children.
            if (!_reader.IsEmptyElement)
            {
                bool b = true;
                while (b)
                {
                    if (!Next())
                        return;

                    if (_pieSymbols.ContainsKey(_reader.Name))
                    {
                        // Symbols come from _pieSymbols: 1 is the pie's own end tag, 2 a Pen child
                        // and 3 a Brush child.
                        short symbol = _pieSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            switch (symbol)
                            {
                                case 2: // Pen
                                    LoadPen("Pen", "", properties);
                                    break;
                                case 3: // Brush
                                    LoadBrush("Brush", "", properties);
                                    break;
                            }
                        }
                        else
                        if (_reader.NodeType == XmlNodeType.EndElement)
                        {
                            if (symbol == 1) // Pie
                            {
                                b = false;
                            }
                        }
                    }
                }
            }

            // Both objects are created after the loop, so child elements seen anywhere before the
            // end tag are included.
            pie.Pen = GetPen("Pen", properties);
            pie.Brush = GetBrush("Brush", properties);
        }

        /// <summary>
        /// Has no geometry attributes of its own. The figure is built from child elements in
        /// document order, with each MoveTo, LineTo, CurveTo or ClosePath element appending to path
        /// as it is met. Reordering the children changes the figure.
        /// </summary>
        private void LoadPath(IPath path)
		{
            PropertyCollection properties = new PropertyCollection();

            //pen
            LoadPen("Pen", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Pen", (string)null)));
            LoadPen("Pen", "Pen", properties);

            //brush
            LoadBrush("Brush", properties,
                Obmevel.Utils.Converter.Split(GetAttribute("Brush", (string)null)));
            LoadBrush("Brush", "Brush", properties);

            // With a self-closing path element no segments are read, and only the pen and brush
            // attributes apply.
            if (!_reader.IsEmptyElement)
            {
                bool b = true;
                while (b)
                {
                    if (!Next())
                        return;

                    // Unknown children are ignored, so only names in _pathSymbols can add segments
                    // or pen and brush settings.
                    if (_pathSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _pathSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            switch (symbol)
                            {
                                case 2: // Pen
                                    LoadPen("Pen", "", properties);
                                    break;

                                case 3: // Brush
                                    LoadBrush("Brush", "", properties);
                                    break;

                                // Coordinates missing from a segment element fall back to 0.
                                case 4: // MoveTo
                                    float x = GetAttribute("X", 0f);
                                    float y = GetAttribute("Y", 0f);

                                    path.MoveTo(x, y);
                                    break;

                                // x and y were declared in the MoveTo case. Switch sections share
                                // one scope in C#, so this case assigns them again instead of
                                // declaring new ones.
                                case 5: // LineTo
                                    x = GetAttribute("X", 0f);
                                    y = GetAttribute("Y", 0f);

                                    path.LineTo(x, y);
                                    break;

                                // A curve takes three points, read as X1/Y1, X2/Y2 and X3/Y3, and
                                // passed to CurveTo in that order.
                                case 6: // CurveTo
                                    float x1 = GetAttribute("X1", 0f);
                                    float y1 = GetAttribute("Y1", 0f);
                                    float x2 = GetAttribute("X2", 0f);
                                    float y2 = GetAttribute("Y2", 0f);
                                    float x3 = GetAttribute("X3", 0f);
                                    float y3 = GetAttribute("Y3", 0f);
                                    path.CurveTo(x1, y1, x2, y2, x3, y3);
                                    break;

                                // ClosePath reads no attributes from its element.
                                case 7: // ClosePath
                                    path.ClosePath();
                                    break;
                            }
                        }
                        else
                            if (_reader.NodeType == XmlNodeType.EndElement)
                            {
                                // Stops only at the path's own end tag, not at the end of any
                                // segment or Pen or Brush child.
                                if (symbol == 1) // Path
                                {
                                    b = false;
                                }
                            }
                    }
                }
            }
   
            // Pen and brush are assigned after all segments, from the merged "Pen" and "Brush"
            // settings.
            path.Pen = GetPen("Pen", properties);
            path.Brush = GetBrush("Brush", properties);
		}

        #endregion

        #region Point

        /// <summary>
        /// Writes back whatever GetValue returns for each key, with x or y as the fallback.
        /// </summary>
        private void SetPoint(
            string category, PropertyCollection properties,
            float x, float y)
        {
            // Keys take the form category.X and category.Y. For example, category "Start" gives
            // "Start.X" and "Start.Y".
            category += ".";

            properties.SetValue(category + "X",
                properties.GetValue(category + "X", x));
            properties.SetValue(category + "Y",
                properties.GetValue(category + "Y", y));
        }

        /// <summary>
        /// Compact form needs at least two values; fewer leave the collection unchanged, and any
        /// values after the second are ignored. Both coordinates are converted with
        /// Converter.ToPoints.
        /// </summary>
        private void LoadPoint(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length < 2))
                return;

            category += ".";
            properties.SetValue(category + "X", Obmevel.Utils.Converter.ToPoints(values[0]));
            properties.SetValue(category + "Y", Obmevel.Utils.Converter.ToPoints(values[1]));
        }

        /// <summary>
        /// With an empty path the plain X and Y attributes are read; otherwise path.X and path.Y.
        /// The value already stored, or 0, is passed as the fallback, so a missing attribute does
        /// not undo the compact form.
        /// </summary>
        private void LoadPoint(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";
            properties.SetValue(category + "X",
                GetAttribute(path + "X", properties.GetValue(category + "X", 0f)));
            properties.SetValue(category + "Y",
                GetAttribute(path + "Y", properties.GetValue(category + "Y", 0f)));
        }

        /// <summary>
        /// Returns a Point even when nothing was stored, using 0 for each missing coordinate.
        /// </summary>
        private Point GetPoint(string category, PropertyCollection properties)
        {
            category += ".";
            float x = properties.GetValue(category + "X", 0f);
            float y = properties.GetValue(category + "Y", 0f);

            return new Point(x, y);
        }

        #endregion

        #region Rectangle
        /// <summary>
        /// Takes four values in order X, Y, Width, Height, each through ToPoints. Fewer than four
        /// leave the collection untouched, and extra values are ignored.
        /// </summary>
        private void LoadRectangle(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length < 4))
                return;

            category += ".";
            properties.SetValue(category + "X", Obmevel.Utils.Converter.ToPoints(values[0]));
            properties.SetValue(category + "Y", Obmevel.Utils.Converter.ToPoints(values[1]));
            properties.SetValue(category + "Width", Obmevel.Utils.Converter.ToPoints(values[2]));
            properties.SetValue(category + "Height", Obmevel.Utils.Converter.ToPoints(values[3]));
        }

        /// <summary>
        /// The stored value is the fallback for each field, so for example a lone path.Width
        /// attribute changes only the width set earlier.
        /// </summary>
        private void LoadRectangle(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";
            properties.SetValue(category + "X",
                GetAttribute(path + "X", properties.GetValue(category + "X", 0f)));
            properties.SetValue(category + "Y",
                GetAttribute(path + "Y", properties.GetValue(category + "Y", 0f)));
            properties.SetValue(category + "Width",
                GetAttribute(path + "Width", properties.GetValue(category + "Width", 0f)));
            properties.SetValue(category + "Height",
                GetAttribute(path + "Height", properties.GetValue(category + "Height", 0f)));
        }

        /// <summary>
        /// Returns a Rectangle even when no keys are stored, with 0 for each missing field.
        /// </summary>
        private Rectangle GetRectangle(string category, PropertyCollection properties)
        {
            category += ".";
            float x = properties.GetValue(category + "X", 0f);
            float y = properties.GetValue(category + "Y", 0f);
            float w = properties.GetValue(category + "Width", 0f);
            float h = properties.GetValue(category + "Height", 0f);

            return new Rectangle(x, y, w, h);
        }

        #endregion

        #region Matrix
        /// <summary>
        /// Takes six values in order M11, M12, M21, M22, OffsetX, OffsetY; fewer than six leave the
        /// collection untouched. The four coefficients are parsed as plain numbers with
        /// Converter.NumberFormatInfo, while the two offsets go through ToPoints like other
        /// lengths.
        /// </summary>
        private void LoadMatrix(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length < 6))
                return;

            category += ".";
            properties.SetValue(category + "M11",
                Convert.ToSingle(values[0], Obmevel.Utils.Converter.NumberFormatInfo));
            properties.SetValue(category + "M12",
                Convert.ToSingle(values[1], Obmevel.Utils.Converter.NumberFormatInfo));
            properties.SetValue(category + "M21",
                Convert.ToSingle(values[2], Obmevel.Utils.Converter.NumberFormatInfo));
            properties.SetValue(category + "M22",
                Convert.ToSingle(values[3], Obmevel.Utils.Converter.NumberFormatInfo));
            properties.SetValue(category + "OffsetX",
                Obmevel.Utils.Converter.ToPoints(values[4]));
            properties.SetValue(category + "OffsetY",
                Obmevel.Utils.Converter.ToPoints(values[5]));
        }

        /// <summary>
        /// Fallbacks are 1 for M11 and M22 and 0 for the others, so when nothing is stored and no
        /// attribute is present the stored matrix is the identity.
        /// </summary>
        private void LoadMatrix(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";
            properties.SetValue(category + "M11",
                GetAttribute(path + "M11", properties.GetValue(category + "M11", 1f)));
            properties.SetValue(category + "M12",
                GetAttribute(path + "M12", properties.GetValue(category + "M12", 0f)));
            properties.SetValue(category + "M21",
                GetAttribute(path + "M21", properties.GetValue(category + "M21", 0f)));
            properties.SetValue(category + "M22",
                GetAttribute(path + "M22", properties.GetValue(category + "M22", 1f)));
            properties.SetValue(category + "OffsetX",
                GetAttribute(path + "OffsetX", properties.GetValue(category + "OffsetX", 0f)));
            properties.SetValue(category + "OffsetY",
                GetAttribute(path + "OffsetY", properties.GetValue(category + "OffsetY", 0f)));
        }

        /// <summary>
        /// Missing keys yield the identity. For example, if only OffsetX = 10 is stored, the result
        /// is Matrix(1, 0, 0, 1, 10, 0).
        /// </summary>
        private Matrix GetMatrix(string category, PropertyCollection properties)
        {
            category += ".";
            float m11 = properties.GetValue(category + "M11", 1f);
            float m12 = properties.GetValue(category + "M12", 0f);
            float m21 = properties.GetValue(category + "M21", 0f);
            float m22 = properties.GetValue(category + "M22", 1f);
            float dx = properties.GetValue(category + "OffsetX", 0f);
            float dy = properties.GetValue(category + "OffsetY", 0f);

            return new Matrix(m11, m12, m21, m22, dx, dy);
        }

        #endregion

        #region Alignment
        /// <summary>
        /// The first value goes to Vertical if it is Top, Middle or Bottom, and to Horizontal
        /// otherwise. A second value always sets Vertical. For example, ["Left", "Middle"] stores
        /// Horizontal Left and Vertical Middle, while ["Bottom"] stores only Vertical.
        /// </summary>
        private void LoadAlignment(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            category += ".";
            string value = values[0];
            // This exact, case-sensitive string test decides the target. Any other word, valid or
            // not, is stored as Horizontal.
            if ((value == "Top") || (value == "Middle") || (value == "Bottom"))
            {
                properties.SetValue(category + "Vertical", value);
            }
            else
            {
                properties.SetValue(category + "Horizontal", value);
            }
            if (values.Length == 1)
                return;

            // A second value overwrites a Vertical set from the first. For example, ["Top",
            // "Bottom"] leaves Vertical as Bottom and Horizontal unset.
            properties.SetValue(category + "Vertical", values[1]);
        }

        /// <summary>
        /// Each key is set only when its attribute exists. This keeps an absent attribute from
        /// replacing a compact value with the Left or Top default.
        /// </summary>
        private void LoadAlignment(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";
            if (ContainsAttribute(path + "Horizontal"))
            {
                properties.SetValue(category + "Horizontal",
                    GetAttribute(path + "Horizontal", "Left"));
            }
            if (ContainsAttribute(path + "Vertical"))
            {
                properties.SetValue(category + "Vertical",
                    GetAttribute(path + "Vertical", "Top"));
            }
        }

        /// <summary>
        /// Returns null when neither key is stored. Otherwise the missing half takes Left or Top,
        /// so only Vertical = Bottom gives Alignment(Left, Bottom). Enum.Parse throws
        /// ArgumentException for a stored name that is not a member of the enum.
        /// </summary>
        private Alignment GetAlignment(string category, PropertyCollection properties)
        {
            category += ".";
            if (properties.ContainsKey(category + "Horizontal") ||
                properties.ContainsKey(category + "Vertical"))
            {
                HorizontalAlignment ha = (HorizontalAlignment)Enum.Parse(
                    typeof(HorizontalAlignment),
                    properties.GetValue(category + "Horizontal", "Left"));
                VerticalAlignment va = (VerticalAlignment)Enum.Parse(
                    typeof(VerticalAlignment),
                    properties.GetValue(category + "Vertical", "Top"));

                return new Alignment(ha, va);
            }

            return null;
        }

        #endregion

        #region Borders

        #region Borders

        /// <summary>
        /// values[0] is split again and used as the pen for all four sides. If there is a second
        /// value, the whole array also goes to LoadCorners, where values[0] becomes each corner's
        /// pen and values[1] its radius. For example, [A, R] gives four sides drawn with Split(A)
        /// and four corners with Split(A) and radius ToPoints(R).
        /// </summary>
        private void LoadBorders(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            category += ".";
            string[] bvalues = Obmevel.Utils.Converter.Split(values[0]);
            LoadBorder(category + "Left", properties, bvalues);
            LoadBorder(category + "Right", properties, bvalues);
            LoadBorder(category + "Top", properties, bvalues);
            LoadBorder(category + "Bottom", properties, bvalues);
            if (values.Length == 1)
                return;

            // Unlike the side calls, which get the split bvalues, the corners receive the unsplit
            // array.
            LoadCorners(category + "Corners", properties, values);
        }

        /// <summary>
        /// Unlike most loaders, this one adds no '.'. The category must already end with one, as
        /// the loader for the borders element passes it.
        /// </summary>
        private void LoadHorizontalBorders(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            LoadBorder(category + "Left", properties, values);
            LoadBorder(category + "Right", properties, values);
        }

        /// <summary>
        /// Expects a category already ending with '.', like LoadHorizontalBorders; it fills Top and
        /// Bottom from the same values.
        /// </summary>
        private void LoadVerticalBorders(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            LoadBorder(category + "Top", properties, values);
            LoadBorder(category + "Bottom", properties, values);
        }

        /// <summary>
        /// Fills the four sides and corners from increasingly specific sources. First the element's
        /// general pen attributes apply to every side, then Horizontal and Vertical, then each
        /// named side, then Corners, and finally child elements. Each step overwrites what came
        /// before.
        /// </summary>
        private void LoadBorders(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            // Here the path has no '.' yet, so the pen attributes at the path itself are read once
            // for each of the four sides.
            this.LoadBorder(category + "Left", path, properties);
            this.LoadBorder(category + "Right", path, properties);
            this.LoadBorder(category + "Top", path, properties);
            this.LoadBorder(category + "Bottom", path, properties);

            // From here on the path names sub-attributes such as path.Horizontal, or plain
            // Horizontal when the path is empty.
            if (path != "")
                path += ".";
            // A compact Horizontal attribute sets Left and Right together, and is followed by the
            // same group in path form.
            LoadHorizontalBorders(category, properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Horizontal", (string)null)));
            LoadHorizontalBorders(category, path + "Horizontal", properties);
            LoadVerticalBorders(category, properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Vertical", (string)null)));
            LoadVerticalBorders(category, path + "Vertical", properties);
            // Named sides come after Horizontal and Vertical, so for example a Left attribute
            // overrides the Left value Horizontal set.
            LoadBorder(category + "Left", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Left", (string)null)));
            LoadBorder(category + "Left", path + "Left", properties);
            LoadBorder(category + "Right", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Right", (string)null)));
            LoadBorder(category + "Right", path + "Right", properties);
            LoadBorder(category + "Top", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Top", (string)null)));
            LoadBorder(category + "Top", path + "Top", properties);
            LoadBorder(category + "Bottom", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Bottom", (string)null)));
            LoadBorder(category + "Bottom", path + "Bottom", properties);
            // Corners is split on ';', so its first part is the pen and its second the radius that
            // LoadCorner reads.
            LoadCorners(category + "Corners", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "Corners", (string)null), ';'));
            LoadCorners(category + "Corners", path + "Corners", properties);

            // Children are scanned only when the path is empty. With a prefix, the borders come
            // from the current element's attributes alone.
            if (!_reader.IsEmptyElement && (path == ""))
            {
                while (true)
                {
                    if (!Next())
                        break;

                    if (_bordersSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _bordersSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            switch (symbol)
                            {
                                case 2: // HorizontalBorders
                                    // The path is still empty inside the loop, so each child's own
                                    // attributes are read unprefixed. A HorizontalBorders child
                                    // sets Left and Right together.
                                    LoadHorizontalBorders(category, path, properties);
                                    break;

                                case 3: // VerticalBorders
                                    LoadVerticalBorders(category, path, properties);
                                    break;

                                case 4: // Left
                                    LoadBorder(category + "Left", path, properties);
                                    break;

                                case 5: // Right
                                    LoadBorder(category + "Right", path, properties);
                                    break;

                                case 6: // Top
                                    LoadBorder(category + "Top", path, properties);
                                    break;

                                case 7: // Bottom
                                    LoadBorder(category + "Bottom", path, properties);
                                    break;

                                case 8: // Corners
                                    // The Corners child element has children of its own;
                                    // LoadCorners consumes them up to its end tag before this loop
                                    // resumes.
                                    LoadCorners(category + "Corners", path, properties);
                                    break;
                            }
                        }
                        else
                        if (_reader.NodeType == XmlNodeType.EndElement)
                        {
                            // The loop ends at the borders end tag mapped to 1, or when Next
                            // reports no further node.
                            if (symbol == 1) // Borders
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The category must already end with '.'. The path is passed through unchanged, so with an
        /// empty path the current element's attributes apply to both sides.
        /// </summary>
        private void LoadHorizontalBorders(string category, string path, PropertyCollection properties)
        {
            LoadBorder(category + "Left", path, properties);
            LoadBorder(category + "Right", path, properties);
        }

        private void LoadVerticalBorders(string category, string path, PropertyCollection properties)
        {
            LoadBorder(category + "Top", path, properties);
            LoadBorder(category + "Bottom", path, properties);
        }

        /// <summary>
        /// Returns null when no side and no corners were found. Otherwise only the parts found are
        /// assigned, and the rest keep whatever a new Borders holds.
        /// </summary>
        private Borders GetBorders(string category, PropertyCollection properties)
        {
            category += ".";
            Border left = GetBorder(category + "Left", properties);
            Border right = GetBorder(category + "Right", properties);
            Border top = GetBorder(category + "Top", properties);
            Border bottom = GetBorder(category + "Bottom", properties);

            Corners corners = GetCorners(category + "Corners", properties);

            if ((left != null) || (right != null) || (top != null) || (bottom != null) ||
                (corners != null))
            {
                Borders borders = new Borders();
                if (left != null)
                    borders.Left = left;
                if (right != null)
                    borders.Right = right;
                if (top != null)
                    borders.Top = top;
                if (bottom != null)
                    borders.Bottom = bottom;
                if (corners != null)
                    borders.Corners = corners;

                return borders;
            }
            return null;
        }
        #endregion

        #region Border
        /// <summary>
        /// A border is just a pen stored under its category, for example the "Left" key of a
        /// borders category.
        /// </summary>
        private void LoadBorder(
            string category, PropertyCollection properties,
            string[] values)
        {
            LoadPen(category, properties, values);
        }

        private void LoadBorder(string category, string path,
            PropertyCollection properties)
        {
            this.LoadPen(category, path, properties);
        }

        /// <summary>
        /// No pen means no border. Null here leaves the matching side of the Borders unassigned.
        /// </summary>
        private Border GetBorder(string category, PropertyCollection properties)
        {
            Obmevel.Graphics.Pen pen = GetPen(category, properties);
            if (pen != null)
            {
                return new Border(pen);
            }

            return null;
        }
        #endregion

        #region Corners

        /// <summary>
        /// Gives the same values to all four corners: the first as the pen and the second, if
        /// present, as the radius.
        /// </summary>
        private void LoadCorners(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            category += ".";
            LoadCorner(category + "TopLeft", properties, values);
            LoadCorner(category + "TopRight", properties, values);
            LoadCorner(category + "BottomLeft", properties, values);
            LoadCorner(category + "BottomRight", properties, values);
        }

        /// <summary>
        /// Follows the same order as for borders. The element's own pen and Radius attributes apply
        /// to every corner first, then each named corner's compact and path attributes, then
        /// TopLeft and similar child elements.
        /// </summary>
        private void LoadCorners(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            LoadCorner(category + "TopLeft", path, properties);
            LoadCorner(category + "TopRight", path, properties);
            LoadCorner(category + "BottomLeft", path, properties);
            LoadCorner(category + "BottomRight", path, properties);

            if (path != "")
                path += ".";
            LoadCorner(category + "TopLeft", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "TopLeft", (string)null)));
            LoadCorner(category + "TopLeft", path + "TopLeft", properties);

            LoadCorner(category + "TopRight", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "TopRight", (string)null)));
            LoadCorner(category + "TopRight", path + "TopRight", properties);

            LoadCorner(category + "BottomLeft", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "BottomLeft", (string)null)));
            LoadCorner(category + "BottomLeft", path + "BottomLeft", properties);

            LoadCorner(category + "BottomRight", properties,
                Obmevel.Utils.Converter.Split(GetAttribute(path + "BottomRight", (string)null)));
            LoadCorner(category + "BottomRight", path + "BottomRight", properties);

            // As with borders, only the element read with an empty path has its children scanned,
            // until the Corners end tag mapped to 1.
            if (!_reader.IsEmptyElement && (path == ""))
            {
                while (true)
                {
                    if (!Next())
                        break;

                    if (_cornersSymbols.ContainsKey(_reader.Name))
                    {
                        short symbol = _cornersSymbols[_reader.Name];
                        if (_reader.NodeType == XmlNodeType.Element)
                        {
                            switch (symbol)
                            {
                                case 2: // TopLeft
                                    // The child element's own pen and Radius attributes are read
                                    // with the empty path, overwriting that corner only.
                                    LoadCorner(category + "TopLeft", path, properties);
                                    break;

                                case 3: // TopRight
                                    LoadCorner(category + "TopRight", path, properties);
                                    break;

                                case 4: // BottomLeft
                                    LoadCorner(category + "BottomLeft", path, properties);
                                    break;

                                case 5: // BottomRight
                                    LoadCorner(category + "BottomRight", path, properties);
                                    break;

                            }
                        }
                        else
                        if (_reader.NodeType == XmlNodeType.EndElement)
                        {
                            if (symbol == 1) // Corners
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no corner produced a value; otherwise only the found corners are
        /// assigned.
        /// </summary>
        private Corners GetCorners(string category, PropertyCollection properties)
        {
            category += ".";
            Corner topleft = GetCorner(category + "TopLeft", properties);
            Corner topright = GetCorner(category + "TopRight", properties);
            Corner bottomleft = GetCorner(category + "BottomLeft", properties);
            Corner bottomright = GetCorner(category + "BottomRight", properties);

            if ((topleft != null) || (topright != null) ||
                (bottomleft != null) || (bottomright != null))
            {
                Corners corners = new Corners();
                if (topleft != null)
                    corners.TopLeft = topleft;
                if (topright != null)
                    corners.TopRight = topright;
                if (bottomleft != null)
                    corners.BottomLeft = bottomleft;
                if (bottomright != null)
                    corners.BottomRight = bottomright;

                return corners;
            }
            return null;
        }
        #endregion

        #region Corner
        /// <summary>
        /// values[0] is split again to make the pen, and values[1], if present, becomes the radius
        /// via ToPoints. For example, [P, R] stores the pen fields from Split(P) and
        /// category.Radius = ToPoints(R).
        /// </summary>
        private void LoadCorner(string category,
            PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            LoadPen(category, properties,
                Obmevel.Utils.Converter.Split(values[0]));
            if (values.Length == 1)
                return;

            category += ".";
            properties.SetValue(category + "Radius", Obmevel.Utils.Converter.ToPoints(values[1]));
        }
        /// <summary>
        /// Radius is written only when the attribute exists, so a corner with only pen attributes
        /// keeps any radius stored earlier, or stays without a radius key.
        /// </summary>
        private void LoadCorner(string category, string path,
            PropertyCollection properties)
        {
            this.LoadPen(category, path, properties);

            category += ".";
            if (path != "")
                path += ".";
            if (ContainsAttribute(path + "Radius"))
            {
                properties.SetValue(category + "Radius",
                    GetAttribute(path + "Radius", 0f));
            }
        }

        /// <summary>
        /// A stored radius yields a Corner even when the pen is null. A pen alone yields radius 0,
        /// and neither yields null, so GetCorners can tell an unset corner from one with radius 0.
        /// </summary>
        private Corner GetCorner(string category, PropertyCollection properties)
        {
            Obmevel.Graphics.Pen pen = GetPen(category, properties);
            category += ".";
            if (properties.ContainsKey(category + "Radius"))
            {
                float r = properties.GetValue(category + "Radius", 0f);
                return new Corner(pen, r);
            }
            else
                if (pen != null)
                {
                    return new Corner(pen, 0f);
                }
                else
                    return null;
        }
        #endregion

        #endregion

        #region Spacings
        /// <summary>
        /// One value sets all four sides. Two values set Left and Right from the first and Top and
        /// Bottom from the second. Four values set Left, Right, Top and Bottom in order. Any other
        /// count stores nothing. For example, ["2", "4"] gives Left = Right = ToPoints("2") and Top
        /// = Bottom = ToPoints("4").
        /// </summary>
        private void LoadSpacings(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            category += ".";

            switch (values.Length)
            {
                case 1:
                    properties.SetValue(category + "Left", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Right", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Top", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Bottom", Obmevel.Utils.Converter.ToPoints(values[0]));

                    break;

                case 2:
                    properties.SetValue(category + "Left", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Right", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Top", Obmevel.Utils.Converter.ToPoints(values[1]));
                    properties.SetValue(category + "Bottom", Obmevel.Utils.Converter.ToPoints(values[1]));

                    break;

                case 4:
                    properties.SetValue(category + "Left", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Right", Obmevel.Utils.Converter.ToPoints(values[1]));
                    properties.SetValue(category + "Top", Obmevel.Utils.Converter.ToPoints(values[2]));
                    properties.SetValue(category + "Bottom", Obmevel.Utils.Converter.ToPoints(values[3]));

                    break;
            }
        }

        /// <summary>
        /// Horizontal and Vertical are applied first and individual sides after, so the sides win.
        /// For example, Horizontal = 2 and Left = 5 give Left 5 and Right 2. Only attributes that
        /// exist are written.
        /// </summary>
        private void LoadSpacings(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";

            if (ContainsAttribute(path + "Horizontal"))
            {
                float h = GetAttribute(path + "Horizontal", 0f);
                properties.SetValue(category + "Left", h);
                properties.SetValue(category + "Right", h);
            }
            if (ContainsAttribute(path + "Vertical"))
            {
                float v = GetAttribute(path + "Vertical", 0f);
                properties.SetValue(category + "Top", v);
                properties.SetValue(category + "Bottom", v);
            }

            if (ContainsAttribute(path + "Left"))
            {
                properties.SetValue(category + "Left",
                    GetAttribute(path + "Left", 0f));
            }
            if (ContainsAttribute(path + "Right"))
            {
                properties.SetValue(category + "Right",
                    GetAttribute(path + "Right", 0f));
            }
            if (ContainsAttribute(path + "Top"))
            {
                properties.SetValue(category + "Top",
                    GetAttribute(path + "Top", 0f));
            }
            if (ContainsAttribute(path + "Bottom"))
            {
                properties.SetValue(category + "Bottom",
                    GetAttribute(path + "Bottom", 0f));
            }
        }

        /// <summary>
        /// Returns null only when no side key is stored. Otherwise missing sides are 0, so a lone
        /// Top = 3 gives Spacings(0, 0, 3, 0).
        /// </summary>
        private Spacings GetSpacings(string category, PropertyCollection properties)
        {
            category += ".";
            if (properties.ContainsKey(category + "Left") ||
                properties.ContainsKey(category + "Right") ||
                properties.ContainsKey(category + "Top") ||
                properties.ContainsKey(category + "Bottom"))
            {
                float l = properties.GetValue(category + "Left", 0f);
                float r = properties.GetValue(category + "Right", 0f);
                float t = properties.GetValue(category + "Top", 0f);
                float b = properties.GetValue(category + "Bottom", 0f);

                return new Spacings(l, r, t, b);
            }
            else
                return null;
        }

        /// <summary>
        /// One value sets both Left and Right, and two values set Left and Right in order. Any
        /// other count stores nothing, and Top and Bottom are never touched.
        /// </summary>
        private void LoadHorizontalSpacings(string category, PropertyCollection properties,
            string[] values)
        {
            if ((values == null) || (values.Length == 0))
                return;

            category += ".";

            switch (values.Length)
            {
                case 1:
                    properties.SetValue(category + "Left", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Right", Obmevel.Utils.Converter.ToPoints(values[0]));

                    break;

                case 2:
                    properties.SetValue(category + "Left", Obmevel.Utils.Converter.ToPoints(values[0]));
                    properties.SetValue(category + "Right", Obmevel.Utils.Converter.ToPoints(values[1]));

                    break;

            }
        }

        /// <summary>
        /// Reads only Left and Right attributes, each written only when present, so unset sides
        /// keep their earlier stored values.
        /// </summary>
        private void LoadHorizontalSpacings(string category, string path,
            PropertyCollection properties)
        {
            category += ".";
            if (path != "")
                path += ".";

            if (ContainsAttribute(path + "Left"))
            {
                properties.SetValue(category + "Left",
                    GetAttribute(path + "Left", 0f));
            }
            if (ContainsAttribute(path + "Right"))
            {
                properties.SetValue(category + "Right",
                    GetAttribute(path + "Right", 0f));
            }
        }

        #endregion
    }
}
