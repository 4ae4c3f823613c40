/*
 * Stores four padding distances, left, right, top and bottom, each kept at zero or above. Every
 * constructor and setter throws ArgumentOutOfRangeException on a negative value before it stores
 * anything, so a rejected value leaves the object unchanged. The parameterless constructor leaves
 * all four sides at 0. All, Horizontal and Vertical are write-only shortcuts that set several
 * sides at once and are hidden from designer serialization, so only Left, Right, Top and Bottom
 * carry the readable state.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Obmevel.Report
{
	public class Paddings
	{
		#region Private Members

		private float _left;
		private float _right;
		private float _top;
		private float _bottom;

		#endregion

		#region Public Constructors

		public Paddings( )
		{
		}

		/// <summary>
		/// One value for every side: Paddings(5) gives Left = Right = Top = Bottom = 5.
		/// </summary>
		public Paddings( float value )
		{
			if ( value < 0 )
				throw new ArgumentOutOfRangeException( "value", "[0.0, ...]" );

			_left = value;
			_right = value;
			_top = value;
			_bottom = value;
		}

		/// <summary>
		/// h fills left and right, v fills top and bottom: Paddings(2, 4) gives Left = Right = 2
		/// and Top = Bottom = 4.
		/// </summary>
		public Paddings( float h, float v )
		{
			if ( h < 0 )
				throw new ArgumentOutOfRangeException( "h", "[0.0, ...]" );
			if ( v < 0 )
				throw new ArgumentOutOfRangeException( "v", "[0.0, ...]" );

			_left = h;
			_right = h;
			_top = v;
			_bottom = v;
		}

		/// <summary>
		/// The sides are checked in the order left, right, top, bottom, and none is stored until
		/// all four pass.
		/// </summary>
		public Paddings( float left, float right, float top, float bottom )
		{
			if ( left < 0 )
				throw new ArgumentOutOfRangeException( "left", "[0.0, ...]" );
			if ( right < 0 )
				throw new ArgumentOutOfRangeException( "right", "[0.0, ...]" );
			if ( top < 0 )
				throw new ArgumentOutOfRangeException( "top", "[0.0, ...]" );
			if ( bottom < 0 )
				throw new ArgumentOutOfRangeException( "bottom", "[0.0, ...]" );

			_left = left;
			_right = right;
			_top = top;
			_bottom = bottom;
		}

		#endregion

		#region Object Instance Properties

		/// <summary>
		/// Has no getter; setting it overwrites all four sides, e.g. All = 3 makes each side 3.
		/// </summary>
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public float All
		{
			set
			{
				// The check comes before any assignment, so a negative value changes no side.
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_left = value;
				_right = value;
				_top = value;
				_bottom = value;
			}
		} // All

		/// <summary>
		/// Sets only left and right; top and bottom keep their values.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Horizontal
		{
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_left = value;
				_right = value;
			}
		} // Horizontal

		/// <summary>
		/// Sets only top and bottom; left and right keep their values.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Vertical
		{
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_top = value;
				_bottom = value;
			}
		} // Vertical

		/// <summary>
		/// Setting one side leaves the other three as they are.
		/// </summary>
		[Category( "State" )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Left
		{
			get
			{
				return _left;
			}
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_left = value;
			}
		} // Left

		[Category( "State" )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Right
		{
			get
			{
				return _right;
			}
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_right = value;
			}
		} // Right

		[Category( "State" )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Top
		{
			get
			{
				return _top;
			}
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_top = value;
			}
		} // Top

		[Category( "State" )]
		[TypeConverter( typeof( UnilinearValueConverter ) )]
		[Editor( typeof( UnilinearValueEditor ), typeof( UITypeEditor ) )]
		public float Bottom
		{
			get
			{
				return _bottom;
			}
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( null, "[0.0, ...]" );

				_bottom = value;
			}
		} // Bottom

		#endregion
	} // Paddings
}
