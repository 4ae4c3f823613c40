/*
 * The base of every output a project builds: its name, the file it writes into OutputFolder, the
 * control that edits its options and Publish, which turns the DocBook the build produces into the
 * output. The static helpers give the outputs the files embedded in the program: texts, images
 * copied beside a build, and the XSLT stylesheets their transforms run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace Jaltetor.TechWriter.Common
{
	public abstract class Output
	{
		private string mName;
		private string mFileName;
		private string mOutputFolder;

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public virtual string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}

		/// <summary>
		/// Set by the build to the project's output path just before Publish.
		/// </summary>
		[XmlIgnore]
		public string OutputFolder
		{
			get { return mOutputFolder; }
			set { mOutputFolder = value; }
		}

		[XmlIgnore]
		public abstract Control PropertyControl
		{
			get;
		}

		public abstract void Publish( TechWriterLicense license, ISettings settings, string input, SortedDictionary<string, string> textMap, string imageFolder );

		/// <summary>
		/// Opens the built file with the program the system associates with it.
		/// </summary>
		public void LaunchViewer()
		{
			Process.Start( Path.Combine( OutputFolder, FileName ) );
		}

		public static bool IsFileNameValid( string fileName )
		{
			return fileName != null && fileName.Trim().Length > 0 && fileName.IndexOfAny( Path.GetInvalidFileNameChars() ) == -1;
		}

		public static string GetResourceText( string name )
		{
			using( StreamReader reader = new StreamReader( OpenResource( name ) ) )
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// Writes the embedded file into targetFolder under its own name.
		/// </summary>
		public static void CopyResource( string name, string targetFolder )
		{
			using( Stream resource = OpenResource( name ) )
			using( Stream target = File.Create( Path.Combine( targetFolder, name ) ) )
			{
				resource.CopyTo( target );
			}
		}

		/// <summary>
		/// Runs the embedded stylesheet over the input file and writes the result to output; args
		/// may be null.
		/// </summary>
		public static void Transform( string input, string xsltName, string output, XsltArgumentList args )
		{
			XslCompiledTransform transform = new XslCompiledTransform();
			using( XmlReader xslt = XmlReader.Create( OpenResource( xsltName ) ) )
			{
				transform.Load( xslt );
			}
			using( XmlReader reader = XmlReader.Create( new FileStream( input, FileMode.Open, FileAccess.Read ) ) )
			using( Stream target = File.Create( output ) )
			{
				transform.Transform( reader, args, target );
			}
		}

		/// <summary>
		/// Finds an embedded file by its full resource name or by the file name it ends with, e.g.
		/// "GenerateHtml.xslt" for "Jaltetor.TechWriter.Common.Resources.GenerateHtml.xslt".
		/// </summary>
		private static Stream OpenResource( string name )
		{
			Assembly assembly = typeof( Output ).Assembly;
			foreach( string resource in assembly.GetManifestResourceNames() )
			{
				if( resource == name || resource.EndsWith( "." + name ) )
				{
					return assembly.GetManifestResourceStream( resource );
				}
			}
			throw new FileNotFoundException( "The resource " + name + " is missing from the program.", name );
		}
	}
}
