/*
 * Defines a text label element that stores a font, brush, position, text and angle without
 * validating any of them. Measure wraps it in a projection label covering the whole current scene
 * of the given composition and appends that projection to the composition's content. Process
 * reports the element to a visitor as a leaf, entering and exiting with nothing in between.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Shapes
{
	#region class Label

	internal class Label: Element, ILabel
	{
		#region Fields

		//
		// Properties
		//
		private Font _font;
		private Brush _brush;
		private float _x;		
		private float _y;
		private string _text;
		private float _angle;

		#endregion

		#region Initialization / Finalization

		public Label(Report report): base(report)
		{
		}

		#endregion			   
        
		#region Access Properties

		public Font Font
		{
			get { return _font; }
			set { _font = value; }
		}

		public Brush Brush
		{
			get { return _brush; }
			set { _brush = value; }
		}

		public float X
		{
			get { return _x; }
			set { _x = value; }
		}

		public float Y
		{
			get { return _y; }
			set { _y = value; }
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public float Angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		#endregion		

		#region Measure

		/// <summary>
		/// Always answers All: the label is never split or refused, whatever space is left. This
		/// method does not advance the composition's ActiveHeight, so its ResidualHeight is
		/// unchanged here.
		/// </summary>
		public override Obmevel.Report.MeasureResult Measure(
			Projection.Composition composition, Graphics.IGraphics graphics)
		{
			// Create projection
			Obmevel.Report.Projection.Shapes.Label label = new Obmevel.Report.Projection.Shapes.Label(this);

			// Initialize projection

			// Set parent
			label.Parent = composition;

			// Set client style coordinates
			label.Left = composition.Scene.Left;
			label.Top = composition.Scene.Top;
			label.Width = composition.Scene.Width;
			label.Height = composition.Scene.Height;
			label.ResetScene();

			// Link content area to the content element
			composition.Content.Add(label);

			// All the label content is shown in the provided composition
			return Obmevel.Report.MeasureResult.All;
		}

		#endregion

		#region Standard Scenarios : Process

		public override void Process(Visitor visitor)
		{
			// Processing begins
			visitor.Process(this);

			// Processing has been done
			visitor.Exit(this);
		}
        
        #endregion
	}

	#endregion
}
