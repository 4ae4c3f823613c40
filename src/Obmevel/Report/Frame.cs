/*
 * Lays out a frame element around an extension. Measure sizes the frame from the extension or from
 * fixed or percentage settings, then builds a projection Frame area for it. It places that area
 * either at a fixed offset from the scene or flowed below the composition's active height. A
 * flowed frame that does not fit the remaining height is rejected with MeasureResult.None;
 * otherwise the area is added to the composition's content. Process reports the frame to a
 * visitor.
 */
using System;
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Frame;

namespace Obmevel.Report
{
	internal class Frame : Element, IFrame
	{
		private Location _location;
		private Width _width;
		private Height _height;
		private Spacings _spacings;
		private IExtension _extension;

		public Frame(Report report, IExtension extension)
            : base(report)
		{
		    _width = new Width();
			_height = new Height();
			_spacings = new Spacings();
			_extension = extension;
		}

		public Frame(Report report, IExtension extension, Location location) : this(report, extension)
		{
			_location = location;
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
                if (value == null)
                    throw new ArgumentNullException();
                
                _width = value; 
            }
		}

		public Height Height
		{
			get { return _height; }
			set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                _height = value; 
            }
		}

		public Spacings Spacings
		{
			get { return _spacings; }
			set 
            {
                if (value == null)
                    throw new ArgumentNullException();

                _spacings = value; 
            }
		}

		public IExtension Extension
		{
			get { return _extension; }
		}

		public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, Obmevel.Graphics.IGraphics graphics)
		{
			// Without an extension there is nothing to lay out, so measuring reports success
			// without adding an area.
			if (_extension == null)
				return MeasureResult.All;
			
			float width = 0;
			float height = 0;
			
			//------------------------------
			// Adjust the size
			//------------------------------
			if ((_width.Type == WidthType.Default) || (_height.Type == HeightType.Default))
			{
				// The extension is asked for its natural size only when a dimension is Default;
				// Direct and Relative types overwrite their dimension below.
				Obmevel.Graphics.Size size = _extension.OnMeasure(graphics);
				width = size.Width;
				height = size.Height;
			}
			
			switch (_width.Type)
			{
				case WidthType.Direct: 
					width = ((DirectWidth)_width).Value;
					break;

				// Relative is a percentage of the scene width inside the side spacings; for
				// example, scene width 500 with spacings 10 and 10 at 50 gives 240.
				case WidthType.Relative:
					width = (composition.Scene.Width - _spacings.Left - _spacings.Right) * 
						((RelativeWidth)_width).Value / 100;
					break;
			}
			
			switch (_height.Type)
			{
				case HeightType.Direct: 
					height = ((DirectHeight)_height).Value;
					break;

				// Relative height uses the height still free in the composition, not the scene
				// height.
				case HeightType.Relative:
					height = (composition.ResidualHeight - _spacings.Top - _spacings.Bottom) * 
						((RelativeHeight)_height).Value / 100;
					break;
			}

			if (width < 0) 
				width = 0;

			if (height < 0) 
				height = 0;

			//------------------------------
			// Update the environment
			//------------------------------
			Obmevel.Report.Projection.Frame.Frame area = new Obmevel.Report.Projection.Frame.Frame(_extension);
			
			area.Parent = composition;
			area.Left = composition.Scene.Left;
			area.Top = composition.Scene.Top;
			area.Width = width;
			area.Height = height;
			area.Spacings = _spacings;
			
			if (_location != null)
			{
				//------------------------------
				// Adjust the position relatively
				//------------------------------
				area.Left += _location.Left;
				area.Top += _location.Top;
				area.Angle = _location.Angle;
			}
			else
			{
				//------------------------------
				// Adjust the position automatically
				//------------------------------
				area.Left += _spacings.Left;
				area.Top += composition.ActiveHeight + _spacings.Top;
			}
			
			area.ResetScene();
			
			// Only flowed frames are checked against the free height; a frame with a Location is
			// always added, even if it overflows.
			if (_location == null)
				if (height > (composition.ResidualHeight - _spacings.Top - _spacings.Bottom))
					return MeasureResult.None;

			composition.Content.Add(area);
			
			// _area keeps the first area produced, so a later Measure of the same frame does not
			// replace it.
			if (_area == null)
				_area = area;
			
			// Advancing ActiveHeight by the frame and its vertical spacings makes the next flowed
			// element start below this one.
			if (_location == null)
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
