/*
 * Gathers the fixed values and factory calls that set the website edition apart, so shared code
 * can read constants and call static methods without naming the edition's concrete types. Creating
 * and opening projects both go through WebsiteProject, options come from WebsiteOptionsTab, and
 * language text and source types come from WebsiteSource and WebsiteSourceFactory. The class holds
 * no state: every member is a constant or a static method that forwards to a single call.
 */
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using System;
using System.Collections.Generic;

namespace Jaltetor.TechWriter
{
	/// <summary>
	/// This class is used to handle all the product specific differences between
	/// the various Help Writer Toolset editions.
	/// </summary>
	class ProductConfiguration
	{
		public const double Version = 9.0;
		public const string BundleCode = "TW09STE";
		public const string BundleKey = "XXXX-XXXX-XXXX-XXXX-XXXX";
		public const string Edition = "Website";
		public const string ProductCode = "TW09WBE";
		public const string StoreCode = "STORE-CODE-PLACEHOLDER";
		public const string PreviewCode = "PREVIEW-CODE-PLACEHOLDER";
		public const string PublisherKey = "YYYY-YYYY-YYYY-YYYY-YYYY";
		public const string SourceTabText = "Websites";
		public const int SourceTabImage = 8;
		public const int AnnotationViewImage = 8;
		public const string MainFormIcon = "Jaltetor.TechWriter.Icons.WebsiteIcon.ico";
		/// <summary>
		/// Uses the Windows Forms dialog filter form of a description and a pattern joined by a
		/// pipe; with one pair, file dialogs list only .wbwriter files.
		/// </summary>
		public const string ProjectFilter = "TechWriter website projects (*.wbwriter)|*.wbwriter";
		public const string ProductLogo = "Jaltetor.TechWriter.Icons.WebsiteLogo.png";
		public const string AddSourceHeading = "Add a Website Source";
		public const string AddSourceSummary = "Select the type of website you wish to add from the list.";
		public const string SourceTypeLabel = "Website";
		public const string SourceLabelText = "Select the sites to document:";
		public const string SplashImage = "Jaltetor.TechWriter.Icons.WebsiteWriterSplash.png";
		public const string SourceTypeText = "website";
		public const string HelpFile = "TechWriterWBE.chm";
		public const int AddSourceImage = 1;

		/// <summary>
		/// Create the options that are specific to this edition of Help Writer.
		/// </summary>
		public static OptionsTab CreateOptionsTab()
		{
			return new WebsiteOptionsTab();
		}

		/// <summary>
		/// Create a project using the WebsiteProject class.
		/// </summary>
		public static ISettings NewProject()
		{
			return new WebsiteProject();
		}

		/// <summary>
		/// Open a project using the WebsiteProject class.
		/// </summary>
		public static ISettings OpenProject(string fileName)
		{
			// Open is a static factory on WebsiteProject, while NewProject uses the constructor;
			// both hand back ISettings.
			return WebsiteProject.Open(fileName);
		}

		public static SortedDictionary<string, string> GetDefaultLanguageText()
		{
			// The default text is got by passing null in place of a file name; LoadCustomLanguage
			// passes the caller's file through the same call.
			return WebsiteSource.GetLanguageText(null);
		}

		public static SortedDictionary<string, string> LoadCustomLanguage(string customFile)
		{
			return WebsiteSource.GetLanguageText(customFile);
		}

		public static Dictionary<string, SourceType> GetSourceItems()
		{
			// The result comes straight from WebsiteSourceFactory, with no filtering here.
			return WebsiteSourceFactory.GetSourceTypes();
		}
	}
}
