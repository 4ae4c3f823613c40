/*
 * The static constructor runs before the first constructor call, so _resource is set when each
 * instance passes its shared stream and size to Font.
 */
namespace Obmevel.Graphics.Fonts
{
    public partial class TahomaBold : Font, IResource
    {
        private static Resource _resource;
        public TahomaBold(float size)
            : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get { return "TahomaBold"; }
        }

        static TahomaBold()
        {
            _resource = new Resource();
        }
    }
}
