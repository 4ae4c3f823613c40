/*
 * The static constructor builds one Resource before any instance is made, so every Tahoma
 * instance, whatever its size, passes that same stream to Font; ResourceName is fixed.
 */
namespace Obmevel.Graphics.Fonts
{
    /// <summary>
    /// Tahoma - Linear, Regular Normal.
    /// </summary>

    public partial class Tahoma : Font, IResource
    {
        private static Resource _resource;
        static Tahoma()
        {
            _resource = new Resource();
        }

        public Tahoma(float size) : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "Tahoma";
            }
        }
    }
}
