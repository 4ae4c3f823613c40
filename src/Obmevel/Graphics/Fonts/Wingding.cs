/*
 * Each Wingding instance passes the static Resource's single stream and its own size to Font.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class Wingding : Font, IResource
	{
		private static Resource _resource;

		static Wingding()
		{
			_resource = new Resource();
		}

		public Wingding(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "Wingding";
			}
		}
	}
}
