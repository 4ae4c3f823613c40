/*
 * Lists Points that print as "x, y x, y" text using Converter.ToString with 3 and read such text
 * back with Parse, pairing the numbers in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Obmevel.Utils;

namespace Obmevel.Graphics
{
  public class PointCollection : List< Point >
  {
    public void Add( float x, float y )
    {
      Add( new Point( x, y ) );
    }

    public void Insert( int index, float x, float y )
    {
      Insert( index, new Point( x, y ) );
    }

    public override string ToString()
    {
      CharBuffer writer = new CharBuffer();
      int count = this.Count;
      foreach( Point point in this )
      {
        writer.Add( Converter.ToString( point.X, 3 ) );
        writer.Add( ", " );
        writer.Add( Converter.ToString( point.Y, 3 ) );
        
        // Counts down to the last point so no space follows it.
        count--;
        if( count > 0 )
          writer.Add( ' ' );
      }
      return writer.ToString();
    }

    /// <summary>
    /// Digits, '.' and '-' build a number and any other character ends it; a '-' after digits
    /// starts a new one, so "1-2" gives 1 and -2 and "1e5" gives 1 and 5. A token such as "1.2.3"
    /// makes Convert.ToSingle throw FormatException.
    /// </summary>
    public static PointCollection Parse( string s )
    {
      if( s == null )
        throw new ArgumentNullException( "s" );

      List< float > list = new List< float >();
      CharBuffer buffer = new CharBuffer();

      foreach( char c in s )
      {
        if( c == '-' && buffer.Count > 0 )
        {
          list.Add( Convert.ToSingle( buffer.ToString(), Converter.NumberFormatInfo ) );
          buffer.Clear();
        }
        if( Char.IsDigit( c ) || c == '.' || c == '-' )
        {
          buffer.Add( c );
          continue;
        }
        if( buffer.Count > 0 )
        {
          list.Add( Convert.ToSingle( buffer.ToString(), Converter.NumberFormatInfo ) );
          buffer.Clear();
        }
      }

      if( buffer.Count > 0 )
        list.Add( Convert.ToSingle( buffer.ToString(), Converter.NumberFormatInfo ) );

      // An odd trailing number is dropped: 5 numbers round down to 4 and give 2 points; an empty
      // string gives an empty collection.
      int total = list.Count / 2 * 2;
      PointCollection points = new PointCollection();
      for( int i = 0; i < total; )
        points.Add( new Point( list[ i++ ], list[ i++ ] ) );
      return points;
    }
  }
}
