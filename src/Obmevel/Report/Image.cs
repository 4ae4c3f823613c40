/*
 * Measures a bitmap into a report composition during layout. It sizes the projected image from the
 * Width and Height settings, then places it either at an explicit Location or in the flow below
 * what the composition has already filled. Measure returns None only when a flowed image does not
 * fit the remaining height; otherwise it adds the area and returns All.
 */
using Obmevel.Report.Projection;
using Obmevel.Report.Projection.Image;

namespace Obmevel.Report
{
    internal class Image : Element, IImage
    {
        private Graphics.Image _value;
        private Location _location;
        private Width _width;
        private Height _height;
        private Spacings _spacings;

        /// <summary>
        /// Width, Height and Spacings start as fresh default objects and Location stays null, which
        /// means the image is laid out in the flow.
        /// </summary>
        public Image(Report report, Graphics.Image value) : base(report)
        {
            _value = value;
            _width = new Width();
            _height = new Height();
            _spacings = new Spacings();
        }

        /// <summary>
        /// A Location places the image at fixed offsets from the scene origin instead of in the
        /// flow.
        /// </summary>
        public Image(Report report, Graphics.Image value, Location location) : this(report, value)
        {
            _location = location;
        }

        public Graphics.Image Value
        {
            get
            {
                return _value;
            }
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
                    throw new System.ArgumentNullException();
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
                    throw new System.ArgumentNullException();
                }

                _height = value;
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
                    throw new System.ArgumentNullException();
                }

                _spacings = value;
            }
        }

        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, Graphics.IGraphics graphics)
        {
            // An image with zero pixel width or height is reported as fully placed without adding
            // any area, so it is skipped.
            if ((_value.Width == 0) || (_value.Height == 0))
            {
                return MeasureResult.All;
            }

            float width = 0.0F;
            switch (_width.Type)
            {
                case WidthType.Default:
                    width = Obmevel.Utils.Converter.PixelsToPoints(_value.Width);
                    break;

                case WidthType.Direct:
                    width = ((DirectWidth)_width).Value;
                    break;

                case WidthType.Relative:
                    // Percent of the scene width minus horizontal spacings: a scene 400 wide with
                    // spacings 10 and 10 at 50 gives 190.
                    width = (composition.Scene.Width - _spacings.Left - _spacings.Right) * ((RelativeWidth)_width).Value / 100.0F;
                    break;
            }

            float height = 0.0F;
            switch (_height.Type)
            {
                case HeightType.Default:
                    height = Obmevel.Utils.Converter.PixelsToPoints(_value.Height);
                    break;

                case HeightType.Direct:
                    height = ((DirectHeight)_height).Value;
                    break;

                case HeightType.Relative:
                    // Relative height is taken from the composition's remaining height rather than
                    // the whole scene.
                    height = (composition.ResidualHeight - _spacings.Top - _spacings.Bottom) * ((RelativeHeight)_height).Value / 100.0F;
                    break;
            }

            // When only the height is set, the width keeps the pixel aspect ratio: a 200 by 100
            // image set 50 high becomes 100 wide.
            if (_width.Type == WidthType.Default && _height.Type != HeightType.Default)
            {
                width = _value.Width / (float)_value.Height * height;
            }
            // Relative sizes can go negative when spacings exceed the available space, so they are
            // clamped to zero.
            if (width < 0.0F)
            {
                width = 0.0F;
            }

            if (_height.Type == HeightType.Default && _width.Type != WidthType.Default)
            {
                height = _value.Height / (float)_value.Width * width;
            }
            if (height < 0.0F)
            {
                height = 0.0F;
            }

            Obmevel.Report.Projection.Image.Image body = new Obmevel.Report.Projection.Image.Image(_value);
            body.Parent = composition;
            body.Left = composition.Scene.Left;
            body.Top = composition.Scene.Top;
            body.Width = width;
            body.Height = height;
            body.Spacings = _spacings;
            // A positioned image ignores spacings for its offset and takes the Location angle; a
            // flowed one starts below ActiveHeight plus its top spacing.
            if (_location != null)
            {
                body.Left += _location.Left;
                body.Top += _location.Top;
                body.Angle = _location.Angle;
            }
            else
            {
                body.Left += _spacings.Left;
                body.Top += composition.ActiveHeight + _spacings.Top;
            }
            body.ResetScene();
            // Only flowed images are refused for lack of room; positioned ones are added even if
            // they overflow.
            if ((_location == null) && (height > composition.ResidualHeight - _spacings.Top - _spacings.Bottom))
            {
                return MeasureResult.None;
            }
            composition.Content.Add(body);
            // The first area placed is kept as the element's area.
            if (_area == null)
            {
                _area = body;
            }
            // Positioned images take no flow height, so later elements are not pushed down.
            if (_location == null)
            {
                composition.ActiveHeight += height + _spacings.Top + _spacings.Bottom;
            }
            return MeasureResult.All;
        }

        /// <summary>
        /// An image has no children, so Exit follows Process directly.
        /// </summary>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            visitor.Exit(this);
        }
    }
}
