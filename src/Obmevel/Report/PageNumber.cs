/*
 * Element that reserves one line of text for a page number. The constructor fills in defaults (the
 * default text style, template {0}, decimal format, right alignment), and the setters reject null.
 * Measure sizes a single line with the style's font and either adds it to the composition whole or
 * reports that it does not fit; it never splits.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;
using PPageNumber = Obmevel.Report.Projection.PageNumber;
using Obmevel.Report.Projection;

namespace Obmevel.Report
{
    internal class PageNumber: Element, IPageNumber
    {
        #region Variables

        /// <summary>
        /// Null unless given to the second constructor; a null location means flowing below
        /// existing content.
        /// </summary>
        private Location _location;

        private Obmevel.Report.Text.Style _style;

        private String _template;
        private Spacings _spacings;

        private NumberFormat _format;
        private NumberAlignment _alignment;

        #endregion

        #region Constructors

        public PageNumber(Report report)
            : base(report)
        {
            this._style = Obmevel.Report.Text.Text.DefaultStyle;
            this._template = "{0}";
            this._spacings = new Spacings();
            this._format = NumberFormat.Decimal;
            this._alignment = NumberAlignment.Right;
        }

        public PageNumber(Report report, Location location)
            : this(report)
        {
            this._location = location;
        }

        #endregion

        #region Public properties

        public Location Location
        {
            get { return this._location; }
        }

        public Obmevel.Report.Text.Style Style
        {
            get { return this._style; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._style = value;
            }
        }

        public String Template
        {
            get { return this._template; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._template = value;
            }
        }

        public Spacings Spacings
        {
            get { return this._spacings; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this._spacings = value;
            }
        }

        public NumberFormat Format
        {
            get { return this._format; }
            set { this._format = value; }
        }

        public NumberAlignment Alignment
        {
            get { return this._alignment; }
            set { this._alignment = value; }
        }

        #endregion

        #region Projection

        public override MeasureResult Measure(Obmevel.Report.Projection.Composition composition, IGraphics graphics)
        {
            // The font is set first so that FontMetrics.Height below is the height of a line in
            // this style.
            graphics.Font = this._style.Font;

            PPageNumber.PageNumber result = new PPageNumber.PageNumber(this);
            result.Parent = composition;
            result.Left = composition.Scene.Left;
            result.Top = composition.Scene.Top;
            // Width spans the scene minus horizontal spacings, and height is one line.
            result.Width = composition.Scene.Width - this._spacings.Left - this._spacings.Right;
            result.Height = graphics.FontMetrics.Height;
            result.Spacings = this._spacings;
            // A location places the number by offset and angle without consuming flow height.
            // Otherwise it goes under the content placed so far.
            if (this._location != null)
            {
                result.Left += this._location.Left;
                result.Top += this._location.Top;
                result.Angle = this._location.Angle;
            }
            else
            {
                result.Left += this._spacings.Left;
                result.Top += composition.ActiveHeight + this._spacings.Top;
            }
            result.ResetScene();
            // The fit check applies with or without a location. With a residual height of 20 and
            // spacings top 2 and bottom 2, a 17-high line fails because 17 > 16, and nothing is
            // added.
            if (result.Height > composition.ResidualHeight - this._spacings.Top - this._spacings.Bottom)
            {
                return MeasureResult.None;
            }

            composition.Content.Add(result);
            this._area = result;
            // Only a flowing page number advances the composition's used height, by its height
            // plus vertical spacings.
            if (this._location == null)
            {
                composition.ActiveHeight += result.Height + this._spacings.Top + this._spacings.Bottom;
            }

            return MeasureResult.All;
        }

        #endregion

        #region Parse tree

        /// <summary>
        /// There are no children, so the visitor sees only the enter and exit calls.
        /// </summary>
        public override void Process(Visitor visitor)
        {
            visitor.Process(this);
            visitor.Exit(this);
        }

        #endregion
    }
}
