/*
 * Keeps one report's document model: its info and preferences, top-level bookmarks, sections, an
 * element id map, extension factories and resource tables that other code reaches through the
 * internal properties. Load and Save hand an XML reader or writer to the IO Reader or Writer; the
 * file, stream and text overloads only wrap their argument first. Measure lays every section out
 * once into a cached projection, which Publish and Generate then read. Publish copies metadata and
 * preferences into a PDF or XPS document, adds and draws every projected page, resolves bookmarks
 * by page reference or element id, and writes the result.
 */
using System;
using System.Collections.Generic;
using Obmevel.Graphics;
using Obmevel.TTF;
using Obmevel.Report.IO;
using Obmevel.Report.Preferences;
using Obmevel.Report.Projection;
using Obmevel.Report.Section;
using Obmevel.Report.Bookmarks;
using Obmevel.Report.Text;
using Font = Obmevel.Graphics.Font;
using SectionCollection = Obmevel.Report.Section.SectionCollection;

namespace Obmevel.Report
{
	public partial class Report
	{
		/// <summary>
		/// Created by the constructor as the concrete Info; Publish casts it back to Info to read
		/// its custom properties.
		/// </summary>
		private IInfo							_info;
		/// <summary>
		/// Not set by the constructor, so it stays null until a caller assigns Callback.
		/// </summary>
		private ICallback						_callback;
		private IPreferences					_preferences;
		private BookmarkCollection				_bookmarks;
		private SectionCollection				_sections;
		/// <summary>
		/// Maps an id to the element carrying it; when publishing, a bookmark whose reference lacks
		/// the page prefix is resolved through this map.
		/// </summary>
		private Dictionary<string, Element>		_ids;
		/// <summary>
		/// Null until Measure runs; after that Measure returns this same layout without measuring
		/// the sections again.
		/// </summary>
		private Projection.Projection			_projection;
		/// <summary>
		/// The same dictionary instance is handed to every Graphics that Measure creates for a
		/// section.
		/// </summary>
		private Dictionary<Font, TTF.Font>		_ttFonts;
		/// <summary>
		/// The constructor only allocates these index maps and the lists below; other code fills
		/// them through the internal properties.
		/// </summary>
		private Dictionary<Font, int>			_fontIndexes;
		private Dictionary<Brush, int>			_brushIndexes;
		private Dictionary<Pen, int>			_penIndexes;
		private Dictionary<Graphics.Image, int>			_imageIndexes;
		private Dictionary<Style, int>			_styleIndexes;
		private Dictionary<Hyperlink, int>		_hyperlinkIndexes;
		private List<Font>						_fonts;
		private List<Brush>						_brushes;
		private List<Pen>						_pens;
		private List<Graphics.Image>						_images;
		/// <summary>
		/// Keyed by id; registering an existing id replaces the entry, and looking up an unknown id
		/// yields null.
		/// </summary>
		private Dictionary<string, IExtensionFactory> _factories;
		private FontManager						_fm;

		public Report()
		{
			_info = new Info();
			_preferences = new Preferences.Preferences();
			_bookmarks = new BookmarkCollection();
			_sections = new SectionCollection();
			// These capacities are only initial sizes; the dictionaries still grow past them.
			_ids = new Dictionary<string, Element>(100);
			_ttFonts = new Dictionary<Font, TTF.Font>(100);
			_fontIndexes = new Dictionary<Font, int>(100);
			_brushIndexes = new Dictionary<Brush, int>(100);
			_penIndexes = new Dictionary<Pen, int>(100);
			_imageIndexes = new Dictionary<Graphics.Image, int>(100);
			_styleIndexes = new Dictionary<Style, int>(100);
			_hyperlinkIndexes = new Dictionary<Hyperlink, int>(100);
			_fonts = new List<Font>();
			_brushes = new List<Brush>();
			_pens = new List<Pen>();
			_images = new List<Graphics.Image>();
			_factories = new Dictionary<string, IExtensionFactory>(5);
			_fm = new FontManager();
		}

		public IInfo Info
		{
			get { return _info; }
		}

		public ICallback Callback
		{
			get { return _callback; }
			set { _callback = value; }
		}

		public IPreferences Preferences
		{
			get { return _preferences; }
		}

		internal Dictionary<Font, TTF.Font> TTFonts
		{
			get { return _ttFonts; }
		}

		internal Dictionary<Font, int> FontIndexes
		{
			get { return _fontIndexes; }
		}

		internal Dictionary<Brush, int> BrushIndexes
		{
			get { return _brushIndexes; }
		}

		internal Dictionary<Pen, int> PenIndexes
		{
			get { return _penIndexes; }
		}

		internal Dictionary<Graphics.Image, int> ImageIndexes
		{
			get { return _imageIndexes; }
		}

		internal List<Font> Fonts
		{
			get { return _fonts; }
		}

		internal List<Brush> Brushes
		{
			get { return _brushes; }
		}

		internal List<Pen> Pens
		{
			get { return _pens; }
		}

		internal List<Graphics.Image> Images
		{
			get { return _images; }
		}

		internal FontManager FontManager
		{
			get { return _fm; }
		}

		internal SectionCollection Sections
		{
			get { return _sections; }
		}

		internal BookmarkCollection Bookmarks
		{
			get { return _bookmarks; }
		}

		/// <summary>
		/// Adds the factory or overwrites the one stored under the same id, so the latest
		/// registration wins; null arguments throw before anything changes.
		/// </summary>
		public void RegisterExtensionFactory(string id, IExtensionFactory factory)
		{
			if (id == null)
				throw (new ArgumentNullException("id"));
			if (factory == null)
				throw (new ArgumentNullException("factory"));
			if (!_factories.ContainsKey(id))
				_factories.Add(id, factory);
			else
				_factories[id] = factory;
		}

		/// <summary>
		/// Unregistering an id that was never registered does nothing.
		/// </summary>
		public void UnregisterExtensionFactory(string id)
		{
			if (id == null)
				throw (new ArgumentNullException("id"));
			if (_factories.ContainsKey(id))
				_factories.Remove(id);
		}

		/// <summary>
		/// Returns null instead of throwing for an unknown id; a null id throws from ContainsKey.
		/// </summary>
		internal IExtensionFactory GetExtensionFactory(string id)
		{
			if (_factories.ContainsKey(id))
				return _factories[id];
			else
				return null;
		}

		/// <summary>
		/// Appends a top-level bookmark; at publish time a reference starting with the page prefix
		/// is read as a page position, and any other reference is looked up as an element id.
		/// </summary>
		public IBookmark AddBookmark(string reference, string caption, bool opened)
		{
			if (reference == null)
				throw (new ArgumentNullException("reference"));
			if (caption == null)
				throw (new ArgumentNullException("caption"));
			Bookmark bookmark = new Bookmark(reference, caption, opened);
			_bookmarks.Add(bookmark);
			return bookmark;
		}

		/// <summary>
		/// New sections go to the end, so they are laid out and published in the order they were
		/// added.
		/// </summary>
		public ISection AddSection()
		{
			Obmevel.Report.Section.Section section = new Obmevel.Report.Section.Section(this);
			_sections.Add(section);
			return section;
		}

		internal Dictionary<string, Element> Ids
		{
			get { return _ids; }
		}

		/// <summary>
		/// On the first call each section is measured into a fresh projection section with a new
		/// Graphics over the shared font table, and Update runs once after all of them; later calls
		/// return the cached result even if sections have changed since.
		/// </summary>
		internal Obmevel.Report.Projection.Projection Measure()
		{
			if (_projection == null)
			{
				_projection = new Obmevel.Report.Projection.Projection();
				
				foreach (Obmevel.Report.Section.Section section in _sections)
				{
					section.Measure(_projection.AddSection(), new Obmevel.Graphics.Graphics(_ttFonts));
				}

				_projection.Update();
			}
			return _projection;
		}

		/// <summary>
		/// The reader is closed in finally, so the file is released even when reading throws.
		/// </summary>
		public void Load(string fileName)
		{
			if (fileName == null)
				throw (new ArgumentNullException("fileName"));
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName);
			try
			{
				Load(reader);
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// The stream is wrapped but not closed here; closing it stays with the caller.
		/// </summary>
		public void Load(System.IO.Stream stream)
		{
			if (stream == null)
				throw (new ArgumentNullException("stream"));
			System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
			Load(reader);
		}

		public void Load(System.IO.TextReader reader)
		{
			if (reader == null)
				throw (new ArgumentNullException("reader"));
			System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(reader);
			Load(xmlReader);
		}

		public void Load(System.Xml.XmlTextReader reader)
		{
			if (reader == null)
				throw (new ArgumentNullException("reader"));
			// With the resolver cleared, the reader does not fetch external resources such as DTDs
			// or entities that the document refers to.
			reader.XmlResolver = null;
			// The IO Reader is given this report as its target and does the actual reading.
			Obmevel.Report.IO.Reader visitor = new Obmevel.Report.IO.Reader(this);
			visitor.Read(reader);
		}

		/// <summary>
		/// A null encoding makes XmlTextWriter write UTF-8; the writer is closed in finally even
		/// when writing throws.
		/// </summary>
		public void Save(string fileName)
		{
			if (fileName == null)
				throw (new ArgumentNullException("fileName"));
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(fileName, null);
			try
			{
				Save(writer);
			}
			finally
			{
				writer.Close();
			}
		}

		public void Save(System.IO.Stream stream)
		{
			if (stream == null)
				throw (new ArgumentNullException("stream"));
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, null);
			Save(writer);
		}

		public void Save(System.IO.TextWriter writer)
		{
			if (writer == null)
				throw (new ArgumentNullException("writer"));
			System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(writer);
			Save(xmlWriter);
		}

		public void Save(System.Xml.XmlTextWriter writer)
		{
			if (writer == null)
				throw (new ArgumentNullException("writer"));
			Obmevel.Report.IO.Writer visitor = new Obmevel.Report.IO.Writer(this);
			visitor.Write(writer);
		}

		/// <summary>
		/// FileMode.Create truncates an existing file; the stream is closed in finally even if
		/// publishing throws.
		/// </summary>
		public void Publish(string fileName, FileFormat format)
		{
			if (fileName == null)
				throw (new ArgumentNullException("fileName"));
			System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
			try
			{
				Publish(stream, format);
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Any format other than PDF or XPS falls through the switch and writes nothing to the
		/// stream.
		/// </summary>
		public void Publish(System.IO.Stream stream, FileFormat format)
		{
			if (stream == null)
				throw (new ArgumentNullException("stream"));
			switch (format)
			{
				case FileFormat.PDF:
					Obmevel.PDF.Document pdfDoc = new Obmevel.PDF.Document();
					pdfDoc.Info.Title = _info.Title;
					pdfDoc.Info.Subject = _info.Subject;
					pdfDoc.Info.Keywords = _info.Keywords;
					// Only the three listed author types set Author; any other value leaves the
					// PDF author unset.
					switch (_preferences.PDF.Info.AuthorType)
					{
						case Obmevel.Report.Preferences.PDF.AuthorType.Author: pdfDoc.Info.Author = _info.Author; break;
						case Obmevel.Report.Preferences.PDF.AuthorType.Company: pdfDoc.Info.Author = _info.Company; break;
						case Obmevel.Report.Preferences.PDF.AuthorType.Manager: pdfDoc.Info.Author = _info.Manager; break;
					}
					// Creator is copied only when the PDF preferences allow it.
					if (_preferences.PDF.Info.ShowCreator)
						pdfDoc.Info.Creator = _info.Creator;
					pdfDoc.Info.Created = _info.Created;
					pdfDoc.Info.Modified = _info.Modified;
					foreach (System.Collections.Generic.KeyValuePair<string, string> pair in ((Obmevel.Report.Info)_info).Properties)
						pdfDoc.Info.AddProperty(pair.Key, pair.Value);
					switch (_preferences.PDF.ColorSpace)
					{
						case Obmevel.Report.Preferences.PDF.ColorSpace.Gray: pdfDoc.ColorSpace = Obmevel.PDF.ColorSpace.Gray; break;
						case Obmevel.Report.Preferences.PDF.ColorSpace.RGB: pdfDoc.ColorSpace = Obmevel.PDF.ColorSpace.RGB; break;
						case Obmevel.Report.Preferences.PDF.ColorSpace.CMYK: pdfDoc.ColorSpace = Obmevel.PDF.ColorSpace.CMYK; break;
					}
					// Password and permission preferences are passed straight through to the PDF
					// document.
					pdfDoc.Owner = _preferences.PDF.Encryptor.Password.Owner;
					pdfDoc.User = _preferences.PDF.Encryptor.Password.User;
					pdfDoc.Permissions.Add = _preferences.PDF.Encryptor.Permissions.Add;
					pdfDoc.Permissions.Copy = _preferences.PDF.Encryptor.Permissions.Copy;
					pdfDoc.Permissions.Modify = _preferences.PDF.Encryptor.Permissions.Modify;
					pdfDoc.Permissions.Print = _preferences.PDF.Encryptor.Permissions.Print;
					pdfDoc.ViewerPreferences.HideToolbar = _preferences.PDF.Viewer.HideToolbar;
					pdfDoc.ViewerPreferences.HideMenubar = _preferences.PDF.Viewer.HideMenubar;
					pdfDoc.ViewerPreferences.HideWindowUI = _preferences.PDF.Viewer.HideWindowUI;
					pdfDoc.ViewerPreferences.FitWindow = _preferences.PDF.Viewer.FitWindow;
					pdfDoc.ViewerPreferences.CenterWindow = _preferences.PDF.Viewer.CenterWindow;
					pdfDoc.ViewerPreferences.DisplayDocTitle = _preferences.PDF.Viewer.DisplayDocTitle;

					// Measure fills _projection, which the loops below read directly.
					Measure();
					// Every page is added before any is drawn, in section then page order; the
					// drawing loop finds each one by AbsoluteIndex, so that index has to follow
					// the same order.
					foreach (Obmevel.Report.Projection.Section section in _projection.Sections)
					{
						foreach (Obmevel.Report.Projection.Page page in section.Pages)
						{
							pdfDoc.AddPage(page.Width, page.Height);
						}
					}
					foreach (Obmevel.Report.Projection.Section section in _projection.Sections)
					{
						foreach (Obmevel.Report.Projection.Page page in section.Pages)
						{
							Obmevel.PDF.Page pdfPage = pdfDoc.Pages[page.AbsoluteIndex];
							page.Draw(pdfPage.Graphics);
							pdfPage.Graphics.Flush();
						}
					}
					// The bookmarks display mode is set only when there is at least one top-level
					// bookmark.
					if (_bookmarks.Count > 0)
					{
						pdfDoc.DisplayMode = Obmevel.PDF.DisplayMode.Bookmarks;
						foreach (Obmevel.Report.Bookmarks.Bookmark bookmark in _bookmarks)
						{
							// Substring(5) drops the five-character page prefix before the rest is
							// split into parts.
							if (bookmark.Reference.StartsWith("Page:"))
							{
								string[] data = Obmevel.Utils.Converter.Split(bookmark.Reference.Substring(5));
								// With one part only the page is set, with two they are page and
								// top, with three they are page, left and top; any other count
								// keeps page 1 at 0,0. For example, parts 3 and y give page 3,
								// left 0, top ToPoints(y).
								int page = 1;
								float left = 0;
								float top = 0;
								switch (data.Length)
								{
									case 1: 
										page = Obmevel.Utils.Converter.ToInt(data[0]);
										break;
									case 2: 
										page = Obmevel.Utils.Converter.ToInt(data[0]);
										top = Obmevel.Utils.Converter.ToPoints(data[1]);
										break;
									case 3: 
										page = Obmevel.Utils.Converter.ToInt(data[0]);
										left = Obmevel.Utils.Converter.ToPoints(data[1]);
										top = Obmevel.Utils.Converter.ToPoints(data[2]);
										break;
								}
								// Page numbers in references count from 1 while AddBookmark takes
								// a zero-based index, so the example above lands on index 2.
								Obmevel.PDF.Bookmark pdfBookmark = pdfDoc.AddBookmark(page - 1,
									left, top, bookmark.Caption, bookmark.Opened);
								BuildPDFBookmarks(bookmark.Content, pdfBookmark);
							}
							else
							{
								// An unknown id, or an element with no destination, skips this
								// bookmark and its whole subtree, because children are built only
								// under a created parent.
								if (_ids.ContainsKey(bookmark.Reference))
								{
									Element element = _ids[bookmark.Reference];
									Obmevel.Report.Projection.Destination dest = element.GetDestination();
									if (dest != null)
									{
										// AbsoluteIndex is already zero-based, so nothing is
										// subtracted, and the destination coordinates are narrowed
										// to float.
										Obmevel.PDF.Bookmark pdfBookmark = pdfDoc.AddBookmark(dest.Page.AbsoluteIndex,
											(float)dest.X, (float)dest.Y, bookmark.Caption, bookmark.Opened);
										BuildPDFBookmarks(bookmark.Content, pdfBookmark);
									}
								}
							}
						}
					}

					// The finished document is written to the caller's stream, which is not closed
					// here.
					pdfDoc.Generate(stream);
					break;
				case FileFormat.XPS:
					Obmevel.XPS.Document xpsDoc = new Obmevel.XPS.Document();
					xpsDoc.Info.Category = _info.Category;
					xpsDoc.Info.Title = _info.Title;
					xpsDoc.Info.Subject = _info.Subject;
					xpsDoc.Info.Keywords = _info.Keywords;
					// Only the four listed creator types set Creator; any other value leaves it
					// unset.
					switch (_preferences.XPS.Info.CreatorType)
					{
						case Obmevel.Report.Preferences.XPS.CreatorType.Creator: xpsDoc.Info.Creator = _info.Creator; break;
						case Obmevel.Report.Preferences.XPS.CreatorType.Author: xpsDoc.Info.Creator = _info.Author; break;
						case Obmevel.Report.Preferences.XPS.CreatorType.Company: xpsDoc.Info.Creator = _info.Company; break;
						case Obmevel.Report.Preferences.XPS.CreatorType.Manager: xpsDoc.Info.Creator = _info.Manager; break;
					}
					xpsDoc.Info.Created = _info.Created;
					xpsDoc.Info.Modified = _info.Modified;
					foreach (System.Collections.Generic.KeyValuePair<string, string> pair in ((Obmevel.Report.Info)_info).Properties)
						xpsDoc.Info.AddProperty(pair.Key, pair.Value);

					// Pages are set up as for PDF, but here bookmarks are attached before the
					// pages are drawn, no display mode is set, and XPS bookmarks take no opened
					// flag.
					Measure();
					foreach (Obmevel.Report.Projection.Section section in _projection.Sections)
					{
						foreach (Obmevel.Report.Projection.Page page in section.Pages)
						{
							xpsDoc.AddPage(page.Width, page.Height);
						}
					}
					foreach (Obmevel.Report.Bookmarks.Bookmark bookmark in _bookmarks)
					{
						if (bookmark.Reference.StartsWith("Page:"))
						{
							string[] data = Obmevel.Utils.Converter.Split(bookmark.Reference.Substring(5));
							int page = 1;
							float left = 0;
							float top = 0;
							switch (data.Length)
							{
								case 1:
									page = Obmevel.Utils.Converter.ToInt(data[0]);
									break;
								case 2:
									page = Obmevel.Utils.Converter.ToInt(data[0]);
									top = Obmevel.Utils.Converter.ToPoints(data[1]);
									break;
								case 3:
									page = Obmevel.Utils.Converter.ToInt(data[0]);
									left = Obmevel.Utils.Converter.ToPoints(data[1]);
									top = Obmevel.Utils.Converter.ToPoints(data[2]);
									break;
							}
							Obmevel.XPS.Bookmark xpsBookmark = xpsDoc.AddBookmark(page - 1,
								left, top, bookmark.Caption);
							BuildXPSBookmarks(bookmark.Content, xpsBookmark);
						}
						else
						{
							if (_ids.ContainsKey(bookmark.Reference))
							{
								Element element = _ids[bookmark.Reference];
								Obmevel.Report.Projection.Destination dest = element.GetDestination();
								if (dest != null)
								{
									Obmevel.XPS.Bookmark xpsBookmark = xpsDoc.AddBookmark(dest.Page.AbsoluteIndex,
										(float)dest.X, (float)dest.Y, bookmark.Caption);
									BuildXPSBookmarks(bookmark.Content, xpsBookmark);
								}
							}
						}
					}
					foreach (Obmevel.Report.Projection.Section section in _projection.Sections)
					{
						foreach (Obmevel.Report.Projection.Page page in section.Pages)
						{
							Obmevel.XPS.Page xpsPage = xpsDoc.Pages[page.AbsoluteIndex];
							page.Draw(xpsPage.Graphics);
							xpsPage.Graphics.Flush();
						}
					}

					xpsDoc.Generate(stream);
					break;
			}
		}

		/// <summary>
		/// Recursively mirrors a bookmark subtree under an existing PDF bookmark, resolving each
		/// child as Publish does top-level ones: page references become zero-based indexes, ids go
		/// through the id map, and unresolved children are dropped with their descendants.
		/// </summary>
		private void BuildPDFBookmarks(BookmarkCollection content, Obmevel.PDF.Bookmark pdfBookmark)
		{
			foreach (Obmevel.Report.Bookmarks.Bookmark bookmark in content)
			{
				if (bookmark.Reference.StartsWith("Page:"))
				{
					string[] data = Obmevel.Utils.Converter.Split(bookmark.Reference.Substring(5));
					int page = 1;
					float left = 0;
					float top = 0;
					switch (data.Length)
					{
						case 1:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							break;
						case 2:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							top = Obmevel.Utils.Converter.ToPoints(data[1]);
							break;
						case 3:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							left = Obmevel.Utils.Converter.ToPoints(data[1]);
							top = Obmevel.Utils.Converter.ToPoints(data[2]);
							break;
					}
					Obmevel.PDF.Bookmark childBookmark = pdfBookmark.AddBookmark(page - 1,
						left, top, bookmark.Caption, bookmark.Opened);
					BuildPDFBookmarks(bookmark.Content, childBookmark);
				}
				else
				{
					if (_ids.ContainsKey(bookmark.Reference))
					{
						Element element = _ids[bookmark.Reference];
						Obmevel.Report.Projection.Destination dest = element.GetDestination();
						if (dest != null)
						{
							Obmevel.PDF.Bookmark childBookmark = pdfBookmark.AddBookmark(dest.Page.AbsoluteIndex,
								(float)dest.X, (float)dest.Y, bookmark.Caption, bookmark.Opened);
							BuildPDFBookmarks(bookmark.Content, childBookmark);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same resolving rules as BuildPDFBookmarks, applied to XPS bookmarks, which take no
		/// opened flag.
		/// </summary>
		private void BuildXPSBookmarks(BookmarkCollection content, Obmevel.XPS.Bookmark xpsBookmark)
		{
			foreach (Obmevel.Report.Bookmarks.Bookmark bookmark in content)
			{
				if (bookmark.Reference.StartsWith("Page:"))
				{
					string[] data = Obmevel.Utils.Converter.Split(bookmark.Reference.Substring(5));
					int page = 1;
					float left = 0;
					float top = 0;
					switch (data.Length)
					{
						case 1:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							break;
						case 2:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							top = Obmevel.Utils.Converter.ToPoints(data[1]);
							break;
						case 3:
							page = Obmevel.Utils.Converter.ToInt(data[0]);
							left = Obmevel.Utils.Converter.ToPoints(data[1]);
							top = Obmevel.Utils.Converter.ToPoints(data[2]);
							break;
					}
					Obmevel.XPS.Bookmark childXPolBookmark = xpsBookmark.AddBookmark(page - 1,
						left, top, bookmark.Caption);
					BuildXPSBookmarks(bookmark.Content, childXPolBookmark);
				}
				else
				{
					if (_ids.ContainsKey(bookmark.Reference))
					{
						Element element = _ids[bookmark.Reference];
						Obmevel.Report.Projection.Destination dest = element.GetDestination();
						if (dest != null)
						{
							Obmevel.XPS.Bookmark childXPolBookmark = xpsBookmark.AddBookmark(dest.Page.AbsoluteIndex,
								(float)dest.X, (float)dest.Y, bookmark.Caption);
							BuildXPSBookmarks(bookmark.Content, childXPolBookmark);
						}
					}
				}
			}
		}

		/// <summary>
		/// Measures if needed, then wraps each projected page in section then page order, together
		/// with this report, in a new collection that refers to the cached projection's pages.
		/// </summary>
		public IPageCollection Generate()
		{
			Measure();
			Obmevel.Report.Report.PageCollection pages = new Obmevel.Report.Report.PageCollection();
			foreach (Obmevel.Report.Projection.Section section in _projection.Sections)
			{
				foreach (Obmevel.Report.Projection.Page page in section.Pages)
				{
					pages.Add(new Page(this, page));
				}
			}
			return pages;
		}

		/// <summary>
		/// The visitor sees the report through Process before any of its sections and through Exit
		/// after all of them.
		/// </summary>
		internal void Process(Visitor visitor)
		{
			visitor.Process(this);

			foreach (Obmevel.Report.Section.Section section in _sections)
				section.Process(visitor);

			visitor.Exit(this);
		}
	}
}
