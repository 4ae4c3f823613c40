/*
 * Arial font at any size; the static constructor builds one Resource before first use, so every
 * instance shares its stream.
 */
namespace Obmevel.Graphics.Fonts
{
    /// <summary>
    /// Arial - Linear, Regular Normal.
    /// </summary>

    public partial class Arial : Font, IResource
    {
        private static Resource _resource;
        static Arial()
        {
            _resource = new Resource();
        }

        public Arial(float size) : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "Arial";
            }
        }
    }
}
