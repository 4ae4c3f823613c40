/*
 * Places a metafile as one block that is never split: Measure sizes it, builds a projection for it
 * and either adds it whole to the composition or reports None so it moves on. The first placed
 * projection becomes the element's area.
 */
using System;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Metafile;
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report
{
internal class Metafile : Element, IMetafile
{
	private Graphics.Metafile _value;
	private Location _location;
	private Width _width;
	private Spacings _spacings;

	public Metafile(Report report, Graphics.Metafile value) : base(report)
	{
		_value = value;
		_width = new Width();
		_spacings = new Spacings();
	}

	public Metafile(Report report, Graphics.Metafile value, Location location) : this(report, value)
	{
		_location = location;
	}

	public Graphics.Metafile Value
	{
		get { return _value; }
	}

	public Location Location
	{
		get { return _location; }
	}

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

	public override MeasureResult Measure(Composition composition, IGraphics graphics)
	{
		// A metafile with zero width or height is skipped yet counts as placed; this also keeps
		// the ratio below from dividing by zero.
		if(_value.Width == 0.0f || _value.Height == 0.0f)
			return MeasureResult.All; // empty
		float width = 0.0f;
		switch(_width.Type)
		{
		case WidthType.Default:
			// Default width is the metafile's pixel width converted to points.
			width = Converter.PixelsToPoints(_value.Width);
			break;
		case WidthType.Direct:
			width = ((DirectWidth)_width).Value;
			break;
		case WidthType.Relative:
			// Relative width: a 400-wide scene with spacings of 20 and 20 at 25 gives (400 - 40) *
			// 25 / 100 = 90.
			width =
				(composition.Scene.Width - _spacings.Left - _spacings.Right) *
				((RelativeWidth)_width).Value / 100.0f;
			break;
		}
		// Height keeps the metafile's proportions: 100 wide and 200 tall at a width of 50 gives
		// 200 / 100 * 50 = 100.
		float height = _value.Height / _value.Width * width;
		if(height < 0.0f)
			height = 0.0f;
		Projection.Metafile.Metafile projection = new Projection.Metafile.Metafile(_value, _report.FontManager);
		projection.Parent = composition;
		projection.Left = composition.Scene.Left;
		projection.Top = composition.Scene.Top;
		projection.Width = width;
		projection.Height = height;
		projection.Spacings = _spacings;
		if(_location != null)
		{
			projection.Left += _location.Left;
			projection.Top += _location.Top;
			projection.Angle = _location.Angle;
		}
		else
		{
			projection.Left += _spacings.Left;
			projection.Top += composition.ActiveHeight + _spacings.Top;
		}
		projection.ResetScene();
		// Only flowing metafiles are checked against the remaining height; nothing has been added
		// yet, so returning None needs no cleanup.
		if(_location == null
		&& height > composition.ResidualHeight - _spacings.Top - _spacings.Bottom)
			return MeasureResult.None;
		composition.Content.Add(projection);
		if(_area == null)
			_area = projection;
		if(_location == null)
			composition.ActiveHeight += height + _spacings.Top + _spacings.Bottom;
		return MeasureResult.All;
	}

	public override void Process(Visitor visitor)
	{
		visitor.Process(this);
		visitor.Exit(this);
	}
}
}
