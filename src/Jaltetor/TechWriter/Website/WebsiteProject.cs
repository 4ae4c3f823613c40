/*
 * Holds the settings of a website documentation project: its list of sources and a large set of
 * include flags that pick which website, page, image, stylesheet, media and script details go into
 * the output. It also handles the project's XML persistence. Open and Serialize both use
 * serialization overrides built from WebsiteSourceFactory's registered source types, so each
 * source type gets its own element name under Sources. Serializers are cached per type in a
 * shared, locked dictionary. Upgrade rewrites legacy namespaced annotation attributes after
 * loading. Build hands the project to WebsiteReferenceContent and the base Project build.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Jaltetor.TechWriter.Common;
using System.IO;


namespace Jaltetor.TechWriter.Website
{
    [Serializable()]
	public class WebsiteProject : Project, ISettings, IDescribable
    {
        /// <summary>
        /// Backs Sources and starts as an empty list, so Title's Sources.Count check works on a new
        /// project.
        /// </summary>
        private List<Source> mSources;

        // Scopes.
        private bool mIncludeWebsiteDomain;
        private bool mIncludeWebsiteHomePage;
        private bool mIncludeWebsiteComments;
        private bool mIncludeWebsiteRemarks;

        // Common items.
		private bool mGroupCommonItems;
		private int mCommonItemThreshold;

        // Page metadata.
        private bool mIncludePageComments;
        private bool mIncludePageTitle;
        private bool mIncludePageScreenshot;
        private bool mIncludePageLastModified;
        private bool mIncludePageAuthor;
        private bool mIncludePageKeywords;
        private bool mIncludePageMetaTags;
		private bool mIncludePageFileLength;
        private bool mIncludePageRemarks;

        // Page references.
        private bool mIncludePageReferences;
        private bool mIncludePageImages;
        private bool mIncludePageStyleSheets;
        private bool mIncludePageScripts;
        private bool mIncludePageMedia;
        private bool mIncludePageInternalLinks;
        private bool mIncludePageExternalLinks;

        // Image metadata.
        private bool mIncludeImageLastModified;
        private bool mIncludeImageComments;
        private bool mIncludeImageThumbnail;
        private bool mIncludeImageRemarks;
		private bool mIncludeImageFileLength;
		private bool mIncludeImageType;

        // Image references.
        private bool mIncludeImageReferences;

        // Stylesheet metadata.
        private bool mIncludeStyleSheetComments;
        private bool mIncludeStyleSheetRemarks;
        private bool mIncludeStyleSheetLastModified;
        private bool mIncludeStyleSheetFileLength;

        // Stylesheet references.
        private bool mIncludeStyleSheetReferences;

        // Media metadata.
		private bool mIncludeMediaType;
        private bool mIncludeMediaComments;
        private bool mIncludeMediaRemarks;
		private bool mIncludeMediaLastModified;
		private bool mIncludeMediaFileLength;

        // Media references.
        private bool mIncludeMediaReferences;

        // Script metadata.
        private bool mIncludeScriptComments;
        private bool mIncludeScriptRemarks;
		private bool mIncludeScriptLastModified;
		private bool mIncludeScriptFileLength;
		private bool mIncludeScriptLanguage;

        // Script references.
        private bool mIncludeScriptReferences;

		/// <summary>
		/// Every include flag starts true except GroupCommonItems and the five reference flags
		/// (page, image, stylesheet, media and script references), which keep their default of
		/// false.
		/// </summary>
		public WebsiteProject()
        {
			mSources = new List<Source>();

            mIncludeScriptComments = true;

            mIncludeWebsiteHomePage = true;
            mIncludeWebsiteDomain = true;
            mIncludeWebsiteComments = true;

            mIncludePageComments = true;
            mIncludePageScreenshot = true;
            mIncludePageLastModified = true;
            mIncludePageTitle = true;

            mIncludePageImages = true;
            mIncludePageScripts = true;
            mIncludePageStyleSheets = true;
            mIncludePageMedia = true;
            mIncludePageInternalLinks = true;
            mIncludePageExternalLinks = true;

            mIncludeMediaComments = true;

            mIncludePageAuthor = true;
            mIncludePageKeywords = true;
            mIncludePageMetaTags = true;

            mIncludeMediaType = true;
            mIncludeMediaRemarks = true;
            mIncludeMediaLastModified = true;
            mIncludeMediaFileLength = true;

            mIncludeImageComments = true;
            mIncludeImageThumbnail = true;
            mIncludeImageRemarks = true;
            mIncludeImageLastModified = true;

            mIncludeStyleSheetComments = true;
            mIncludeStyleSheetRemarks = true;
            mIncludeStyleSheetFileLength = true;
            mIncludeStyleSheetLastModified = true;

            mIncludePageFileLength = true;
            mIncludeImageFileLength = true;

            mIncludeWebsiteRemarks = true;
            mIncludePageRemarks = true;

            mIncludeScriptRemarks = true;
            mIncludeScriptLastModified = true;
            mIncludeScriptFileLength = true;
            mIncludeScriptLanguage = true;
            mIncludeImageType = true;

            // By default items that 90% of the sources have count as common.
            mCommonItemThreshold = 90;
        }

        public bool GroupCommonItems
        {
            get { return mGroupCommonItems; }
            set { mGroupCommonItems = value; }
        }

        /// <summary>
        /// Holds a percentage and accepts any int without range checking.
        /// </summary>
        public int CommonItemThreshold
        {
            get { return mCommonItemThreshold; }
            set { mCommonItemThreshold = value; }
        }

        public bool IncludeWebsiteDomain
        {
            get { return mIncludeWebsiteDomain; }
            set { mIncludeWebsiteDomain = value; }
        }

        public bool IncludeWebsiteHomePage
        {
            get { return mIncludeWebsiteHomePage; }
            set { mIncludeWebsiteHomePage = value; }
        }

        public bool IncludeWebsiteRemarks
        {
            get { return mIncludeWebsiteRemarks; }
            set { mIncludeWebsiteRemarks = value; }
        }

        public bool IncludePageRemarks
        {
            get { return mIncludePageRemarks; }
            set { mIncludePageRemarks = value; }
        }

		public bool IncludePageTitle
		{
			get { return mIncludePageTitle; }
			set { mIncludePageTitle = value; }
		}

        public bool IncludePageScreenshot
        {
            get { return mIncludePageScreenshot; }
            set { mIncludePageScreenshot = value; }
        }

        public bool IncludePageLastModified
        {
            get { return mIncludePageLastModified; }
            set { mIncludePageLastModified = value; }
        }

        public bool IncludePageComments
        {
            get { return mIncludePageComments; }
            set { mIncludePageComments = value; }
        }

        public bool IncludePageAuthor
        {
            get { return mIncludePageAuthor; }
            set { mIncludePageAuthor = value; }
        }

        public bool IncludePageKeywords
        {
            get { return mIncludePageKeywords; }
            set { mIncludePageKeywords = value; }
        }

        public bool IncludePageMetaTags
        {
            get { return mIncludePageMetaTags; }
            set { mIncludePageMetaTags = value; }
        }

        public bool IncludePageImages
        {
            get { return mIncludePageImages; }
            set { mIncludePageImages = value; }
        }

        public bool IncludePageStyleSheets
        {
            get { return mIncludePageStyleSheets; }
            set { mIncludePageStyleSheets = value; }
        }

        public bool IncludePageScripts
        {
            get { return mIncludePageScripts; }
            set { mIncludePageScripts = value; }
        }

        public bool IncludePageMedia
        {
            get { return mIncludePageMedia; }
            set { mIncludePageMedia = value; }
        }

        public bool IncludePageInternalLinks
        {
            get { return mIncludePageInternalLinks; }
            set { mIncludePageInternalLinks = value; }
        }

        public bool IncludePageExternalLinks
        {
            get { return mIncludePageExternalLinks; }
            set { mIncludePageExternalLinks = value; }
        }

        public bool IncludeImageComments
        {
            get { return mIncludeImageComments; }
            set { mIncludeImageComments = value; }
        }

        public bool IncludePageReferences
        {
            get { return mIncludePageReferences; }
            set { mIncludePageReferences = value; }
        }

        public bool IncludeImageType
        {
            get { return mIncludeImageType; }
            set { mIncludeImageType = value; }
        }

        public bool IncludeImageReferences
        {
            get { return mIncludeImageReferences; }
            set { mIncludeImageReferences = value; }
        }

        public bool IncludeImageThumbnail
        {
            get { return mIncludeImageThumbnail; }
            set { mIncludeImageThumbnail = value; }
        }

        public bool IncludeImageRemarks
        {
            get { return mIncludeImageRemarks; }
            set { mIncludeImageRemarks = value; }
        }

        public bool IncludeImageLastModified
        {
            get { return mIncludeImageLastModified; }
            set { mIncludeImageLastModified = value; }
        }

        public bool IncludeStyleSheetComments
        {
            get { return mIncludeStyleSheetComments; }
            set { mIncludeStyleSheetComments = value; }
        }

        public bool IncludeStyleSheetRemarks
        {
            get { return mIncludeStyleSheetRemarks; }
            set { mIncludeStyleSheetRemarks = value; }
        }

        public bool IncludeStyleSheetLastModified
        {
            get { return mIncludeStyleSheetLastModified; }
            set { mIncludeStyleSheetLastModified = value; }
        }

        public bool IncludeStyleSheetReferences
        {
            get { return mIncludeStyleSheetReferences; }
            set { mIncludeStyleSheetReferences = value; }
        }

        public bool IncludeStyleSheetFileLength
        {
            get { return mIncludeStyleSheetFileLength; }
            set { mIncludeStyleSheetFileLength = value; }
        }
        public bool IncludeImageFileLength
        {
            get { return mIncludeImageFileLength; }
            set { mIncludeImageFileLength = value; }
        }

        public bool IncludePageFileLength
        {
            get { return mIncludePageFileLength; }
            set { mIncludePageFileLength = value; }
        }

        public bool IncludeScriptComments
        {
            get { return mIncludeScriptComments; }
            set { mIncludeScriptComments = value; }
        }

        public bool IncludeScriptReferences
        {
            get { return mIncludeScriptReferences; }
            set { mIncludeScriptReferences = value; }
        }

        public bool IncludeScriptRemarks
        {
            get { return mIncludeScriptRemarks; }
            set { mIncludeScriptRemarks = value; }
        }

        public bool IncludeScriptLastModified
        {
            get { return mIncludeScriptLastModified; }
            set { mIncludeScriptLastModified = value; }
        }

        public bool IncludeScriptFileLength
        {
            get { return mIncludeScriptFileLength; }
            set { mIncludeScriptFileLength = value; }
        }

        public bool IncludeScriptLanguage
        {
            get { return mIncludeScriptLanguage; }
            set { mIncludeScriptLanguage = value; }
        }

        public bool IncludeWebsiteComments
        {
            get { return mIncludeWebsiteComments; }
            set { mIncludeWebsiteComments = value; }
        }

        /// <summary>
        /// This read-only override exposes the same field as IncludeWebsiteComments, so both
        /// properties always agree.
        /// </summary>
        public override bool IncludeSourceComments
        {
            get { return mIncludeWebsiteComments; }
        }

		/// <summary>
		/// The title is derived and never stored. With exactly one source named "Shop" it is "Shop
		/// Website Reference". With zero or several sources it uses the project Name, for example
		/// "Shop" gives "Shop Website Reference". With no Path it is null. The setter discards any
		/// value.
		/// </summary>
		[XmlIgnore()]
		public override string Title
		{
			get
			{
				if(Sources.Count == 1)
                    return Sources[0].Name + " Website Reference";
				else if(Name != null)
					return Name + " Website Reference";
				else
					return null;
			}
			set
			{}
		}
        /// <summary>
        /// The getter returns a new fragment with fixed text on each call, and the setter ignores
        /// assignments.
        /// </summary>
        [XmlIgnore()]
		public override DocBookFragment Description
		{
			get
			{
				return new DocBookFragment("This document contains website descriptions for the following sites.");
			}
			set
			{}
		}

        public bool IncludeMediaComments
        {
            get { return mIncludeMediaComments; }
            set { mIncludeMediaComments = value; }
        }

		public bool IncludeMediaType
		{
			get { return mIncludeMediaType; }
			set { mIncludeMediaType = value; }
		}

        public bool IncludeMediaRemarks
        {
            get { return mIncludeMediaRemarks; }
            set { mIncludeMediaRemarks = value; }
        }

        public bool IncludeMediaReferences
        {
            get { return mIncludeMediaReferences; }
            set { mIncludeMediaReferences = value; }
        }
		public bool IncludeMediaLastModified
		{
			get { return mIncludeMediaLastModified; }
			set { mIncludeMediaLastModified = value; }
		}

		public bool IncludeMediaFileLength
		{
			get { return mIncludeMediaFileLength; }
			set { mIncludeMediaFileLength = value; }
		}
        /// <summary>
        /// Derived from Path by dropping the directory and extension, so a Path ending in
        /// "Shop.xml" yields "Shop". It is null when Path is null, and that null flows into Title
        /// and ToString.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]

		public override string Name
		{
			get
			{
                if (Path == null)
                    return null;
                else
                    return System.IO.Path.GetFileNameWithoutExtension(Path);
			}
		}

        /// <summary>
        /// The attribute maps the element name "WebsiteSource" to GenericSource when this property
        /// is serialized. The setter accepts any list, including null.
        /// </summary>
        [Browsable(false)]
        [XmlArrayItem(ElementName = "WebsiteSource", Type = typeof(GenericSource))]
		public override List<Source> Sources
		{
			get { return mSources; }
			set { mSources = value; }
		}

		/// <summary>
		/// Returns "Project 'Shop'" for a project named Shop, or null when there is no name.
		/// </summary>
		public override string ToString()
		{
			if (Name != null)
				return "Project '" + Name + "'";
			else
				return null;
		}

        /// <summary>
        /// Correct or update from old schema.
        /// </summary>
        public override void Upgrade()
        {
            // Look for attributes in the DocBook namespace and convert them back to attributes
            // without a namespace.
            foreach (WebsiteSource source in Sources)
            {
                // The foreach declares its variable as WebsiteSource, so every entry in Sources is
                // cast. An entry of any other Source type throws InvalidCastException.
                foreach (Annotation annotation in source.Annotations)
                {
                    if (annotation.Xml != null)
                    {
                        foreach (XmlNode entry in annotation.Xml.Nodes)
                        {
                            // Get all the attributes for this annotation.
                            XmlNodeList nodeList = entry.SelectNodes(".//@*");
                            // The matches are copied into a separate list before any are removed
                            // and re-added, so changing the document does not disturb the
                            // enumeration of the XmlNodeList.
                            List<XmlNode> attributes = new List<XmlNode>();
                            foreach (XmlNode attribute in nodeList)
                                attributes.Add(attribute);
                            
                            foreach (XmlNode node in attributes)
                            {
                                // Only attributes in the DocBook namespace are rewritten. For
                                // example, a prefixed linkend="intro" in that namespace becomes a
                                // plain linkend="intro".
                                if (node.NamespaceURI == "http://docbook.org/ns/docbook")
                                {
                                    // Replace the attribute with one without a namespace.
                                    XmlAttribute newAttribute = entry.OwnerDocument.CreateAttribute(node.LocalName);
                                    newAttribute.Value = node.Value;
                                    // For an attribute node, the ".." XPath step returns its owner
                                    // element.
                                    XmlNode parent = node.SelectSingleNode("..");
                                    parent.Attributes.Remove(node as XmlAttribute);
                                    // The replacement is appended, so rewritten attributes move to
                                    // the end of the element's attribute list.
                                    parent.Attributes.Append(newAttribute);
                                }
                            }
                        }
                    }
                }
            }

            // Look for attributes in the DocBook namespace and convert them back to attributes
            // without a namespace.
            foreach (Annotation annotation in Annotations)
            {
                if (annotation.Xml != null)
                {
                    foreach (XmlNode entry in annotation.Xml.Nodes)
                    {
                        // Get all the attributes for this annotation.
                        XmlNodeList nodeList = entry.SelectNodes(".//@*");
                        List<XmlNode> attributes = new List<XmlNode>();
                        foreach (XmlNode attribute in nodeList)
                            attributes.Add(attribute);

                        foreach (XmlNode node in attributes)
                        {
                            if (node.NamespaceURI == "http://docbook.org/ns/docbook")
                            {
                                // Replace the attribute with one without a namespace.
                                XmlAttribute newAttribute = entry.OwnerDocument.CreateAttribute(node.LocalName);
                                newAttribute.Value = node.Value;
                                XmlNode parent = node.SelectSingleNode("..");
                                parent.Attributes.Remove(node as XmlAttribute);
                                parent.Attributes.Append(newAttribute);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Cancels every source first, then closes the image cache if one exists. Like Upgrade, the
		/// loop casts each entry to WebsiteSource.
		/// </summary>
		public override void Close()
		{
			// Cancel any async calls to get data.
			foreach (WebsiteSource source in Sources)
				source.Cancel();

			if (ImageCache != null)
				ImageCache.Close();

		}

		/// <summary>
		/// Throws ArgumentNullException for a null writer. Otherwise it writes this project with
		/// the cached, override-aware serializer for its runtime type, so subclasses get their own
		/// serializer.
		/// </summary>
		public override void Serialize(XmlWriter writer)
		{
			if (writer == null)
				throw new System.ArgumentNullException("writer");

			XmlSerializer serializer = GetSerializer(this.GetType());

			serializer.Serialize(writer, this);

		}

		/// <summary>
		/// Static and shared by all projects, so reads and writes go through the lock in
		/// GetSerializer.
		/// </summary>
		private static readonly Dictionary<Type, XmlSerializer> mSerializers = new Dictionary<Type, XmlSerializer>();

		/// <summary>
		/// Returns the cached serializer for the type, creating and storing one on first request.
		/// An XmlSerializer built with attribute overrides is expensive to create and is not reused
		/// by the framework, so this cache avoids building a new one for every save.
		/// </summary>
		private static XmlSerializer GetSerializer(Type type)
		{
			lock (mSerializers)
			{
				XmlSerializer serializer;
				if (!mSerializers.TryGetValue(type, out serializer))
				{
					serializer = new XmlSerializer(type, GetSerializationOverrides());
					mSerializers.Add(type, serializer);
				}
				return serializer;
			}
		}

		// Since WebsiteProject derives from Project, which is abstract,
		// we have to specify overrides in order to serialize.
		private static XmlAttributeOverrides GetSerializationOverrides()
		{
			// Get all the source types.
			Dictionary<string, SourceType> sourceTypes = WebsiteSourceFactory.GetSourceTypes();

			XmlAttributeOverrides overrides = new XmlAttributeOverrides();
			XmlAttributes projectAttrs = new XmlAttributes();

			projectAttrs.XmlArray = new XmlArrayAttribute("Sources");

			// Generate an array item for each standard type.
			foreach (SourceType sourceType in sourceTypes.Values)
			{
				XmlArrayItemAttribute projectArrayItem = new XmlArrayItemAttribute(sourceType.Tag, sourceType.ProviderType);
				projectAttrs.XmlArrayItems.Add(projectArrayItem);
			}

            // The override is registered against Project, the type that declares Sources, so it
            // applies to that member when a WebsiteProject is serialized or deserialized.
            overrides.Add(typeof(Project), "Sources", projectAttrs);

			return overrides;
		}

		/// <summary>
		/// Loading uses the same overrides as saving, so element names written by Serialize read
		/// back into the same source classes. The `as` cast yields null if Project.Open returns
		/// something other than a WebsiteProject.
		/// </summary>
		public static WebsiteProject Open(string path)
		{

			WebsiteProject project = Project.Open(path, typeof(WebsiteProject), GetSerializationOverrides()) as WebsiteProject;

			return project;

		}

		/// <summary>
		/// Wraps the project in a WebsiteReferenceContent and passes it to the base build together
		/// with the "Website" model name. The base build's return value is returned unchanged.
		/// </summary>
		public override bool Build(Common.TechWriterLicense license, string outputName, bool view)
		{
			WebsiteReferenceContent content = new WebsiteReferenceContent(this);

			return base.Build(license, outputName, view, content, "Website");
		}

        #region IDescribable Members

        /// <summary>
        /// A shallow copy, so the clone shares the same Sources list object as the original.
        /// </summary>
        public override IDescribable Clone()
        {
            return MemberwiseClone() as IDescribable;
        }

        #endregion

        /// <summary>
        /// Delegates to WebsiteSource's static lookup. The project itself adds no language text.
        /// </summary>
        public override SortedDictionary<string, string> GetLanguageText(string customFile)
        {
            return WebsiteSource.GetLanguageText(customFile);
        }
	}
}
