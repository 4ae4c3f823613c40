/*
 * Loads the embedded, compressed SansSerif font data and inflates it into a stream.
 */
using System.IO;
using Obmevel.Utils.Inflater;

namespace  Obmevel.Graphics.Fonts
{
    public partial class SansSerif : Font, IResource
    {
        private partial class Resource
        {
            private System.IO.Stream _stream;
            public Resource ()
            {
                Engine eng = new Engine ();
                Stream resStream = GetType ().Assembly.GetManifestResourceStream ("Obmevel.Graphics.Fonts.SansSerif.fnt");
                // Inflating happens once, in the constructor, and Stream then returns that same
                // object on every call.
                _stream = eng.Inflate (resStream);
            }

            public Stream Stream
            {
                get { return _stream; }
            }
        }
    }
}
