/*
 * Builds the static name-to-code tables that the Reader's loaders use to dispatch on XML element
 * names, and defines the two instance constructors. Each table belongs to one element kind. Code 1
 * is the element's own name, which a loader checks on an end tag to know its element is finished.
 * The other codes choose which child loader a switch calls, and a name missing from a table is
 * skipped by the loaders that consult it. Instances hold the target report, an optional group, and
 * a decompression engine used when reading embedded extension data.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

using Obmevel.Utils;
using Obmevel.Utils.Inflater;

namespace Obmevel.Report.IO {
	/// <summary>
	/// Manages internal representation of a report
	/// </summary>
	internal partial class Reader {
		/// <summary>
		/// The static constructor runs once, before Reader is first used. Every entry goes through
		/// Dictionary.Add, so a duplicate key in any table throws ArgumentException here; that
		/// surfaces as a TypeInitializationException and makes Reader unusable. Keys use the
		/// default string comparer, which is ordinal and case-sensitive, so "arial" does not match
		/// "Arial". The capacity arguments are only initial sizes and do not limit a table. For
		/// example, _sectionSymbols is created with 30 and holds 25 entries.
		/// </summary>
		static Reader() {
			// Resource Font Names

			_resourceFonts = new Dictionary<string, short>(30);
			_resourceFonts.Add("Arial", 1);
			_resourceFonts.Add("ArialBold", 2);
			_resourceFonts.Add("ArialBoldItalic", 3);
			_resourceFonts.Add("ArialItalic", 4);
			_resourceFonts.Add("CourierNew", 5);
			_resourceFonts.Add("CourierNewBold", 6);
			_resourceFonts.Add("CourierNewBoldItalic", 7);
			_resourceFonts.Add("CourierNewItalic", 8);
			_resourceFonts.Add("Garamond", 9);
			_resourceFonts.Add("GaramondBold", 10);
			_resourceFonts.Add("GaramondItalic", 11);
			_resourceFonts.Add("Impact", 12);
			_resourceFonts.Add("MonotypeCorsiva", 13);
			_resourceFonts.Add("SansSerif", 14);
			_resourceFonts.Add("Symbol", 15);
			_resourceFonts.Add("Tahoma", 16);
			_resourceFonts.Add("TahomaBold", 17);
			_resourceFonts.Add("TimesNewRoman", 18);
			_resourceFonts.Add("TimesNewRomanBold", 19);
			_resourceFonts.Add("TimesNewRomanBoldItalic", 20);
			_resourceFonts.Add("TimesNewRomanItalic", 21);
			_resourceFonts.Add("Verdana", 22);
			_resourceFonts.Add("VerdanaBold", 23);
			_resourceFonts.Add("VerdanaBoldItalic", 24);
			_resourceFonts.Add("VerdanaItalic", 25);
			_resourceFonts.Add("Webdings", 26);
			_resourceFonts.Add("Wingding", 27);

			// Symbols

			_reportSymbols = new Dictionary<string, short>(10);
			_reportSymbols.Add("Report", 1);
			_reportSymbols.Add("Info", 2);
			_reportSymbols.Add("Preferences", 3);
			_reportSymbols.Add("Resources", 4);
			_reportSymbols.Add("Styles", 5);
			_reportSymbols.Add("Bookmarks", 6);
			_reportSymbols.Add("Sections", 7);

			// Uses the same scheme for a Fragment root. Its content sits under Body rather than
			// Sections, and "Resources" and "Styles" have different codes here (2 and 3) than in
			// _reportSymbols (4 and 5).
			_fragmentSymbols = new Dictionary<string, short>(5);;
			_fragmentSymbols.Add("Fragment", 1);
			_fragmentSymbols.Add("Resources", 2);
			_fragmentSymbols.Add("Styles", 3);
			_fragmentSymbols.Add("Body", 4);

			_infoSymbols = new Dictionary<string, short>(5);
			_infoSymbols.Add("Info", 1);
			_infoSymbols.Add("Property", 2);

			_preferencesSymbols = new Dictionary<string, short>(5);
			_preferencesSymbols.Add("Preferences", 1);
			_preferencesSymbols.Add("PDF", 2);
			_preferencesSymbols.Add("XPS", 3);

			// Holds the PDF preference children. Encryptor has its own table, so "Password" and
			// "Permissions" are looked up in _encryptorSymbols and not here.
			_pdfSymbols = new Dictionary<string, short>(5);
			_pdfSymbols.Add("PDF", 1);
			_pdfSymbols.Add("Info", 2);
			_pdfSymbols.Add("Viewer", 3);
			_pdfSymbols.Add("Encryptor", 4);

			_encryptorSymbols = new Dictionary<string, short>(5);
			_encryptorSymbols.Add("Encryptor", 1);
			_encryptorSymbols.Add("Password", 2);
			_encryptorSymbols.Add("Permissions", 3);

			_xpsSymbols = new Dictionary<string, short>(5);
			_xpsSymbols.Add("XPS", 1);
			_xpsSymbols.Add("Info", 2);

			_resourcesSymbols = new Dictionary<string, short>(5);
			_resourcesSymbols.Add("Resources", 1);
			_resourcesSymbols.Add("Font", 2);
			_resourcesSymbols.Add("Image", 3);
			_resourcesSymbols.Add("Metafile", 4);

			_stylesSymbols = new Dictionary<string, short>(5);
			_stylesSymbols.Add("Styles", 1);
			_stylesSymbols.Add("Style", 2);

			_styleSymbols = new Dictionary<string, short>(10);
			_styleSymbols.Add("Style", 1);
			_styleSymbols.Add("Font", 2);
			_styleSymbols.Add("Brush", 3);
			_styleSymbols.Add("Highlight", 4);
			_styleSymbols.Add("Strikeout", 5);
			_styleSymbols.Add("Underline", 6);

			// "Brush", "Highlight" and "Background" all map to 1, so one brush table serves
			// elements with any of those three names. A code-1 end-tag check, as the loaders below
			// use, matches whichever of the three closes. Blend has a sub-table for its "Entry"
			// children.
			_brushSymbols = new Dictionary<string, short>(10);
			_brushSymbols.Add("Brush", 1);
			_brushSymbols.Add("Highlight", 1);
			_brushSymbols.Add("Background", 1);
			_brushSymbols.Add("Blend", 2);
			_brushSymbols.Add("Center", 3);
			_brushSymbols.Add("Radius", 4);
			_brushSymbols.Add("Focus", 5);
			_brushSymbols.Add("Rectangle", 6);
			_brushSymbols.Add("Transform", 7);
			_brushSymbols.Add("Drawing", 8);

			_blendSymbols = new Dictionary<string, short>(5);
			_blendSymbols.Add("Blend", 1);
			_blendSymbols.Add("Entry", 2);

			_bookmarksSymbols = new Dictionary<string, short>(5);
			_bookmarksSymbols.Add("Bookmarks", 1);
			_bookmarksSymbols.Add("Bookmark", 2);

			
			// Lists the content elements allowed directly in a Body. The same names appear in the
			// section, header, group, cell, list and tree tables, but with other codes. A code
			// therefore means something only together with the table it came from. For example,
			// "Text" is 2 here, 12 in _sectionSymbols and 7 in _groupSymbols.
			_bodySymbols = new Dictionary<string, short>(20);
			_bodySymbols.Add("Body", 1);
			_bodySymbols.Add("Text", 2);
			_bodySymbols.Add("Image", 3);
			_bodySymbols.Add("Group", 4);
			_bodySymbols.Add("Grid", 5);
			_bodySymbols.Add("List", 6);
			_bodySymbols.Add("Tree", 7);
			_bodySymbols.Add("Flow", 8);
			_bodySymbols.Add("Site", 9);
			_bodySymbols.Add("Canvas", 10);
			_bodySymbols.Add("PageNumber", 11);
			_bodySymbols.Add("PageReference", 12);
			_bodySymbols.Add("PageBreak", 13);
			_bodySymbols.Add("Metafile", 14);
			_bodySymbols.Add("Frame", 15);

			_sectionsSymbols = new Dictionary<string, short>(5);
			_sectionsSymbols.Add("Sections", 1);
			_sectionsSymbols.Add("Section", 2);

			// Codes 2 to 11 are section layout and the four page parts: Header, Footer, Watermark
			// and Decoration. Codes 12 to 25 repeat the Body content list shifted by 10, so
			// "Frame" is 25 here and 15 in _bodySymbols.
			_sectionSymbols = new Dictionary<string, short>(30);
			_sectionSymbols.Add("Section", 1);
			_sectionSymbols.Add("Size", 2);
			_sectionSymbols.Add("Alignment", 3);
			_sectionSymbols.Add("Borders", 4);
			_sectionSymbols.Add("Spacings", 5);
			_sectionSymbols.Add("Paddings", 6);
			_sectionSymbols.Add("Background", 7);
			_sectionSymbols.Add("Header", 8);
			_sectionSymbols.Add("Footer", 9);
			_sectionSymbols.Add("Watermark", 10);
			_sectionSymbols.Add("Decoration", 11);
			_sectionSymbols.Add("Text", 12);
			_sectionSymbols.Add("Image", 13);
			_sectionSymbols.Add("Group", 14);
			_sectionSymbols.Add("Grid", 15);
			_sectionSymbols.Add("List", 16);
			_sectionSymbols.Add("Tree", 17);
			_sectionSymbols.Add("Flow", 18);
			_sectionSymbols.Add("Site", 19);
			_sectionSymbols.Add("Canvas", 20);
			_sectionSymbols.Add("PageNumber", 21);
			_sectionSymbols.Add("PageReference", 22);
			_sectionSymbols.Add("PageBreak", 23);
			_sectionSymbols.Add("Metafile", 24);
			_sectionSymbols.Add("Frame", 25);

			// The header, footer, watermark and decoration tables give their children identical
			// codes 2 to 23. This lets LoadHeader, LoadFooter, LoadWatermark and LoadDecoration
			// use the same case numbers. Adding a child to one of them means keeping all four
			// tables and all four switches aligned. Codes 13 to 21 are shapes, which the body
			// table does not list, and "PageBreak" is absent from these four tables.
			_headerSymbols = new Dictionary<string, short>(25);
			_headerSymbols.Add("Header", 1);
			_headerSymbols.Add("Text", 2);
			_headerSymbols.Add("Image", 3);
			_headerSymbols.Add("Group", 4);
			_headerSymbols.Add("Grid", 5);
			_headerSymbols.Add("List", 6);
			_headerSymbols.Add("Tree", 7);
			_headerSymbols.Add("Flow", 8);
			_headerSymbols.Add("Site", 9);
			_headerSymbols.Add("Canvas", 10);
			_headerSymbols.Add("PageNumber", 11);
			_headerSymbols.Add("PageReference", 12);
			_headerSymbols.Add("Label", 13);
			_headerSymbols.Add("Line", 14);
			_headerSymbols.Add("Polyline", 15);
			_headerSymbols.Add("Polygon", 16);
			_headerSymbols.Add("Rectangle", 17);
			_headerSymbols.Add("Ellipse", 18);
			_headerSymbols.Add("Arc", 19);
			_headerSymbols.Add("Pie", 20);
			_headerSymbols.Add("Path", 21);
			_headerSymbols.Add("Metafile", 22);
			_headerSymbols.Add("Frame", 23);

			// Uses the same codes as _headerSymbols, with "Footer" as code 1.
			_footerSymbols = new Dictionary<string, short>(25);
			_footerSymbols.Add("Footer", 1);
			_footerSymbols.Add("Text", 2);
			_footerSymbols.Add("Image", 3);
			_footerSymbols.Add("Group", 4);
			_footerSymbols.Add("Grid", 5);
			_footerSymbols.Add("List", 6);
			_footerSymbols.Add("Tree", 7);
			_footerSymbols.Add("Flow", 8);
			_footerSymbols.Add("Site", 9);
			_footerSymbols.Add("Canvas", 10);
			_footerSymbols.Add("PageNumber", 11);
			_footerSymbols.Add("PageReference", 12);
			_footerSymbols.Add("Label", 13);
			_footerSymbols.Add("Line", 14);
			_footerSymbols.Add("Polyline", 15);
			_footerSymbols.Add("Polygon", 16);
			_footerSymbols.Add("Rectangle", 17);
			_footerSymbols.Add("Ellipse", 18);
			_footerSymbols.Add("Arc", 19);
			_footerSymbols.Add("Pie", 20);
			_footerSymbols.Add("Path", 21);
			_footerSymbols.Add("Metafile", 22);
			_footerSymbols.Add("Frame", 23);

			// Uses the same codes as _headerSymbols, with "Watermark" as code 1.
			_watermarkSymbols = new Dictionary<string, short>(25);
			_watermarkSymbols.Add("Watermark", 1);
			_watermarkSymbols.Add("Text", 2);
			_watermarkSymbols.Add("Image", 3);
			_watermarkSymbols.Add("Group", 4);
			_watermarkSymbols.Add("Grid", 5);
			_watermarkSymbols.Add("List", 6);
			_watermarkSymbols.Add("Tree", 7);
			_watermarkSymbols.Add("Flow", 8);
			_watermarkSymbols.Add("Site", 9);
			_watermarkSymbols.Add("Canvas", 10);
			_watermarkSymbols.Add("PageNumber", 11);
			_watermarkSymbols.Add("PageReference", 12);
			_watermarkSymbols.Add("Label", 13);
			_watermarkSymbols.Add("Line", 14);
			_watermarkSymbols.Add("Polyline", 15);
			_watermarkSymbols.Add("Polygon", 16);
			_watermarkSymbols.Add("Rectangle", 17);
			_watermarkSymbols.Add("Ellipse", 18);
			_watermarkSymbols.Add("Arc", 19);
			_watermarkSymbols.Add("Pie", 20);
			_watermarkSymbols.Add("Path", 21);
			_watermarkSymbols.Add("Metafile", 22);
			_watermarkSymbols.Add("Frame", 23);

			// Uses the same codes as _headerSymbols, with "Decoration" as code 1.
			_decorationSymbols = new Dictionary<string, short>(25);
			_decorationSymbols.Add("Decoration", 1);
			_decorationSymbols.Add("Text", 2);
			_decorationSymbols.Add("Image", 3);
			_decorationSymbols.Add("Group", 4);
			_decorationSymbols.Add("Grid", 5);
			_decorationSymbols.Add("List", 6);
			_decorationSymbols.Add("Tree", 7);
			_decorationSymbols.Add("Flow", 8);
			_decorationSymbols.Add("Site", 9);
			_decorationSymbols.Add("Canvas", 10);
			_decorationSymbols.Add("PageNumber", 11);
			_decorationSymbols.Add("PageReference", 12);
			_decorationSymbols.Add("Label", 13);
			_decorationSymbols.Add("Line", 14);
			_decorationSymbols.Add("Polyline", 15);
			_decorationSymbols.Add("Polygon", 16);
			_decorationSymbols.Add("Rectangle", 17);
			_decorationSymbols.Add("Ellipse", 18);
			_decorationSymbols.Add("Arc", 19);
			_decorationSymbols.Add("Pie", 20);
			_decorationSymbols.Add("Path", 21);
			_decorationSymbols.Add("Metafile", 22);
			_decorationSymbols.Add("Frame", 23);

			// Lists the inline children of Text. Link and Block have their own tables because each
			// can contain the other. Neither of those tables lists "Spacings", so a Spacings
			// element is handled only directly under Text.
			_textSymbols = new Dictionary<string, short>(10);
			_textSymbols.Add("Text", 1);
			_textSymbols.Add("Spacings", 2);
			_textSymbols.Add("Link", 3);
			_textSymbols.Add("Block", 4);
			_textSymbols.Add("MergeCode", 5);
			_textSymbols.Add("DateTime", 6);
			_textSymbols.Add("Injector", 7);

			// "Link" is 1 and "Block" is 2 here, but the order is swapped in _textBlockSymbols.
			// LoadTextLink and LoadTextBlock each switch on their own table's numbers.
			_textLinkSymbols = new Dictionary<string, short>(10);
			_textLinkSymbols.Add("Link", 1);
			_textLinkSymbols.Add("Block", 2);
			_textLinkSymbols.Add("MergeCode", 3);
			_textLinkSymbols.Add("DateTime", 4);
			_textLinkSymbols.Add("Injector", 5);

			_textBlockSymbols = new Dictionary<string, short>(10);
			_textBlockSymbols.Add("Block", 1);
			_textBlockSymbols.Add("Link", 2);
			_textBlockSymbols.Add("MergeCode", 3);
			_textBlockSymbols.Add("DateTime", 4);
			_textBlockSymbols.Add("Injector", 5);

			// Image, Metafile and Frame each accept Spacings as code 2 under their own code 1.
			// Frame also accepts "Data" (3), whose content LoadExtensionData decodes.
			_imageSymbols = new Dictionary<string, short>(5);
			_imageSymbols.Add("Image", 1);
			_imageSymbols.Add("Spacings", 2);

			_metafileSymbols = new Dictionary<string, short>(5);
			_metafileSymbols.Add("Metafile", 1);
			_metafileSymbols.Add("Spacings", 2);

			_frameSymbols = new Dictionary<string, short>(5);
			_frameSymbols.Add("Frame", 1);
			_frameSymbols.Add("Spacings", 2);
			_frameSymbols.Add("Data", 3);

			// Group adds "Alignment", "Borders", "Paddings" and "Background" before its content
			// codes. It also lists "Injector" (18), which the body and section tables do not.
			_groupSymbols = new Dictionary<string, short>(25);
			_groupSymbols.Add("Group", 1);
			_groupSymbols.Add("Alignment", 2);
			_groupSymbols.Add("Borders", 3);
			_groupSymbols.Add("Spacings", 4);
			_groupSymbols.Add("Paddings", 5);
			_groupSymbols.Add("Background", 6);
			_groupSymbols.Add("Text", 7);
			_groupSymbols.Add("Image", 8);
			_groupSymbols.Add("Grid", 9);
			_groupSymbols.Add("List", 10);
			_groupSymbols.Add("Tree", 11);
			_groupSymbols.Add("Flow", 12);
			_groupSymbols.Add("Site", 13);
			_groupSymbols.Add("Canvas", 14);
			_groupSymbols.Add("PageNumber", 15);
			_groupSymbols.Add("PageReference", 16);
			_groupSymbols.Add("PageBreak", 17);
			_groupSymbols.Add("Injector", 18);
			_groupSymbols.Add("Metafile", 19);
			_groupSymbols.Add("Frame", 20);

			// The grid's "Header" and "Footer" are row containers, as _gridHeaderSymbols and
			// _gridFooterSymbols hold only "Row". They are separate from the page header and
			// footer in _headerSymbols despite the shared element names.
			_gridSymbols = new Dictionary<string, short>(10);;
			_gridSymbols.Add("Grid", 1);
			_gridSymbols.Add("Borders", 2);
			_gridSymbols.Add("Spacings", 3);
			_gridSymbols.Add("Paddings", 4);
			_gridSymbols.Add("Background", 5);
			_gridSymbols.Add("Column", 6);
			_gridSymbols.Add("Header", 7);
			_gridSymbols.Add("Footer", 8);
			_gridSymbols.Add("Row", 9);

			_gridColumnSymbols = new Dictionary<string, short>(5);
			_gridColumnSymbols.Add("Column", 1);
			_gridColumnSymbols.Add("Spacings", 2);

			_gridHeaderSymbols = new Dictionary<string, short>(5);
			_gridHeaderSymbols.Add("Header", 1);
			_gridHeaderSymbols.Add("Row", 2);

			_gridFooterSymbols = new Dictionary<string, short>(5);
			_gridFooterSymbols.Add("Footer", 1);
			_gridFooterSymbols.Add("Row", 2);

			// A row holds Spacings and Cells. A cell (_gridCellSymbols) has its own alignment,
			// borders, paddings and background, then the usual content codes 6 to 19.
			_gridRowSymbols = new Dictionary<string, short>(5);
			_gridRowSymbols.Add("Row", 1);
			_gridRowSymbols.Add("Spacings", 2);
			_gridRowSymbols.Add("Cell", 3);

			_gridCellSymbols = new Dictionary<string, short>(20);
			_gridCellSymbols.Add("Cell", 1);
			_gridCellSymbols.Add("Alignment", 2);
			_gridCellSymbols.Add("Borders", 3);
			_gridCellSymbols.Add("Paddings", 4);
			_gridCellSymbols.Add("Background", 5);
			_gridCellSymbols.Add("Text", 6);
			_gridCellSymbols.Add("Image", 7);
			_gridCellSymbols.Add("Group", 8);
			_gridCellSymbols.Add("Grid", 9);
			_gridCellSymbols.Add("List", 10);
			_gridCellSymbols.Add("Tree", 11);
			_gridCellSymbols.Add("Flow", 12);
			_gridCellSymbols.Add("Site", 13);
			_gridCellSymbols.Add("Canvas", 14);
			_gridCellSymbols.Add("PageNumber", 15);
			_gridCellSymbols.Add("PageReference", 16);
			_gridCellSymbols.Add("PageBreak", 17);
			_gridCellSymbols.Add("Metafile", 18);
			_gridCellSymbols.Add("Frame", 19);

			// A list has "Bullets" and "Item" children, and each Item carries content coded
			// through _listItemSymbols.
			_listSymbols = new Dictionary<string, short>(5);
			_listSymbols.Add("List", 1);
			_listSymbols.Add("Spacings", 2);
			_listSymbols.Add("Bullets", 3);
			_listSymbols.Add("Item", 4);

			_listItemSymbols = new Dictionary<string, short>(20);
			_listItemSymbols.Add("Item", 1);
			_listItemSymbols.Add("Text", 2);
			_listItemSymbols.Add("Image", 3);
			_listItemSymbols.Add("Group", 4);
			_listItemSymbols.Add("Grid", 5);
			_listItemSymbols.Add("List", 6);
			_listItemSymbols.Add("Tree", 7);
			_listItemSymbols.Add("Flow", 8);
			_listItemSymbols.Add("Site", 9);
			_listItemSymbols.Add("Canvas", 10);
			_listItemSymbols.Add("PageNumber", 11);
			_listItemSymbols.Add("PageReference", 12);
			_listItemSymbols.Add("PageBreak", 13);
			_listItemSymbols.Add("Metafile", 14);
			_listItemSymbols.Add("Frame", 15);

			// Tree content mixes direct content with "Node" (15). "Lines" (3) is a different name
			// from "Line" in the shape tables.
			_treeSymbols = new Dictionary<string, short>(20);;
			_treeSymbols.Add("Tree", 1);
			_treeSymbols.Add("Spacings", 2);
			_treeSymbols.Add("Lines", 3);
			_treeSymbols.Add("Text", 4);
			_treeSymbols.Add("Image", 5);
			_treeSymbols.Add("Group", 6);
			_treeSymbols.Add("Grid", 7);
			_treeSymbols.Add("List", 8);
			_treeSymbols.Add("Flow", 9);
			_treeSymbols.Add("Site", 10);
			_treeSymbols.Add("Canvas", 11);
			_treeSymbols.Add("PageNumber", 12);
			_treeSymbols.Add("PageReference", 13);
			_treeSymbols.Add("PageBreak", 14);
			_treeSymbols.Add("Node", 15);
			_treeSymbols.Add("Metafile", 16);
			_treeSymbols.Add("Frame", 17);

			_treeNodeSymbols = new Dictionary<string, short>(20);
			_treeNodeSymbols.Add("Node", 1);
			_treeNodeSymbols.Add("Text", 2);
			_treeNodeSymbols.Add("Image", 3);
			_treeNodeSymbols.Add("Group", 4);
			_treeNodeSymbols.Add("Grid", 5);
			_treeNodeSymbols.Add("List", 6);
			_treeNodeSymbols.Add("Tree", 7);
			_treeNodeSymbols.Add("Flow", 8);
			_treeNodeSymbols.Add("Site", 9);
			_treeNodeSymbols.Add("Canvas", 10);
			_treeNodeSymbols.Add("PageNumber", 11);
			_treeNodeSymbols.Add("PageReference", 12);
			_treeNodeSymbols.Add("PageBreak", 13);
			_treeNodeSymbols.Add("Metafile", 14);
			_treeNodeSymbols.Add("Frame", 15);

			// Flow adds "Column" (3) and "ColumnBreak" (15). Each Column takes the layout children
			// listed in _flowColumnSymbols.
			_flowSymbols = new Dictionary<string, short>(20);;
			_flowSymbols.Add("Flow", 1);
			_flowSymbols.Add("Spacings", 2);
			_flowSymbols.Add("Column", 3);
			_flowSymbols.Add("Text", 4);
			_flowSymbols.Add("Image", 5);
			_flowSymbols.Add("Group", 6);
			_flowSymbols.Add("Grid", 7);
			_flowSymbols.Add("List", 8);
			_flowSymbols.Add("Tree", 9);
			_flowSymbols.Add("Site", 10);
			_flowSymbols.Add("Canvas", 11);
			_flowSymbols.Add("PageNumber", 12);
			_flowSymbols.Add("PageReference", 13);
			_flowSymbols.Add("PageBreak", 14);
			_flowSymbols.Add("ColumnBreak", 15);
			_flowSymbols.Add("Metafile", 16);
			_flowSymbols.Add("Frame", 17);

			_flowColumnSymbols = new Dictionary<string, short>(10);
			_flowColumnSymbols.Add("Column", 1);
			_flowColumnSymbols.Add("Alignment", 2);
			_flowColumnSymbols.Add("Borders", 3);
			_flowColumnSymbols.Add("Spacings", 4);
			_flowColumnSymbols.Add("Paddings", 5);
			_flowColumnSymbols.Add("Background", 6);

			// A site is the only body-level container here besides the four page parts that
			// accepts shapes (16 to 24). It also accepts "Injector" (25).
			_siteSymbols = new Dictionary<string, short>(30);
			_siteSymbols.Add("Site", 1);
			_siteSymbols.Add("Borders", 2);
			_siteSymbols.Add("Spacings", 3);
			_siteSymbols.Add("Paddings", 4);
			_siteSymbols.Add("Background", 5);
			_siteSymbols.Add("Text", 6);
			_siteSymbols.Add("Image", 7);
			_siteSymbols.Add("Group", 8);
			_siteSymbols.Add("Grid", 9);
			_siteSymbols.Add("List", 10);
			_siteSymbols.Add("Tree", 11);
			_siteSymbols.Add("Flow", 12);
			_siteSymbols.Add("Canvas", 13);
			_siteSymbols.Add("PageNumber", 14);
			_siteSymbols.Add("PageReference", 15);
			_siteSymbols.Add("Label", 16);
			_siteSymbols.Add("Line", 17);
			_siteSymbols.Add("Polyline", 18);
			_siteSymbols.Add("Polygon", 19);
			_siteSymbols.Add("Rectangle", 20);
			_siteSymbols.Add("Ellipse", 21);
			_siteSymbols.Add("Arc", 22);
			_siteSymbols.Add("Pie", 23);
			_siteSymbols.Add("Path", 24);
			_siteSymbols.Add("Injector", 25);
			_siteSymbols.Add("Metafile", 26);
			_siteSymbols.Add("Frame", 27);

			// Holds 40 drawing commands, each its own element name. Paired operations such as
			// Font/ResetFont, SaveClip/RestoreClip, SaveState/RestoreState,
			// StartHyperlink/EndHyperlink and StartShape/EndShape are separate names rather than
			// one element with start and end tags.
			_canvasSymbols = new Dictionary<string, short>(45);
			_canvasSymbols.Add("Canvas", 1);
			_canvasSymbols.Add("Spacings", 2);

			_canvasSymbols.Add("Font", 3);
			_canvasSymbols.Add("ResetFont", 4);

			_canvasSymbols.Add("Brush", 5);
			_canvasSymbols.Add("ResetBrush", 6);

			_canvasSymbols.Add("Pen", 7);
			_canvasSymbols.Add("ResetPen", 8);

			_canvasSymbols.Add("CharSpacing", 9);
			_canvasSymbols.Add("AlternateFill", 10);

			_canvasSymbols.Add("SaveClip", 11);
			_canvasSymbols.Add("RestoreClip", 12);

			_canvasSymbols.Add("SaveState", 13);
			_canvasSymbols.Add("RestoreState", 14);

			_canvasSymbols.Add("Transform", 15);
			_canvasSymbols.Add("StartHyperlink", 16);
			_canvasSymbols.Add("EndHyperlink", 17);
			_canvasSymbols.Add("HyperlinkArea", 18);

			_canvasSymbols.Add("String", 19);
			_canvasSymbols.Add("Rectangle", 20);
			_canvasSymbols.Add("RoundRect", 21);
			_canvasSymbols.Add("Line", 22);
			_canvasSymbols.Add("Lines", 23);
			_canvasSymbols.Add("Polygon", 24);
			_canvasSymbols.Add("Ellipse", 25);
			_canvasSymbols.Add("Arc", 26);
			_canvasSymbols.Add("Pie", 27);
			_canvasSymbols.Add("Chord", 28);
			_canvasSymbols.Add("Curve", 29);
			_canvasSymbols.Add("ClosedCurve", 30);
			_canvasSymbols.Add("Bezier", 31);
			_canvasSymbols.Add("Beziers", 32);

			_canvasSymbols.Add("StartShape", 33);
			_canvasSymbols.Add("MoveTo", 34);
			_canvasSymbols.Add("LineTo", 35);
			_canvasSymbols.Add("CurveTo", 36);
			_canvasSymbols.Add("ClosePath", 37);
			_canvasSymbols.Add("EndShape", 38);

			_canvasSymbols.Add("Image", 39);
			_canvasSymbols.Add("Injector", 40);

			_pageNumberSymbols = new Dictionary<string, short>(5);
			_pageNumberSymbols.Add("PageNumber", 1);
			_pageNumberSymbols.Add("Spacings", 2);

			_pageReferenceSymbols = new Dictionary<string, short>(5);
			_pageReferenceSymbols.Add("PageReference", 1);
			_pageReferenceSymbols.Add("Spacings", 2);

			// Each shape table lists only the drawing attributes that shape takes. Line, Polyline
			// and Arc have a Pen only. Polygon, Rectangle, Ellipse and Pie add a Brush, and Label
			// has a Font and a Brush.
			_labelSymbols = new Dictionary<string, short>(5);
			_labelSymbols.Add("Label", 1);
			_labelSymbols.Add("Font", 2);
			_labelSymbols.Add("Brush", 3);

			_lineSymbols = new Dictionary<string, short>(5);
			_lineSymbols.Add("Line", 1);
			_lineSymbols.Add("Pen", 2);

			_polylineSymbols = new Dictionary<string, short>(5);
			_polylineSymbols.Add("Polyline", 1);
			_polylineSymbols.Add("Pen", 2);

			_polygonSymbols = new Dictionary<string, short>(5);
			_polygonSymbols.Add("Polygon", 1);
			_polygonSymbols.Add("Pen", 2);
			_polygonSymbols.Add("Brush", 3);

			_rectangleSymbols = new Dictionary<string, short>(5);
			_rectangleSymbols.Add("Rectangle", 1);
			_rectangleSymbols.Add("Pen", 2);
			_rectangleSymbols.Add("Brush", 3);

			_ellipseSymbols = new Dictionary<string, short>(5);
			_ellipseSymbols.Add("Ellipse", 1);
			_ellipseSymbols.Add("Pen", 2);
			_ellipseSymbols.Add("Brush", 3);

			_arcSymbols = new Dictionary<string, short>(5);
			_arcSymbols.Add("Arc", 1);
			_arcSymbols.Add("Pen", 2);

			_pieSymbols = new Dictionary<string, short>(5);
			_pieSymbols.Add("Pie", 1);
			_pieSymbols.Add("Pen", 2);
			_pieSymbols.Add("Brush", 3);

			// Path takes Pen and Brush plus its own segment commands MoveTo, LineTo, CurveTo and
			// ClosePath, coded 4 to 7. Those are different numbers from the same names in
			// _canvasSymbols.
			_pathSymbols = new Dictionary<string, short>(10);
			_pathSymbols.Add("Path", 1);
			_pathSymbols.Add("Pen", 2);
			_pathSymbols.Add("Brush", 3);
			_pathSymbols.Add("MoveTo", 4);
			_pathSymbols.Add("LineTo", 5);
			_pathSymbols.Add("CurveTo", 6);
			_pathSymbols.Add("ClosePath", 7);

			// "Horizontal" and "Vertical" sit alongside the four sides. "Corners" (8) opens a
			// sub-table with the four corner names.
			_bordersSymbols = new Dictionary<string, short>(10);
			_bordersSymbols.Add("Borders", 1);
			_bordersSymbols.Add("Horizontal", 2);
			_bordersSymbols.Add("Vertical", 3);
			_bordersSymbols.Add("Left", 4);
			_bordersSymbols.Add("Right", 5);
			_bordersSymbols.Add("Top", 6);
			_bordersSymbols.Add("Bottom", 7);
			_bordersSymbols.Add("Corners", 8);

			_cornersSymbols = new Dictionary<string, short>(10);
			_cornersSymbols.Add("Corners", 1);
			_cornersSymbols.Add("TopLeft", 2);
			_cornersSymbols.Add("TopRight", 3);
			_cornersSymbols.Add("BottomLeft", 4);
			_cornersSymbols.Add("BottomRight", 5);
		}

		/// <summary>
		/// Each reader creates its own decompression Engine, which LoadExtensionData uses to
		/// inflate decoded Data content.
		/// </summary>
		public Reader(Report report) {
			_report = report;
			_compressor = new Engine();
		}

		/// <summary>
		/// Chains to the report constructor first, so _report and _compressor are set before _group
		/// is stored.
		/// </summary>
		public Reader(Report report, Group group) : this(report) {
			_group = group;
		}
	}
}
