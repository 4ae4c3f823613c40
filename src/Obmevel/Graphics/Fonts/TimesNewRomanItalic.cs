/*
 * The static constructor makes one shared Resource, so every instance passes the same stream, plus
 * its size, to Font.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class TimesNewRomanItalic : Font, IResource
	{
		private static Resource _resource;
		static TimesNewRomanItalic()
		{
			_resource = new Resource();
		}

		public TimesNewRomanItalic(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				return "TimesNewRomanItalic";
			}
		}
	}
}
