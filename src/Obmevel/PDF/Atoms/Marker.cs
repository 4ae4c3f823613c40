/*
 * Wraps another atom and records the writer's Counter just before and just after writing it, so
 * Start and End give the span that atom takes in the output.
 */
namespace Obmevel.PDF.Atoms
{
	#region Marker : IAtom

	internal class Marker : IAtom
	{
		#region Private Members

		private IAtom _value;
		private int _start;
		private int _end;

		#endregion

		#region Public Constructors

		public Marker( IAtom value )
		{
			_value = value;
		} // Marker

		#endregion

		#region Public Instance Properties

		public int Start
		{
			get
			{
				return _start;
			}
		} // Start

		public int End
		{
			get
			{
				return _end;
			}
		} // End

		#endregion

		#region IAtom Instance Methods

		public void Write( Writer writer )
		{
			// Start and End both read 0 until Write has run once.
			_start = writer.Counter;
			_value.Write( writer );
			_end = writer.Counter;
		} // Write

		#endregion
	} // Marker

	#endregion
}
