/*
 * Provides an italic font at a chosen size, read from the Stream of one shared Resource that the
 * static constructor creates before the first instance is built; ResourceName returns a fixed
 * name.
 */
#region Using Directives

using System.IO;

#endregion

namespace Obmevel.Graphics.Fonts
{
	public partial class ArialItalic : Font, IResource
	{
		private static Resource _resource;
		#region Public Constructors

		public ArialItalic( float size )
			: base( _resource.Stream, size )
		{
		}

		#endregion

		#region IResource Instance Properties

		public string ResourceName
		{
			get
			{
				return "ArialItalic";
			}
		}

		#endregion

		#region Static Constructors

		static ArialItalic( )
		{
			_resource = new Resource( );
		}

		#endregion
	}
}
