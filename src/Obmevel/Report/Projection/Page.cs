/*
 * A single output page of a Section with a fixed width and height, holding the compositions placed
 * on it. AddComposition creates each composition already linked back to this page, and Draw
 * renders them in the order they were added. Both indexes start at zero and are assigned from
 * outside.
 */
namespace Obmevel.Report.Projection
{
	internal class Page
	{
		#region Variables

		private Section _section;
		private int _absoluteIndex;
		private int _relativeIndex;
		private float _width;
		private float _height;
		private CompositionCollection _compositions;

		#endregion
		#region Methods

		public Page(Section section, float width, float height)
		{
			_section = section;
			_width = width;
			_height = height;
			_compositions = new CompositionCollection();
		}

		#region Members

		/// <summary>
		/// The back-reference is set before adding, so the composition already knows its page when
		/// the caller receives it.
		/// </summary>
		public Composition AddComposition()
		{
			Composition composition = new Composition();
			composition.Page = this;
			_compositions.Add(composition);
			return composition;
		}

		/// <summary>
		/// Draws in insertion order; a page with no compositions draws nothing.
		/// </summary>
		public void Draw(Graphics.IGraphics graphics)
		{
			foreach (Composition composition in _compositions)
			{
				composition.Draw(graphics);
			}
		}
		#endregion
		#endregion

		#region Properties

		public Section Section
		{
			get { return _section; }
		}

		public float Width
		{
			get { return _width; }
		}

		public float Height
		{
			get { return _height; }
		}

		public CompositionCollection Compositions
		{
			get { return _compositions; }
		}

		public int AbsoluteIndex
		{
			get { return _absoluteIndex; }
			set { _absoluteIndex = value; }
		}

		public int RelativeIndex
		{
			get { return _relativeIndex; }
			set { _relativeIndex = value; }
		}
		#endregion
	}
}
