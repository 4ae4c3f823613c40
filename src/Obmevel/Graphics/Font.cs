/*
 * Pairs a font's data stream with a size above zero. A path is read whole into a memory stream and
 * the file closed; a passed stream is kept as given, and Resize reuses it.
 */
using System;
using System.IO;

namespace Obmevel.Graphics
{
  public class Font
  {
    #region Constructors

    public Font( string source, float size )
    {
      if( source == null )
        throw new ArgumentNullException( "source" );
      if( size <= 0.0F )
        throw new ArgumentOutOfRangeException( "size", "(0.0, ...]" );

      FileStream file = new FileStream( source, FileMode.Open,
        FileAccess.Read, FileShare.Read );
      byte[] buffer;
      try
      {
        buffer = new byte[ file.Length ];
        file.Read( buffer, 0, buffer.Length );
      }
      finally
      {
        // Closing in finally frees the file even if reading throws.
        file.Close();
      }

      _stream = new MemoryStream( buffer );
      _size = size;
    }

    public Font( Stream stream, float size )
    {
      if( stream == null )
        throw new ArgumentNullException( "stream" );
      if( size <= 0.0F )
        throw new ArgumentOutOfRangeException( "size", "(0.0, ...]" );

      _stream = stream;
      _size = size;
    }
    #endregion

    #region Public Properties

    public Stream Stream
    {
      get{ return _stream; }
    }

    public float Size
    {
      get{ return _size; }
    }
    #endregion

    #region Internal Methods

    /// <summary>
    /// Sizes of 0 or less become 1 instead of throwing, so Resize(-2) returns a size-1 Font over
    /// the same stream.
    /// </summary>
    internal Font Resize( float size )
    {
      if( size <= 0.0F )
        size = 1.0F;
      return new Font( _stream, size );
    }
    #endregion

    #region Fields

    private Stream _stream;
    private float _size;
    #endregion
  }
}
