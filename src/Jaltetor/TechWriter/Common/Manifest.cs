/*
 * The list of a zipped project's images, saved in it as manifest.xml beside project.xml.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Common
{
	public class Manifest
	{
		private List<ImageFile> mImages = new List<ImageFile>();

		[XmlElement( "Image" )]
		public List<ImageFile> Images
		{
			get { return mImages; }
			set { mImages = value; }
		}

		public void Serialize( XmlWriter writer )
		{
			new XmlSerializer( typeof( Manifest ) ).Serialize( writer, this );
		}

		public static Manifest Deserialize( Stream stream )
		{
			return ( Manifest )new XmlSerializer( typeof( Manifest ) ).Deserialize( stream );
		}
	}
}
