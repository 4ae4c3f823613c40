/*
 * Every instance hands the one static Resource's stream, together with its own size, to the Font
 * constructor.
 */
namespace Obmevel.Graphics.Fonts
{
	public partial class TimesNewRomanBoldItalic : Font, IResource
	{
		private static Resource _resource;

		static TimesNewRomanBoldItalic()
		{
			_resource = new Resource();
		}

		public TimesNewRomanBoldItalic(float size)
			: base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get
			{
				// Fonts that implement IResource get this fixed name as their id when they are
				// collected.
				return "TimesNewRomanBoldItalic";
			}
		}
	}
}
