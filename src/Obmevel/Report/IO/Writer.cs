/*
 * Serializes a report to XML through an XmlTextWriter. A collector pass first gathers the fonts,
 * images, metafiles and styles together with their Ids. The writer then emits, in order, the
 * document info, the PDF and XPS preferences, the resources as base64 (fonts, metafiles and
 * extension data deflated first), the styles, the bookmarks and the sections. Sections are written
 * by passing the writer itself to the report as a visitor: each Process override opens an element
 * and writes its attributes, and the matching Exit closes it. XML attributes must come before
 * child content, so values are first tried in a compact attribute form by the AsAttribute helpers;
 * these return false when a full child element has to follow. Most default values are left out of
 * the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Obmevel.Graphics;
using static Obmevel.Graphics.Path;
using Obmevel.Report.Bookmarks;
using Obmevel.Report.Flow;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Preferences.PDF;
using Obmevel.Report.Preferences.XPS;
using Obmevel.Report.Section;
using Obmevel.Report.Shapes;
using Obmevel.Report.Text;
using Obmevel.Report.Tree;
using Obmevel.Utils;
using Obmevel.Utils.Deflater;

namespace Obmevel.Report.IO
{
	/// <summary>
	/// Class that saves report in XML document format.
	/// </summary>
	internal partial class Writer : Visitor
	{
		//---------------------------------------------------------------------

		Report _report;

		/// <summary>
		/// Holds the section most recently opened by Process(Section).
		/// </summary>
		Section.Section _section;

		/// <summary>
		/// The output writer is assigned by each Write call, and every Save and Process method
		/// writes through it. Text processing switches its Formatting off and back on.
		/// </summary>
		XmlTextWriter _writer;

		/// <summary>
		/// One deflate engine is created per Writer and reused for every font, metafile and
		/// extension-data payload.
		/// </summary>
		Engine _compressor;

		//---------------------------------------------------------------------

		public Writer(Report report)
		{
			// The report is kept here and only read when Write runs, so the same Writer can
			// serialize it again with a fresh collector each time.
			_report = report;
			_compressor = new Engine();
		}

		//---------------------------------------------------------------------

		public void Write(XmlTextWriter writer)
		{
			// Tab indentation with one tab per level and double-quoted attributes. Process(Text)
			// later turns Formatting off while it writes text content, and Exit(Text) restores
			// Indented.
			_writer = writer;
			_writer.Formatting = Formatting.Indented;
			_writer.IndentChar = '\t';
			_writer.Indentation = 1;
			_writer.QuoteChar = '\"';

			// The XML declaration is written before the single Report root element that wraps
			// everything else.
			_writer.WriteStartDocument();

			_writer.WriteStartElement("Report");

			// The collector visits the whole report before anything is saved. Its lists drive the
			// Resources and Styles sections, and its GetId lookups are used by every later element
			// that refers to a font, image, metafile or style, so this pass must come first.
			_collector = new Collector();
			_report.Process(_collector);
			
			// Everything inside the root is written by SaveReport in a fixed section order.
			SaveReport();

			_writer.WriteEndElement();

			_writer.WriteEndDocument();
			// The writer is flushed but not closed, so the caller still owns it and can keep using
			// it or close it.
			_writer.Flush();
		}

		//---------------------------------------------------------------------
		// Save report...
		//---------------------------------------------------------------------

		private void SaveReport()
		{
			// Save document information...
			SaveInfo();

			// Save preferences...
			SavePreferences();

			// Save reports resources...
			SaveResources();

			// Save reports styles...
			SaveStyles();

			// Save bookmarks...
			SaveBookmarks();

			// Save sections...
			SaveSections();
		}

		//---------------------------------------------------------------------

		private void SaveInfo()
		{
			// Only non-empty string attributes reach the output, because SetAttribute(String,
			// String) skips null or empty values.
			IInfo info = _report.Info;
			_writer.WriteStartElement("Info");
			SetAttribute("Title", info.Title);
			SetAttribute("Subject", info.Subject);
			SetAttribute("Author", info.Author);
			SetAttribute("Manager", info.Manager);
			SetAttribute("Company", info.Company);
			SetAttribute("Creator", info.Creator);
			SetAttribute("Copyright", info.Copyright);
			SetAttribute("Category", info.Category);
			SetAttribute("Keywords", info.Keywords);
			SetAttribute("Comments", info.Comments);
			SetAttribute("Created", info.Created);
			// Modified is written only when it differs from Created. If it is absent, the modified
			// time is the same as the created time.
			if (!info.Modified.Equals(info.Created))
			{
				SetAttribute("Modified", info.Modified);
			}

			// The cast to Info is needed to reach Properties, so any other IInfo implementation
			// would throw InvalidCastException here. Each property becomes a Property child
			// element, which comes after all of Info's attributes.
			foreach (KeyValuePair<String, String> property in ((Info) info).Properties)
			{
				SaveInfoProperty(property);
			}

			_writer.WriteEndElement();
		}

		/// <summary>
		/// Writes one custom property as a Property element with Name and Value attributes. An
		/// empty key or value is dropped by SetAttribute, not written as an empty string.
		/// </summary>
		private void SaveInfoProperty(KeyValuePair<String, String> property)
		{
			_writer.WriteStartElement("Property");
			SetAttribute("Name", property.Key);
			SetAttribute("Value", property.Value);
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SavePreferences()
		{
			// The Preferences element always holds a PDF child followed by an XPS child. The
			// overloads of SavePreferences are chosen by the static interface type passed in.
			_writer.WriteStartElement("Preferences");

			// Save presentation preferences...
			SavePreferences(_report.Preferences.PDF);

			// Save graphical preferences...
			SavePreferences(_report.Preferences.XPS);

			_writer.WriteEndElement();
		}

		private void SavePreferences(Obmevel.Report.Preferences.PDF.IPreferences preferences)
		{
			// ColorSpace is an attribute, so it must be written before the Info, Viewer and
			// Encryptor child elements.
			_writer.WriteStartElement("PDF");
			SetAttribute("ColorSpace", preferences.ColorSpace.ToString());

			SaveInfo(preferences.Info);
			SaveViewer(preferences.Viewer);
			SaveEncryptor(preferences.Encryptor);

			_writer.WriteEndElement();
		}

		private void SaveInfo(Obmevel.Report.Preferences.PDF.IInfo info)
		{
			_writer.WriteStartElement("Info");
			// AuthorType is stored as its enum name, and ShowCreator always goes through the
			// Boolean overload.
			SetAttribute("AuthorType", info.AuthorType.ToString());
			SetAttribute("ShowCreator", info.ShowCreator);
			_writer.WriteEndElement();
		}

		private void SaveViewer(Obmevel.Report.Preferences.PDF.IViewer viewer)
		{
			// All six viewer flags are written whether they are true or false.
			_writer.WriteStartElement("Viewer");
			SetAttribute("HideToolbar", viewer.HideToolbar);
			SetAttribute("HideMenubar", viewer.HideMenubar);
			SetAttribute("HideWindowUI", viewer.HideWindowUI);
			SetAttribute("FitWindow", viewer.FitWindow);
			SetAttribute("CenterWindow", viewer.CenterWindow);
			SetAttribute("DisplayDocTitle", viewer.DisplayDocTitle);
			_writer.WriteEndElement();
		}

		private void SaveEncryptor(Obmevel.Report.Preferences.PDF.IEncryptor encryptor)
		{
			// The Encryptor element is written only when an owner or user password is set, or when
			// the permissions count as restricted. A document with neither gets no Encryptor
			// element at all. The cast to the concrete Permissions type is needed to call
			// Restricted.
			if (encryptor.Password.Owner != null ||
				encryptor.Password.User != null ||
				((Obmevel.Report.Preferences.PDF.Permissions) encryptor.Permissions).Restricted())
			{
				_writer.WriteStartElement("Encryptor");
				SavePassword(encryptor.Password);
				SavePermissions(encryptor.Permissions);
				_writer.WriteEndElement();
			}
		}

		private void SavePassword(Obmevel.Report.Preferences.PDF.IPassword password)
		{
			_writer.WriteStartElement("Password");
			// A null or empty password is omitted by SetAttribute, so only the passwords actually
			// set appear.
			SetAttribute("Owner", password.Owner);
			SetAttribute("User", password.User);
			_writer.WriteEndElement();
		}

		private void SavePermissions(Obmevel.Report.Preferences.PDF.IPermissions permissions)
		{
			// All four permission flags are written whether they are true or false.
			_writer.WriteStartElement("Permissions");
			SetAttribute("Add", permissions.Add);
			SetAttribute("Copy", permissions.Copy);
			SetAttribute("Modify", permissions.Modify);
			SetAttribute("Print", permissions.Print);
			_writer.WriteEndElement();
		}

		private void SavePreferences(Obmevel.Report.Preferences.XPS.IPreferences preferences)
		{
			// The XPS preferences hold only an Info child carrying the creator type.
			_writer.WriteStartElement("XPS");
			SaveInfo(preferences.Info);
			_writer.WriteEndElement();
		}

		private void SaveInfo(Obmevel.Report.Preferences.XPS.IInfo info)
		{
			_writer.WriteStartElement("Info");
			SetAttribute("CreatorType", info.CreatorType.ToString());
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveResources()
		{
			// The Resources element is skipped when the collector found no font, image or
			// metafile. Styles are not counted here because they get their own Styles element.
			if (_collector.Fonts.Count == 0 && _collector.Images.Count == 0 && _collector.Metafiles.Count == 0)
			{
				return;
			}

			_writer.WriteStartElement("Resources");

			SaveFonts();

			SaveImages();

			SaveMetafiles();

			_writer.WriteEndElement();
		}

		/// <summary>
		/// Each font the collector found becomes a Font element, keyed by its collector Id, with
		/// the deflated stream content written as base64 text.
		/// </summary>
		private void SaveFonts()
		{
			foreach (Obmevel.Graphics.Font font in _collector.Fonts)
			{
				_writer.WriteStartElement("Font");
				SetAttribute("Id", _collector.GetId(font));

				// The stream is rewound so the whole font is compressed even if an earlier reader
				// left the position elsewhere.
				font.Stream.Position = 0L;
				byte[] compressed = _compressor.Deflate(font.Stream).ToArray();
				_writer.WriteBase64(compressed, 0, compressed.Length);

				_writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Images are written as base64 of their raw stream bytes, without deflating, unlike fonts
		/// and metafiles.
		/// </summary>
		private void SaveImages()
		{
			foreach (Obmevel.Graphics.Image image in _collector.Images)
			{
				_writer.WriteStartElement("Image");
				SetAttribute("Id", _collector.GetId(image));

				Stream stream = image.Stream;
				stream.Position = 0L;
				// The buffer is sized to the full stream length, read from position zero.
				byte[] content = new byte[stream.Length];

				stream.Read(content, 0, content.Length);
				_writer.WriteBase64(content, 0, content.Length);

				_writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Metafiles follow the font pattern: rewind, deflate, then base64 under the collector Id.
		/// </summary>
		private void SaveMetafiles()
		{
			foreach (Obmevel.Graphics.Metafile metafile in _collector.Metafiles)
			{
				_writer.WriteStartElement("Metafile");
				SetAttribute("Id", _collector.GetId(metafile));

				metafile.Stream.Position = 0L;
				byte[] compressed = _compressor.Deflate(metafile.Stream).ToArray();
				_writer.WriteBase64(compressed, 0, compressed.Length);

				_writer.WriteEndElement();
			}
		}

		//---------------------------------------------------------------------

		private void SaveStyles()
		{
			// With no collected styles there is no Styles element, so nothing refers to a style
			// Id.
			if (_collector.Styles.Count == 0)
			{
				return;
			}

			_writer.WriteStartElement("Styles");

			foreach (Style style in _collector.Styles)
			{
				// Each style is written under the Id the collector gave it, the same Id that Text,
				// Bullets and PageNumber elements refer to.
				SaveStyle(style, _collector.GetId(style));
			}

			_writer.WriteEndElement();

		}

		/// <summary>
		/// Writes all attribute forms first (spacings, font, brush, highlight, strikeout,
		/// underline) and only then any Brush or Highlight child elements. Attributes are not
		/// allowed after child content.
		/// </summary>
		private void SaveStyle(Style style, String id)
		{
			_writer.WriteStartElement("Style");
			SetAttribute("Id", id);
			// Zero character and word spacing are treated as defaults and left out.
			if (style.CharSpacing != 0.0f)
			{
				SetAttribute("CharSpacing", style.CharSpacing);
			}
			if (style.WordSpacing != 0.0f)
			{
				SetAttribute("WordSpacing", style.WordSpacing);
			}

			SaveFontAsAttribute("Font", style.Font, style.FontVariant);
			// The return values record whether each brush fitted into an attribute. A null brush
			// also counts as saved, so no element follows for it.
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", style.Brush);
			Boolean isHighlightSaved = SaveBrushAsAttribute("Highlight", style.Highlight);
			// Strikeout and Underline always use the pen's ToString form and never become child
			// elements.
			SavePenAsAttribute("Strikeout", style.Strikeout);
			SavePenAsAttribute("Underline", style.Underline);

			// A brush that could not be written as an attribute is written here as a Brush child
			// element, after every attribute of this Style.
			if (!isBrushSaved)
			{
				SaveBrush("Brush", style.Brush);
			}
			if (!isHighlightSaved)
			{
				SaveBrush("Highlight", style.Highlight);
			}

			_writer.WriteEndElement();
		}

		/// <summary>
		/// Packs a font reference into one attribute: the collector Id, then ", " and the size as
		/// Converter formats it, then ", Subscript" or ", Superscript" for those variants. For
		/// example, a subscript style gives "&lt;Id&gt;, &lt;size&gt;, Subscript". A null font
		/// writes nothing.
		/// </summary>
		private void SaveFontAsAttribute(String name, Font font, FontVariant fontVariant)
		{
			if (font == null)
			{
				return;
			}

			String id = _collector.GetId(font) + ", ";

			id += Converter.ToString(font.Size, 3);

			if (fontVariant == FontVariant.Subscript)
			{
				id += ", Subscript";
			}
			if (fontVariant == FontVariant.Superscript)
			{
				id += ", Superscript";
			}

			SetAttribute(name, id);
		}

		/// <summary>
		/// Writes a font as a child element with Source, Size and variant attributes, unlike
		/// SaveFontAsAttribute. Canvas SetFont commands use this form.
		/// </summary>
		private void SaveFont(String tag, Font font, FontVariant fontVariant)
		{
			if (font == null)
			{
				return;
			}

			_writer.WriteStartElement(tag);
			SaveFont(font, fontVariant);
			_writer.WriteEndElement();
		}

		private void SaveFont(Font font, FontVariant fontVariant)
		{
			if (font == null)
			{
				return;
			}

			// Source is the collector Id of the font resource. Subscript and Superscript appear
			// only when set, with the value true.
			SetAttribute("Source", _collector.GetId(font));
			SetAttribute("Size", font.Size);
			if (fontVariant == FontVariant.Subscript)
			{
				SetAttribute("Subscript", true);
			}
			if (fontVariant == FontVariant.Superscript)
			{
				SetAttribute("Superscript", true);
			}

		}

		/// <summary>
		/// Returns true when the brush needs nothing more: either it is null, or it was written as
		/// the named attribute. Returns false when the caller must write a full element with
		/// SaveBrush after finishing its attributes.
		/// </summary>
		private Boolean SaveBrushAsAttribute(String name, Brush brush)
		{
			if (brush == null)
			{
				return true;
			}

			String id = null;

			switch (brush.Type)
			{
				case BrushType.SolidColor:
				{
					// A solid brush becomes just its color string.
					id = ((SolidColorBrush) brush).Color.ToString();
					break;
				}

				case BrushType.LinearGradient:
				{
					LinearGradientBrush linearGradient = (LinearGradientBrush) brush;
					// Only a two-stop linear gradient fits the attribute form: "start, end", plus
					// ", angle" when the angle is non-zero. Gradients with any other number of
					// stops leave id null and fall through to the element form.
					if (linearGradient.Blend.Count == 2)
					{
						id = linearGradient.Blend[0].Color.ToString() + ", " + 
							linearGradient.Blend[1].Color.ToString();
						if (linearGradient.Angle != 0)
						{
							id += ", " + Converter.ToString(linearGradient.Angle, 3);
						}
					}
					
					break;
				}
			}

			// Any other brush type, or a gradient that did not fit, leaves id null, so the caller
			// is told to write the full element.
			if (id == null)
			{
				return false;
			}

			SetAttribute(name, id);
			return true;
		}

		/// <summary>
		/// Wraps SaveBrush in an element with the given tag. A null brush writes no element at all.
		/// </summary>
		private void SaveBrush(String tag, Brush brush)
		{
			if (brush == null)
			{
				return;
			}

			_writer.WriteStartElement(tag);
			SaveBrush(brush);
			_writer.WriteEndElement();
		}

		private void SaveBrush(Brush brush)
		{
			if (brush == null)
			{
				return;
			}

			// Type is always the first attribute. Each case then writes only the values that
			// differ from defaults, and a Blend child comes last, after all attributes.
			SetAttribute("Type", brush.Type.ToString());

			switch (brush.Type)
			{
				case BrushType.SolidColor:
				{
					SolidColorBrush solidColor = (SolidColorBrush) brush;
					SetAttribute("Color", solidColor.Color.ToString());
					break;
				}

				case BrushType.LinearGradient:
				{
					LinearGradientBrush linearGradient = (LinearGradientBrush) brush;
					// Angle is written before any Blend child because it is an attribute. Exactly
					// two stops become StartColor and EndColor attributes; any other count becomes
					// a Blend element listing every entry.
					if (linearGradient.Angle != 0)
					{
						SetAttribute("Angle", Converter.ToString(linearGradient.Angle, 3));
					}
					if (linearGradient.Blend.Count == 2)
					{
						SetAttribute("StartColor", linearGradient.Blend[0].Color.ToString());
						SetAttribute("EndColor", linearGradient.Blend[1].Color.ToString());
					}
					else
					{
						SaveBlend(linearGradient.Blend);
					}
					break;
				}

				case BrushType.LinearGradientDirect:
				{
					// The direct form always writes its rectangle, its transform and a full Blend
					// element, even when there are two stops.
					LinearGradientDirectBrush linearGradient = (LinearGradientDirectBrush) brush;
					SetAttribute("Rectangle", linearGradient.Rectangle.ToString());
					SetAttribute("Transform", linearGradient.Transform.ToString());
					SaveBlend(linearGradient.Blend);
					break;
				}

				case BrushType.RadialGradient:
				{
					RadialGradientBrush radialGradient = (RadialGradientBrush) brush;
					if (radialGradient.Angle != 0)
					{
						SetAttribute("Angle", Converter.ToString(radialGradient.Angle, 3));
					}
					// Center, Radius and Focus are left out when both coordinates are 0.5, which
					// serves as the default for each. For example, a center of (0.5, 0.3) is
					// written because Y differs.
					if (radialGradient.Center.X != 0.5f || radialGradient.Center.Y != 0.5f)
					{
						SetAttribute("Center", radialGradient.Center.ToString());
					}
					if (radialGradient.Radius.X != 0.5f || radialGradient.Radius.Y != 0.5f)
					{
						SetAttribute("Radius", radialGradient.Radius.ToString());
					}
					if (radialGradient.Focus.X != 0.5f || radialGradient.Focus.Y != 0.5f)
					{
						SetAttribute("Focus", radialGradient.Focus.ToString());
					}
					if (radialGradient.Blend.Count == 2)
					{
						SetAttribute("StartColor", radialGradient.Blend[0].Color.ToString());
						SetAttribute("EndColor", radialGradient.Blend[1].Color.ToString());
					}
					else
					{
						SaveBlend(radialGradient.Blend);
					}
					break;
				}

				case BrushType.RadialGradientDirect:
				{
					RadialGradientDirectBrush radialGradient = (RadialGradientDirectBrush) brush;
					// The same 0.5 defaults apply as for the radial gradient. Transform and the
					// full Blend are always written.
					if (radialGradient.Center.X != 0.5f || radialGradient.Center.Y != 0.5f)
					{
						SetAttribute("Center", radialGradient.Center.ToString());
					}
					if (radialGradient.Radius.X != 0.5f || radialGradient.Radius.Y != 0.5f)
					{
						SetAttribute("Radius", radialGradient.Radius.ToString());
					}
					if (radialGradient.Focus.X != 0.5f || radialGradient.Focus.Y != 0.5f)
					{
						SetAttribute("Focus", radialGradient.Focus.ToString());
					}
					SetAttribute("Transform", radialGradient.Transform.ToString());
					SaveBlend(radialGradient.Blend);
					break;
				}

				case BrushType.Texture:
				{
					TextureBrush texture = (TextureBrush) brush;
					// A texture refers to its image by collector Id. Angle 0, Scale 1 and offset
					// (0, 0) are defaults and are left out.
					SetAttribute("Source", _collector.GetId(texture.Image));
					if (texture.Angle != 0)
					{
						SetAttribute("Angle", Converter.ToString(texture.Angle, 3));
					}
					if (texture.Scale != 1)
					{
						SetAttribute("Scale", Converter.ToString(texture.Scale, 3));
					}
					if (texture.Offset.X != 0.0f || texture.Offset.Y != 0.0f)
					{
						SetAttribute("Offset", texture.Offset.ToString());
					}
					break;
				}

				case BrushType.TextureDirect:
				{
					TextureDirectBrush texture = (TextureDirectBrush) brush;
					// The direct texture form always writes its transform.
					SetAttribute("Source", _collector.GetId(texture.Image));
					SetAttribute("Transform", texture.Transform.ToString());
					break;
				}
			}
		}

		/// <summary>
		/// Writes the pen as one attribute using its own ToString form. A null pen writes nothing.
		/// </summary>
		private void SavePenAsAttribute(String name, Pen pen)
		{
			if (pen == null)
			{
				return;
			}
			
			SetAttribute(name, pen.ToString());
		}

		/// <summary>
		/// Wraps SavePen in an element with the given tag, and skips null pens. Path and Canvas use
		/// this element form.
		/// </summary>
		private void SavePen(String tag, Pen pen)
		{
			if (pen == null)
			{
				return;
			}

			_writer.WriteStartElement(tag);
			SavePen(pen);
			_writer.WriteEndElement();
		}

		private void SavePen(Pen pen)
		{
			if (pen == null)
			{
				return;
			}

			// Color is always written. Width 1, Solid dash, Flat cap, Miter join and miter limit
			// 10 are treated as defaults and left out.
			SetAttribute("Color", pen.Color.ToString());
			if (pen.Width != 1f)
			{
				SetAttribute("Width", Converter.ToString(pen.Width, 3));
			}
			if (pen.Style != DashStyle.Solid)
			{
				SetAttribute("Style", pen.Style.ToString());
			}
			if (pen.Cap != LineCap.Flat)
			{
				SetAttribute("Cap", pen.Cap.ToString());
			}
			if (pen.Join != LineJoin.Miter)
			{
				SetAttribute("Join", pen.Join.ToString());
			}
			if (pen.MiterLimit != 10f)
			{
				SetAttribute("MiterLimit", Converter.ToString(pen.MiterLimit, 3));
			}
		}

		/// <summary>
		/// Writes each color stop as an Entry element, in the blend's own order.
		/// </summary>
		private void SaveBlend(ColorBlend blend)
		{
			_writer.WriteStartElement("Blend");
			foreach (ColorBlend.Entry entry in blend)
			{
				SaveBlendEntry(entry);
			}
			_writer.WriteEndElement();
		}

		private void SaveBlendEntry(ColorBlend.Entry entry)
		{
			_writer.WriteStartElement("Entry");
			SetAttribute("Color", entry.Color.ToString());
			// Offset goes through the Single overload of SetAttribute.
			SetAttribute("Offset", entry.Offset);
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveBookmarks()
		{
			// Unlike Resources and Styles, the Bookmarks element is written even when the report
			// has no bookmarks.
			_writer.WriteStartElement("Bookmarks");

			foreach (Bookmark bookmark in _report.Bookmarks)
			{
				SaveBookmark(bookmark);
			}

			_writer.WriteEndElement();
		}

		/// <summary>
		/// Recurses into Content, so the bookmark tree is mirrored by nested Bookmark elements.
		/// Attributes are written before the recursion because children may not precede them.
		/// </summary>
		private void SaveBookmark(Bookmark bookmark)
		{
			_writer.WriteStartElement("Bookmark");
			SetAttribute("Reference", bookmark.Reference);
			SetAttribute("Caption", bookmark.Caption);
			// Opened is written only when false, so a missing attribute means the bookmark is
			// open.
			if (!bookmark.Opened)
			{
				SetAttribute("Opened", bookmark.Opened);
			}

			foreach (Bookmark child in bookmark.Content)
			{
				SaveBookmark(child);
			}

			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveSections()
		{
			// A report with no sections gets no Sections element, and the visitor pass is skipped.
			if (_report.Sections.Count == 0)
			{
				return;
			}

			_writer.WriteStartElement("Sections");

			// Passing this writer as the visitor makes the report call the Process and Exit
			// overrides below. Each override opens an element in Process and closes it in Exit, so
			// whatever is written between those calls lands inside it.
			_report.Process(this); // Process report section content...

			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Section.Section section)
		{
			// The Section element opened here stays open until Exit(Section), so headers, footers
			// and content written in between become its children.
			_writer.WriteStartElement("Section");

			_section = section;

			if (section.Flip)
			{
				SetAttribute("Flip", true);
			}

			// Size is always written. Portrait orientation and Left/Top alignment are defaults and
			// are left out.
			SetAttribute("Size", section.Size.ToString());
			if (section.Orientation != Orientation.Portrait)
			{
				SetAttribute("Orientation", section.Orientation.ToString());
			}
			SaveAlignmentAsAttribute("Alignment", section.Alignment);

			// Every attribute form is tried before any child element is written. Borders or a
			// background that do not fit into an attribute are written afterwards as Borders and
			// Background child elements.
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", section.Borders);
			SaveSpacingsAsAttribute("Spacings", section.Spacings);
			SavePaddingsAsAttribute("Paddings", section.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", section.Background);

			if (!isBordersSaved)
			{
				SaveBorders("Borders", section.Borders);
			}
			if (!isBackgroundSaved)
			{
				SaveBackground("Background", section.Background);
			}

		}

		public override void Exit(Section.Section section)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Section.Header header)
		{
			// Repeat appears only when false, so a missing Repeat means the header repeats.
			_writer.WriteStartElement("Header");
			if (!header.Repeat)
			{
				SetAttribute("Repeat", false);
			}

			// Width, height and similar helpers write nothing for types they do not handle, so an
			// unhandled height type leaves no Height attribute.
			SaveHeight(header.Height);
		}

		public override void Exit(Obmevel.Report.Section.Header header)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Section.Footer footer)
		{
			// Same rule as the section header: Repeat is written only when false.
			_writer.WriteStartElement("Footer");
			if (!footer.Repeat)
			{
				SetAttribute("Repeat", false);
			}

			SaveHeight(footer.Height);
		}

		public override void Exit(Obmevel.Report.Section.Footer footer)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Section.Watermark watermark)
		{
			// A watermark has no size attributes; only a false Repeat is recorded.
			_writer.WriteStartElement("Watermark");
			if (!watermark.Repeat)
			{
				SetAttribute("Repeat", false);
			}
		}

		public override void Exit(Obmevel.Report.Section.Watermark watermark)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Section.Decoration decoration)
		{
			// A decoration, like a watermark, records only a false Repeat.
			_writer.WriteStartElement("Decoration");
			if (!decoration.Repeat)
			{
				SetAttribute("Repeat", false);
			}
		}

		public override void Exit(Obmevel.Report.Section.Decoration decoration)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveLocation(Location location)
		{
			// A null location writes nothing, and any coordinate or angle that is zero is left
			// out.
			if (location == null)
			{
				return;
			}

			if (location.Left != 0f)
			{
				SetAttribute("Left", location.Left);
			}
			if (location.Top != 0f)
			{
				SetAttribute("Top", location.Top);
			}
			if (location.Angle != 0f)
			{
				SetAttribute("Angle", location.Angle);
			}
		}

		/// <summary>
		/// Writes a Text element whose content mixes plain character runs with Block elements,
		/// which switch style, and Link elements, which carry a hyperlink. The Text element itself
		/// stays open until Exit(Text).
		/// </summary>
		public override void Process(Obmevel.Report.Text.Text text)
		{
			_writer.WriteStartElement("Text");
			SaveLocation(text.Location);

			SetAttribute("Id", text.Id);
			// Style is always written as the collector Id, and it is the base style that runs with
			// no Block use.
			SetAttribute("Style", _collector.GetId(text.Style));
			SaveWidth(text.Width);
			SaveSpacingsAsAttribute("Spacings", text.Spacings);

			// Left alignment and zero Indent and Interval are treated as defaults and left out.
			if (text.Alignment != TextAlignment.Left)
			{
				SetAttribute("Alignment", text.Alignment.ToString());
			}

			if (text.Indent != 0f)
			{
				SetAttribute("Indent", text.Indent);
			}

			if (text.Interval != 0f)
			{
				SetAttribute("Interval", text.Interval);
			}

			// An empty or null Leader is dropped by SetAttribute.
			SetAttribute("Leader", text.Leader);

			if (text.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (text.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}

			// Indentation is switched off while text content is written. Otherwise the writer
			// could insert line breaks and tabs between the Link and Block elements, and those
			// would become part of the text. Exit(Text) switches it back on.
			_writer.Formatting = Formatting.None;

			// endBlock and endLink record whether a Block or Link element is currently open. A
			// Block can sit inside a Link, so a Block is always closed before its Link.
			bool endBlock = false;
			bool endLink = false;
			// style is the style of the current run, and baseStyle is the style that needs no
			// Block: the Text's own style, or the style given on the open Link.
			Style style = text.Style;
			// The style a unit takes with no Block around it: the Text's, or the open Link's.
			Style baseStyle = text.Style;
			Hyperlink hyperlink = null;

			// Adjacent words, spaces and line ends with the same style and link are collected here
			// and written as one string when the run ends.
			CharBuffer charBuffer = new CharBuffer();

			// Trace for units a(S), space(S), b(T), c(T, link L), d(S), where S is the Text's
			// style. The loop writes "a " then a Block with Style T holding "b". The Link opens
			// with Reference L and Style T, holding "c" with no Block because T is now the base
			// style. Finally "d" is written unwrapped once baseStyle is back to S.
			foreach (Unit unit in text.Units)
			{
				bool skipContinue = false;

				// Links are compared by reference, so two units share a Link element only when
				// they hold the same Hyperlink object.
				if (!ReferenceEquals(hyperlink, unit.Hyperlink))
				{
					// Pending text belongs to the old link or the unlinked run, so it is flushed
					// before any element is closed or opened.
					if (charBuffer.Count > 0)
					{
						_writer.WriteString(charBuffer.ToString());
						charBuffer.Clear();
					}

					hyperlink = unit.Hyperlink;

					// Leaving a link closes any open Block and then the Link. skipContinue forces
					// the style check below to run, so the next unit gets a Block if its style
					// differs from the Text's style, which baseStyle is reset to here.
					if (endLink)
					{
						if (endBlock)
						{
							_writer.WriteEndElement();
							endBlock = false;
						}
						_writer.WriteEndElement();
						skipContinue = true;
						endLink = false;
						baseStyle = text.Style;
					}

					// Entering a new link closes any open Block first. The Link takes this unit's
					// style as its own base, and the Style attribute is written only when that
					// style differs from the Text's style. skipContinue is cleared because style
					// already matches the unit, so no Block is needed.
					if (hyperlink != null)
					{
						if (endBlock)
						{
							_writer.WriteEndElement();
							endBlock = false;
						}
						_writer.WriteStartElement("Link");
						SetAttribute("Reference", hyperlink.Reference);
						style = unit.Style;
						baseStyle = style;

						if (!ReferenceEquals(style, text.Style))
						{
							SetAttribute("Style", _collector.GetId(style));
						}
						skipContinue = false;

						endLink = true;
					}
				}

				bool writeBlock = false;

				// A style change, or leaving a link, ends the current run: pending text is
				// flushed, any open Block is closed, and a new Block opens only if the unit's
				// style differs from the current base style.
				if (skipContinue || !ReferenceEquals(style, unit.Style))
				{
					if (charBuffer.Count > 0)
					{
						_writer.WriteString(charBuffer.ToString());
						charBuffer.Clear();
					}
					style = unit.Style;

					if (endBlock)
					{
						_writer.WriteEndElement();
						endBlock = false;
					}

					if (!ReferenceEquals(style, baseStyle))
					{
						writeBlock = true;
					}
				}

				if (writeBlock)
				{
					_writer.WriteStartElement("Block");
					SetAttribute("Style", _collector.GetId(style));

					endBlock = true;
				}

				// Words add their text, Space adds one blank, and EOL adds a newline character.
				// Any other unit type adds nothing but can still open or close Link and Block
				// elements above.
				switch (unit.Type)
				{
					case UnitType.Word:
					{
						charBuffer.Add(((Word) unit).Text.ToString());
						break;
					}

					case UnitType.Space:
					{
						charBuffer.Add(" ");
						break;
					}

					case UnitType.EOL:
					{
						charBuffer.Add("\n");
						break;
					}
				}
			}

			// After the last unit, any pending text is written, then an open Block is closed
			// before an open Link, matching the order they were opened.
			if (charBuffer.Count > 0)
			{
				_writer.WriteString(charBuffer.ToString());
			}

			if (endBlock)
			{
				_writer.WriteEndElement();
			}

			if (endLink)
			{
				_writer.WriteEndElement();
			}
		}

		public override void Exit(Obmevel.Report.Text.Text text)
		{
			// Closes the Text element and restores the indentation that Process(Text) switched off
			// for the text content.
			_writer.WriteEndElement();
			_writer.Formatting = Formatting.Indented;
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Image image)
		{
			_writer.WriteStartElement("Image");
			SaveLocation(image.Location);

			SetAttribute("Id", image.Id);
			// Source is the collector Id of the image resource that the element draws.
			SetAttribute("Source", _collector.GetId(image.Value));
			SaveWidth(image.Width);
			SaveHeight(image.Height);
			SaveSpacingsAsAttribute("Spacings", image.Spacings);
		}

		public override void Exit(Obmevel.Report.Image image)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Metafile metafile)
		{
			// Like Image, a Metafile element refers to its resource by collector Id but writes no
			// Height.
			_writer.WriteStartElement("Metafile");
			SaveLocation(metafile.Location);

			SetAttribute("Id", metafile.Id);
			SetAttribute("Source", _collector.GetId(metafile.Value));
			SaveWidth(metafile.Width);
			SaveSpacingsAsAttribute("Spacings", metafile.Spacings);
		}

		public override void Exit(Metafile metafile)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Frame frame)
		{
			_writer.WriteStartElement("Frame");
			SaveLocation(frame.Location);

			SetAttribute("Id", frame.Id);
			SaveWidth(frame.Width);
			SaveHeight(frame.Height);
			// FactoryId and ExtensionId name the extension behind the frame. Its saved state
			// follows as a Data child after all attributes.
			SetAttribute("FactoryId", frame.Extension.FactoryId);
			SetAttribute("ExtensionId", frame.Extension.Id);
			SaveSpacingsAsAttribute("Spacings", frame.Spacings);

			SaveExtensionData(frame.Extension);
		}

		public override void Exit(Frame frame)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveExtensionData(IExtension extension)
		{
			// The extension writes its state into a fresh memory stream. A Data element is written
			// only if it wrote something, and it holds the deflated bytes as base64.
			MemoryStream stream = new MemoryStream();
			extension.Save(stream);
			if (stream.Length > 0L)
			{
				_writer.WriteStartElement("Data");

				// The stream is rewound after the extension's Save so the deflate step reads from
				// the start.
				stream.Position = 0L;
				byte[] compressed = _compressor.Deflate(stream).ToArray();
				_writer.WriteBase64(compressed, 0, compressed.Length);

				_writer.WriteEndElement();
			}
		}

		//---------------------------------------------------------------------

		public override void Process(Group group)
		{
			// Follows the same order as Section: attribute forms first, then flag attributes, then
			// Borders and Background child elements for values that did not fit an attribute.
			_writer.WriteStartElement("Group");
			SaveLocation(group.Location);

			SetAttribute("Id", group.Id);
			SaveWidth(group.Width);
			SaveHeight(group.Height);
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", group.Borders);
			SaveSpacingsAsAttribute("Spacings", group.Spacings);
			SavePaddingsAsAttribute("Paddings", group.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", group.Background);
			SaveAlignmentAsAttribute("Alignment", group.Alignment);

			// The Keep and StretchOnBreak flags are written only when true, and MinHeightOnBreak
			// only when positive.
			if (group.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (group.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}
			if (group.StretchOnBreak)
			{
				SetAttribute("StretchOnBreak", true);
			}
			if (group.MinHeightOnBreak > 0)
			{
				SetAttribute("MinHeightOnBreak", group.MinHeightOnBreak);
			}

			if (!isBordersSaved)
			{
				SaveBorders("Borders", group.Borders);
			}
			if (!isBackgroundSaved)
			{
				SaveBackground("Background", group.Background);
			}
		}

		public override void Exit(Group group)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Grid.Grid grid)
		{
			// Grids follow the Group pattern without Alignment. Columns, headers, footers, rows
			// and cells are written as nested elements by the visit that follows.
			_writer.WriteStartElement("Grid");
			SaveLocation(grid.Location);

			SetAttribute("Id", grid.Id);
			SaveWidth(grid.Width);
			SaveHeight(grid.Height);
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", grid.Borders);
			SaveSpacingsAsAttribute("Spacings", grid.Spacings);
			SavePaddingsAsAttribute("Paddings", grid.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", grid.Background);

			if (grid.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (grid.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}
			if (grid.StretchOnBreak)
			{
				SetAttribute("StretchOnBreak", true);
			}
			if (grid.MinHeightOnBreak > 0)
			{
				SetAttribute("MinHeightOnBreak", grid.MinHeightOnBreak);
			}

			if (!isBordersSaved)
			{
				SaveBorders("Borders", grid.Borders);
			}
			if (!isBackgroundSaved)
			{
				SaveBackground("Background", grid.Background);
			}
		}

		public override void Exit(Obmevel.Report.Grid.Grid grid)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Grid.Column column)
		{
			_writer.WriteStartElement("Column");
			SaveWidth(column.Width);
			// Grid columns have only left and right spacings, so the horizontal spacings form is
			// used.
			SaveHorizontalSpacingsAsAttribute("Spacings", column.Spacings);
		}

		public override void Exit(Obmevel.Report.Grid.Column column)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Grid.Header header)
		{
			// Grid headers, like section headers, write Repeat only when false.
			_writer.WriteStartElement("Header");
			if (!header.Repeat)
			{
				SetAttribute("Repeat", false);
			}
		}

		public override void Exit(Obmevel.Report.Grid.Header header)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Grid.Footer footer)
		{
			_writer.WriteStartElement("Footer");
			if (!footer.Repeat)
			{
				SetAttribute("Repeat", false);
			}
		}

		public override void Exit(Obmevel.Report.Grid.Footer footer)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Row row)
		{
			// Rows have only top and bottom spacings, so the vertical spacings form is used.
			_writer.WriteStartElement("Row");
			SetAttribute("Id", row.Id);
			SaveHeight(row.Height);
			SaveVerticalSpacingsAsAttribute("Spacings", row.Spacings);

			if (row.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (row.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}
		}

		public override void Exit(Row row)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Cell cell)
		{
			// Cells follow the attribute-first pattern. ColSpan and RowSpan are written only when
			// they differ from 1.
			_writer.WriteStartElement("Cell");
			SetAttribute("Id", cell.Id);
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", cell.Borders);
			SavePaddingsAsAttribute("Paddings", cell.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", cell.Background);
			SaveAlignmentAsAttribute("Alignment", cell.Alignment);

			if (cell.ColSpan != 1)
			{
				SetAttribute("ColSpan", cell.ColSpan);
			}
			if (cell.RowSpan != 1)
			{
				SetAttribute("RowSpan", cell.RowSpan);
			}

			if (!isBordersSaved)
			{
				SaveBorders("Borders", cell.Borders);
			}
			if (!isBackgroundSaved)
			{
				SaveBackground("Background", cell.Background);
			}
		}

		public override void Exit(Cell cell)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.List.List list)
		{
			_writer.WriteStartElement("List");
			SaveLocation(list.Location);

			SetAttribute("Id", list.Id);
			SaveWidth(list.Width);
			SaveSpacingsAsAttribute("Spacings", list.Spacings);

			// 20 is treated as the default indent and 5 as the default interval, so those values
			// are left out.
			if (list.Indent != 20.0f)
			{
				SetAttribute("Indent", list.Indent);
			}
			if (list.Interval != 5.0f)
			{
				SetAttribute("Interval", list.Interval);
			}

			if (list.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (list.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}

			// The Bullets child is written last, after every List attribute.
			SaveListBullets(list.Bullets);
		}

		public override void Exit(Obmevel.Report.List.List list)
		{
			_writer.WriteEndElement();
		}

		private void SaveListBullets(Bullets bullets)
		{
			_writer.WriteStartElement("Bullets");

			// Bullets are always written, with Type, Template (left out when empty) and the
			// collector Id of the bullet style.
			SetAttribute("Type", bullets.Type.ToString());
			SetAttribute("Template", bullets.Template);
			SetAttribute("Style", _collector.GetId(bullets.Style));

			_writer.WriteEndElement();
		}

		public override void Process(Obmevel.Report.List.Item item)
		{
			// List items write only Keep flags that are true.
			_writer.WriteStartElement("Item");
			if (item.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (item.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}
		}

		public override void Exit(Obmevel.Report.List.Item item)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Tree.Tree tree)
		{
			_writer.WriteStartElement("Tree");
			SaveLocation(tree.Location);

			SetAttribute("Id", tree.Id);
			SaveWidth(tree.Width);
			SaveSpacingsAsAttribute("Spacings", tree.Spacings);

			// Tree defaults match the list's: indent 20 and interval 5 are left out.
			if (tree.Indent != 20.0f)
			{
				SetAttribute("Indent", tree.Indent);
			}
			if (tree.Interval != 5.0f)
			{
				SetAttribute("Interval", tree.Interval);
			}

			if (tree.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (tree.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}

			// Lines holds the pen's string form, or is left out when the tree has no line pen.
			SavePenAsAttribute("Lines", tree.Lines.Pen);
		}

		public override void Exit(Obmevel.Report.Tree.Tree tree)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Tree.Node node)
		{
			// Nodes always write their Id and only a true KeepSolid.
			_writer.WriteStartElement("Node");
			SetAttribute("Id", node.Id);

			if (node.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
		}

		public override void Exit(Obmevel.Report.Tree.Node node)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Flow.Flow flow)
		{
			// A Flow writes location, Id, size and spacings, then only Keep flags that are true.
			_writer.WriteStartElement("Flow");
			SaveLocation(flow.Location);
			SetAttribute("Id", flow.Id);
			SaveWidth(flow.Width);
			SaveHeight(flow.Height);
			SaveSpacingsAsAttribute("Spacings", flow.Spacings);

			if (flow.KeepSolid)
			{
				SetAttribute("KeepSolid", true);
			}
			if (flow.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}
		}

		public override void Exit(Obmevel.Report.Flow.Flow flow)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Flow.Column column)
		{
			// Flow columns follow the attribute-first pattern, with horizontal spacings only.
			_writer.WriteStartElement("Column");
			SaveWidth(column.Width);
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", column.Borders);
			SaveHorizontalSpacingsAsAttribute("Spacings", column.Spacings);
			SavePaddingsAsAttribute("Paddings", column.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", column.Background);
			SaveAlignmentAsAttribute("Alignment", column.Alignment);

			if (!isBordersSaved)
			{
				SaveBorders("Borders", column.Borders);
			}
			if (!isBackgroundSaved)
			{
				SaveBackground("Background", column.Background);
			}
		}

		public override void Exit(Obmevel.Report.Flow.Column column)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(ColumnBreak columnBreak)
		{
			// A column break is an empty element, closed by its Exit.
			_writer.WriteStartElement("ColumnBreak");
		}

		public override void Exit(ColumnBreak columnBreak)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Site site)
		{
			// Sites follow the attribute-first pattern and write only KeepWithNext among the
			// flags.
			_writer.WriteStartElement("Site");
			SaveLocation(site.Location);

			SetAttribute("Id", site.Id);
			SaveWidth(site.Width);
			SaveHeight(site.Height);
			Boolean isBordersSaved = SaveBordersAsAttribute("Borders", site.Borders);
			SaveSpacingsAsAttribute("Spacings", site.Spacings);
			SavePaddingsAsAttribute("Paddings", site.Paddings);
			Boolean isBackgroundSaved = SaveBackgroundAsAttribute("Background", site.Background);

			if (site.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}

			if (!isBordersSaved)
			{
				SaveBorders("Borders", site.Borders);
			}

			if (!isBackgroundSaved)
			{
				SaveBackground("Background", site.Background);
			}
		}

		public override void Exit(Obmevel.Report.Site site)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Label label)
		{
			_writer.WriteStartElement("Label");
			// Label position and text are always written. Angle 0 is left out, and the font is
			// written with the Normal variant.
			SetAttribute("X", label.X);
			SetAttribute("Y", label.Y);
			SetAttribute("Text", label.Text);
			if (label.Angle != 0f)
			{
				SetAttribute("Angle", label.Angle);
			}
			SaveFontAsAttribute("Font", label.Font, FontVariant.Normal);
			// A brush that does not fit into an attribute becomes a Brush child after all the
			// label's attributes.
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", label.Brush);
			if (!isBrushSaved)
			{
				SaveBrush("Brush", label.Brush);
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Label label)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Line line)
		{
			_writer.WriteStartElement("Line");
			// Both end points are always written, and the pen uses its attribute form.
			SetAttribute("X1", line.X1);
			SetAttribute("Y1", line.Y1);
			SetAttribute("X2", line.X2);
			SetAttribute("Y2", line.Y2);
			SavePenAsAttribute("Pen", line.Pen);
		}

		public override void Exit(Obmevel.Report.Shapes.Line line)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Polyline polyline)
		{
			_writer.WriteStartElement("Polyline");
			// The points are written with the collection's own ToString form.
			SetAttribute("Points", polyline.Points.ToString());
			SavePenAsAttribute("Pen", polyline.Pen);
		}

		public override void Exit(Obmevel.Report.Shapes.Polyline polyline)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Polygon polygon)
		{
			_writer.WriteStartElement("Polygon");
			// The pen is written as an attribute; the brush is an attribute or, failing that, a
			// child element.
			SetAttribute("Points", polygon.Points.ToString());
			SavePenAsAttribute("Pen", polygon.Pen);
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", polygon.Brush);
			if (!isBrushSaved)
			{
				SaveBrush("Brush", polygon.Brush);
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Polygon polygon)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Rectangle rectangle)
		{
			_writer.WriteStartElement("Rectangle");
			SetAttribute("X", rectangle.X);
			SetAttribute("Y", rectangle.Y);
			SetAttribute("Width", rectangle.Width);
			SetAttribute("Height", rectangle.Height);
			// Radius and Angle are left out when they are zero.
			if (rectangle.Radius != 0)
			{
				SetAttribute("Radius", rectangle.Radius);
			}
			if (rectangle.Angle != 0)
			{
				SetAttribute("Angle", rectangle.Angle);
			}
			SavePenAsAttribute("Pen", rectangle.Pen);
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", rectangle.Brush);
			if (!isBrushSaved)
			{
				SaveBrush("Brush", rectangle.Brush);
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Rectangle rectangle)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Ellipse ellipse)
		{
			_writer.WriteStartElement("Ellipse");
			SetAttribute("X", ellipse.X);
			SetAttribute("Y", ellipse.Y);
			SetAttribute("Width", ellipse.Width);
			SetAttribute("Height", ellipse.Height);
			// Angle 0 is left out. The pen is an attribute; the brush is an attribute or, failing
			// that, a child element.
			if (ellipse.Angle != 0)
			{
				SetAttribute("Angle", ellipse.Angle);
			}
			SavePenAsAttribute("Pen", ellipse.Pen);
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", ellipse.Brush);
			if (!isBrushSaved)
			{
				SaveBrush("Brush", ellipse.Brush);
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Ellipse ellipse)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Arc arc)
		{
			_writer.WriteStartElement("Arc");
			SetAttribute("X", arc.X);
			SetAttribute("Y", arc.Y);
			SetAttribute("Width", arc.Width);
			SetAttribute("Height", arc.Height);
			// Start and end angles are always written. An arc takes a pen but no brush.
			SetAttribute("StartAngle", arc.StartAngle);
			SetAttribute("EndAngle", arc.EndAngle);
			if (arc.Angle != 0)
			{
				SetAttribute("Angle", arc.Angle);
			}
			SavePenAsAttribute("Pen", arc.Pen);
		}

		public override void Exit(Obmevel.Report.Shapes.Arc arc)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Pie pie)
		{
			_writer.WriteStartElement("Pie");
			SetAttribute("X", pie.X);
			SetAttribute("Y", pie.Y);
			SetAttribute("Width", pie.Width);
			SetAttribute("Height", pie.Height);
			// Pie writes the same geometry as Arc and also takes a brush.
			SetAttribute("StartAngle", pie.StartAngle);
			SetAttribute("EndAngle", pie.EndAngle);
			if (pie.Angle != 0)
			{
				SetAttribute("Angle", pie.Angle);
			}
			SavePenAsAttribute("Pen", pie.Pen);
			Boolean isBrushSaved = SaveBrushAsAttribute("Brush", pie.Brush);
			if (!isBrushSaved)
			{
				SaveBrush("Brush", pie.Brush);
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Pie pie)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Obmevel.Report.Shapes.Path path)
		{
			// A path writes Pen and Brush as child elements, never as attributes, followed by one
			// element per command in the path's order.
			_writer.WriteStartElement("Path");

			SavePen("Pen", path.Pen);
			SaveBrush("Brush", path.Brush);

			// MoveTo and LineTo carry one point, CurveTo carries three points as X1 to Y3, and
			// ClosePath is empty. Other command types write nothing.
			foreach (ICommand command in path.Data.Commands)
			{
				switch (command.Type)
				{
					case CommandType.MoveTo:
					{
						MoveToCommand subCommand = (MoveToCommand) command;
						_writer.WriteStartElement("MoveTo");
						SetAttribute("X", subCommand.X);
						SetAttribute("Y", subCommand.Y);
						_writer.WriteEndElement();
						break;
					}

					case CommandType.LineTo:
					{
						LineToCommand subCommand = (LineToCommand) command;
						_writer.WriteStartElement("LineTo");
						SetAttribute("X", subCommand.X);
						SetAttribute("Y", subCommand.Y);
						_writer.WriteEndElement();
						break;
					}

					case CommandType.CurveTo:
					{
						CurveToCommand subCommand = (CurveToCommand) command;
						_writer.WriteStartElement("CurveTo");
						SetAttribute("X1", subCommand.X1);
						SetAttribute("Y1", subCommand.Y1);
						SetAttribute("X2", subCommand.X2);
						SetAttribute("Y2", subCommand.Y2);
						SetAttribute("X3", subCommand.X3);
						SetAttribute("Y3", subCommand.Y3);
						_writer.WriteEndElement();
						break;
					}

					case CommandType.ClosePath:
					{
						_writer.WriteStartElement("ClosePath");
						_writer.WriteEndElement();
						break;
					}
				}
			}
		}

		public override void Exit(Obmevel.Report.Shapes.Path path)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(Canvas canvas)
		{
			// Writes the canvas attributes, then replays its recorded drawing stream as one child
			// element per command.
			_writer.WriteStartElement("Canvas");
			SaveLocation(canvas.Location);

			SetAttribute("Id", canvas.Id);
			SaveWidth(canvas.Width);
			SaveHeight(canvas.Height);
			SaveSpacingsAsAttribute("Spacings", canvas.Spacings);
			
			if (canvas.KeepWithNext)
			{
				SetAttribute("KeepWithNext", true);
			}

			// The reader walks the canvas stream from its start. Each command is one byte followed
			// by operands, which must be read in exactly the order and types they were stored in,
			// or every later command is misread.
			Canvas.Reader reader = new Canvas.Reader(canvas.Stream);
			reader.Stream.Position = 0L;

			while (true)
			{
				// ReadByte returns -1 at the end of the stream, which ends the loop.
				int i = reader.ReadByte();
				if (i == -1)
				{
					break;
				}

				switch (i)
				{
					case (int) Command.SetFont:
					{
						// Font, brush and pen commands carry an int index into the report's Fonts,
						// Brushes or Pens list. The object found there is written in element form;
						// a null entry writes nothing.
						SaveFont("Font", _report.Fonts[reader.ReadInt()], FontVariant.Normal);
						break;
					}

					case (int) Command.ResetFont:
					{
						// Reset commands carry no operands and become empty elements.
						_writer.WriteStartElement("ResetFont");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SetBrush:
					{
						SaveBrush("Brush", _report.Brushes[reader.ReadInt()]);
						break;
					}

					case (int) Command.ResetBrush:
					{
						_writer.WriteStartElement("ResetBrush");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SetPen:
					{
						SavePen("Pen", _report.Pens[reader.ReadInt()]);
						break;
					}

					case (int) Command.ResetPen:
					{
						_writer.WriteStartElement("ResetPen");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SetCharSpacing:
					{
						_writer.WriteStartElement("CharSpacing");
						SetAttribute("Value", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SetAlternateFill:
					{
						_writer.WriteStartElement("AlternateFill");
						// The operand is read as a Boolean and written with the Boolean overload.
						SetAttribute("Value", reader.ReadBoolean());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SaveClip:
					{
						_writer.WriteStartElement("SaveClip");
						// The clip rectangle is read as four floats: X, Y, Width, Height.
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.RestoreClip:
					{
						_writer.WriteStartElement("RestoreClip");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SaveState:
					{
						_writer.WriteStartElement("SaveState");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.RestoreState:
					{
						_writer.WriteStartElement("RestoreState");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.SetTransform:
					{
						_writer.WriteStartElement("Transform");
						// Six floats are read in order: the 2x2 matrix entries M11, M12, M21, M22,
						// then OffsetX and OffsetY.
						SetAttribute("M11", reader.ReadFloat());
						SetAttribute("M12", reader.ReadFloat());
						SetAttribute("M21", reader.ReadFloat());
						SetAttribute("M22", reader.ReadFloat());
						SetAttribute("OffsetX", reader.ReadFloat());
						SetAttribute("OffsetY", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.BeginLink:
					{
						_writer.WriteStartElement("StartHyperlink");
						// A leading Boolean picks the link form: true means a string Reference
						// follows; false means an int page index and an X, Y position follow.
						if (reader.ReadBoolean())
						{
							SetAttribute("Reference", reader.ReadString());
						}
						else
						{
							SetAttribute("PageIndex", reader.ReadInt());
							SetAttribute("X", reader.ReadFloat());
							SetAttribute("Y", reader.ReadFloat());
						}
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.EndLink:
					{
						_writer.WriteStartElement("EndHyperlink");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.LinkArea:
					{
						// A link area is a rectangle read as four floats.
						_writer.WriteStartElement("HyperlinkArea");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.DrawString:
					{
						_writer.WriteStartElement("String");
						// The X and Y floats are read before the string, matching their order in
						// the stream.
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Text", reader.ReadString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Rectangle:
					{
						_writer.WriteStartElement("Rectangle");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						// Filled or stroked shapes end with one byte holding the PaintMode,
						// written as its enum name.
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.RoundRect:
					{
						_writer.WriteStartElement("RoundRect");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						// Two more floats, EW and EH, follow the rectangle before the mode byte.
						SetAttribute("EW", reader.ReadFloat());
						SetAttribute("EH", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Line:
					{
						_writer.WriteStartElement("Line");
						SetAttribute("X1", reader.ReadFloat());
						SetAttribute("Y1", reader.ReadFloat());
						SetAttribute("X2", reader.ReadFloat());
						SetAttribute("Y2", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Lines:
					{
						_writer.WriteStartElement("Lines");
						// Point lists are read as one unit by ReadPoints and written with their
						// ToString form. Lines has no mode byte, while Polygon below does.
						SetAttribute("Points", reader.ReadPoints().ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Polygon:
					{
						_writer.WriteStartElement("Polygon");
						SetAttribute("Points", reader.ReadPoints().ToString());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Ellipse:
					{
						_writer.WriteStartElement("Ellipse");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Arc:
					{
						// Arc, Pie and Chord read the same seven operands: four floats for the
						// box, start and end angles, then the mode byte.
						_writer.WriteStartElement("Arc");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						SetAttribute("StartAngle", reader.ReadFloat());
						SetAttribute("EndAngle", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Pie:
					{
						_writer.WriteStartElement("Pie");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						SetAttribute("StartAngle", reader.ReadFloat());
						SetAttribute("EndAngle", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Chord:
					{
						_writer.WriteStartElement("Chord");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						SetAttribute("StartAngle", reader.ReadFloat());
						SetAttribute("EndAngle", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Curve:
					{
						// An open curve has points and tension but no mode; ClosedCurve below adds
						// a mode byte.
						_writer.WriteStartElement("Curve");
						SetAttribute("Points", reader.ReadPoints().ToString());
						SetAttribute("Tension", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.ClosedCurve:
					{
						_writer.WriteStartElement("ClosedCurve");
						SetAttribute("Points", reader.ReadPoints().ToString());
						SetAttribute("Tension", reader.ReadFloat());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Bezier:
					{
						_writer.WriteStartElement("Bezier");
						// A single Bezier reads four points as eight floats and no mode.
						SetAttribute("X1", reader.ReadFloat());
						SetAttribute("Y1", reader.ReadFloat());
						SetAttribute("X2", reader.ReadFloat());
						SetAttribute("Y2", reader.ReadFloat());
						SetAttribute("X3", reader.ReadFloat());
						SetAttribute("Y3", reader.ReadFloat());
						SetAttribute("X4", reader.ReadFloat());
						SetAttribute("Y4", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Beziers:
					{
						_writer.WriteStartElement("Beziers");
						SetAttribute("Points", reader.ReadPoints().ToString());
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.BeginShape:
					{
						// BeginShape carries only a mode byte. The MoveTo, LineTo, CurveTo and
						// Close commands that follow are written as separate sibling elements, not
						// nested inside it.
						_writer.WriteStartElement("StartShape");
						SetAttribute("Mode", ((PaintMode) reader.ReadByte()).ToString());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.MoveTo:
					{
						_writer.WriteStartElement("MoveTo");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.LineTo:
					{
						_writer.WriteStartElement("LineTo");
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.CurveTo:
					{
						_writer.WriteStartElement("CurveTo");
						SetAttribute("X1", reader.ReadFloat());
						SetAttribute("Y1", reader.ReadFloat());
						SetAttribute("X2", reader.ReadFloat());
						SetAttribute("Y2", reader.ReadFloat());
						SetAttribute("X3", reader.ReadFloat());
						SetAttribute("Y3", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.Close:
					{
						_writer.WriteStartElement("ClosePath");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.EndShape:
					{
						_writer.WriteStartElement("EndShape");
						_writer.WriteEndElement();
						break;
					}

					case (int) Command.DrawImage:
					{
						_writer.WriteStartElement("Image");
						// The image index points into the report's Images list, and the collector
						// Id of that image is written as Source, followed by the destination
						// rectangle.
						SetAttribute("Source", _collector.GetId(_report.Images[reader.ReadInt()]));
						SetAttribute("X", reader.ReadFloat());
						SetAttribute("Y", reader.ReadFloat());
						SetAttribute("Width", reader.ReadFloat());
						SetAttribute("Height", reader.ReadFloat());
						_writer.WriteEndElement();
						break;
					}

					// An unknown command byte writes nothing and reads no operands.
					default:
					{
						break;
					}
				}
			}
		}

		public override void Exit(Canvas canvas)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(PageNumber pageNumber)
		{
			_writer.WriteStartElement("PageNumber");
			SaveLocation(pageNumber.Location);

			SetAttribute("Id", pageNumber.Id);
			SetAttribute("Style", _collector.GetId(pageNumber.Style));
			// "{0}" is treated as the default template. The Decimal format and Right alignment are
			// also defaults and are left out.
			if (pageNumber.Template != "{0}")
			{
				SetAttribute("Template", pageNumber.Template);
			}
			SaveSpacingsAsAttribute("Spacings", pageNumber.Spacings);
			if (pageNumber.Format != NumberFormat.Decimal)
			{
				SetAttribute("Format", pageNumber.Format.ToString());
			}
			if (pageNumber.Alignment != NumberAlignment.Right)
			{
				SetAttribute("Alignment", pageNumber.Alignment.ToString());
			}
		}

		public override void Exit(PageNumber pageNumber)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(PageReference pageReference)
		{
			_writer.WriteStartElement("PageReference");
			SaveLocation(pageReference.Location);

			SetAttribute("Id", pageReference.Id);
			// A page reference always writes its Reference and style Id, and follows the
			// PageNumber defaults for the rest.
			SetAttribute("Reference", pageReference.Reference);
			SetAttribute("Style", _collector.GetId(pageReference.Style));
			if (pageReference.Template != "{0}")
			{
				SetAttribute("Template", pageReference.Template);
			}
			SaveSpacingsAsAttribute("Spacings", pageReference.Spacings);
			if (pageReference.Format != NumberFormat.Decimal)
			{
				SetAttribute("Format", pageReference.Format.ToString());
			}
			if (pageReference.Alignment != NumberAlignment.Right)
			{
				SetAttribute("Alignment", pageReference.Alignment.ToString());
			}
		}

		public override void Exit(PageReference pageReference)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		public override void Process(PageBreak pageBreak)
		{
			// A page break is an empty element, closed by its Exit.
			_writer.WriteStartElement("PageBreak");
		}

		public override void Exit(PageBreak pageBreak)
		{
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveWidth(Width width)
		{
			// A direct width is written as a plain number and a relative width as the number plus
			// "%"; for example a relative 50 gives "50%" as Converter formats it. Other width
			// types write no Width attribute.
			switch (width.Type)
			{
				case WidthType.Direct:
				{
					SetAttribute("Width", Converter.ToString(((DirectWidth) width).Value, 3));
					break;
				}

				case WidthType.Relative:
				{
					SetAttribute("Width", Converter.ToString(((RelativeWidth) width).Value, 3) + "%");
					break;
				}
			}
		}

		private void SaveHeight(Height height)
		{
			// Heights follow the width rule: a direct height is a plain number, a relative height
			// is suffixed with "%", and other types write nothing.
			switch (height.Type)
			{
				case HeightType.Direct:
				{
					SetAttribute("Height", Converter.ToString(((DirectHeight) height).Value, 3));
					break;
				}

				case HeightType.Relative:
				{
					SetAttribute("Height", Converter.ToString(((RelativeHeight) height).Value, 3) + "%");
					break;
				}
			}
		}

		private void SaveAlignmentAsAttribute(String name, Alignment alignment)
		{
			// Left/Top is the default and is left out. If only one axis differs from its default,
			// only that axis name is written; if both differ, the value is "Horizontal, Vertical".
			if (alignment.Horizontal == HorizontalAlignment.Left && alignment.Vertical == VerticalAlignment.Top)
			{
				return;
			}

			String value;
			if (alignment.Vertical == VerticalAlignment.Top)
			{
				value = alignment.Horizontal.ToString();
			}
			else if (alignment.Horizontal == HorizontalAlignment.Left)
			{
				value = alignment.Vertical.ToString();
			}
			else
			{
				value = alignment.Horizontal + ", " + alignment.Vertical;
			}

			SetAttribute(name, value);
		}

		private Boolean SaveBordersAsAttribute(String name, Borders borders)
		{
			// The compact form is tried only when all four corner radii are equal. A non-zero
			// radius needs all eight side and corner pens equal to give "pen; radius", or all null
			// to give "; radius". A zero radius needs null corner pens and four equal side pens to
			// give "pen".
			Corners corners = borders.Corners;
			String value = null;
			if (corners.TopLeft.Radius == corners.TopRight.Radius && corners.TopLeft.Radius == corners.BottomLeft.Radius &&
				corners.TopLeft.Radius == corners.BottomRight.Radius)
			{
				if (corners.TopLeft.Radius != 0)
				{
					// The pens are compared with Equals against the left pen. A non-null left pen
					// is checked first so the calls cannot run on null.
					if (borders.Left.Pen != null && borders.Left.Pen.Equals(borders.Right.Pen) && borders.Left.Pen.Equals(borders.Top.Pen) &&
						borders.Left.Pen.Equals(borders.Bottom.Pen) && borders.Left.Pen.Equals(corners.TopLeft.Pen) &&
						borders.Left.Pen.Equals(corners.TopRight.Pen) && borders.Left.Pen.Equals(corners.BottomLeft.Pen) &&
						borders.Left.Pen.Equals(corners.BottomRight.Pen))
					{
						value = borders.Left.Pen + "; " + Converter.ToString(corners.TopLeft.Radius, 3);
					}
					else if (borders.Left.Pen == null && borders.Right.Pen == null && borders.Top.Pen == null && borders.Bottom.Pen == null &&
						corners.TopLeft.Pen == null && corners.TopRight.Pen == null && corners.BottomLeft.Pen == null && corners.BottomRight.Pen == null)
					{
						value = "; " + Converter.ToString(corners.TopLeft.Radius, 3);
					}
				}
				else if (corners.TopLeft.Pen == null && corners.TopRight.Pen == null && corners.BottomLeft.Pen == null && corners.BottomRight.Pen == null)
				{
					if (borders.Left.Pen != null && borders.Left.Pen.Equals(borders.Right.Pen) && borders.Left.Pen.Equals(borders.Top.Pen) &&
						borders.Left.Pen.Equals(borders.Bottom.Pen))
					{
						value = borders.Left.Pen.ToString();
					}
					else if (borders.Left.Pen == null && borders.Right.Pen == null && borders.Top.Pen == null && borders.Bottom.Pen == null)
					{
						// No pens and no radius means no border at all. True is returned with
						// nothing written, so the caller writes no Borders element either.
						return true;
					}
				}
			}

			if (value != null)
			{
				SetAttribute(name, value);
				return true;
			}

			// Mixed pens or radii return false, and the caller writes a Borders element after its
			// attributes.
			return false;
		}

		private void SaveBorders(String tag, Borders borders)
		{
			// Corners are tried as an attribute before the side children, because an attribute
			// cannot follow child elements. A side with a null pen writes no child.
			_writer.WriteStartElement(tag);
			Boolean isCornersSaved = SaveCornersAsAttribute("Corners", borders.Corners);
			SaveBorder("Left", borders.Left);
			SaveBorder("Right", borders.Right);
			SaveBorder("Top", borders.Top);
			SaveBorder("Bottom", borders.Bottom);
			if (!isCornersSaved)
			{
				SaveCorners("Corners", borders.Corners);
			}
			_writer.WriteEndElement();
		}

		private void SaveBorder(String tag, Border border)
		{
			if (border.Pen == null)
			{
				return;
			}

			_writer.WriteStartElement(tag);
			// The pen's attributes go directly on the side element; there is no nested Pen
			// element.
			SavePen(border.Pen);
			_writer.WriteEndElement();
		}

		private Boolean SaveCornersAsAttribute(String name, Corners corners)
		{
			String value = null;
			// With equal radii, four equal non-null corner pens give "pen", plus "; radius" when
			// the radius is non-zero. All-null pens give "; radius", or nothing at all when the
			// radius is zero.
			if (corners.TopLeft.Radius == corners.TopRight.Radius && corners.TopLeft.Radius == corners.BottomLeft.Radius &&
				corners.TopLeft.Radius == corners.BottomRight.Radius)
			{
				if (corners.TopLeft.Pen != null && corners.TopLeft.Pen.Equals(corners.TopRight.Pen) && corners.TopLeft.Pen.Equals(corners.BottomLeft.Pen) &&
					corners.TopLeft.Pen.Equals(corners.BottomRight.Pen))
				{
					value = corners.TopLeft.Pen.ToString();
					if (corners.TopLeft.Radius != 0f)
					{
						value += "; " + Converter.ToString(corners.TopLeft.Radius, 3);
					}
				}
				else if (corners.TopLeft.Pen == null && corners.TopRight.Pen == null && corners.BottomLeft.Pen == null && corners.BottomRight.Pen == null)
				{
					if (corners.TopLeft.Radius == 0f)
					{
						return true;
					}
					else
					{
						value = "; " + Converter.ToString(corners.TopLeft.Radius, 3);
					}
				}
			}

			if (value != null)
			{
				SetAttribute(name, value);
				return true;
			}

			// Corners that differ in pen or radius return false, so SaveBorders writes a Corners
			// element with one child per corner.
			return false;
		}

		private void SaveCorners(String tag, Corners corners)
		{
			_writer.WriteStartElement(tag);
			SaveCorner("TopLeft", corners.TopLeft);
			SaveCorner("TopRight", corners.TopRight);
			SaveCorner("BottomLeft", corners.BottomLeft);
			SaveCorner("BottomRight", corners.BottomRight);
			_writer.WriteEndElement();
		}

		private void SaveCorner(String tag, Corner corner)
		{
			// A corner with no pen and zero radius writes nothing. SavePen ignores a null pen, so
			// a radius-only corner gets just a Radius attribute.
			if (corner.Pen == null && corner.Radius == 0f)
			{
				return;
			}

			_writer.WriteStartElement(tag);
			SavePen(corner.Pen);
			if (corner.Radius != 0f)
			{
				SetAttribute("Radius", corner.Radius);
			}
			_writer.WriteEndElement();
		}

		//---------------------------------------------------------------------

		private void SaveSpacingsAsAttribute(String name, Spacings spacings)
		{
			// All-zero spacings are left out. Equal left/right and equal top/bottom pairs collapse
			// to "horizontal, vertical", or to a single value when all four match; otherwise all
			// four are written as "left, right, top, bottom". For example, 5, 5, 10, 10 becomes
			// "5, 10" and 5, 5, 5, 5 becomes "5", as Converter formats the numbers.
			if (spacings.Left == 0f && spacings.Right == 0f && spacings.Top == 0f && spacings.Bottom == 0f)
			{
				return;
			}

			String value;
			if (spacings.Left == spacings.Right && spacings.Top == spacings.Bottom)
			{
				if (spacings.Left == spacings.Top)
				{
					value = Converter.ToString(spacings.Left, 3);
				}
				else
				{
					value = Converter.ToString(spacings.Left, 3) + ", " + Converter.ToString(spacings.Top, 3);
				}
			}
			else
			{
				value = Converter.ToString(spacings.Left, 3) + ", " +
					Converter.ToString(spacings.Right, 3) + ", " +
					Converter.ToString(spacings.Top, 3) + ", " +
					Converter.ToString(spacings.Bottom, 3);
			}

			SetAttribute(name, value);
		}

		private void SaveHorizontalSpacingsAsAttribute(String name, HorizontalSpacings spacings)
		{
			// Zero on both sides is left out. Equal sides give one value; otherwise the value is
			// "left, right".
			if (spacings.Left == 0f && spacings.Right == 0f)
			{
				return;
			}

			String value;
			if (spacings.Left == spacings.Right)
			{
				value = Converter.ToString(spacings.Left, 3);
			}
			else
			{
				value = Converter.ToString(spacings.Left, 3) + ", " +
					Converter.ToString(spacings.Right, 3);
			}

			SetAttribute(name, value);
		}

		private void SaveVerticalSpacingsAsAttribute(String name, VerticalSpacings spacings)
		{
			// Zero top and bottom are left out. Equal values give one number; otherwise the value
			// is "top, bottom".
			if (spacings.Top == 0f && spacings.Bottom == 0f)
			{
				return;
			}

			String value;
			if (spacings.Top == spacings.Bottom)
			{
				value = Converter.ToString(spacings.Top, 3);
			}
			else
			{
				value = Converter.ToString(spacings.Top, 3) + ", " +
					Converter.ToString(spacings.Bottom, 3);
			}

			SetAttribute(name, value);
		}

		private void SavePaddingsAsAttribute(String name, Paddings paddings)
		{
			// Paddings use the same one-, two- or four-value shortening as spacings.
			if (paddings.Left == 0f && paddings.Right == 0f && paddings.Top == 0f && paddings.Bottom == 0f)
			{
				return;
			}

			String value;
			if (paddings.Left == paddings.Right && paddings.Top == paddings.Bottom)
			{
				if (paddings.Left == paddings.Top)
				{
					value = Converter.ToString(paddings.Left, 3);
				}
				else
				{
					value = Converter.ToString(paddings.Left, 3) + ", " + Converter.ToString(paddings.Top, 3);
				}
			}
			else
			{
				value = Converter.ToString(paddings.Left, 3) + ", " +
					Converter.ToString(paddings.Right, 3) + ", " +
					Converter.ToString(paddings.Top, 3) + ", " +
					Converter.ToString(paddings.Bottom, 3);
			}

			SetAttribute(name, value);
		}

		private Boolean SaveBackgroundAsAttribute(String name, Background background)
		{
			// A background without a brush counts as saved and writes nothing. Otherwise the brush
			// attribute rules decide whether a Background element must follow.
			if (background.Brush == null)
			{
				return true;
			}

			return SaveBrushAsAttribute(name, background.Brush);
		}

		private void SaveBackground(String tag, Background background)
		{
			// Delegates to the element form of SaveBrush, which writes nothing for a null brush.
			SaveBrush(tag, background.Brush);
		}

		private void SetAttribute(String name, String value)
		{
			// Null or empty strings produce no attribute, which is how every optional string value
			// is left out throughout the writer.
			if (!String.IsNullOrEmpty(value))
			{
				_writer.WriteAttributeString(name, value);
			}
		}

		private void SetAttribute(String name, Int32 value)
		{
			// Integers, floats and Booleans are always written. Callers compare against their
			// defaults beforehand to leave those values out.
			_writer.WriteAttributeString(name, value.ToString());
		}

		private void SetAttribute(String name, Single value)
		{
			// Floats use the same Converter.ToString(value, 3) form as the dimension strings built
			// elsewhere.
			_writer.WriteAttributeString(name, Converter.ToString(value, 3));
		}

		private void SetAttribute(String name, Boolean value)
		{
			_writer.WriteAttributeString(name, value.ToString());
		}

		private void SetAttribute(String name, DateTime value)
		{
			// Dates are formatted with the DateTimeFormatInfo provider from Converter, not with
			// the current culture.
			_writer.WriteAttributeString(name, Convert.ToString(value, Obmevel.Utils.Converter.DateTimeFormatInfo));
		}
	}
}
