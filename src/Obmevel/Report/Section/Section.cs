/*
 * Describes one section of a report and lays it out into pages. Its page size, orientation,
 * alignment, box styles and ordered lists of headers, footers, watermarks, decorations and content
 * are built up through the Add methods. Measure asks AddPage for each new page; AddPage places
 * that page's layers and returns a body composition sized from the spacings and the header and
 * footer heights. Content is measured into the body in order, and when an element does not fit,
 * the page is aligned and a new one started, with keep-with-next runs rolled back so they move
 * together.
 */
using System;

namespace Obmevel.Report.Section
{
	internal class Section : ISection
	{
		private Report _report;
		/// <summary>
		/// When set, AddPage mirrors the body on even-numbered pages by using the right spacing as
		/// the left offset.
		/// </summary>
		private bool _flip;
		private PageSize _size;
		private Orientation _orientation;
		private Alignment _alignment;
		private Borders _borders;
		private Spacings _spacings;
		private Paddings _paddings;
		private Background _background;
		private HeaderCollection _headers;
		private FooterCollection _footers;
		private WatermarkCollection _watermarks;
		private DecorationCollection _decorations;
		private ElementCollection _content;

		public Section(Report report)
		{
			_report = report;
			// A new section is Letter, portrait and top-left aligned, with empty layer and content
			// lists.
			_size = PageSize.Letter;
			_orientation = Orientation.Portrait;
			_alignment = new Alignment(HorizontalAlignment.Left, VerticalAlignment.Top);
			_borders = new Borders();
			_spacings = new Spacings();
			_paddings = new Paddings();
			_background = new Background();
			_headers = new HeaderCollection();
			_footers = new FooterCollection();
			_watermarks = new WatermarkCollection();
			_decorations = new DecorationCollection();
			_content = new ElementCollection();
		}

		public Report Report
		{
			get
			{
				return _report;
			}
		}

		public bool Flip
		{
			get
			{
				return _flip;
			}
			set
			{
				_flip = value;
			}
		}

		public PageSize Size
		{
			get
			{
				return _size;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_size = value;
			}
		}

		public Orientation Orientation
		{
			get
			{
				return _orientation;
			}
			set
			{
				_orientation = value;
			}
		}

		public Alignment Alignment
		{
			get
			{
				return _alignment;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_alignment = value;
			}
		}

		public Borders Borders
		{
			get
			{
				return _borders;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_borders = value;
			}
		}

		public Spacings Spacings
		{
			get
			{
				return _spacings;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_spacings = value;
			}
		}

		public Paddings Paddings
		{
			get
			{
				return _paddings;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_paddings = value;
			}
		}

		public Background Background
		{
			get
			{
				return _background;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_background = value;
			}
		}

		public HeaderCollection Headers
		{
			get
			{
				return _headers;
			}
		}

		public FooterCollection Footers
		{
			get
			{
				return _footers;
			}
		}

		public WatermarkCollection Watermarks
		{
			get
			{
				return _watermarks;
			}
		}

		public DecorationCollection Decorations
		{
			get
			{
				return _decorations;
			}
		}

		public ElementCollection Content
		{
			get
			{
				return _content;
			}
		}

		public IHeader AddHeader()
		{
			Header header = new Header(_report);
			_headers.Add(header);
			return header;
		}

		public IFooter AddFooter()
		{
			Footer footer = new Footer(_report);
			_footers.Add(footer);
			return footer;
		}

		public IWatermark AddWatermark()
		{
			Watermark watermark = new Watermark(_report);
			_watermarks.Add(watermark);
			return watermark;
		}

		public IDecoration AddDecoration()
		{
			Decoration decoration = new Decoration(_report);
			_decorations.Add(decoration);
			return decoration;
		}

		public Obmevel.Report.Text.IText AddText()
		{
			Obmevel.Report.Text.Text text = new Obmevel.Report.Text.Text(_report);
			_content.Add(text);
			return text;
		}

		public IImage AddImage(Obmevel.Graphics.Image image)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			Image element = new Image(_report, image);
			_content.Add(element);
			return element;
		}

		public IMetafile AddMetafile(Obmevel.Graphics.Metafile metafile)
		{
			if (metafile == null)
			{
				throw new ArgumentNullException("metafile");
			}
			Metafile element = new Metafile(_report, metafile);
			_content.Add(element);
			return element;
		}

		/// <summary>
		/// The factory registered on the report under factoryId creates the extension, and a new
		/// Frame wraps it; the factory has to be registered first.
		/// </summary>
		public IFrame AddFrame(string factoryId, string extensionId)
		{
			if (factoryId == null)
			{
				throw new ArgumentNullException("factoryId");
			}
			if (extensionId == null)
			{
				throw new ArgumentNullException("extensionId");
			}
			IExtensionFactory factory = _report.GetExtensionFactory(factoryId);
			IExtension extension = factory.CreateExtension(extensionId);
			Frame frame = new Frame(_report, extension);
			_content.Add(frame);
			return frame;
		}

		public IGroup AddGroup()
		{
			Group group = new Group(_report);
			_content.Add(group);
			return group;
		}

		public Obmevel.Report.Grid.IGrid AddGrid()
		{
			Obmevel.Report.Grid.Grid grid = new Obmevel.Report.Grid.Grid(_report);
			_content.Add(grid);
			return grid;
		}

		public Obmevel.Report.List.IList AddList()
		{
			Obmevel.Report.List.List list = new Obmevel.Report.List.List(_report);
			_content.Add(list);
			return list;
		}

		public Obmevel.Report.Tree.ITree AddTree()
		{
			Obmevel.Report.Tree.Tree tree = new Obmevel.Report.Tree.Tree(_report);
			_content.Add(tree);
			return tree;
		}

		public Obmevel.Report.Flow.IFlow AddFlow()
		{
			Obmevel.Report.Flow.Flow flow = new Obmevel.Report.Flow.Flow(_report);
			_content.Add(flow);
			return flow;
		}

		public ISite AddSite()
		{
			Site site = new Site(_report);
			_content.Add(site);
			return site;
		}

		public ICanvas AddCanvas()
		{
			Canvas canvas = new Canvas(_report);
			_content.Add(canvas);
			return canvas;
		}

		public IPageNumber AddPageNumber()
		{
			PageNumber number = new PageNumber(_report);
			_content.Add(number);
			return number;
		}

		public IPageReference AddPageReference(string reference)
		{
			if (reference == null)
			{
				throw new ArgumentNullException("reference");
			}
			PageReference test = new PageReference(_report, reference);
			_content.Add(test);
			return test;
		}

		/// <summary>
		/// The break is appended as an ordinary content element and is not returned.
		/// </summary>
		public void AddPageBreak()
		{
			_content.Add(new PageBreak(_report));
		}

		/// <summary>
		/// Does nothing when there is no content.
		/// </summary>
		public void RemoveLastElement()
		{
			if (_content.Count > 0)
			{
				_content.RemoveAt(_content.Count - 1);
			}
		}

		public void RemoveAllElements()
		{
			_content.Clear();
		}

		/// <summary>
		/// Flows the content into pages of the given projection section: a fully placed element
		/// advances to the next one, and any other result closes the page and opens a new one where
		/// measuring resumes.
		/// </summary>
		public void Measure(Obmevel.Report.Projection.Section section, Obmevel.Graphics.IGraphics graphics)
		{
			// AddPage consumes these working copies slot by slot, so copying leaves the section's
			// own lists intact for the next layout.
			HeaderCollection headers = new HeaderCollection();
			foreach (Header header in _headers)
			{
				headers.Add(header);
			}
			FooterCollection footers = new FooterCollection();
			foreach (Footer footer in _footers)
			{
				footers.Add(footer);
			}
			WatermarkCollection watermarks = new WatermarkCollection();
			foreach (Watermark watermark in _watermarks)
			{
				watermarks.Add(watermark);
			}
			DecorationCollection decorations = new DecorationCollection();
			foreach (Decoration decoration in _decorations)
			{
				decorations.Add(decoration);
			}
			// pageIndex chooses which header, footer, watermark and decoration slot each new page
			// uses.
			int pageIndex = 0;
			Obmevel.Report.Projection.Composition cmps = AddPage(section, graphics, headers, footers, watermarks, decorations, pageIndex++);
			// none stays true until an element is fully placed on the current page; last is the
			// content index the current page began at; index0 and mark0 record where an open
			// keep-with-next run began and the body state before it.
			bool none = true;
			int index = 0;
			int count = _content.Count;
			int last = 0;
			int index0 = -1;
			Obmevel.Report.Projection.Composition.Marker mark0 = null;
			while (index < count)
			{
				Element element = _content[index];
				// A run opens at the first keep-with-next chain element, and the marker lets the
				// body be restored if the run has to move.
				if (element is IChain && ((IChain)element).KeepWithNext && index0 == -1)
				{
					index0 = index;
					mark0 = Obmevel.Report.Projection.Composition.Mark(cmps);
				}
				MeasureResult result = element.Measure(cmps, graphics);
				// Any result short of All ends the page; a partly placed element keeps its index
				// and is measured again on the new page, without a Reset unless a rollback below
				// resets it.
				if (result != MeasureResult.All)
				{
					if (result == MeasureResult.None)
					{
						// An element that fits nothing on a page where nothing has been fully
						// placed is skipped; otherwise the same element would be retried on page
						// after page.
						if (none)
						{
							index0 = -1;
							index++;
						}
					}
					// A run that began with the page's first element would start the next page the
					// same way, so moving it gains nothing and it is dropped.
					if (index0 == last)
					{
						index0 = -1;
					}
					// If a run is open and the current element continues it or did not fit at all,
					// everything from the run start through this element is reset, the body rolls
					// back to the marker, and measuring restarts at the run start on the next
					// page. For example, with E, T and U at indexes 0 to 2, T keep-with-next and U
					// returning None, T and U move to the next page while E stays.
					if (index0 >= 0)
					{
						if (element is IChain && ((IChain)element).KeepWithNext || result == MeasureResult.None)
						{
							for (int i = index0; i <= index; i++)
							{
								_content[i].Reset();
							}
							index = index0;
							if (index == last)
							{
								break;
							}
							index0 = -1;
							Obmevel.Report.Projection.Composition.Rollback(cmps, mark0);
						}
					}
					// The finished page is aligned before the next one is created, and last then
					// records where the new page begins.
					Obmevel.Report.Projection.Composition.Align(cmps, _alignment.Horizontal);
					Obmevel.Report.Projection.Composition.Align(cmps, _alignment.Vertical);
					cmps = AddPage(section, graphics, headers, footers, watermarks, decorations, pageIndex++);
					last = index;
					none = true;
				}
				else
				{
					none = false;
					index++;
				}
				// The run closes once an element that is not a keep-with-next chain has been
				// handled, whether it fitted or not.
				if (!(element is IChain) || !((IChain)element).KeepWithNext)
				{
					index0 = -1;
				}
			}
			// The last page is aligned here, because the loop aligns a page only when it starts
			// another.
			Obmevel.Report.Projection.Composition.Align(cmps, _alignment.Horizontal);
			Obmevel.Report.Projection.Composition.Align(cmps, _alignment.Vertical);
		}

		/// <summary>
		/// Creates one projection page and its layers for page number index: the watermark, header
		/// and footer slots at that index are measured into full-page compositions, then the body
		/// is added, then the decoration slot, and the body is sized last.
		/// </summary>
		private Obmevel.Report.Projection.Composition AddPage(Obmevel.Report.Projection.Section section, Obmevel.Graphics.IGraphics graphics, HeaderCollection headers, FooterCollection footers, WatermarkCollection watermarks, DecorationCollection decorations, int index)
		{
			float aw = _size.Width;
			float ah = _size.Height;
			// Landscape swaps the page size's width and height.
			if (_orientation == Orientation.Landscape)
			{
				aw = _size.Height;
				ah = _size.Width;
			}
			Obmevel.Report.Projection.Page page = section.AddPage(aw, ah);
			// Each slot is used once: it is nulled, and a repeating layer is appended so a later
			// page picks it up again. With headers A (repeating) and B, pages 0, 1 and 2 get A, B
			// and A, and A then serves every further page.
			if (index < watermarks.Count)
			{
				Obmevel.Report.Projection.Composition cmps = page.AddComposition();
				cmps.Width = aw;
				cmps.Height = ah;
				cmps.ResetScene();
				Watermark watermark = watermarks[index];
				watermarks[index] = null;
				if (watermark.Repeat)
				{
					watermarks.Add(watermark);
				}
				watermark.Reset();
				watermark.Measure(cmps, graphics);
				// Watermarks are centered on the whole page.
				Obmevel.Report.Projection.Composition.Align(cmps, HorizontalAlignment.Center);
				Obmevel.Report.Projection.Composition.Align(cmps, VerticalAlignment.Middle);
			}
			float ah0 = 0.0f;
			if (index < headers.Count)
			{
				Obmevel.Report.Projection.Composition cmps = page.AddComposition();
				cmps.Width = aw;
				cmps.Height = ah;
				cmps.ResetScene();
				Header header = headers[index];
				headers[index] = null;
				if (header.Repeat)
				{
					headers.Add(header);
				}
				header.Reset();
				header.Measure(cmps, graphics);
				// A positive residual height is subtracted from the composition, and the resulting
				// height becomes ah0, the space reserved above the body.
				if (cmps.ResidualHeight > 0)
				{
					cmps.Height -= cmps.ResidualHeight;
				}
				cmps.ResetScene();
				ah0 = cmps.Height;
			}
			float ah1 = 0.0f;
			if (index < footers.Count)
			{
				Obmevel.Report.Projection.Composition cmps = page.AddComposition();
				cmps.Width = aw;
				cmps.Height = ah;
				cmps.ResetScene();
				Footer footer = footers[index];
				footers[index] = null;
				if (footer.Repeat)
				{
					footers.Add(footer);
				}
				footer.Reset();
				footer.Measure(cmps, graphics);
				if (cmps.ResidualHeight > 0)
				{
					cmps.Height -= cmps.ResidualHeight;
				}
				cmps.ResetScene();
				ah1 = cmps.Height;
				// The footer is pinned to the bottom edge: its top is the page height minus its
				// trimmed height.
				cmps.Top = ah - ah1;
			}
			// The body is added before the decoration layer but sized only after the header and
			// footer heights are known.
			Obmevel.Report.Projection.Composition body = page.AddComposition();
			if (index < decorations.Count)
			{
				Obmevel.Report.Projection.Composition cmps = page.AddComposition();
				cmps.Width = aw;
				cmps.Height = ah;
				cmps.ResetScene();
				Decoration decoration = decorations[index];
				decorations[index] = null;
				if (decoration.Repeat)
				{
					decorations.Add(decoration);
				}
				decoration.Reset();
				decoration.Measure(cmps, graphics);
				Obmevel.Report.Projection.Composition.Align(cmps, HorizontalAlignment.Center);
				Obmevel.Report.Projection.Composition.Align(cmps, VerticalAlignment.Middle);
			}
			// The body size subtracts the spacings and the header and footer heights, clamped at
			// zero; a 600 by 800 page with 50 on each side, a 40-high header and a 30-high footer
			// gives a 500 by 630 body at top 90.
			aw -= _spacings.Left + _spacings.Right;
			if (aw < 0)
			{
				aw = 0;
			}
			ah -= _spacings.Top + _spacings.Bottom + ah0 + ah1;
			if (ah < 0)
			{
				ah = 0;
			}
			// With Flip, pages whose one-based number is even (index 1, 3 and so on) use the right
			// spacing as their left offset.
			if (_flip && (index + 1) % 2 == 0)
			{
				body.Left = _spacings.Right;
			}
			else
			{
				body.Left = _spacings.Left;
			}
			body.Top = ah0 + _spacings.Top;
			body.Width = aw;
			body.Height = ah;
			body.Borders = _borders;
			body.Spacings = _spacings;
			body.Paddings = _paddings;
			body.Background = _background;
			body.ResetScene();
			return body;
		}

		/// <summary>
		/// Visits the section first, then its headers, footers, watermarks, decorations and content
		/// in that order, and finally calls Exit.
		/// </summary>
		internal void Process(Visitor visitor)
		{
			visitor.Process(this);
			foreach (Header header in _headers)
			{
				header.Process(visitor);
			}
			foreach (Footer footer in _footers)
			{
				footer.Process(visitor);
			}
			foreach (Watermark watermark in _watermarks)
			{
				watermark.Process(visitor);
			}
			foreach (Decoration decoration in _decorations)
			{
				decoration.Process(visitor);
			}
			foreach (Element element in _content)
			{
				element.Process(visitor);
			}
			visitor.Exit(this);
		}
	}
}
