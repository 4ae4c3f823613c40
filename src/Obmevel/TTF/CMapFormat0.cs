/*
 * Reads a TrueType cmap format 0 subtable: three 16-bit header fields, then a 256-byte array that
 * gives a glyph index for each single-byte character code.
 */
#region Using Directives

using System;

#endregion

namespace Obmevel.TTF
{
	internal class CMapFormat0
	{
		#region Private Members

		private ushort _format;
		private ushort _length;
		private ushort _version;
		private byte[] _glyphIdArray;

		#endregion

		#region Instance Properties

		public ushort Format
		{
			get
			{
				return _format;
			}
		}

		public ushort Length
		{
			get
			{
				return _length;
			}
		}

		public ushort Version
		{
			get
			{
				return _version;
			}
		}

		public byte[] GlyphIdArray
		{
			get
			{
				return _glyphIdArray;
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Reads in stream order, so the reader must sit at the subtable start; before Load runs,
		/// the fields are 0 and GlyphIdArray is null.
		/// </summary>
		public void Load( Reader reader )
		{
			_format = reader.ReadUShort( );
			_length = reader.ReadUShort( );
			_version = reader.ReadUShort( );
			_glyphIdArray = reader.ReadBlock( 256 );
		}

		#endregion
	}
}
