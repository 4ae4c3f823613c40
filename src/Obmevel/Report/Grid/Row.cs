using System;

namespace Obmevel.Report.Grid
{
	#region class Row

	internal class Row: Element, IRow
	{
		#region Fields

		//
		// Parent reference
		//

		private Grid _grid;

		//
		// Properties
		//

		// Height
		private Height _height;

		// Vertical Spacings
		private VerticalSpacings _spacings;
		
		//
		// Attached Collections
		//

		// Cells
		private CellCollection _cells;

		//
		// Other
		//

		// Keeps together
		private bool _keepSolid;

		// Keeps with next row
		private bool _keepWithNext;

		#endregion

		#region Initialization / Finalization

		public Row(Report report, Grid grid): base(report)
		{
			// Create a parent reference
			_grid = grid;

			// Create properties
			_height = new Height();
			_spacings = new VerticalSpacings();

			// Create collections
			_cells = new CellCollection();
		}

		#endregion			   
        
        #region Access Parent

		public Grid Grid
		{
			get { return _grid; }
		}

        #endregion		

		#region Access Properties

		public Height Height
		{
			get { return _height; }
			set 
			{
				if (value == null) 
				{
					throw new ArgumentNullException();
				}
				_height = value; 
			}
		}

		public VerticalSpacings Spacings
		{
			get { return _spacings; }
			set
			{
				if (value == null) 
				{
					throw new ArgumentNullException();
				}
				_spacings = value; 
			}
		}

		#endregion

		#region Access Collections
        
        // Cells
		public CellCollection Cells { get { return _cells; } }

		#endregion

		#region Misc

		public bool KeepSolid
		{
			get { return _keepSolid; }
			set { _keepSolid = value; }
		}

		public bool KeepWithNext
		{
			get { return _keepWithNext; }
			set { _keepWithNext = value; }
		}

		#endregion

		#region Create and Append Subelements

		public ICell AddCell()
		{
			Cell cell = new Cell(_report, this);
			_cells.Add(cell);
			return cell;
		}
		
		#endregion

		#region Measure

		public MeasureResult Measure(Projection.Composition composition, Graphics.IGraphics graphics, SpanManager spanManager, bool fresh)
		{
			// Create the row composition
			Projection.Composition rowComposition = new Obmevel.Report.Projection.Composition(false);
			rowComposition.Parent = composition;
			rowComposition.Left = composition.Scene.Left;
			rowComposition.Top = composition.Scene.Top + composition.ActiveHeight + _spacings.Top;
			rowComposition.Width = composition.Scene.Width;
			rowComposition.Height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
			rowComposition.ResetScene();

			// If cell does not fit page, there should be one cell at least (not "pulled" 
			// by a row span).
			bool gotSome = false;

			// Obtain 1 - cell index, 2 - column index, 3 - cell count, 4 - column count
			int cellIndex = 0, cellCount = _cells.Count;
			ColumnCollection columns = _grid.Columns;
			int columnIndex = 0, columnCount = columns.Count;

			// Process all the columns and cells
			while (columnIndex < columnCount)
			{
				// Obtain the current span entry
				SpanManager.Entry entry = spanManager[columnIndex];
				
				// Get the proper cell
				Cell cell = null;

				// Initialize default value for span count
				int colSpan = 1, rowSpan = 1;
				bool needPassing = false;

				if (entry.SkipCounter > 0)
				{
					cell = entry.Cell;
					colSpan = cell.ColSpan;					
					rowSpan = entry.SkipCounter;
				
					if (!fresh) needPassing = true;
				}
				else
				{
					if (cellIndex >= cellCount) break;			
					cell = _cells[cellIndex];					
					colSpan = cell.ColSpan;
					rowSpan = cell.RowSpan;

					// Setup the SpanCounter and Cell to the SpanEntry
					entry.Cell = cell;
					entry.SkipCounter = rowSpan;
					
					cellIndex ++;
				}

				// Get the proper column width
				Column column = null;
				float activeWidth = 0;

				// Apply a column span
				// IF a cell does not fit current page its height should be identical for
				// each column (cell). In another case, height should be the maximum height
				// of all the columns (cells)
				for (int coli = 0; coli < colSpan && columnIndex < columnCount; columnIndex ++, coli++)
				{
					column = columns[columnIndex];

					if (coli == 0) rowComposition.Scene.Left += column.Spacings.Left;

					activeWidth = activeWidth + column.ActiveWidth;
					if (coli < colSpan - 1) activeWidth = activeWidth + column.Spacings.Right;
					if (coli > 0) activeWidth = activeWidth + column.Spacings.Left;
				}

				// We should skip this part if we passing by span-y row
				if (!needPassing)
				{
					// Reset the cell width
					cell.ActiveWidth = activeWidth;

					// Measure the cell only when it has not been measured yet
					if (!cell.Measured)
					{
						// Measure the cell
						Obmevel.Report.MeasureResult result = cell.Measure(rowComposition, graphics);

						if (result != Obmevel.Report.MeasureResult.All)
						{
							// When cell measurement returns an error and cell content is empty (there is
							// no content area attached yet) - row measurement result is an error also.
							if (result == Obmevel.Report.MeasureResult.None)
							{
								// Reset all the subelements
								Reset();

								return Obmevel.Report.MeasureResult.None;
							}
							else if (entry.SkipCounter == 1)
							{
								// A row kept together fails as a whole
								if (_keepSolid)
								{
									// Reset all the subelements
									Reset();

									return Obmevel.Report.MeasureResult.None;
								}

								gotSome = true;
							}
						}

						// Get the last area created and place it to the SpanEntry. The result
						// is a minimum at the cell fit to the page.
						entry.Area = rowComposition.Content[rowComposition.Content.Count - 1];
					}
					else
					{
						// Create empty cell content
						Obmevel.Report.Projection.Area content = new Obmevel.Report.Projection.Area();
						content.Parent = rowComposition;
						content.Left = rowComposition.Scene.Left;
						content.Top = rowComposition.Scene.Top;
						content.Width = cell.ActiveWidth;
						content.Borders = cell.Borders;
						content.Paddings = cell.Paddings;
						content.Background = cell.Background;

						rowComposition.Content.Add(content);
						entry.Area = content;
					}
				}

				// Advance to the next cell
				rowComposition.Scene.Left = rowComposition.Scene.Left + cell.ActiveWidth + column.Spacings.Right;
			}
			
			// Determine the significant height - height of the row that was necessary 
			// to show the content (cell maximum content height)
			float rowHeight = rowComposition.TopOffset + rowComposition.Top;
			foreach (SpanManager.Entry entry in spanManager)
			{
				Cell cell = entry.Cell;
				Projection.Area content = entry.Area;

				if (Object.ReferenceEquals(cell, null) == false &&
					Object.ReferenceEquals(content, null) == false)
				{
					if (gotSome || entry.SkipCounter == 1)
					{
						float cellHeight = content.TopOffset + content.Top + content.Height;
						if (rowHeight < cellHeight) rowHeight = cellHeight;
					}
				}
			}

			// Set the row height to the height of its greatest cell
			rowComposition.Height = rowHeight - rowComposition.TopOffset - rowComposition.Top;
			
			// Apply the row height
			// NOTE: At this time we have a content area and can pass an assignment
			{
				float heightWithSpacings = 0;
				HeightType type = _height.Type;
				switch (type)
				{
					// Use the single height
					case HeightType.Default: 
						heightWithSpacings = rowComposition.Height;
						break;

					// Use the direct value
					case HeightType.Direct: 
						heightWithSpacings = ((DirectHeight)_height).Value;
						break;

					// Use the relative value
					case HeightType.Relative:
						heightWithSpacings = (composition.ResidualHeight - _spacings.Top -_spacings.Bottom) * ((RelativeHeight)_height).Value / 100.0f;
						break;
				}

				if (heightWithSpacings > composition.ResidualHeight - _spacings.Top -_spacings.Bottom)
				{
					Reset();
					return Obmevel.Report.MeasureResult.None; 
				}

				// Reset the height if a row height is less than desire height
				if (rowComposition.Height < heightWithSpacings)
                    rowComposition.Height = heightWithSpacings;

				// Apply newly obtained height of the row to its cells
				rowComposition.ResetScene();
				rowHeight = rowComposition.TopOffset + rowComposition.Top + rowComposition.Height;

				// Now measurement of all the areas for composition is reached the final state
				foreach (SpanManager.Entry entry in spanManager)
				{
					Cell cell = entry.Cell;
					Projection.Area content = entry.Area;

					if (ReferenceEquals(cell, null) == false &&
						ReferenceEquals(content, null) == false)
					{						
						if (gotSome || entry.SkipCounter == 1)
						{
							content.Height = rowHeight - content.TopOffset - content.Top;

							if (content is Projection.Composition)
							{
								content.ResetScene();
								Projection.Composition.Align((Projection.Composition)content, cell.Alignment.Horizontal);
								Projection.Composition.Align((Projection.Composition)content, cell.Alignment.Vertical);
							}
						}
					}
				}

				// Add the row composition to the parent
				composition.Content.Add(rowComposition);

				if (_area == null) _area = rowComposition;
				composition.ActiveHeight += rowComposition.Height + _spacings.Top + _spacings.Bottom;

				// At this time row's all the cells are measured
				if (gotSome) return Obmevel.Report.MeasureResult.Some;
			}

			return Obmevel.Report.MeasureResult.All;
		}

		#endregion

		#region Standard Scenarios : Save

		public override void Save()
		{
			// Save internal state
			foreach (Cell element in _cells) element.Save();

			// Call base
			base.Save();
		}

		#endregion

		#region Standard Scenarios : Restore

		public override void Restore()
		{
			// Restore internal state
			foreach (Cell element in _cells) element.Restore();

			// Call base
			base.Restore();
		}

		#endregion

        #region Standard Scenarios : Discard

		public override void Discard()
		{
			// Discard internal state
			foreach (Cell element in _cells) element.Discard();

			// Call base
			base.Discard();
		}

		#endregion
		
		#region Standard Scenarios : Reset

		public override void Reset()
		{
			// Reset states of all the cells
			foreach (Cell element in _cells) element.Reset();

			// Call base to reset own internal state
			base.Reset();
		}

		#endregion

		#region IElement.Process

		public override void Process(Visitor visitor)
		{
			// Processing
			visitor.Process(this);

			// Iterate over cells and call their Process(Visitor) methods
			foreach (Cell element in _cells) element.Process(visitor);

			// Processing has been finished
			visitor.Exit(this);
		}

		#endregion
	}

	#endregion
}
