/*
 * Garamond at any size over one Resource stream shared by all instances.
 */
namespace Obmevel.Graphics.Fonts
{
	/// <summary>
	/// Garamond font description.
	/// </summary>
	public partial class Garamond : Font, Obmevel.Graphics.Fonts.IResource
	{
		private static Resource _resource;
		public Garamond(float size) : 
			base(_resource.Stream, size)
		{
		}

		public string ResourceName
		{
			get { return "Garamond"; }
		}

        /// <summary>
        /// Declared after the constructor yet still runs before it is first reached.
        /// </summary>
        static Garamond()
        {
            _resource = new Garamond.Resource();
        }
	}
}
