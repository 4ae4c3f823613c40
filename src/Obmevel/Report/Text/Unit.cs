/*
 * Base for laid-out text units: each carries a style, an optional hyperlink and a width, height
 * and ascent that layout fills in through the setters, while subclasses report their kind through
 * Type. Space is the unit for a space and keeps a separate Extra amount alongside its Width.
 */
using System;
using Obmevel.Graphics;

namespace Obmevel.Report.Text
{
internal abstract class Unit
{
	protected Style _style;
	protected Hyperlink _hyperlink;
	protected float _width;
	protected float _height;
	protected float _ascent;

	public Unit(Style style, Hyperlink hyperlink)
	{
		_style = style;
		_hyperlink = hyperlink;
	}

	/// <summary>
	/// Returns the unit type.
	/// </summary>
	public abstract UnitType Type
	{
		get;
	}

	public Style Style
	{
		get { return _style; }
	}

	public Hyperlink Hyperlink
	{
		get { return _hyperlink; }
	}

	public float Width
	{
		get { return _width; }
		set { _width = value; }
	}

	public float Height
	{
		get { return _height; }
		set { _height = value; }
	}

	public float Ascent
	{
		get { return _ascent; }
		set { _ascent = value; }
	}
}

internal class Space : Unit
{
	private float _extra;
	public Space(Style style, Hyperlink hyperlink) : base(style, hyperlink) {}

	public override UnitType Type
	{
		get { return UnitType.Space; }
	}

	public float Extra
	{
		get { return _extra; }
		set { _extra = value; }
	}
}
}
