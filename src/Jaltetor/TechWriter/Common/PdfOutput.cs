/*
 * Builds a PDF by running the input through an XSLT with the four Include flags, the image folder
 * and the licence kind as parameters, writing the result into a temporary folder, loading that
 * file into a Obmevel Report and publishing it as PDF into OutputFolder. The optional text map
 * supplies three heading texts to the same transform. The temporary folder is removed in the
 * finally block whether the build succeeds or fails. Out-of-memory and I/O failures are rethrown
 * as ApplicationException with user-facing text, while a missing file passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Xml.Xsl;
using System.IO;
using System.Windows.Forms;
using Obmevel.Report;

namespace Jaltetor.TechWriter.Common
{
	public class PdfOutput : Output
	{
		private bool mIncludeIndex;
		private bool mIncludeToc;
		private bool mIncludeBookmarks;
		/// <summary>
		/// Only this flag has an initializer; the parameterless constructor sets the other three to
		/// true, so all four start true.
		/// </summary>
		private bool mIncludeTableCellBorders = true;

		public PdfOutput(string name, string fileName) : this()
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
			// Any directory part and extension are dropped, so "docs\guide.docx" and "guide" both
			// become "guide.pdf".
			FileName = Path.GetFileNameWithoutExtension( fileName ) + ".pdf";
		}

		public PdfOutput()
		{
			IncludeIndex = true;
			IncludeToc = true;
			IncludeBookmarks = true;
		}

		public bool IncludeBookmarks
		{
			get { return mIncludeBookmarks; }
			set { mIncludeBookmarks = value; }
		}

		public bool IncludeIndex
		{
			get { return mIncludeIndex; }
			set { mIncludeIndex = value; }
		}

		public bool IncludeToc
		{
			get { return mIncludeToc; }
			set { mIncludeToc = value; }
		}

		public bool IncludeTableCellBorders
		{
			get { return mIncludeTableCellBorders; }
			set { mIncludeTableCellBorders = value; }
		}

		public override string FileName
		{
			get
			{
				return base.FileName;
			}
			set
			{
				base.FileName = value;
			}
		}

		public override Control PropertyControl
		{
			get
			{
				// A new editor control bound to this instance is built on every read.
				return new PdfGroup( this );
			}
		}

		public override void Publish( TechWriterLicense license, ISettings settings, string input, SortedDictionary<string, string> textMap, string imageFolder )
		{
			if( license == null )
			{
				throw new ArgumentNullException( "license" );
			}
			if( settings == null )
			{
				throw new ArgumentNullException( "settings" );
			}
			if( input == null )
			{
				throw new ArgumentNullException( "input" );
			}

			// Checked before any folder is created, so a bad name leaves nothing behind.
			if( !IsFileNameValid( FileName ) )
			{
				throw new ApplicationException( "The output file name contains invalid characters." );
			}

			string tempFolder = null;
			Stream reportStream = null;
			Report report = null;

			try
			{
				// GetTempFileName creates a unique empty file; deleting it and creating a
				// directory at the same path reuses that unique name for a folder.
				tempFolder = Path.GetTempFileName();
				File.Delete( tempFolder );
				Directory.CreateDirectory( tempFolder );

				XsltArgumentList args = new XsltArgumentList();
				args.AddParam( "includeIndex", "", IncludeIndex );
				args.AddParam( "includeToc", "", IncludeToc );
				args.AddParam( "includeBookmarks", "", IncludeBookmarks );
				args.AddParam( "includeTableCellBorders", "", IncludeTableCellBorders );
				args.AddParam( "imageFolder", "", imageFolder );
				// Trial and Beta both map to "trial"; every other licence type maps to "full".
				args.AddParam( "license", "", license.LicenseType == LicenseType.Trial || license.LicenseType == LicenseType.Beta ? "trial" : "full" );

				// When a map is given, all three keys must be present, or the SortedDictionary
				// indexer throws KeyNotFoundException, which no catch here handles.
				if( textMap != null )
				{
					args.AddParam( "tocText", "", textMap["ReferenceTableOfContents"] );
					args.AddParam( "indexText", "", textMap["ReferenceIndex"] );
					args.AddParam( "overviewText", "", textMap["ReferenceOverview"] );
				}

				Output.Transform( input, "GeneratePdf.xslt", tempFolder + "\\techwriter.xml", args );

				report = new Report();

				report.Load( tempFolder + "\\techwriter.xml" );

				report.Publish( OutputFolder + "\\" + FileName, FileFormat.PDF );
			}
			catch( OutOfMemoryException )
			{
				throw new ApplicationException( "TechWriter was unable to create the PDF output due to insufficient memory. Either increase the amount of RAM on the system or try a different output type." );
			}
			catch( FileNotFoundException )
			{
				throw;
			}
			catch( IOException e )
			{
				throw new ApplicationException( "TechWriter was unable to create the PDF output file due to the following system error:\n\n" + e.Message + "\n\nThis problem is usually caused by having the PDF open for viewing. Please close your PDF reader and try the build again." );
			}
			finally
			{
				if( reportStream != null )
				{
					reportStream.Close();
				}
				if( tempFolder != null )
				{
					try
					{
						// Cleanup errors are ignored so they never replace the build's own
						// exception or turn a success into a failure.
						Directory.Delete( tempFolder, true );
					}
					catch( IOException ) {}
				}
			}
		}
	}
}
