/*
 * Supplies the Symbol font from an embedded resource: one shared Resource is made once, and every
 * instance, at any size, reads its stream.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class Symbol : Font, IResource
	{
		private static Resource _resource;
		#region IResource

		public string ResourceName
		{
			get
			{
				return "Symbol";
			}
		}

		#endregion

		#region Constructors

		static Symbol()
		{
			_resource = new Resource();
		}

		public Symbol(float size) : base(_resource.Stream, size)
		{
		}

		#endregion
	}
}
