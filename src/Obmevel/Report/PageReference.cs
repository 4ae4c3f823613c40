/*
 * Places a page-number reference on a report page during layout. The constructor sets defaults for
 * style, template, spacings, number format and alignment. Measure builds a projection area one
 * font line high and adds it to the composition, either at a fixed location or flowing below what
 * is already placed. Process hands the element to a visitor, calling Process before Exit.
 */
using System;
using Obmevel.Report.Text;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.PageReference;

namespace Obmevel.Report
{
	internal class PageReference : Element, IPageReference
	{
		private string _reference;

		private Location _location;
		private Style _style;
		private string _template;
		private Spacings _spacings;
		private NumberFormat _format;
		private NumberAlignment _alignment;
		
		public PageReference(Report report, string reference) : base(report)
		{
			_reference = reference;
			// Defaults are the shared text style, template "{0}", zero spacings and right-aligned
			// decimal numbers. The Style, Template and Spacings setters reject null, so these
			// fields are never null.
			_style = Text.Text.DefaultStyle;
			_template = "{0}";
			_spacings = new Spacings();
			_format = NumberFormat.Decimal;
			_alignment = NumberAlignment.Right;
		}

		public PageReference(Report report, string reference, Location location) : this(report, reference)
		{
			// With a location, Measure positions the area from the scene origin instead of flowing
			// it, and does not advance the composition's ActiveHeight.
			_location = location;
		}

		#region IPageReference

		public string Reference
		{
			get
			{
				return _reference;
			}
		}

		public Location Location
		{
			get
			{
				return _location;
			}
		}

		public Style Style
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_style = value;
			}
			get
			{
				return _style;
			}
		}

		public string Template
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_template = value;
			}
			get
			{
				return _template;
			}
		}

		public Spacings Spacings
		{
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_spacings = value;
			}
			get
			{
				return _spacings;
			}
		}

		public NumberFormat Format
		{
			set
			{
				_format = value;
			}
			get
			{
				return _format;
			}
		}

		public NumberAlignment Alignment
		{
			set
			{
				_alignment = value;
			}
			get
			{
				return _alignment;
			}
		}

		#endregion

		public override MeasureResult Measure(Composition composition, Obmevel.Graphics.IGraphics graphics)
		{
			// The font is set first so that FontMetrics.Height below is measured in the style's
			// font.
			graphics.Font = _style.Font;

			Obmevel.Report.Projection.PageReference.PageReference area = new Obmevel.Report.Projection.PageReference.PageReference(this);
			area.Parent = composition;
			area.Left = composition.Scene.Left;
			area.Top = composition.Scene.Top;
			// Width is the scene width minus the horizontal spacings: scene 500 with left 10 and
			// right 20 gives 470.
			area.Width = composition.Scene.Width - _spacings.Left - _spacings.Right;
			area.Height = graphics.FontMetrics.Height;
			area.Spacings = _spacings;

			if(_location != null)
			{
				// A fixed location offsets from the scene origin and adds its rotation; the left
				// and top spacings do not shift the origin here.
				area.Left += _location.Left;
				area.Top += _location.Top;
				area.Angle = _location.Angle;
			}
			else
			{
				area.Left += _spacings.Left;
				// In the flowing case the area starts below ActiveHeight, the height already used,
				// plus the top spacing.
				area.Top += composition.ActiveHeight + _spacings.Top;
			}

			area.ResetScene();

			// check available space
			if(area.Height > (composition.ResidualHeight - _spacings.Top - _spacings.Bottom))
			{
				// The fit test subtracts both vertical spacings from ResidualHeight, even for a
				// fixed location. For example, residual 30 with spacings 5 and 5 leaves 20, so a
				// 22-high line returns None and nothing is added.
				return MeasureResult.None;
			}

			composition.Content.Add(area);
			// _area is set only once the area fits.
			_area = area;

			if(_location == null)
			{
				// Only flowing references use up vertical space: font height plus top and bottom
				// spacing.
				composition.ActiveHeight += area.Height + _spacings.Top + _spacings.Bottom;
			}

			return MeasureResult.All;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
