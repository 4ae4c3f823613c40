/*
 * ArialBold font whose instances all share the stream from one Resource created by the static
 * constructor.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class ArialBold : Font, IResource
	{
		private static Resource _resource;
		static ArialBold()
		{
			_resource = new Resource();
		}

		public ArialBold(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "ArialBold";
			}
		}
	}
}
