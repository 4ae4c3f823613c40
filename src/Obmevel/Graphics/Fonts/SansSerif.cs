/*
 * Sans-serif font whose data comes from one shared resource created once by the static
 * constructor; each instance reads that stream at the requested size.
 */
using System.IO;

namespace Obmevel.Graphics.Fonts {
    public partial class SansSerif : Font, IResource {
        private static Resource _resource;
        static SansSerif() {
            _resource = new SansSerif.Resource();
        }

        public SansSerif(float size) : base(_resource.Stream, size) {
        }

        public string ResourceName {
            get { return "SansSerif"; }
        }
    }    
}
