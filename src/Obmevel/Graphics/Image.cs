using System;
using System.IO;
using System.Drawing;

namespace Obmevel.Graphics
{
    /// <summary>
    /// Represents an image
    /// </summary>
    public class Image
    {
        /// <summary>
        /// Path to source
        /// </summary>
        private string _source;
        /// <summary>
        /// Backed stream for an image
        /// </summary>
        private Stream _stream;
        /// <summary>
        /// Width of an image
        /// </summary>
        private int _width;
        /// <summary>
        /// Height of an image
        /// </summary>
        private int _height;
        /// <summary>
        /// Horizontal resolution of an image
        /// </summary>
        private float _horizontalResolution;
        /// <summary>
        /// Vertical resolution of an image
        /// </summary>
        private float _verticalResolution;

        /// <summary>
        /// Creates an instance of an image
        /// </summary>
        /// <param name="source">Path to source</param>
        public Image(string source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            _source = source;

            FileStream fs = new FileStream(_source, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(fs))
                {
                    _width = image.Width;
                    _height = image.Height;
                    _horizontalResolution = image.HorizontalResolution;
                    _verticalResolution = image.VerticalResolution;
                }
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Creates an instance of an image
        /// </summary>
        /// <param name="stream">Backed stream</param>
        public Image(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            _stream = stream;
            _stream.Position = 0;

            using (System.Drawing.Image image = System.Drawing.Image.FromStream(_stream))
            {
                _width = image.Width;
                _height = image.Height;
                _horizontalResolution = image.HorizontalResolution;
                _verticalResolution = image.VerticalResolution;
            }
        }

        /// <summary>
        /// Gets backed stream for an image
        /// </summary>
        public Stream Stream
        {
            get
            {
                if (_stream != null)
                    return _stream;

                else
                {
                    FileStream fs = new FileStream(_source, FileMode.Open, FileAccess.Read, FileShare.Read);
                    byte[] buf = new byte[fs.Length];
                    fs.Read(buf, 0, buf.Length);
                    fs.Close();

                    return new MemoryStream(buf);
                }
            }
        }

        /// <summary>
        /// Gets width of an image
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
        }

        /// <summary>
        /// Gets height of an image
        /// </summary>
        public int Height
        {
            get
            {
                return _height;
            }
        }

        /// <summary>
        /// Gets horizontal resolution of an image
        /// </summary>
        public float HorizontalResolution
        {
            get
            {
                return _horizontalResolution;
            }
        }

        /// <summary>
        /// Gets Vertical resolution of an image
        /// </summary>
        public float VerticalResolution
        {
            get
            {
                return _verticalResolution;
            }
        }
    }
}
