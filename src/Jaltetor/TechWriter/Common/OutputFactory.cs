/*
 * Lists the outputs this edition offers, keyed by the name of the Output class that builds each.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Jaltetor.TechWriter.Common
{
	public class OutputFactory
	{
		/// <summary>
		/// Filled once, when the class is first used; an exception while loading an icon then
		/// surfaces as a TypeInitializationException.
		/// </summary>
		private static Dictionary<string, OutputType> mOutputTypes = InitializeTypes();

		private static Dictionary<string, OutputType> InitializeTypes()
		{
			Dictionary<string, OutputType> outputTypes = new Dictionary<string, OutputType>();

			// Keyed by class name, so Add throws if one class is listed twice; the first argument
			// is only the name users see.
			AddType( outputTypes, "HTML", "Linked HTML pages with a table of contents, viewed in a web browser.", typeof( HtmlOutput ) );
			AddType( outputTypes, "PDF", "A printable Adobe PDF document with bookmarks, contents and index.", typeof( PdfOutput ) );
			AddType( outputTypes, "RTF", "A Rich Text Format document for Microsoft Word and other word processors.", typeof( RtfOutput ) );
			AddType( outputTypes, "XPS", "A printable XML Paper Specification document with contents and index.", typeof( XpsOutput ) );

			return outputTypes;
		}

		private static void AddType( Dictionary<string, OutputType> outputTypes, string name, string description, Type outputClass )
		{
			Assembly assembly = Assembly.GetExecutingAssembly();

			// For HtmlOutput this asks for "Jaltetor.TechWriter.Common.Icons.HtmlOutput.png"; the
			// stream is null when no such resource is embedded.
			Stream stream = assembly.GetManifestResourceStream( "Jaltetor.TechWriter.Common.Icons." + outputClass.Name + ".png" );

			outputTypes.Add( outputClass.Name, new OutputType( name, description, new Bitmap( stream ), outputClass ) );
		}

		/// <summary>
		/// Returns the shared dictionary itself, so a caller's changes are seen by every later
		/// caller.
		/// </summary>
		public static Dictionary<string, OutputType> GetOutputTypes()
		{
			return mOutputTypes;
		}
	}
}
