/*
 * Courier New Italic font; the static constructor creates one Resource whose Stream every instance
 * of any size shares.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class CourierNewItalic:Font
		,IResource
	{
		private static Resource _resource;
		static CourierNewItalic()
		{
			_resource=new CourierNewItalic.Resource();
		}

		public CourierNewItalic(float size):base(_resource.Stream,size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "CourierNewItalic";
			}
		}
	}
}
