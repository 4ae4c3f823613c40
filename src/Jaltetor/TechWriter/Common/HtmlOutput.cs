/*
 * Publishes linked HTML pages: fixed resource images and every file in imageFolder are copied into
 * a "<name>_files" folder, the input is transformed by XSLT into one temporary HTML file, and that
 * file is split at marker lines into separate pages. Lines accumulate in content; the contents
 * section is captured in tocWriter and then prefixed to every later page. Each page's text is
 * matched by one regex and rewritten through the page template. The writer, content and tocWriter
 * variables carry state across loop iterations, and the last page is written after the loop.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Xml.Xsl;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

namespace Jaltetor.TechWriter.Common
{
	public class HtmlOutput : Output
	{
		/// <summary>
		/// Path of a template file; null or empty means the embedded HtmlTemplate.html resource is
		/// used.
		/// </summary>
		private string mTemplate;
		private int mTocLevels;
		private bool mIncludeLinks;

		public bool IncludeLinks
		{
			get { return mIncludeLinks; }
			set { mIncludeLinks = value; }
		}

		public int TocLevels
		{
			get { return mTocLevels; }
			set { mTocLevels = value; }
		}

		public string Template
		{
			get { return mTemplate; }
			set { mTemplate = value; }
		}

		public override Control PropertyControl
		{
			get
			{
				return new HtmlGroup( this );
			}
		}

		public HtmlOutput( string name, string fileName ) : this()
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
			// Any directory part and extension are dropped, so "guide.doc" becomes "guide.html".
			FileName = Path.GetFileNameWithoutExtension( fileName ) + ".html";
		}

		public HtmlOutput()
		{
			TocLevels = 1;
			IncludeLinks = true;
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

			string tempFolder = null;
			StreamReader reader	= null;
			TextWriter writer	= null;
			StringBuilder content = new StringBuilder();
			string template;
			if( mTemplate == null || mTemplate.Length == 0 )
			{
				template = Output.GetResourceText("HtmlTemplate.html");
			}
			else
			{
				template = File.ReadAllText( mTemplate );
			}
			// The template serves as a Match.Result pattern, so references such as ${tw_title} or
			// ${tw_body} in it are filled from each page's text. Singleline lets .* span lines,
			// and the greedy tw_toc and tw_body groups run to the last </toc> and </body>.
			Regex replacer = new Regex("(?:<files>(?<tw_files>.*)</files><toc>(?<tw_toc>.*)</toc>)?(.*?)<html>(.*?)<head>(.*?)<title>(?<tw_title>.*)</title>(.*?)</head>(.*?)<body[^>]*>(?<tw_body>.*)</body>.*?</html>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline );
			// Called outside the try block, so a failure here is not rewrapped into the
			// ApplicationException below.
			string[] images = Directory.GetFiles( imageFolder );

			try
			{
				// E.g. OutputFolder "C:\out" and FileName "guide.html" give "C:\out\guide_files".
				string folder = OutputFolder + "\\" + Path.GetFileNameWithoutExtension( FileName ) + "_files";
				Directory.CreateDirectory( folder );

				CopyResource( "TopTab.gif", folder );
				CopyResource( "BottomTab.gif", folder );

				if( File.Exists( imageFolder + "\\PrimaryKeyScreen.gif" ) )
				{
					CopyResource( "PrimaryKeyScreen.gif", folder );
				}

				// AllScreen.gif being present also brings the Choice and Sequence screen images.
				if( File.Exists( imageFolder + "\\AllScreen.gif" ) )
				{
					CopyResource( "AllScreen.gif", folder );
					CopyResource( "ChoiceScreen.gif", folder );
					CopyResource( "SequenceScreen.gif", folder );
				}

				foreach( string image in images )
				{
					string outputImage = folder + "\\" + Path.GetFileName( image );
					// File.Copy without overwrite throws if the target exists, so the old copy is
					// removed first.
					if( File.Exists( outputImage ) )
					{
						File.Delete( outputImage );
					}

					File.Copy( image, outputImage );
				}

				tempFolder = Path.GetTempFileName();
				File.Delete( tempFolder );
				Directory.CreateDirectory( tempFolder );

				XsltArgumentList args = new XsltArgumentList();
				args.AddParam( "license", "", license.LicenseType == LicenseType.Trial || license.LicenseType == LicenseType.Beta ? "trial" : "full" );
				args.AddParam( "default", "", Path.GetFileName( FileName ) );
				args.AddParam( "enableLinks", "", IncludeLinks );
				args.AddParam( "maxlevels", "", TocLevels );

				if( textMap != null )
				{
					args.AddParam( "tocText", "", textMap["ReferenceTableOfContents"] );
					args.AddParam( "indexText", "", textMap["ReferenceIndex"] );
					args.AddParam( "overviewText", "", textMap["ReferenceOverview"] );
				}

				// Only the folder's name is passed, so pages refer to images relative to
				// OutputFolder.
				args.AddParam( "imageFolder", "", Path.GetFileName( folder ) );

				Transform( input, "GenerateHtml.xslt", tempFolder + "\\techwriter.html", args );

				reader = new StreamReader( tempFolder + "\\techwriter.html" );
				string line = reader.ReadLine();

				StringWriter tocWriter = new StringWriter();

				while( line != null )
				{
					// A marker line starts a new page: text between the first '>' and "</DIV>" is
					// the file name, and what follows "</DIV>" becomes the page's first line, e.g.
					// "<DIV class="snip">p2.html</DIV><html>" gives name "p2.html" and line
					// "<html>".
					if( line.Trim().StartsWith( "<DIV class=\"snip\">" ) )
					{
						// Ending the contents section: tocWriter receives "<files>folder</files>"
						// plus the trimmed contents text, which then becomes the prefix of each
						// later page.
						if( writer == tocWriter )
						{
							tocWriter.Write( "<files>" );
							tocWriter.Write( Path.GetFileName( folder ) );
							tocWriter.Write( "</files>" );
							tocWriter.Write( content.ToString().Trim() );
							content.Length = 0;
							content.Append( tocWriter.ToString() );
						}
						else if( writer != null )
						{
							// Ending a normal page: its text goes through the template, the file
							// is closed, and content restarts with the contents prefix; pages
							// before the contents section get an empty prefix.
							string writeBody = replacer.Match( content.ToString() ).Result( template );
							writer.Write( writeBody );
							writer.Close();
							content.Length = 0;
							content.Append( tocWriter.ToString() );
						}

						int beginName = line.IndexOf( '>' ) + 1;
						int endName = line.IndexOf( "</DIV>" );
						string name = line.Substring( beginName, endName - beginName );
						line = line.Substring( endName + 6 );

						string newFile = OutputFolder + "\\" + name;

						// The contents section is kept in memory and never written as its own
						// file.
						if( name == "techwriter.toc" )
						{
							writer = tocWriter;
						}
						else
						{
							writer = new StreamWriter( newFile );
						}
					}

					content.Append( line );
					content.Append( "\r\n" );

					line = reader.ReadLine();
				}

				// The last page is still open here; it is written now and closed in the finally
				// block.
				string body = replacer.Match( content.ToString() ).Result( template );

				writer.Write( body );
			}
			catch( IOException e )
			{
				throw new ApplicationException( "TechWriter was unable to create the HTML output due to the following system error:\n\n" + e.Message + "\n\nThis problem is usually caused by having the page opened by an HTML editor. Please close your HTML editor and try the build again.");
			}
			finally
			{
				if( writer != null )
				{
					writer.Close();
				}
				if( reader != null )
				{
					reader.Close();
				}
				if( tempFolder != null )
				{
					Directory.Delete( tempFolder, true );
				}
			}
		}

	}
}
