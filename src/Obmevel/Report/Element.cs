/*
 * Base for report elements that lay themselves out into compositions. Measure places an element
 * and records the first area it produces, which GetDestination uses as a link target. Save,
 * Restore, Discard and Reset let layout try a placement and roll it back.
 */
using System.Collections.Generic;
using Obmevel.Report.Projection;
using Obmevel.Graphics;

namespace Obmevel.Report
{
internal abstract class Element
{
	protected Report _report;
	protected string _id;
	protected Area _area;
	protected Area _savedArea;

	public Element(Report report)
	{
		_report = report;
	}

	public Report Report
	{
		get { return _report; }
	}

	public string Id
	{
		get { return _id; }
		// Keeps the report's id map in step: the old id is removed before the new one is added,
		// and setting null only removes the entry.
		set
		{ 
			if(_id != null)
				_report.Ids.Remove(_id);
			_id = value;
			if(_id != null)
				_report.Ids.Add(_id, this);
		}
	}

	public Destination GetDestination()
	{
		if(_area != null)
			return new Destination(
				_area.Page,
				0.0f,
				_area.ClientToView(0.0f, 0.0f).Y + _area.Scene.Top);
		return null;
	}

	/// <summary>
	/// Lays the element out on a scratch page 65535 by 65535 in size, reads the size of the first
	/// area produced, then calls Reset so this trial leaves no area behind for real layout.
	/// </summary>
	public Size Measure()
	{
		Projection.Projection projection = new Projection.Projection();
		Projection.Section section = projection.AddSection();
		Projection.Page page = section.AddPage(65535.0f, 65535.0f);
		Composition composition = page.AddComposition();
		composition.Width = 65535.0f;
		composition.Height = 65535.0f;
		composition.ResetScene();
		Graphics.Graphics graphics = new Graphics.Graphics(_report.TTFonts);
		Measure(composition, graphics);
		float width = 0.0f;
		float height = 0.0f;
		if(composition.Content.Count > 0)
		{
			Area area = composition.Content[0];
			width = area.Width;
			height = area.Height;
		}
		Reset();
		return new Size(width, height);
	}

	public virtual MeasureResult Measure(Composition composition, IGraphics graphics)
	{
		return MeasureResult.All;
	}

	public virtual void Save()
	{
		_savedArea = _area;
	}

	public virtual void Restore()
	{
		_area = _savedArea;
	}

	public virtual void Discard()
	{
	}

	public virtual void Reset()
	{
		_area = null;
	}

	public virtual void Process(Visitor visitor)
	{
	}
}
}
