/*
 * A Font built from one Resource stream that every instance shares, created once by the static
 * constructor; each instance only chooses its size.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class CourierNew : Font, IResource
	{
		private static Resource _resource;
		#region Methods

		static CourierNew()
		{
			_resource = new Resource();
		}

		public CourierNew(float size)
			: base(_resource.Stream, size)
		{
		}
		#endregion

		#region Properties

		public string ResourceName
		{
			get { return "CourierNew"; }
		}
		#endregion
	}
}
