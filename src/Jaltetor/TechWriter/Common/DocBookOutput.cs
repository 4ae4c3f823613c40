/*
 * Publishes the DocBook 5 document the build produces as it is (a trial or beta licence adds the
 * trial sentence), with the images it refers to copied beside it, so that its fileref values resolve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Jaltetor.TechWriter.Common
{
	public class DocBookOutput : Output
	{
		public DocBookOutput()
		{
		}

		public DocBookOutput( string name, string fileName ) : this()
		{
			if( name == null )
			{
				throw new ArgumentNullException("name");
			}
			if( fileName == null )
			{
				throw new ArgumentNullException("fileName");
			}

			Name = name;
			FileName = Path.GetFileNameWithoutExtension( fileName ) + ".xml";
		}

		/// <summary>
		/// DocBook has no options to edit.
		/// </summary>
		public override Control PropertyControl
		{
			get
			{
				return new UserControl();
			}
		}

		public override void Publish( TechWriterLicense license, ISettings settings, string input, SortedDictionary<string, string> textMap, string imageFolder )
		{
			if( license == null )
			{
				throw new ArgumentNullException("license");
			}
			if( settings == null )
			{
				throw new ArgumentNullException("settings");
			}
			if( input == null )
			{
				throw new ArgumentNullException("input");
			}
			if( !IsFileNameValid( FileName ) )
			{
				throw new ApplicationException( "The output file name contains invalid characters." );
			}

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.PreserveWhitespace = true;
				doc.Load( input );
				if( license.LicenseType == LicenseType.Trial || license.LicenseType == LicenseType.Beta )
				{
					// The trial sentence of the other outputs, as the article's first para (after its info).
					XmlElement para = doc.CreateElement( "para", DocBookFragment.DocBookNamespace );
					para.InnerText = "This document was created with the trial version of TechWriter.";
					doc.DocumentElement.InsertAfter( para, doc.DocumentElement.SelectSingleNode( "*[local-name() = 'info']" ) );
				}
				doc.Save( Path.Combine( OutputFolder, FileName ) );
				foreach( XmlNode fileref in doc.SelectNodes( "//*[local-name() = 'imagedata']/@fileref" ) )
				{
					File.Copy( Path.Combine( imageFolder, fileref.Value ), Path.Combine( OutputFolder, fileref.Value ), true );
				}
			}
			catch( IOException e )
			{
				throw new ApplicationException( "TechWriter was unable to create the DocBook output due to the following system error:\n\n" + e.Message );
			}
		}
	}
}
