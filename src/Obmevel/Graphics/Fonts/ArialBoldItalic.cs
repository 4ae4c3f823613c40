/*
 * ArialBoldItalic at any size; one Resource made in the static constructor supplies the stream
 * that every instance is built over.
 */
using Obmevel.Graphics;

namespace Obmevel.Graphics.Fonts
{
    public partial class ArialBoldItalic : Font, IResource
    {
        private static Resource _resource;
        static ArialBoldItalic()
        {
            _resource = new Resource();
        }

        public ArialBoldItalic(float size)
            : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "ArialBoldItalic";
            }
        }
    }
}
