/*
 * A plain list of IObject items; it adds no members of its own to List.
 */
using System.Collections.Generic;

namespace Obmevel.PDF
{
	#region ObjectCollection : List<IObject>

	internal class ObjectCollection : List<IObject>
	{
		#region Public Constructors

		public ObjectCollection( ) : base( )
		{
		}

		#endregion
	} // ObjectCollection

	#endregion
}
