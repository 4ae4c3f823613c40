/*
 * Every VerdanaItalic instance passes the one stream of the static Resource, with its own size, to
 * Font.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class VerdanaItalic : Font, IResource
	{
		private static Resource _resource;

		static VerdanaItalic()
		{
			_resource = new Resource();
		}

		public VerdanaItalic(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "VerdanaItalic";
			}
		}
	}
}
