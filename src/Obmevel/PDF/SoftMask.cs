/*
 * Writes a soft mask PDF object, made of a content stream and a dictionary, as an indirect object.
 * Write copies the dictionary, compresses the content, encrypts it when the writer has an
 * encryptor, then adds Length and Filter and writes the stream bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	#region SoftMask : Object

	internal class SoftMask : Object
	{
		#region Private Members

		private MemoryStream _content;
		private Dictionary _dictionary;

		#endregion

		#region Public Constructors

		public SoftMask( ) : base( )
		{
			_content = new MemoryStream( );
			_dictionary = new Dictionary( );
		}

		#endregion

		#region Object Instance Properties

		public MemoryStream Content
		{
			get
			{
				return _content;
			}
		} // Content

		public Dictionary Dictionary
		{
			get
			{
				return _dictionary;
			}
		} // Dictionary

		#endregion

		#region Object Instance Methods

		public override void Write( Writer writer )
		{
			writer.Write( _id );
			writer.Write( " 0 obj" );
			writer.Write( ( byte )10 ); // Newline

			// With empty content only the object header and endobj are written, with no dictionary
			// or stream.
			if ( _content.Length > 0 )
			{
				// A fresh dictionary takes the entries, so Length and Filter are never added to
				// _dictionary itself.
				Dictionary dict = new Dictionary( );
				dict.WrapBound = 1;
				foreach ( Dictionary.Entry o in _dictionary )
				{
					dict.Add( o );
				}

				// Rewound so the compressor reads the whole stream from its start; the same holds
				// before encryption.
				_content.Position = 0;
				_content = _document.Compressor.Deflate( _content );

				Encryptor encryptor = writer.Encryptor;
				if ( encryptor != null )
				{
					_content.Position = 0;
					_content = encryptor.Cipher.Encrypt( _content, encryptor.Key );
				}
				// Length is taken after compression and encryption, so it counts the exact bytes
				// written between stream and endstream.
				dict.Add( new Name( "Length" ), new Long( _content.Length ) );
				dict.Add( new Name( "Filter" ), new Name( "FlateDecode" ) );

				dict.Write( writer );
				writer.Write( ( byte )10 );

				writer.Write( "stream" );
				writer.Write( ( byte )13 ); // CR
				writer.Write( ( byte )10 ); // Newline
				writer.WriteUnchecked( _content.ToArray( ) );
				writer.Write( ( byte )13 ); // CR
				writer.Write( ( byte )10 ); // Newline
				writer.Write( "endstream" );

				// Content returns null from here on, so Write with content can run only once per
				// object.
				_content = null;
			}

			writer.Write( ( byte )10 ); // Newline
			writer.Write( "endobj" );
			writer.Write( ( byte )10 ); // Newline
		} // Write

		#endregion
	} // SoftMask

	#endregion
}
