/*
 * CourierNewBold at any size over one shared Resource stream.
 */
namespace Obmevel.Graphics.Fonts
{
    public partial class CourierNewBold : Font, IResource
    {
        private static Resource _resource;
        public CourierNewBold(float size)
            : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get { return "CourierNewBold"; }
        }

        /// <summary>
        /// Runs before the first instance, so _resource is set when the base call reads it.
        /// </summary>
        static CourierNewBold()
        {
            _resource = new Resource();
        }
    }
}
