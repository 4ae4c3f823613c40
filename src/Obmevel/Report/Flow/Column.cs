/*
 * A column belonging to a Flow that carries its layout settings: width, alignment, borders,
 * horizontal spacings, paddings and background. Each setting starts from its default object, and
 * the setters reject null, so the getters never return null. ActiveWidth is a working value kept
 * alongside the base element's state: Save records it, Restore puts it back and Reset zeroes it.
 */
using System;

using Obmevel.Report.Projection;

namespace Obmevel.Report.Flow
{
	internal class Column: Element, IColumn
	{
		public Column(Report report, Flow flow)
			: base(report)
		{
			_flow = flow;
			_width = new Width();
			// New columns are aligned left and top.
			_alignment = new Alignment(HorizontalAlignment.Left, VerticalAlignment.Top);
			_borders = new Borders();
			_spacings = new HorizontalSpacings();
			_paddings = new Paddings();
			_background = new Background();
		}

		private Flow _flow;
		public Flow Flow
		{
			get { return _flow; }
		}

		private Width _width;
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

		private Alignment _alignment;
		public Alignment Alignment
		{
			get { return _alignment; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				_alignment = value;
			}
		}

		private Borders _borders;
		public Borders Borders
		{
			get { return _borders; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				_borders = value;
			}
		}

		private HorizontalSpacings _spacings;
		public HorizontalSpacings Spacings
		{
			get { return _spacings; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				_spacings = value;
			}
		}

		private Paddings _paddings;
		public Paddings Paddings
		{
			get { return _paddings; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				_paddings = value;
			}
		}

		private Background _background;
		public Background Background
		{
			get { return _background; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				_background = value;
			}
		}

		/// <summary>
		/// Not validated, so any float is accepted.
		/// </summary>
		private float _activeWidth;
		public float ActiveWidth
		{
			get { return _activeWidth; }
			set { _activeWidth = value; }
		}

		private float _savedActiveWidth;

		/// <summary>
		/// Only one snapshot is kept, so a second Save overwrites the first. Restore before any
		/// Save sets the width to 0.
		/// </summary>
		public override void Save()
		{
			_savedActiveWidth = _activeWidth;

			base.Save();
		}

		public override void Restore()
		{
			_activeWidth = _savedActiveWidth;

			base.Restore();
		}

		public override void Reset()
		{
			// Reset clears the width but leaves the saved snapshot intact.
			_activeWidth = 0;

			base.Reset();
		}

		public override void Process(Visitor visitor)
		{
			visitor.Process(this);
			visitor.Exit(this);
		}
	}
}
