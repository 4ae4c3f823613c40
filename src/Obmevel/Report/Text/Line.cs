/*
 * A mutable record of one laid-out text line: its units plus indent, width, height, ascent, an
 * active width and count, and whether the line wrapped. Only the units collection is created here;
 * every other value starts at zero or false and is set by the code that builds the line.
 */
namespace Obmevel.Report.Text
{
	internal class Line
	{
		#region Variables

		private UnitCollection _units;
		private float _indent;
		private float _width;
		private float _height;
		private float _ascent;
		private float _activeWidth;
		private int _activeCount;
		private bool _wrapped;

		#endregion
		#region Constructors

		public Line()
		{
			_units = new UnitCollection();
		}
		#endregion

		#region Properties

		/// <summary>
		/// The collection cannot be replaced; callers add units to this instance.
		/// </summary>
		public UnitCollection Units
		{
			get { return _units; }
		}

		public float Indent
		{
			get { return _indent; }
			set { _indent = value; }
		}

		public float Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public float Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public float Ascent
		{
			get { return _ascent; }
			set { _ascent = value; }
		}

		public float ActiveWidth
		{
			get { return _activeWidth; }
			set { _activeWidth = value; }
		}

		public int ActiveCount
		{
			get { return _activeCount; }
			set { _activeCount = value; }
		}

		public bool Wrapped
		{
			get { return _wrapped; }
			set { _wrapped = value; }
		}
		#endregion
	}
}
