/*
 * The PDF document: numbers every object added to it, hands pages the shared fonts, images,
 * graphics states, patterns and link actions, and writes the file. Generate embeds the fonts
 * (subset to the glyphs used), adds the catalog, encrypts with RC4 when a password is set or a
 * permission is withdrawn, and writes the header, the objects, the cross-reference table and the
 * trailer.
 */
using System;
using System.Collections.Generic;
using Obmevel.Graphics;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class Document
	{
		/// <summary>
		/// Every registered object in numbering order; an object's Id is its position plus one, and
		/// Generate writes them in this order.
		/// </summary>
		private ObjectCollection _objects;
		private PageCollection _pages;
		private Bookmark _outlines;
		private Info _info;
		private ViewerPreferences _viewerPreferences;
		private Permissions _permissions;
		private ColorSpace _colorSpace;
		private DisplayMode _displayMode;
		private string _owner;
		private string _user;
		private bool _partial;
		private Obmevel.Utils.Deflater.Engine _compressor;

		/// <summary>
		/// Fonts in creation order; they are not numbered on creation but add their own objects
		/// from CharCode, and Generate embeds each one.
		/// </summary>
		private List<Font> _fonts;
		/// <summary>
		/// Keyed by the font's stream, so graphics fonts that share a stream share one PDF font and
		/// one resource name.
		/// </summary>
		private Dictionary<System.IO.Stream, Font> _fontHash;
		private Dictionary<Obmevel.Graphics.Image, Image> _imageHash;
		private Dictionary<string, ExtGState> _extGStateHash;
		private Dictionary<string, URIAction> _uriHash;
		/// <summary>
		/// Patterns are not cached; this counter only gives each new pattern its index.
		/// </summary>
		private int _patternCount;

		public Document()
		{
			_objects = new ObjectCollection();
			_pages = new PageCollection();
			_outlines = new Bookmark();
			_info = new Info();
			_viewerPreferences = new ViewerPreferences();
			_permissions = new Permissions();
			_colorSpace = ColorSpace.RGB;
			_displayMode = DisplayMode.Default;
			_compressor = new Obmevel.Utils.Deflater.Engine();

			_fonts = new List<Font>();
			_fontHash = new Dictionary<System.IO.Stream, Font>();
			_imageHash = new Dictionary<Obmevel.Graphics.Image, Image>();
			_extGStateHash = new Dictionary<string, ExtGState>();
			_uriHash = new Dictionary<string, URIAction>();

			// These three are numbered at construction, before any page or resource a caller adds.
			Add(_pages);
			Add(_info);
			Add(_viewerPreferences);
		}

		#region Properties

		public Info Info
		{
			get { return _info; }
		}

		public ViewerPreferences ViewerPreferences
		{
			get { return _viewerPreferences; }
		}

		public Permissions Permissions
		{
			get { return _permissions; }
		}

		public ColorSpace ColorSpace
		{
			get { return _colorSpace; }
			set { _colorSpace = value; }
		}

		public DisplayMode DisplayMode
		{
			get { return _displayMode; }
			set { _displayMode = value; }
		}

		public string Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		public string User
		{
			get { return _user; }
			set { _user = value; }
		}

		/// <summary>
		/// Set when the document holds only part of a report (one page), so links to other pages
		/// have no target.
		/// </summary>
		public bool Partial
		{
			get { return _partial; }
			set { _partial = value; }
		}

		public PageCollection Pages
		{
			get { return _pages; }
		}

		public Obmevel.Utils.Deflater.Engine Compressor
		{
			get { return _compressor; }
		}

		#endregion

		#region Objects

		/// <summary>
		/// Gives the object the next number and lets it add the objects it depends on.
		/// </summary>
		public void Add(IObject obj)
		{
			// Id is read after the add, so numbering starts at 1 and 0 stays free for the
			// cross-reference table's head entry.
			obj.Document = this;
			_objects.Add(obj);
			obj.Id = _objects.Count;
			// AddNotify runs once the Id is known, so the objects it adds get later numbers and
			// can already refer to this one.
			obj.AddNotify();
		}

		public Page AddPage(float width, float height)
		{
			Page page = new Page(this, _pages, width, height);
			_pages.Add(page);
			Add(page);
			return page;
		}

		public Bookmark AddBookmark(int pageIndex, float x, float y, string title, bool opened)
		{
			// An Id of 0 means the outline root is not registered yet, so it is added on the first
			// bookmark only; Generate uses the same test to decide whether the catalog gets
			// Outlines.
			if (_outlines.Id == 0)
				Add(_outlines);
			return _outlines.AddBookmark(pageIndex, x, y, title, opened);
		}

		public Font GetFont(Obmevel.Graphics.Font font)
		{
			Font pdfFont;
			if (_fontHash.TryGetValue(font.Stream, out pdfFont))
				return pdfFont;

			// The index is one more than the count, so fonts become F1, F2 and so on; only
			// Document is set here, and the font's objects are numbered later, from CharCode.
			pdfFont = new Font(_fonts.Count + 1, font.Stream);
			pdfFont.Document = this;
			_fonts.Add(pdfFont);
			_fontHash.Add(font.Stream, pdfFont);
			return pdfFont;
		}

		public Image GetImage(Obmevel.Graphics.Image image)
		{
			Image pdfImage;
			if (_imageHash.TryGetValue(image, out pdfImage))
				return pdfImage;

			// Images are cached by the graphics image object, so drawing the same image twice
			// reuses one XObject; the first image gets index 1.
			pdfImage = new Image(_imageHash.Count + 1, image);
			_imageHash.Add(image, pdfImage);
			Add(pdfImage);
			return pdfImage;
		}

		public ExtGState GetExtGState(float strokeOpacity, float fillOpacity)
		{
			// The round-trip format keeps close opacities apart; stroke 0.5 with fill 1 gives the
			// key 0.5/1 and one shared state for that pair.
			string key = strokeOpacity.ToString("R") + "/" + fillOpacity.ToString("R");
			ExtGState extGState;
			if (_extGStateHash.TryGetValue(key, out extGState))
				return extGState;

			extGState = new ExtGState(_extGStateHash.Count + 1, strokeOpacity, fillOpacity);
			_extGStateHash.Add(key, extGState);
			Add(extGState);
			return extGState;
		}

		/// <summary>
		/// Makes a pattern for a gradient or texture brush already bound to its box. The pattern
		/// matrix takes the brush's space to the page's default space, whose y axis points up.
		/// </summary>
		public Pattern GetPattern(Brush brush, Page page)
		{
			Pattern pattern;
			Matrix matrix;
			// Pre-increment gives the first pattern index 1; each call makes a new pattern, even
			// for the same brush.
			int index = ++_patternCount;

			switch (brush.Type)
			{
				case BrushType.LinearGradientDirect:
				{
					LinearGradientDirectBrush linear = (LinearGradientDirectBrush)brush;
					// The shading gets a zero-height rectangle from (X, Y) to (X + Width, Y), so
					// its axis is horizontal in brush space and the brush transform places it.
					Obmevel.Graphics.Rectangle box = linear.Rectangle;
					// The axis runs across the box, as in the XPS output.
					pattern = new ShadingPattern(index, new AxialShading(new Obmevel.Graphics.Rectangle(box.X, box.Y, box.Width, 0), linear.Blend));
					matrix = linear.Transform.Clone();
					break;
				}
				case BrushType.RadialGradientDirect:
				{
					RadialGradientDirectBrush radial = (RadialGradientDirectBrush)brush;
					// The shading is a circle of the larger radius, and the matrix below squeezes
					// the shorter axis; with radius (40, 20) this gives radius 40, scaleX 1 and
					// scaleY 0.5.
					float radius = Math.Max(radial.Radius.X, radial.Radius.Y);
					float scaleX = radial.Radius.X / radius;
					float scaleY = radial.Radius.Y / radius;
					Point center = radial.Center;
					// The focus offset is divided by the scale so the later scaling puts it back:
					// a y offset of 10 becomes 20 here and 10 again after scaling by 0.5.
					Point focus = new Point(center.X + (radial.Focus.X - center.X) / scaleX, center.Y + (radial.Focus.Y - center.Y) / scaleY);
					pattern = new ShadingPattern(index, new RadialShading(center, radius, focus, radial.Blend));
					matrix = new Matrix();
					// Appended in order: move the center to the origin, scale, move it back, then
					// apply the brush transform, so the scaling happens about the center.
					matrix.Multiply(new Matrix(1, 0, 0, 1, -center.X, -center.Y), MatrixOrder.Append);
					matrix.Multiply(new Matrix(scaleX, 0, 0, scaleY, 0, 0), MatrixOrder.Append);
					matrix.Multiply(new Matrix(1, 0, 0, 1, center.X, center.Y), MatrixOrder.Append);
					matrix.Multiply(radial.Transform, MatrixOrder.Append);
					break;
				}
				default:
				{
					TextureDirectBrush texture = (TextureDirectBrush)brush;
					pattern = new TilingPattern(index, texture.Image);
					matrix = texture.Transform.Clone();
					break;
				}
			}

			// Appended last, this maps (x, y) to (x, page.Height - y) after the brush's own
			// transform.
			matrix.Multiply(new Matrix(1, 0, 0, -1, 0, page.Height), MatrixOrder.Append);
			pattern.Matrix = matrix;
			Add(pattern);
			return pattern;
		}

		/// <summary>
		/// One action per distinct URI string, so repeated links share one object.
		/// </summary>
		public URIAction GetURI(string uri)
		{
			URIAction action;
			if (_uriHash.TryGetValue(uri, out action))
				return action;

			action = new URIAction(uri);
			_uriHash.Add(uri, action);
			Add(action);
			return action;
		}

		#endregion

		#region Generate

		public void Generate(System.IO.Stream stream)
		{
			// Embedding runs once drawing has recorded every glyph, and the font file objects it
			// adds must be numbered before the write loop below.
			foreach (Font font in _fonts)
				font.EmbedData();

			Dictionary catalog = new Dictionary();
			catalog.WrapBound = 1;
			catalog.Add(new Name("Type"), new Name("Catalog"));
			catalog.Add(new Name("Pages"), new Reference(_pages));
			if (_outlines.Id != 0)
				catalog.Add(new Name("Outlines"), new Reference(_outlines));
			// Default and any other mode add no PageMode entry, leaving the viewer's own choice.
			switch (_displayMode)
			{
				case DisplayMode.Bookmarks:
					catalog.Add(new Name("PageMode"), new Name("UseOutlines"));
					break;
				case DisplayMode.Thumbnails:
					catalog.Add(new Name("PageMode"), new Name("UseThumbs"));
					break;
				case DisplayMode.FullScreen:
					catalog.Add(new Name("PageMode"), new Name("FullScreen"));
					break;
			}
			catalog.Add(new Name("ViewerPreferences"), new Reference(_viewerPreferences));
			Object root = new Object(catalog);
			// The catalog is numbered after everything added so far, and the trailer's Root points
			// to it.
			Add(root);

			Writer writer = new Writer(stream);

			Encrypt encrypt = null;
			// Encryption is on when either password is non-empty or any permission is withdrawn;
			// with none of these the objects are written without an encryptor.
			if (!string.IsNullOrEmpty(_owner) || !string.IsNullOrEmpty(_user) || _permissions.Restricted())
			{
				encrypt = new Encrypt(_owner, _user);
				// The Encrypt dictionary is added before the write loop so it gets a number and a
				// cross-reference entry.
				Add(encrypt);
				Encryptor encryptor = new Encryptor(this);
				encrypt.CreateKeys(encryptor);
				writer.Encryptor = encryptor;
			}

			writer.Write("%PDF-1.4");
			writer.Write(Strings.NewLine);
			// A comment line of bytes above 127 marks the file as binary for tools that move it.
			writer.Write(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3 });
			writer.Write(Strings.NewLine);

			int count = _objects.Count;
			// offsets[i] belongs to object i + 1, since Ids follow positions; the cross-reference
			// loop relies on this.
			int[] offsets = new int[count];
			for (int i = 0; i < count; i++)
			{
				IObject obj = _objects[i];
				if (writer.Encryptor != null)
					writer.Encryptor.UpdateKey(obj.Id);
				Marker marker = new Marker(obj);
				marker.Write(writer);
				offsets[i] = marker.Start;
			}

			// Byte offset of the xref keyword, kept for startxref.
			int xref = writer.Counter;
			writer.Write("xref");
			writer.Write(Strings.NewLine);
			// One subsection from object 0 with count + 1 entries: the free head entry and one for
			// each object.
			writer.Write("0 " + (count + 1).ToString());
			writer.Write(Strings.NewLine);
			// Entry 0 is the head of the free list, with generation 65535.
			writer.Write(new XRef(0, 65535).ResourceName());
			writer.Write(Strings.NewLine);
			for (int i = 0; i < count; i++)
			{
				writer.Write(new XRef(offsets[i], 0).ResourceName());
				writer.Write(Strings.NewLine);
			}

			Dictionary trailer = new Dictionary();
			trailer.WrapBound = 1;
			// Size counts object 0 as well as every written object.
			trailer.Add(new Name("Size"), new Integer(count + 1));
			trailer.Add(new Name("Root"), new Reference(root));
			trailer.Add(new Name("Info"), new Reference(_info));
			if (encrypt != null)
			{
				// The keys were made with an empty file identifier, so the ID strings are empty.
				trailer.Add(new Name("Encrypt"), new Reference(encrypt));
				Atoms.Array id = new Atoms.Array();
				id.Add(new Literal(new byte[0]));
				id.Add(new Literal(new byte[0]));
				trailer.Add(new Name("ID"), id);
			}
			writer.Write("trailer");
			writer.Write(Strings.NewLine);
			trailer.Write(writer);
			writer.Write(Strings.NewLine);
			writer.Write("startxref");
			writer.Write(Strings.NewLine);
			writer.Write(xref);
			writer.Write(Strings.NewLine);
			writer.Write("%%EOF");
			writer.Write(Strings.NewLine);
		}

		#endregion
	}
}
