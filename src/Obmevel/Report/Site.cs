/*
 * A report panel that lays its children out inside a nested Composition. Measure sizes the
 * container from the width and height settings, lets each child measure into it, and fits the
 * container to the children. It then either adds the container to the parent composition or resets
 * and reports None. A Location places the site at a fixed offset and angle, outside the parent's
 * flowing ActiveHeight.
 */
using System;

namespace Obmevel.Report
{
	internal class Site : Panel, ISite, IChain
	{
		private Location _location;
		private Width _width;
		private Height _height;
		private Borders _borders;
		private Spacings _spacings;
		private Paddings _paddings;
		private Background _background;
		private bool _keepWithNext;

		public Site(Report report)
			: base(report)
		{
			// Every layout setting starts with a default object and the setters reject null, so
			// Measure dereferences them unchecked; only _location may be null.
			_width = new Width();
			_height = new Height();
			_borders = new Borders();
			_spacings = new Spacings();
			_paddings = new Paddings();
			_background = new Background();
		}

		public Site(Report report, Location location)
			: this(report)
		{
			_location = location;
		}

		public Location Location
		{
			get
			{
				return _location;
			}
		}

		public Width Width
		{
			get
			{
				return _width;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_width = value;
			}
		}

		public Height Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				_height = value;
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

		public bool KeepWithNext
		{
			get
			{
				return _keepWithNext;
			}
			set
			{
				_keepWithNext = value;
			}
		}

		public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, Obmevel.Graphics.IGraphics graphics)
		{
			// First pass, available width: Default is the parent scene width less left and right
			// spacing, and Relative is a percentage of that. For example, scene 500, spacings 10
			// and 10, and Value 50 give 240.
			float width0 = 0;
			switch (_width.Type)
			{
			case WidthType.Default:
				width0 = composition.Scene.Width - _spacings.Left - _spacings.Right;
				break;
			case WidthType.Direct:
				width0 = ((DirectWidth)_width).Value;
				break;
			case WidthType.Relative:
				width0 = (composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value / 100.0f;
				break;
			}
			if (width0 < 0)
			{
				width0 = 0;
			}
			// A very large provisional height lets children measure without running out of room;
			// ResidualHeight trims it afterwards.
			float height0 = 65535;
			Obmevel.Report.Projection.Composition container = new Obmevel.Report.Projection.Composition();
			container.Parent = composition;
			container.Left = composition.Scene.Left;
			container.Top = composition.Scene.Top;
			container.Width = width0;
			container.Height = height0;
			container.Borders = _borders;
			container.Spacings = _spacings;
			container.Paddings = _paddings;
			container.Background = _background;
			if (_location != null)
			{
				container.Left += _location.Left;
				container.Top += _location.Top;
				container.Angle = _location.Angle;
			}
			else
			{
				// Flowing placement starts below what the parent has already filled, plus the top
				// spacing.
				container.Left += _spacings.Left;
				container.Top += composition.ActiveHeight + _spacings.Top;
			}
			container.ResetScene();
			foreach (Element item in _content)
			{
				item.Measure(container, graphics);
			}
			// Bounds starts as an empty rectangle at the origin and is unioned with each child
			// area's bounds.
			Obmevel.Graphics.Rectangle bounds = new Obmevel.Graphics.Rectangle(0, 0, 0, 0);
			for (int i = 0, c = container.Content.Count; i < c; i++)
			{
				bounds = container.Content[i].GetBounds(graphics).Union(bounds.X, bounds.Y, bounds.Width, bounds.Height);
			}
			container.ActiveHeight = bounds.Height;
			if (container.ResidualHeight > 0)
			{
				container.Height -= container.ResidualHeight;
			}
			// Second pass: Default width now shrinks to the children's bounds, while Direct and
			// Relative recompute the first-pass value.
			switch (_width.Type)
			{
			case WidthType.Default:
				width0 = bounds.Width;
				break;
			case WidthType.Direct:
				width0 = ((DirectWidth)_width).Value;
				break;
			case WidthType.Relative:
				width0 = (composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value / 100.0f;
				break;
			}
			container.Width = width0;
			switch (_height.Type)
			{
			case HeightType.Default:
				height0 = container.Height;
				break;
			case HeightType.Direct:
				height0 = ((DirectHeight)_height).Value;
				break;
			case HeightType.Relative:
				height0 = (composition.ResidualHeight - _spacings.Top - _spacings.Bottom) * ((RelativeHeight)_height).Value / 100.0f;
				break;
			}
			// The settings can only raise the height; a Direct or Relative height smaller than the
			// content is ignored.
			if (container.Height < height0)
			{
				container.Height = height0;
			}
			// A flowing site taller than the parent's remaining height less its spacings is reset
			// and returns None without adding anything to the parent.
			if (_location == null)
			{
				if (container.Height > composition.ResidualHeight - _spacings.Top - _spacings.Bottom)
				{
					Reset();
					return MeasureResult.None;
				}
			}
			container.ResetScene();
			// Shifts children by the bounds origin so that their content starts at the container's
			// top-left corner.
			for (int i = 0, c = container.Content.Count; i < c; i++)
			{
				Obmevel.Report.Projection.Area area = container.Content[i];
				area.Left -= bounds.X;
				area.Top -= bounds.Y;
			}
			composition.Content.Add(container);
			_area = container;
			// Only flowing sites advance the parent's ActiveHeight, adding the height plus top and
			// bottom spacing.
			if (_location == null)
			{
				composition.ActiveHeight += container.Height + _spacings.Top + _spacings.Bottom;
			}
			return MeasureResult.All;
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			foreach (Element element in _content)
			{
				element.Process(visitor);
			}
			visitor.Exit(this);
		}
	}
}
