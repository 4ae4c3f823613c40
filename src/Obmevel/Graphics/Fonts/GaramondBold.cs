/*
 * A Font built from one Resource stream shared by all instances and created once when the class is
 * first used; the constructor supplies only the size.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class GaramondBold : Font, IResource
	{
		private static Resource _resource;
		#region Methods

		static GaramondBold()
		{
			_resource = new Resource();
		}

		public GaramondBold(float size)
			: base(_resource.Stream, size)
		{
		}
		#endregion

		#region Properties

		public string ResourceName
		{
			get { return "GaramondBold"; }
		}
		#endregion
	}
}
