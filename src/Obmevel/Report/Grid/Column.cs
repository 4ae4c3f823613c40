using Obmevel.Graphics;

namespace Obmevel.Report.Grid
{
	#region class Column

	internal class Column: Element, IColumn
	{
		#region Fields

		//
		// Parent reference
		//

		private Grid _grid;

		//
		// Internal use
		//

		private float _activeWidth;
		private float _savedActiveWidth;

		//
		// Properties
		//

		// Width
		private Width _width;

		// Spacings
		private HorizontalSpacings _spacings;

		#endregion

		#region Initialization / Finalization

		public Column(Report report, Grid grid): base(report)
		{
			// Create a parent reference
			_grid = grid;

			// Create properties
			_width = new Width();
			_spacings = new HorizontalSpacings();
		}
		
		#endregion

		#region Access Parent

		public Grid Grid
		{
			get { return _grid; }
		}
        
        #endregion

		#region Access Properties

		public Width Width
		{
			get { return _width; }
			set 
			{
				if (value == null) 
				{
					throw new System.ArgumentNullException();
				}
				_width = value; 
			}
		}

		public HorizontalSpacings Spacings
		{
			get { return _spacings; }
			set
			{
				if (value == null) 
				{
					throw new System.ArgumentNullException();
				}
				_spacings = value; 
			}
		}

		#endregion

		#region Internal Use

        // Active width
		public float ActiveWidth
        {
            get { return _activeWidth; }
            set { _activeWidth = value; }
        }

		// Internal use
		
		public override void Save()
		{
			// Backup changeable
			_savedActiveWidth = _activeWidth;

			// Call base
			base.Save();
		}

		public override void Restore()
		{
			// Reset changeable
			_activeWidth = _savedActiveWidth;

			// Call base
			base.Restore();
		}

		public override void Reset()
		{
			// Reset changeable
			_activeWidth = 0;

			// Call base
			base.Reset();
		}

		#endregion

		#region IElement Members

		public override void Process(Visitor visitor)
		{
			// Processing
			visitor.Process(this);

			// Processing of the column has been finished
			visitor.Exit(this);
		}

		#endregion
	}

	#endregion
}
