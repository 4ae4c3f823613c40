/*
 * Reads brush, pen, bookmark, body and section markup from the XML reader _reader into report
 * objects. Brushes, pens and section layout are read in two phases. First, Load methods gather
 * values into a PropertyCollection under keys of the form category.Name, reading a compact split
 * attribute, then dotted attributes, then child elements, so later forms overwrite earlier ones.
 * Then Get methods build the object from those keys, or return null when no key was set. Element
 * loops advance with Next, skip names missing from the matching symbol table, act on the table's
 * ordinal for start tags and stop at the end tag whose ordinal is 1.
 */
using System;
using System.Globalization;
using System.Xml;
using Obmevel.Report;
using Obmevel.Graphics;
using Obmevel.Report.Section;
using Obmevel.Utils;

namespace Obmevel.Report.IO
{
	internal partial class Reader
	{
#region Base
		/// <summary>
		/// category prefixes the property keys and path prefixes the attribute names; an empty path
		/// means the attributes sit on the current element and, unless it is empty, its child
		/// elements are read too. Each value read falls back to what properties already holds, so
		/// repeated calls layer over earlier ones.
		/// </summary>
		private void LoadBrush(string category, string path, PropertyCollection properties)
		{
			category += ".";
			// For example, category "Background" with path "Brush" reads attribute Brush.Color
			// into key Background.Color, while path "" reads attribute Color into the same key.
			if (path != "") path += ".";

			string drawing = GetAttribute(path + "Drawing", properties.GetValue(category + "Drawing", (string)null));
			if (drawing != null) properties.SetValue(category + "Drawing", drawing);

			string type = GetAttribute(path + "Type", properties.GetValue(category + "Type", "SolidColor"));
			// A solid brush with no Color attribute returns here, before Type is stored and before
			// any child element is read, so only the Drawing key may have changed.
			if (type == "SolidColor" && ContainsAttribute(path + "Color") == false) return;
			properties.SetValue(category + "Type", type);

			// Enum.Parse throws ArgumentException when the type name matches no BrushType member.
			switch ((BrushType)Enum.Parse(typeof(BrushType), type))
			{
				case BrushType.SolidColor:
				{
					properties.SetValue(category + "Color", GetAttribute(path + "Color", properties.GetValue(category + "Color", Colors.Black)));
				}
				break;
				case BrushType.LinearGradient:
				{
					properties.SetValue(category + "StartColor", GetAttribute(path + "StartColor", properties.GetValue(category + "StartColor", Colors.Black)));
					properties.SetValue(category + "EndColor", GetAttribute(path + "EndColor", properties.GetValue(category + "EndColor", Colors.Black)));
					properties.SetValue(category + "Angle", GetAttribute(path + "Angle", properties.GetValue(category + "Angle", 0F)));
				}
				break;
				case BrushType.LinearGradientDirect:
				{
					// The compact attribute is applied first and the separate dotted attributes
					// second, so a dotted value replaces the matching part of the compact one; the
					// same order holds for every point and matrix below.
					LoadRectangle(category + "Rectangle", properties, Converter.Split(GetAttribute(path + "Rectangle", (string)null)));
					LoadRectangle(category + "Rectangle", path + "Rectangle", properties);

					LoadMatrix(category + "Transform", properties, Converter.Split(GetAttribute(path + "Transform", (string)null)));
					LoadMatrix(category + "Transform", path + "Transform", properties);
				}
				break;
				case BrushType.RadialGradient:
				{
					properties.SetValue(category + "StartColor", GetAttribute(path + "StartColor", properties.GetValue(category + "StartColor", Colors.Black)));
					properties.SetValue(category + "EndColor", GetAttribute(path + "EndColor", properties.GetValue(category + "EndColor", Colors.Black)));
					properties.SetValue(category + "Angle", GetAttribute(path + "Angle", properties.GetValue(category + "Angle", 0F)));

					// 0.5, 0.5 is written as the starting point before the compact and dotted
					// forms, which run afterwards and can overwrite it.
					SetPoint(category + "Center", properties, 0.5F, 0.5F);
					LoadPoint(category + "Center", properties, Converter.Split(GetAttribute(path + "Center", (string)null)));
					LoadPoint(category + "Center", path + "Center", properties);

					SetPoint(category + "Radius", properties, 0.5F, 0.5F);
					LoadPoint(category + "Radius", properties, Converter.Split(GetAttribute(path + "Radius", (string)null)));
					LoadPoint(category + "Radius", path + "Radius", properties);

					SetPoint(category + "Focus", properties, 0.5F, 0.5F);
					LoadPoint(category + "Focus", properties, Converter.Split(GetAttribute(path + "Focus", (string)null)));
					LoadPoint(category + "Focus", path + "Focus", properties);
				}
				break;
				case BrushType.RadialGradientDirect:
				{
					SetPoint(category + "Center", properties, 0.5F, 0.5F);
					LoadPoint(category + "Center", properties, Converter.Split(GetAttribute(path + "Center", (string)null)));
					LoadPoint(category + "Center", path + "Center", properties);

					SetPoint(category + "Radius", properties, 0.5F, 0.5F);
					LoadPoint(category + "Radius", properties, Converter.Split(GetAttribute(path + "Radius", (string)null)));
					LoadPoint(category + "Radius", path + "Radius", properties);

					SetPoint(category + "Focus", properties, 0.5F, 0.5F);
					LoadPoint(category + "Focus", properties, Converter.Split(GetAttribute(path + "Focus", (string)null)));
					LoadPoint(category + "Focus", path + "Focus", properties);

					LoadMatrix(category + "Transform", properties, Converter.Split(GetAttribute(path + "Transform", (string)null)));
					LoadMatrix(category + "Transform", path + "Transform", properties);
				}
				break;
				case BrushType.Texture:
				{
					properties.SetValue(category + "Source", GetAttribute(path + "Source", properties.GetValue(category + "Source", (string)null)));
					properties.SetValue(category + "Angle", GetAttribute(path + "Angle", properties.GetValue(category + "Angle", 0F)));
					properties.SetValue(category + "Scale", GetAttribute(path + "Scale", properties.GetValue(category + "Scale", 1F)));

					// Texture Offset also starts at 0.5, 0.5, while Scale defaults to 1 and Angle
					// to 0 when neither an attribute nor an earlier key supplies them.
					SetPoint(category + "Offset", properties, 0.5F, 0.5F);
					LoadPoint(category + "Offset", properties, Converter.Split(GetAttribute(path + "Offset", (string)null)));
					LoadPoint(category + "Offset", path + "Offset", properties);
				}
				break;
				case BrushType.TextureDirect:
				{
					properties.SetValue(category + "Source", GetAttribute(path + "Source", properties.GetValue(category + "Source", (string)null)));

					LoadMatrix(category + "Transform", properties, Converter.Split(GetAttribute(path + "Transform", (string)null)));
					LoadMatrix(category + "Transform", path + "Transform", properties);
				}
				break;
			}

			// Child elements are read only for a non-empty element whose own attributes were used,
			// that is with an empty path; a brush given by dotted attributes on another element
			// has no children read here.
			if (_reader.IsEmptyElement == true || path != "") return;

			while (Next() == true)
			{
				// Names absent from _brushSymbols are skipped without changing any property.
				if (_brushSymbols.ContainsKey(_reader.Name) == false) continue;
				short ordinal = _brushSymbols[_reader.Name];

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element:
					{
						switch (ordinal)
						{
							// A Blend child is the only source of a blend; GetBrush prefers it
							// over StartColor and EndColor, and the direct gradient types need it
							// to produce a brush at all.
							case 2: properties.SetValue(category + "Blend", LoadBlend()); break;

							// Child elements carry point, rectangle or matrix parts as their own
							// attributes, hence the empty path; being read after the parent's
							// attributes, they take precedence.
							case 3: LoadPoint(category + "Center", "", properties); break;
							case 4: LoadPoint(category + "Radius", "", properties); break;
							case 5: LoadPoint(category + "Focus", "", properties); break;

							case 6: LoadRectangle(category + "Rectangle", "", properties); break;

							case 7: LoadMatrix(category + "Transform", "", properties); break;
						}
					}
					break;
					case XmlNodeType.EndElement:
					{
						// Ordinal 1 is the brush's own closing tag, which ends the read with the
						// reader positioned on it.
						if (ordinal == 1) return;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Builds a brush from the keys LoadBrush stored, and returns null when no category.Type
		/// key exists.
		/// </summary>
		private Brush GetBrush(string category, PropertyCollection properties)
		{
			category += ".";

			if (properties.ContainsKey(category + "Type") == true)
			{
				string str_type = properties.GetValue(category + "Type", "SolidColor");
				BrushType type = (BrushType)Enum.Parse(typeof(BrushType), str_type);

				switch (type)
				{
					case BrushType.SolidColor:
					{
						Color color = properties.GetValue(category + "Color", Colors.Black);
						// A predefined brush matching the color's string form is returned first;
						// otherwise an equal brush already held in _brushes is reused, and a new
						// one is stored as both key and value.
						Brush solid = Brushes.GetBrush(color.ToString());
						if (solid != null) return solid;

						solid = new SolidColorBrush(color);
						if (_brushes.ContainsKey(solid) == true) return _brushes[solid];
						_brushes.Add(solid, solid);
						return solid;
					}
					case BrushType.LinearGradient:
					{
						float angle = properties.GetValue(category + "Angle", 0F);

						// When a blend was loaded it takes over from StartColor and EndColor.
						ColorBlend blend = (ColorBlend)properties.GetValue(category + "Blend", (object)null);
						if (blend == null)
						{
							Color start = properties.GetValue(category + "StartColor", Colors.Black);
							Color end = properties.GetValue(category + "EndColor", Colors.Black);
							return new LinearGradientBrush(start, end, angle);
						}
						return new LinearGradientBrush(blend, angle);
					}
					case BrushType.LinearGradientDirect:
					{
						ColorBlend blend = (ColorBlend)properties.GetValue(category + "Blend", (object)null);
						// Without a blend this case breaks out of the switch and the method
						// returns null; RadialGradientDirect behaves the same way.
						if (blend != null)
						{
							Rectangle rectangle = GetRectangle(category + "Rectangle", properties);
							Matrix transform = GetMatrix(category + "Transform", properties);
							return new LinearGradientDirectBrush(blend, rectangle, transform);
						}
					}
					break;
					case BrushType.RadialGradient:
					{
						float angle = properties.GetValue(category + "Angle", 0F);
						Point center = GetPoint(category + "Center", properties);
						Point radius = GetPoint(category + "Radius", properties);
						Point focus = GetPoint(category + "Focus", properties);

						ColorBlend blend = (ColorBlend)properties.GetValue(category + "Blend", (object)null);
						if (blend == null)
						{
							Color start = properties.GetValue(category + "StartColor", Colors.Black);
							Color end = properties.GetValue(category + "EndColor", Colors.Black);
							return new RadialGradientBrush(start, end, angle, center, radius, focus);
						}
						return new RadialGradientBrush(blend, angle, center, radius, focus);
					}
					case BrushType.RadialGradientDirect:
					{
						ColorBlend blend = (ColorBlend)properties.GetValue(category + "Blend", (object)null);
						if (blend != null)
						{
							Point center = GetPoint(category + "Center", properties);
							Point radius = GetPoint(category + "Radius", properties);
							Point focus = GetPoint(category + "Focus", properties);

							Matrix transform = GetMatrix(category + "Transform", properties);
							return new RadialGradientDirectBrush(blend, center, radius, focus, transform);
						}
					}
					break;
					case BrushType.Texture:
					{
						string source = properties.GetValue(category + "Source", (string)null);
						// GetImage receives the Source value as stored, which is null when no
						// Source was read.
						Graphics.Image image = GetImage(source);
						float angle = properties.GetValue(category + "Angle", 0F);
						float scale = properties.GetValue(category + "Scale", 1F);
						Point offset = GetPoint(category + "Offset", properties);
						return new TextureBrush(image, angle, scale, offset);
					}
					case BrushType.TextureDirect:
					{
						string source = properties.GetValue(category + "Source", (string)null);
						Graphics.Image image = GetImage(source);
						Matrix transform = GetMatrix(category + "Transform", properties);
						return new TextureDirectBrush(image, transform);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Reads the entries of a Blend element in document order; an empty Blend element yields
		/// null, so GetBrush falls back to StartColor and EndColor.
		/// </summary>
		private ColorBlend LoadBlend()
		{
			if (_reader.IsEmptyElement == true) return null;
			ColorBlend blend = new ColorBlend();

			while (Next() == true)
			{
				if (_blendSymbols.ContainsKey(_reader.Name) == false) continue;
				short ordinal = _blendSymbols[_reader.Name];

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element:
					{
						// Each entry element adds one color at its offset; other known names
						// matter only for the closing tag.
						if (ordinal == 2) LoadBlendEntry(blend);
					}
					break;
					case XmlNodeType.EndElement:
					{
						if (ordinal == 1) return blend;
					}
					break;
				}
			}
			// Reached only when the input ends before the closing Blend tag; the entries read so
			// far are kept.
			return blend;
		}

		private void LoadBlendEntry(ColorBlend blend)
		{
			// Color defaults to black and Offset to 0 when the attribute is missing.
			Color color = GetAttribute("Color", Colors.Black);
			float offset = GetAttribute("Offset", 0F);
			blend.Add(color, offset);
		}

		/// <summary>
		/// Reads the compact pen form, whose positional values are color, width, style, cap, join
		/// and miter limit, storing as many as are given and ignoring any beyond six. For example
		/// three values set Color, Width and Style and return at count 3, leaving Cap, Join and
		/// MiterLimit to earlier keys or GetPen's defaults.
		/// </summary>
		private void LoadPen(string category, PropertyCollection properties, string[] values)
		{
			if (values == null) return;
			int count = values.Length;
			if (count == 0) return;

			category += ".";
			properties.SetValue(category + "Color", Color.Parse(values[0]));
			if (count == 1) return;

			// Width goes through Converter.ToPoints; Style, Cap and Join are stored as strings and
			// become enum values only in GetPen.
			properties.SetValue(category + "Width", Converter.ToPoints(values[1]));
			if (count == 2) return;

			properties.SetValue(category + "Style", values[2]);
			if (count == 3) return;

			properties.SetValue(category + "Cap", values[3]);
			if (count == 4) return;

			properties.SetValue(category + "Join", values[4]);
			if (count == 5) return;

			properties.SetValue(category + "MiterLimit", Convert.ToSingle(values[5], Converter.NumberFormatInfo));
		}

		/// <summary>
		/// Reads dotted pen attributes; only attributes that are present are stored, so keys set by
		/// the compact form or by earlier calls survive when an attribute is absent.
		/// </summary>
		private void LoadPen(string category, string path, PropertyCollection properties)
		{
			category += ".";
			if (path != "") path += ".";

			if (ContainsAttribute(path + "Color") == true)
				properties.SetValue(category + "Color", GetAttribute(path + "Color", Colors.Black));
			if (ContainsAttribute(path + "Width") == true)
				properties.SetValue(category + "Width", GetAttribute(path + "Width", 1F));
			if (ContainsAttribute(path + "Style") == true)
				properties.SetValue(category + "Style", GetAttribute(path + "Style", "Solid"));
			if (ContainsAttribute(path + "Cap") == true)
				properties.SetValue(category + "Cap", GetAttribute(path + "Cap", "Flat"));
			if (ContainsAttribute(path + "Join") == true)
				properties.SetValue(category + "Join", GetAttribute(path + "Join", "Miter"));
			if (ContainsAttribute(path + "MiterLimit") == true)
				properties.SetValue(category + "MiterLimit", GetAttribute(path + "MiterLimit", 10F));
		}

		/// <summary>
		/// Any one pen key is enough to build a pen; missing parts default to black, width 1,
		/// Solid, Flat, Miter and a miter limit of 10. For example a lone Width of 2 gives a black
		/// solid pen of width 2.
		/// </summary>
		private Pen GetPen(string category, PropertyCollection properties)
		{
			category += ".";

			if (properties.ContainsKey(category + "Color") == true
				|| properties.ContainsKey(category + "Width") == true
				|| properties.ContainsKey(category + "Style") == true
				|| properties.ContainsKey(category + "Cap") == true
				|| properties.ContainsKey(category + "Join") == true
				|| properties.ContainsKey(category + "MiterLimit") == true)
			{
				Color color = properties.GetValue(category + "Color", Colors.Black);
				float width = properties.GetValue(category + "Width", 1F);
				// Enum.Parse throws ArgumentException for a Style, Cap or Join name that is not a
				// member of its enum.
				DashStyle style = (DashStyle)Enum.Parse(typeof(DashStyle), properties.GetValue(category + "Style", "Solid"));
				LineCap cap = (LineCap)Enum.Parse(typeof(LineCap), properties.GetValue(category + "Cap", "Flat"));
				LineJoin join = (LineJoin)Enum.Parse(typeof(LineJoin), properties.GetValue(category + "Join", "Miter"));
				float miterLimit = properties.GetValue(category + "MiterLimit", 10F);
				Pen pen = new Pen(color, width, style, cap, join, miterLimit);
				// An equal pen already held in _pens is returned, so pens built from equal values
				// share one instance.
				if (_pens.ContainsKey(pen) == true) return _pens[pen];

				_pens.Add(pen, pen);
				return pen;
			}
			return null;
		}
#endregion

#region Report
		/// <summary>
		/// Adds each Bookmark child to the report's top-level bookmarks until the closing tag with
		/// ordinal 1.
		/// </summary>
		private void LoadBookmarks()
		{
			if (_reader.IsEmptyElement == true) return;

			while (Next() == true)
			{
				if (_bookmarksSymbols.ContainsKey(_reader.Name) == false) continue;
				short ordinal = _bookmarksSymbols[_reader.Name];

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element:
					{
						if (ordinal == 2) LoadBookmark(_report.Bookmarks);
					}
					break;
					case XmlNodeType.EndElement:
					{
						if (ordinal == 1) return;
					}
					break;
				}
			}
		}
		/// <summary>
		/// Reads one bookmark and, recursively, its nested bookmarks into its Content collection.
		/// </summary>
		private void LoadBookmark(Bookmarks.BookmarkCollection bookmarks)
		{
			string reference = GetAttribute("Reference", (string)null);
			string caption = GetAttribute("Caption", (string)null);
			// A bookmark lacking Reference or Caption is dropped together with its whole subtree:
			// the loop reads on to the end tag at the element's own depth, so nested bookmarks are
			// not added either.
			if (reference == null || caption == null)
			{
				if (_reader.IsEmptyElement == false)
				{
					int depth = _reader.Depth;
					while (Next() == true && (_reader.NodeType != XmlNodeType.EndElement || _reader.Depth != depth)) { }
				}
				return;
			}

			// Opened defaults to true when the attribute is absent.
			bool opened = GetAttribute("Opened", true);

			Bookmarks.Bookmark bookmark = new Bookmarks.Bookmark(reference, caption, opened);
			bookmarks.Add(bookmark);

			// An empty element produces no end tag, so the method returns before the loop could
			// consume nodes that belong to the parent.
			if (_reader.IsEmptyElement == true) return;

			while (Next() == true)
			{
				// Nested calls consume their own end tags, so the first Bookmark end tag seen here
				// closes this element.
				if (_reader.Name != "Bookmark") continue;

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element: LoadBookmark(bookmark.Content); break;
					case XmlNodeType.EndElement: return;
				}
			}
		}
#endregion

#region Nodes
		/// <summary>
		/// Fills _group with child elements; with no _group set, the Body element is not read and
		/// the reader stays on it.
		/// </summary>
		private void LoadBody()
		{
			if (_group == null) return;
			if (_reader.IsEmptyElement == true) return;

			while (Next() == true)
			{
				if (_bodySymbols.ContainsKey(_reader.Name) == false) continue;
				short ordinal = _bodySymbols[_reader.Name];

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element:
					{
						switch (ordinal)
						{
							// Each element type is added to the group first and the returned
							// interface is then filled by its loader; Image and Metafile read
							// Source and PageReference reads Reference from the current element
							// before the add.
							case 2: LoadText(_group.AddText()); break;
							case 3: LoadImage(_group.AddImage(GetImage(GetAttribute("Source", (string)null)))); break;
							case 4: LoadGroup(_group.AddGroup()); break;
							case 5: LoadGrid(_group.AddGrid()); break;
							case 6: LoadList(_group.AddList()); break;
							case 7: LoadTree(_group.AddTree()); break;
							case 8: LoadFlow(_group.AddFlow()); break;
							case 9: LoadSite(_group.AddSite()); break;
							case 10: LoadCanvas(_group.AddCanvas()); break;
							case 11: LoadPageNumber(_group.AddPageNumber()); break;
							case 12: LoadPageReference(_group.AddPageReference(GetAttribute("Reference", (string)null))); break;
							// A page break has no loader and reads no attributes.
							case 13: _group.AddPageBreak(); break;
							case 14: LoadMetafile(_group.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)))); break;
                            case 15: LoadFrame(_group.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null))); break;
                        }
					}
					break;
					case XmlNodeType.EndElement:
					{
						if (ordinal == 1) return;
					}
					break;
				}
			}
		}
#endregion

#region Sections
		/// <summary>
		/// Adds one section per Section child, in document order.
		/// </summary>
		private void LoadSections()
		{
			if (_reader.IsEmptyElement == true) return;

			while (Next() == true)
			{
				if (_sectionsSymbols.ContainsKey(_reader.Name) == false) continue;
				short ordinal = _sectionsSymbols[_reader.Name];

				switch (_reader.NodeType)
				{
					case XmlNodeType.Element:
					{
						if (ordinal == 2) LoadSection();
					}
					break;
					case XmlNodeType.EndElement:
					{
						if (ordinal == 1) return;
					}
					break;
				}
			}
		}
		/// <summary>
		/// The section is added to the report before any of its values are read, so it stays in the
		/// report even when reading stops early.
		/// </summary>
		private void LoadSection()
		{
			// Load Default Values
			ISection section = _report.AddSection();
			// Flip keeps the section's current value when absent; Orientation defaults to Portrait
			// and Enum.Parse throws on an unknown name.
			section.Flip = GetAttribute("Flip", section.Flip);
			section.Orientation = (Orientation)Enum.Parse(typeof(Orientation), GetAttribute("Orientation", "Portrait"));

			// Load Inline Values
			PropertyCollection prop = new PropertyCollection();
			// Each layout part is gathered into prop in three steps: the compact attribute, then
			// dotted attributes such as Size.Width, then a child element in the loop below; later
			// steps overwrite earlier keys.
			LoadPageSize("Size", prop, Converter.Split(GetAttribute("Size", (string)null)));
			LoadPageSize("Size", "Size", prop);

			LoadAlignment("Alignment", prop, Converter.Split(GetAttribute("Alignment", (string)null)));
			LoadAlignment("Alignment", "Alignment", prop);

			// Borders and Background split their compact form on ';' rather than on
			// Converter.Split's default separator.
			LoadBorders("Borders", prop, Converter.Split(GetAttribute("Borders", (string)null), ';'));
			LoadBorders("Borders", "Borders", prop);

			LoadSpacings("Spacings", prop, Converter.Split(GetAttribute("Spacings", (string)null)));
			LoadSpacings("Spacings", "Spacings", prop);

			LoadPaddings("Paddings", prop, Converter.Split(GetAttribute("Paddings", (string)null)));
			LoadPaddings("Paddings", "Paddings", prop);

			LoadBackground("Background", prop, Converter.Split(GetAttribute("Background", (string)null), ';'));
			LoadBackground("Background", "Background", prop);

			// Load Child Values
			if (_reader.IsEmptyElement == false)
			{
				bool next = true;
				while (next == true)
				{
					// If the input ends before the section's closing tag, the method returns here
					// without applying any of the gathered layout values.
					if (Next() == false) return;
					if (_sectionSymbols.ContainsKey(_reader.Name) == false) continue;
					short ordinal = _sectionSymbols[_reader.Name];

					switch (_reader.NodeType)
					{
						case XmlNodeType.Element:
						{
							switch (ordinal)
							{
								case 2: LoadPageSize("Size", "", prop); break;
								case 3: LoadAlignment("Alignment", "", prop); break;
								case 4: LoadBorders("Borders", "", prop); break;
								case 5: LoadSpacings("Spacings", "", prop); break;
								case 6: LoadPaddings("Paddings", "", prop); break;
								case 7: LoadBackground("Background", "", prop); break;

								// Headers, footers, watermarks and decorations are added to the
								// section and filled by their own loaders, like the body elements
								// that follow.
								case 8: LoadHeader(section.AddHeader()); break;
								case 9: LoadFooter(section.AddFooter()); break;
								case 10: LoadWatermark(section.AddWatermark()); break;
								case 11: LoadDecoration(section.AddDecoration()); break;

								case 12: LoadText(section.AddText()); break;
								case 13: LoadImage(section.AddImage(GetImage(GetAttribute("Source", (string)null)))); break;
								case 14: LoadGroup(section.AddGroup()); break;
								case 15: LoadGrid(section.AddGrid()); break;
								case 16: LoadList(section.AddList()); break;
								case 17: LoadTree(section.AddTree()); break;
								case 18: LoadFlow(section.AddFlow()); break;
								case 19: LoadSite(section.AddSite()); break;
								case 20: LoadCanvas(section.AddCanvas()); break;
								case 21: LoadPageNumber(section.AddPageNumber()); break;
								case 22: LoadPageReference(section.AddPageReference(GetAttribute("Reference", (string)null))); break;
								case 23: section.AddPageBreak(); break;
								case 24: LoadMetafile(section.AddMetafile(GetMetafile(GetAttribute("Source", (string)null)))); break;
                                case 25: LoadFrame(section.AddFrame(GetAttribute("FactoryId", (string)null), GetAttribute("ExtensionId", (string)null))); break;
                                }
						}
						break;
						case XmlNodeType.EndElement:
						{
							// The closing Section tag stops the loop so the gathered values are
							// applied below.
							if (ordinal == 1) next = false;
						}
						break;
					}
				}
			}

			// Each getter returns null when none of its keys was set, so the section keeps its
			// existing value for that part.
			PageSize size = GetPageSize("Size", prop);
			Alignment alignment = GetAlignment("Alignment", prop);
			Borders borders = GetBorders("Borders", prop);
			Spacings spacings = GetSpacings("Spacings", prop);
			Paddings paddings = GetPaddings("Paddings", prop);
			Background background = GetBackground("Background", prop);

			// Apply Values
			if (size != null) section.Size = size;
			if (alignment != null) section.Alignment = alignment;
			if (borders != null) section.Borders = borders;
			if (spacings != null) section.Spacings = spacings;
			if (paddings != null) section.Paddings = paddings;
			if (background != null) section.Background = background;
		}

		/// <summary>
		/// One value names a standard size looked up by PageSize.GetSize, and a name it does not
		/// know leaves properties unchanged; two values are width and height converted by
		/// Converter.ToPoints; three or more are ignored.
		/// </summary>
		private void LoadPageSize(string category, PropertyCollection properties, string[] values)
		{
			if (values == null || values.Length == 0) return;
			category += ".";

			int count = values.Length;
			switch (count)
			{
				case 1:
				{
					PageSize size = PageSize.GetSize(values[0]);
					if (size == null) return;

					properties.SetValue(category + "Width", size.Width);
					properties.SetValue(category + "Height", size.Height);
				}
				break;
				case 2:
				{
					properties.SetValue(category + "Width", Converter.ToPoints(values[0]));
					properties.SetValue(category + "Height", Converter.ToPoints(values[1]));
				}
				break;
				default:
				return;
			}
		}
		private void LoadPageSize(string category, string path, PropertyCollection properties)
		{
			category += ".";
			if (path != "") path += ".";

			// Only attributes that are present are stored; the Letter defaults take effect through
			// GetPageSize.
			if (ContainsAttribute(path + "Width") == true) properties.SetValue(category + "Width", GetAttribute(path + "Width", PageSize.Letter.Width));
			if (ContainsAttribute(path + "Height") == true) properties.SetValue(category + "Height", GetAttribute(path + "Height", PageSize.Letter.Height));
		}
		private PageSize GetPageSize(string category, PropertyCollection properties)
		{
			category += ".";

			if (properties.ContainsKey(category + "Width") == true || properties.ContainsKey(category + "Height") == true)
			{
				// A size with only one key set takes the other side from Letter; for example a
				// stored Width of 500 alone gives PageSize(500, PageSize.Letter.Height).
				float width = properties.GetValue(category + "Width", PageSize.Letter.Width);
				float height = properties.GetValue(category + "Height", PageSize.Letter.Height);
				return new PageSize(width, height);
			}

			return null;
		}
#endregion
	}
}
