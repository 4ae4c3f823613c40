/*
 * Loads the embedded, compressed Impact font data and inflates it into a stream.
 */
using System.IO;
using Obmevel.Utils.Inflater;

namespace  Obmevel.Graphics.Fonts
{
    public partial class Impact : Font, IResource
    {
        private partial class Resource
        {
            private System.IO.Stream _stream;
            public Resource ()
            {
                Engine eng = new Engine ();
                Stream resStream = GetType ().Assembly.GetManifestResourceStream ("Obmevel.Graphics.Fonts.Impact.fnt");
                // The font is inflated once, in the constructor, and Stream returns that same
                // object every time.
                _stream = eng.Inflate (resStream);
            }

            public Stream Stream
            {
                get { return _stream; }
            }
        }
    }
}
