/*
 * Lays out a box of child elements inside a parent composition, resuming across pages. Measure
 * builds a child composition from the width, height and spacing settings, measures children into
 * it from a stored marker onward, and applies keep-solid, keep-with-next, stretch and
 * minimum-height rules by resetting children and reporting None when the block must move. The
 * marker records where the next page continues, and Save, Restore and Reset carry it along with
 * every child's own state.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obmevel.Report.Projection;
using Obmevel.Graphics;

namespace Obmevel.Report
{
internal class Group : Element, IGroup, IChain
{
	/// <summary>
	/// When set, the group sits at an offset and angle from the scene's top-left corner, skips the
	/// remaining-height check and does not advance the parent's ActiveHeight.
	/// </summary>
	private Location _location;
	private Width _width;
	private Height _height;
	private Alignment _alignment;
	private Borders _borders;
	private Spacings _spacings;
	private Paddings _paddings;
	private Background _background;
	private ElementCollection _content;
	private bool _keepSolid;
	private bool _keepWithNext;
	private bool _stretchOnBreak;
	private float _minHeightOnBreak;
	/// <summary>
	/// Index of the first child not yet fully placed; a child that returned Some stays at this
	/// index so the next page resumes it.
	/// </summary>
	private int _marker;
	private int _savedMarker;

	public Group(Report report) : base(report)
	{
		_width = new Width();
		_height = new Height();
		_alignment =  new Alignment(HorizontalAlignment.Left, VerticalAlignment.Top);
		_borders = new Borders();
		_spacings = new Spacings();
		_paddings = new Paddings();
		_background = new Background();
		_content = new ElementCollection();
	}

	public Group(Report report, Location location) : this(report)
	{
		_location = location;
	}

	public Location Location
	{
		get { return _location; }
	}

	/// <summary>
	/// This setter and those below reject null, so Measure reads the settings without checks; the
	/// constructor supplies defaults.
	/// </summary>
	public Width Width
	{
		get { return _width; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_width = value;
		}
	}

	public Height Height
	{
		get { return _height; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_height = value;
		}
	}

	public Alignment Alignment
	{
		get { return _alignment; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_alignment = value;
		}
	}

	public Borders Borders
	{
		get { return _borders; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_borders = value;
		}
	}

	public Spacings Spacings
	{
		get { return _spacings; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_spacings = value;
		}
	}

	public Paddings Paddings
	{
		get { return _paddings; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_paddings = value;
		}
	}

	public Background Background
	{
		get { return _background; }
		set
		{
			if(value == null)
				throw new ArgumentNullException();
			_background = value;
		}
	}

	public ElementCollection Content
	{
		get { return _content; }
	}

	public bool KeepSolid
	{
		get { return _keepSolid; }
		set { _keepSolid = value; }
	}

	public bool KeepWithNext
	{
		get { return _keepWithNext; }
		set { _keepWithNext = value; }
	}

	public bool StretchOnBreak
	{
		get { return _stretchOnBreak; }
		set { _stretchOnBreak = value; }
	}

	public float MinHeightOnBreak
	{
		get { return _minHeightOnBreak; }
		set { _minHeightOnBreak = value; }
	}

	public Text.IText AddText()
	{
		Text.Text text = new Text.Text(_report);
		_content.Add(text);
		return text;
	}

	public IImage AddImage(Graphics.Image image)
	{
		if(image == null)
			throw new ArgumentNullException("image");
		Image timage = new Image(_report, image);
		_content.Add(timage);
		return timage;
	}

	public IMetafile AddMetafile(Graphics.Metafile metafile)
	{
		if(metafile == null)
			throw new ArgumentNullException("image");
		Metafile timage = new Metafile(_report, metafile);
		_content.Add(timage);
		return timage;
	}

	public IFrame AddFrame(string factoryId, string extensionId)
	{
		if(factoryId == null)
			throw new ArgumentNullException("factoryId");
		if(extensionId == null)
			throw new ArgumentNullException("extensionId");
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

	public Grid.IGrid AddGrid()
	{
		Grid.Grid grid = new Grid.Grid(_report);
		_content.Add(grid);
		return grid;
	}

	public List.IList AddList()
	{
		List.List list = new List.List(_report);
		_content.Add(list);
		return list;
	}

	public Tree.ITree AddTree()
	{
		Tree.Tree tree = new Tree.Tree(_report);
		_content.Add(tree);
		return tree;
	}

	public Flow.IFlow AddFlow()
	{
		Flow.Flow flow = new Flow.Flow(_report);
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
		PageNumber pageNumber = new PageNumber(_report);
		_content.Add(pageNumber);
		return pageNumber;
	}

	public IPageReference AddPageReference(string reference)
	{
		if(reference == null)
			throw new ArgumentNullException("reference");
		PageReference pageReference = new PageReference(_report, reference);
		_content.Add(pageReference);
		return pageReference;
	}

	public void AddPageBreak()
	{
		PageBreak pageBreak = new PageBreak(_report);
		_content.Add(pageBreak);
	}

	public void RemoveLastElement()
	{
		if(_content.Count > 0)
			_content.RemoveAt(_content.Count - 1);
	}

	public void RemoveAllElements()
	{
		_content.Clear();
	}

	public void Load(string fileName)
	{
		XmlTextReader reader = new XmlTextReader(fileName);
		try
		{
			Load(reader);
		}
		finally
		{
			reader.Close();
		}
	}

	public void Load(System.IO.Stream stream)
	{
		XmlTextReader reader = new XmlTextReader(stream);
		Load(reader);
		reader.Close();
	}

	public void Load(XmlTextReader reader)
	{
		IO.Reader that = new IO.Reader(_report, this);
		that.Read(reader);
	}

	public override MeasureResult Measure(Composition composition, IGraphics graphics)
	{
		float width = 0.0f;
		switch(_width.Type)
		{
		case WidthType.Default:
			// Relative is a percentage of the scene width minus side spacings: a 500-wide scene
			// with spacings of 10 and 10 at 50 gives (500 - 20) * 50 / 100 = 240.
			width = composition.Scene.Width - _spacings.Left - _spacings.Right;
			break;
		case WidthType.Direct:
			width = ((DirectWidth)_width).Value;
			break;
		case WidthType.Relative:
			width =
				(composition.Scene.Width - _spacings.Left - _spacings.Right) *
				((RelativeWidth)_width).Value / 100.0f;
			break;
		}
		if(width < 0.0f)
			width = 0.0f;
		// Starts with all height left in the parent; the group is trimmed to its used height once
		// the children are measured.
		float height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
		if(height < 0.0f)
			height = 0.0f;
		Composition group = new Composition();
		group.Parent = composition;
		group.Left = composition.Scene.Left;
		group.Top = composition.Scene.Top;
		group.Width = width;
		group.Height = height;
		group.Borders = _borders;
		group.Spacings = _spacings;
		group.Paddings = _paddings;
		group.Background = _background;
		if(_location != null)
		{
			group.Left += _location.Left;
			group.Top += _location.Top;
			group.Angle = _location.Angle;
		}
		else
		{
			group.Left += _spacings.Left;
			group.Top += composition.ActiveHeight + _spacings.Top;
		}
		group.ResetScene();
		// grabMarker marks the first child of a run of keep-with-next children, and groupMarker
		// snapshots the composition there so the run can be rolled back as a whole.
		int marker = _marker;
		int count = _content.Count;
		int grabMarker = -1;
		Composition.Marker groupMarker = null;
		while(marker < count)
		{
			Element element = _content[marker];
			if(element is IChain && ((IChain)element).KeepWithNext && grabMarker == -1)
			{
				grabMarker = marker;
				groupMarker = Composition.Mark(group);
			}
			MeasureResult result = element.Measure(group, graphics);
			if(result != MeasureResult.All)
			{
				// A keep-solid group never splits: every child tried in this pass is reset and the
				// whole group is reported as not fitting.
				if(_keepSolid)
				{
					int solidIndex = _marker;
					while(solidIndex <= marker)
						_content[solidIndex++].Reset();
					return MeasureResult.None;
				}
				// Nothing fitted at the start of this pass, so no empty piece is placed.
				if(marker == _marker && result == MeasureResult.None)
					return MeasureResult.None;
				// Without an open run, or when a plain child was partly placed, the loop stops
				// with marker on that child so the next page resumes it. Otherwise the run moves
				// with the child: with A keep-with-next and B returning None, A and B are reset
				// and marker goes back to A.
				if(grabMarker < 0
				|| ((!(element is IChain) || !((IChain)element).KeepWithNext)
				&& result != MeasureResult.None))
					break;
				int index = grabMarker;
				while(index <= marker)
					_content[index++].Reset();
				marker = grabMarker; 
				// A run that began this pass leaves nothing placed once it moves, so the group
				// reports None.
				if(marker == _marker)
					return MeasureResult.None;
				grabMarker = -1;
				Composition.Rollback(group, groupMarker);
				break;
			}
			marker++;
			// A keep-with-next child leaves the run open; any other fully placed child closes it.
			if(element is IChain && ((IChain)element).KeepWithNext)
				;
			else
				grabMarker = -1;
		}
		if(group.ResidualHeight > 0.0f)
			group.Height -= group.ResidualHeight;
		// Relative takes a percentage of the height available: 300 left with spacings of 10 and 10
		// at 50 gives (300 - 20) * 50 / 100 = 140.
		switch(_height.Type)
		{
		case HeightType.Default:
			height = group.Height;
			break;
		case HeightType.Direct:
			height = ((DirectHeight)_height).Value;
			break;
		case HeightType.Relative:
			height =
				(composition.ResidualHeight - _spacings.Top - _spacings.Bottom) *
				((RelativeHeight)_height).Value / 100.0f;
			break;
		}
		// A flowing group taller than the room left is pushed whole to the next page, resetting
		// every child from the pass start through the marker.
		if(_location == null
		&& height > composition.ResidualHeight - _spacings.Top - _spacings.Bottom)
		{
			int index = _marker;
			while(index <= marker && index < count)
				_content[index++].Reset();
			return MeasureResult.None;
		}
		// Some children remain, so this piece ends at a page break: StretchOnBreak fills the rest
		// of the page, and a piece shorter than MinHeightOnBreak is reset and reported as None.
		if(marker < count) 
		{
			if(_stretchOnBreak)
				height =
					composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
			if(group.Height < height)
				group.Height = height;
			if(_minHeightOnBreak > 0.0f
			&& group.Height < _minHeightOnBreak)
			{
				int index = _marker;
				while(index <= marker && index < count)
					_content[index++].Reset();
				return MeasureResult.None;
			}
		}
		else
		{
			// The group only grows to the requested height, never below its content.
			if(group.Height < height)
				group.Height = height;
		}
		group.ResetScene();

		composition.Content.Add(group);
		// Only the first piece becomes the element's area, so a link to a split group lands on its
		// first page.
		if(_area == null)
			_area = group;
		if(_location == null)
			composition.ActiveHeight += group.Height + _spacings.Top + _spacings.Bottom;

		Composition.Align(group, _alignment.Horizontal);
		Composition.Align(group, _alignment.Vertical);
		// Stored only on success, so a pass that returned None resumes from the same child.
		_marker = marker;
		if(marker < count)
			return MeasureResult.Some;
		return MeasureResult.All;
	}

	/// <summary>
	/// Save, Restore, Discard and Reset recurse into every child and carry the marker, so rolling
	/// back a group rolls back its whole subtree.
	/// </summary>
	public override void Save()
	{
		foreach(Element element in _content)
			element.Save();
		_savedMarker = _marker;
		base.Save();
	}

	public override void Restore()
	{
		foreach(Element element in _content)
			element.Restore();
		_marker = _savedMarker;
		base.Restore();
	}

	public override void Discard()
	{
		foreach(Element element in _content)
			element.Discard();
		base.Discard();
	}

	public override void Reset()
	{
		foreach(Element element in _content)
			element.Reset();
		_marker = 0;
		base.Reset();
	}

	public override void Process(Visitor visitor)
	{
		visitor.Process(this);
		foreach(Element element in _content)
			element.Process(visitor);
		visitor.Exit(this);
	}
}
}
