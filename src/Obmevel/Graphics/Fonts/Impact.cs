/*
 * Supplies an Impact font at any size: one Resource, created once by the static constructor, gives
 * every instance the same stream for its Font base.
 */
namespace Obmevel.Graphics.Fonts
{
    public partial class Impact : Font, IResource
    {
        private static Resource _resource;
        static Impact()
        {
            _resource = new Resource();
        }
        public Impact(float size)
            :
            base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "Impact";
            }
        }
    }

}
