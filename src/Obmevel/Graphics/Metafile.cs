/*
 * Wraps a WMF image for reports: either constructor parses the data once with Obmevel.WMF.Metafile
 * only to read its size, then keeps the stream for later use. Width and Height are fixed at
 * construction, and Playback parses the same stored stream again each time it draws, passing
 * position, scale and font manager through to the WMF player.
 */
using System;
using System.IO;
using Obmevel.WMF;

namespace Obmevel.Graphics
{
    public class Metafile
    {
        private Stream _stream;
        private float _width;
        private float _height;

        public Metafile(string source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            // The whole file is copied into memory and the file is closed, so the file is not held
            // open after construction.
            FileStream fs = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] data = new byte[fs.Length];
            fs.Read(data, 0, data.Length);
            fs.Close();

            _stream = new MemoryStream(data);
            Obmevel.WMF.Metafile wmf = new Obmevel.WMF.Metafile(_stream);

            Size size = wmf.GetSize();

            _width = size.Width;
            _height = size.Height;
        }

        public Metafile(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // The caller's stream itself is stored, not copied, and the Stream property hands back
            // this same object.
            _stream = stream;
            Obmevel.WMF.Metafile wmf = new Obmevel.WMF.Metafile(_stream);

            Size size = wmf.GetSize();

            _width = size.Width;
            _height = size.Height;
        }

        public Stream Stream
        {
            get { return _stream; }
        }

        public float Width
        {
            get { return _width; }
        }

        public float Height
        {
            get { return _height; }
        }

        internal void Playback(IGraphics graphics, float x, float y, float scale, FontManager fm)
        {
            // A fresh parser is built on every call, so each playback reads from the stored
            // stream.
            Obmevel.WMF.Metafile wmf = new Obmevel.WMF.Metafile(_stream);
            wmf.Playback(graphics, x, y, scale, fm);
        }
    }
}
