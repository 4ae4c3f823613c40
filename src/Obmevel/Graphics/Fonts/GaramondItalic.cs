/*
 * GaramondItalic at any size; the static constructor creates one Resource before first use, and
 * every instance shares the stream it holds.
 */
namespace Obmevel.Graphics.Fonts
{
    /// <summary>
    /// Garamond - Linear, Regular Italic.
    /// </summary>

    public partial class GaramondItalic : Font, IResource
    {
        private static Resource _resource;
        static GaramondItalic()
        {
            _resource = new Resource();
        }

        public GaramondItalic(float size) : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "GaramondItalic";
            }
        }
    }
}
