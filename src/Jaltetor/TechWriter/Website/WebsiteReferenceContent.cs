/*
 * Turns one crawled website source into a nested tree of DocBook reference topics written to an
 * XmlWriter. The public Map entry points check their preconditions and then store the project, the
 * source and the annotation map in fields. MapWebsiteItems first builds name lookups and reverse
 * "referenced by" indexes from every non-excluded page. Map then writes the site-level topic and
 * calls the per-category writers for pages, images, embedded media, style sheets and scripts. Each
 * category writer emits an overview table followed by one subtopic per non-excluded item.
 * Screenshots and thumbnails are also saved as PNG files into ImageFolder while the XML is
 * written.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Xml;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website {
    /// <summary>
    /// Content implementation for website sources. Most fields are per-run state: Map assigns them
    /// and the private topic writers read them. The instance is meant to be driven through Map, not
    /// by calling the topic writers directly.
    /// </summary>
    public class WebsiteReferenceContent : Content {

        //--------------------------------------------------------------------
        //  Instance fields

        private string mSourceName;
        /// <summary>
        /// The website source currently being mapped, assigned in Map(WebsiteSource, XmlWriter).
        /// Every topic writer uses its Name to build ids of the form "&lt;source&gt;-&lt;item&gt;"
        /// and calls its ApplyAnnotations overloads.
        /// </summary>
        private WebsiteSource mSource;
        /// <summary>
        /// Settings cast to WebsiteProject inside Map. Its Include* and MarkMissingDescriptions
        /// flags decide which sections are written, and its ImageCache supplies the screenshot and
        /// thumbnail bitmaps.
        /// </summary>
        private WebsiteProject mProject;
        /// <summary>
        /// Annotations of the current source keyed by name, rebuilt by each Map call from
        /// source.Annotations and passed into every ApplyAnnotations call.
        /// </summary>
        private Dictionary<string, Annotation> mAnnotationMap;
        /// <summary>
        /// Lookup tables from item name to item, one per category, filled by MapWebsiteItems. They
        /// are used to check that a reference resolves to a known item and to read that item's
        /// Exclude flag before a link is written.
        /// </summary>
        private Dictionary<string, WebsitePage> mPageMap;
        private Dictionary<string, WebsiteImage> mImageMap;
        private Dictionary<string, WebsiteEmbeddedMedia> mMediaMap;
        private Dictionary<string, WebsiteStyleSheet> mSheetMap;
        private Dictionary<string, WebsiteScript> mScriptMap;
        /// <summary>
        /// Localized strings looked up by message key, such as "WebsiteTitle" or
        /// "ErrorMissingDescription". Several of them are composite format strings whose {0}
        /// receives a source name, an item name or a length.
        /// </summary>
        private SortedDictionary<string, string> mTextMap;
        /// <summary>
        /// Reverse indexes keyed by target item name. Each value is a dictionary used as a set: its
        /// keys are the names of pages that reference the target, and its values are always null.
        /// The reverse indexes drive the "referenced by" sections in the item subtopics.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> mImagesReferencedByPages;
        private Dictionary<string, Dictionary<string, string>> mMediaReferencedByPages;
        private Dictionary<string, Dictionary<string, string>> mStyleSheetsReferencedByPages;
        private Dictionary<string, Dictionary<string, string>> mScriptsReferencedByPages;
        /// <summary>
        /// Same shape as the other reverse indexes, but the targets are pages reached through
        /// non-external links. For example, if page "a.html" links to "b.html", the entry for
        /// "b.html" holds the key "a.html".
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> mPagesReferencedByPages;

        //--------------------------------------------------------------------
        //  Constructors

        public WebsiteReferenceContent(WebsiteProject project) : this() {

            // A null project fails immediately, before Settings or the text map are touched.
            if (project == null) {
                throw new ArgumentNullException("project");
            }

            // The project doubles as the Settings object. Map later casts it back to
            // WebsiteProject to read the output options.
            this.Settings = project;

            // Loads the string table for the project's language. Every later mTextMap lookup
            // depends on it; with the parameterless constructor alone, TextMap must be assigned
            // before Map is called.
            mTextMap = WebsiteSource.GetLanguageText(project.Language);
        }

        /// <summary>
        /// Leaves Settings, TextMap and Source unassigned. A caller using only this constructor
        /// must set all three before Map, because Map rejects a null Source or Settings and indexes
        /// mTextMap directly.
        /// </summary>
        public WebsiteReferenceContent() {

            Name = "Website Reference";
            Assembly assembly = Assembly.GetExecutingAssembly();

            //  Content defaults.
            AutonumberTopics = true;

            //  Initialize maps.
            mImagesReferencedByPages = new Dictionary<string, Dictionary<string, string>>();
            // These reverse indexes are created once per instance. Each MapWebsiteItems call adds
            // to them and never clears them.
            mMediaReferencedByPages = new Dictionary<string, Dictionary<string, string>>();
            mStyleSheetsReferencedByPages = new Dictionary<string, Dictionary<string, string>>();
            mScriptsReferencedByPages = new Dictionary<string, Dictionary<string, string>>();
            mPagesReferencedByPages = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Builds the name lookups for every category, then walks each non-excluded page. For each
        /// of its image, media, style sheet, script and internal link references, it records that
        /// page under the target's name in the matching reverse index. Only targets that exist in
        /// the lookup and are not excluded are recorded. Each page name is stored at most once per
        /// target.
        /// </summary>
        private void MapWebsiteItems(WebsiteSource source) {

            //  Map website items.
            mPageMap = WebsitePage.ListToDictionary(source.Pages);
            mImageMap = WebsiteImage.ListToDictionary(source.Images);
            mMediaMap = WebsiteEmbeddedMedia.ListToDictionary(source.Media);
            mSheetMap = WebsiteStyleSheet.ListToDictionary(source.StyleSheets);
            mScriptMap = WebsiteScript.ListToDictionary(source.Scripts);

            //  Map cross references.
            foreach (WebsitePage page in source.Pages) {
                
                //  Do not count references to images from excluded pages.
                if (page.Exclude) {
                    // Skipping here means an item used only by excluded pages gets no entry at
                    // all, so its "referenced by" section is left out later.
                    continue;
                }

                //  Map images.
                foreach (WebsiteReference reference in page.Images) {
                    if (mImageMap.ContainsKey(reference.Name) && !mImageMap[reference.Name].Exclude) {
                        if (!mImagesReferencedByPages.ContainsKey(reference.Name)) {
                            mImagesReferencedByPages.Add(reference.Name, new Dictionary<string, string>());
                        }
                        Dictionary<string, string> pages = mImagesReferencedByPages[reference.Name];
                        // A page that references the same image several times is recorded once,
                        // because the inner dictionary is keyed by page name.
                        if (!pages.ContainsKey(page.Name)) {
                            pages.Add(page.Name, null);
                        }
                    }
                }

                //  Map media objects.
                foreach (WebsiteReference reference in page.Media) {
                    if (mMediaMap.ContainsKey(reference.Name) && !mMediaMap[reference.Name].Exclude) {
                        if (!mMediaReferencedByPages.ContainsKey(reference.Name)) {
                            mMediaReferencedByPages.Add(reference.Name, new Dictionary<string, string>());
                        }
                        Dictionary<string, string> pages = mMediaReferencedByPages[reference.Name];
                        if (!pages.ContainsKey(page.Name)) {
                            pages.Add(page.Name, null);
                        }
                    }
                }

                //  Map style sheets.
                foreach (WebsiteReference reference in page.StyleSheets) {
                    if (mSheetMap.ContainsKey(reference.Name) && !mSheetMap[reference.Name].Exclude) {
                        if (!mStyleSheetsReferencedByPages.ContainsKey(reference.Name)) {
                            mStyleSheetsReferencedByPages.Add(reference.Name, new Dictionary<string, string>());
                        }
                        Dictionary<string, string> pages = mStyleSheetsReferencedByPages[reference.Name];
                        if (!pages.ContainsKey(page.Name)) {
                            pages.Add(page.Name, null);
                        }
                    }
                }

                //  Map scripts.
                foreach (WebsiteReference reference in page.Scripts) {
                    if (mScriptMap.ContainsKey(reference.Name) && !mScriptMap[reference.Name].Exclude) {
                        if (!mScriptsReferencedByPages.ContainsKey(reference.Name)) {
                            mScriptsReferencedByPages.Add(reference.Name, new Dictionary<string, string>());
                        }
                        Dictionary<string, string> pages = mScriptsReferencedByPages[reference.Name];
                        if (!pages.ContainsKey(page.Name)) {
                            pages.Add(page.Name, null);
                        }
                    }
                }

                //  Map to other pages.
                foreach (WebsiteReference reference in page.Links) {
                    // Links need an extra test that the other categories do not have: external
                    // links are never recorded, even if their name matches a page.
                    if (!reference.External && mPageMap.ContainsKey(reference.Name) && !mPageMap[reference.Name].Exclude) {
                        if (!mPagesReferencedByPages.ContainsKey(reference.Name)) {
                            mPagesReferencedByPages.Add(reference.Name, new Dictionary<string, string>());
                        }
                        Dictionary<string, string> pages = mPagesReferencedByPages[reference.Name];
                        if (!pages.ContainsKey(page.Name)) {
                            pages.Add(page.Name, null);
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------
        //  Instance properties

        //  A String property used to identify the Website source used to 
        //  map this Content.
        [TypeConverter(typeof(SourceList))]
        public override string Source {
            get {
                return mSourceName;
            }
            set {
                // No validation happens on assignment. Map(List<Source>, XmlWriter) rejects a null
                // value, and the value must equal the Name of one of the sources passed in.
                mSourceName = value;
            }
        }

        //  Text keyed with language locale identifiers.
        public override SortedDictionary<string, string> TextMap {
            // The getter hands back the table object itself, not a copy, and the setter replaces
            // it wholesale. Later lookups throw KeyNotFoundException if a required key is missing.
            get {
                return mTextMap;
            }
            set {
                // Assigning null here leaves the instance unable to map, because Map formats the
                // site title from mTextMap before writing anything.
                mTextMap = value;
            }
        }

        //--------------------------------------------------------------------
        //  Methods

        //  Map the named source from the specified sources to the specified writer.
        public override void Map(List<Source> sources, XmlWriter writer) {

            // The writer is not checked here; the overload this method calls rejects a null
            // writer.
            if (sources == null) {
                throw new ArgumentNullException("sources");
            }

            if (mSourceName == null) {
                throw new InvalidOperationException("Source property must be set.");
            }

            // Indexing the map by mSourceName throws KeyNotFoundException when no source has that
            // name. The `as` cast yields null when the named source is not a WebsiteSource, and
            // the overload then throws ArgumentNullException for "source".
            Dictionary<string, Source> sourceMap = MakeSourceMap(sources);
            Map(sourceMap[mSourceName] as WebsiteSource, writer);
        }

        /// <summary>
        /// Indexes the sources by Name. Dictionary.Add throws ArgumentException when two sources
        /// share a name, so duplicate names stop the whole mapping.
        /// </summary>
        private static Dictionary<string, Source> MakeSourceMap(List<Source> sources) {

            Dictionary<string, Source> map = new Dictionary<string, Source>();
            foreach (Source source in sources) {
                map.Add(source.Name, source);
            }
            return map;
        }

        //  Map the specified website source to the specified writer.
        public void Map(WebsiteSource source, XmlWriter writer) {

            // Validates the source, writer and Settings before any state is changed or any XML is
            // written.
            if (source == null) {
                throw new ArgumentNullException("source");
            }

            if (writer == null) {
                throw new ArgumentNullException("writer");
            }

            // Settings must also be a WebsiteProject, because the cast result is dereferenced
            // right after the header is written. The steps that follow build the reverse indexes
            // from the Exclude flags as they stand, store the project and source, call
            // ApplyFilters and map the annotations, in that order.
            if (Settings == null) {
                throw new InvalidOperationException("Settings property not set.");
            }

            //  Map website items.
            MapWebsiteItems(source);

            //  Cast the setting property.
            mProject = Settings as WebsiteProject;

            //  Set fields.
            mSource = source;

            //  Filter the source.
            source.ApplyFilters();

            //  Map annotations.
            mAnnotationMap = Annotation.ListToDictionary(source.Annotations);

            //  Annotate the source.
            WebsiteSource annotated = source.ApplyAnnotations(source, mAnnotationMap, string.Format(mTextMap["WebsiteTitle"], source.Name));

            //  Write topic.
            writer.WriteStartElement("section");
            // The outer topic's id is built from the source name with item type "Sources". This
            // section stays open until the end of the method, so every category topic is nested
            // inside it.
            writer.WriteAttributeString("xml:id", GenerateId(source.Name, "Sources"));
            writer.WriteAttributeString("role", "topic");

            // Title comes from the annotated copy, which receives the "WebsiteTitle" format string
            // filled with the source name as its last argument.
            writer.WriteElementString("title", annotated.Title);

            // Opens info, then keywordset, writes one keyword, then closes both. The two
            // WriteEndElement calls must match these two starts.
            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            writer.WriteElementString("keyword", annotated.Title);
            writer.WriteEndElement();
            writer.WriteEndElement();

            //  Map comments.
            if (mProject.IncludeWebsiteComments && annotated.Description != null && annotated.Description.Nodes.Count > 0) {
                // Written only when the option is on and the description has at least one node; a
                // null or empty description leaves the section out.
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["WebsiteDescriptionHeading"]);
                WriteDescription(writer, annotated.Description);
                writer.WriteEndElement();
            }

            //  Map domain.
            if (mProject.IncludeWebsiteDomain) {
                // Unlike the description and remarks, the domain has no emptiness test. It is
                // wrapped in a DocBookFragment so WriteDescription can render it like a
                // description.
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["WebsiteDomainHeading"]);
                WriteDescription(writer, new DocBookFragment(annotated.Domain));
                writer.WriteEndElement();
            }

            //  Map home page.
            if (mProject.IncludeWebsiteHomePage && annotated.Pages.Count > 0 && !annotated.Pages[0].Exclude) {
                // Pages[0] of the annotated source is treated as the home page. The section
                // requires at least one page, and that first page must not be excluded, so the
                // link target below is one that MapPageTopics writes.
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["WebsiteHomePageHeading"]);
                writer.WriteStartElement("para");
                // The link text is the annotated HomePage value, while the target id is built from
                // the first page's name with type "Pages", matching that page's subtopic xml:id.
                WriteLinkElement(writer, annotated.HomePage, GenerateIdRef(mSource.Name + "-" + annotated.Pages[0].Name, "Pages"));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            //  Map remarks.
            if (mProject.IncludeWebsiteRemarks && annotated.Remarks != null && annotated.Remarks.Nodes.Count > 0) {
                // Same rule as the description: the section is written only when the option is on
                // and the remarks contain at least one node.
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["WebsiteRemarksHeading"]);
                WriteDescription(writer, annotated.Remarks);
                writer.WriteEndElement();
            }

            //  See also topics.
            writer.WriteStartElement("section");
            // This See Also section is always written, even when every category is empty. In that
            // case its simplelist has no members.
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["WebsiteSeeAlsoHeading"]);
            writer.WriteStartElement("simplelist");
            writer.WriteAttributeString("type", "inline");
            // Each link uses exactly the same test as the matching topic writer call further down,
            // so See Also never points to a category topic that is not written. For example, with
            // ExcludeAllImages set or zero images, both the Images link and the Images topic are
            // omitted.
            if (!(source.ExcludeAllPages || source.Pages.Count == 0)) {
                WriteLinkMember(writer, mTextMap["PagesTopicTitle"], GenerateIdRef(source.Name, "Pages"));
            }
            if (!(source.ExcludeAllImages || source.Images.Count == 0)) {
                WriteLinkMember(writer, mTextMap["ImagesTopicTitle"], GenerateIdRef(source.Name, "Images"));
            }
            if (!(source.ExcludeAllMedia || source.Media.Count == 0)) {
                // Media topics use the item type string "Embedded Media" everywhere, both in ids
                // and in annotation lookups.
                WriteLinkMember(writer, mTextMap["MediaObjectsTopicTitle"], GenerateIdRef(source.Name, "Embedded Media"));
            }
            if (!(source.ExcludeAllStyleSheets || source.StyleSheets.Count == 0)) {
                WriteLinkMember(writer, mTextMap["StyleSheetsTopicTitle"], GenerateIdRef(source.Name, "Style Sheets"));
            }
            if (!(source.ExcludeAllScripts || source.Scripts.Count == 0)) {
                WriteLinkMember(writer, mTextMap["ScriptsTopicTitle"], GenerateIdRef(source.Name, "Scripts"));
            }
            writer.WriteEndElement();
            // Closes the simplelist and then the See Also section. The outer source section stays
            // open for the category topics.
            writer.WriteEndElement();

            //  Write pages topics.
            if (!(source.ExcludeAllPages || source.Pages.Count == 0)) {
                // Category topics are written in this order: pages, images, media, style sheets,
                // scripts. It matches the order of the See Also links above.
                MapPageTopics(writer, source.Pages);
            }

            //  Write images topics.
            if (!(source.ExcludeAllImages || source.Images.Count == 0)) {
                MapImageTopics(writer, source.Images);
            }

            //  Write media objects topics.
            if (!(source.ExcludeAllMedia || source.Media.Count == 0)) {
                MapMediaTopics(writer, source.Media);
            }

            //  Write style sheets topics.
            if (!(source.ExcludeAllStyleSheets || source.StyleSheets.Count == 0)) {
                MapStyleSheetTopics(writer, source.StyleSheets);
            }

            //  Write scripts topics.
            if (!(source.ExcludeAllScripts || source.Scripts.Count == 0)) {
                MapScriptTopics(writer, source.Scripts);
            }

            // Closes the source-level section opened at the start of this method.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the pages topic: a heading, an optional annotated description, and a table with
        /// one row per non-excluded page. It then writes one nested subtopic per non-excluded page,
        /// whose sections are switched on by the project's page options. It relies on mSource,
        /// mProject, mAnnotationMap, mPageMap and the reverse indexes that Map prepares.
        /// </summary>
        private void MapPageTopics(XmlWriter writer, List<WebsitePage> pages) {

            // An empty Summary gives ApplyAnnotations an object to annotate for the category as a
            // whole. Its title and description come back through the returned IDescribable.
            Summary summary = new Summary(null, null, string.Empty, null);
            // The last argument is the "PagesTitle" format string filled with the source name. It
            // is the title supplied for the category topic.
            IDescribable annotation = mSource.ApplyAnnotations(summary, "Pages", mAnnotationMap, string.Format(mTextMap["PagesTitle"], mSource.Name));

            writer.WriteStartElement("section");
            // The xml:id is built from the source name and "Pages", the same pair the See Also
            // link in Map uses for its target.
            writer.WriteAttributeString("xml:id", GenerateId(mSource.Name, "Pages"));
            writer.WriteAttributeString("role", "topic");

            writer.WriteElementString("title", annotation.Title);

            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            // The keyword is the localized category title, not the annotated title written above.
            writer.WriteElementString("keyword", mTextMap["PagesTopicTitle"]);
            writer.WriteEndElement();
            writer.WriteEndElement();

            // The category description section is written only when the category annotation has at
            // least one description node.
            if (annotation.Description != null && annotation.Description.Nodes.Count > 0) {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["PagesTopicDescription"]);
                WriteDescription(writer, annotation.Description);
                writer.WriteEndElement();
            }

            //  Write list of pages.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["PagesTopicTitle"]);
            // The table's class is set to "reference".
            writer.WriteStartElement("informaltable");
            writer.WriteAttributeString("class", "reference");

            // With comments enabled, the table has two columns at 35% and 65% with name and
            // description headings. Otherwise it has a single full-width name column, and rows
            // below must write the same number of cells.
            if (mProject.IncludePageComments) {
                WriteColumnWidthElement(writer, "35%");
                WriteColumnWidthElement(writer, "65%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["PageNameHeading"]);
                WriteColumnHeadingElement(writer, mTextMap["PageDescriptionHeading"]);
            } else {
                WriteColumnWidthElement(writer, "100%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["PageNameHeading"]);
            }
            writer.WriteEndElement();
            // Closes tr and then thead. Both branches above open exactly these two elements.
            writer.WriteEndElement();

            writer.WriteStartElement("tbody");
            // Rows skip excluded pages, and the subtopic loop below applies the same test. Every
            // row link therefore has a subtopic to point to.
            foreach (WebsitePage page in pages) {

                if (page.Exclude) {
                    continue;
                }

                // The row annotation looks up the page under the "Pages" category, and page.Title
                // is passed as its last argument.
                IDescribable pageAnnotation = mSource.ApplyAnnotations(page, "Pages", mAnnotationMap, page.Title);
                writer.WriteStartElement("tr");
                if (mProject.IncludePageComments) {
                    // The link target is built from "<source>-<page>" with type "Pages", the same
                    // string the page's subtopic uses for its xml:id.
                    WriteLinkCell(writer, page.Name, GenerateIdRef(mSource.Name + "-" + page.Name, "Pages"));
                    // When MarkMissingDescriptions is on, a null or node-less description becomes
                    // an error cell. When it is off, the description cell is written even if the
                    // description is null or empty.
                    if (mProject.MarkMissingDescriptions && (pageAnnotation.Description == null || pageAnnotation.Description.Nodes.Count == 0)) {
                        WriteErrorCell(writer, mTextMap["ErrorMissingDescription"]);
                    } else {
                        WriteDescriptionCell(writer, pageAnnotation.Description);
                    }
                } else {
                    WriteLinkCell(writer, page.Name, GenerateIdRef(mSource.Name + "-" + page.Name, "Pages"));
                }
                // Closes this row's tr.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            // Closes the informaltable and then the list section. The category topic section stays
            // open so the subtopics nest inside it.
            writer.WriteEndElement();

            //  Write subtopics.
            foreach (WebsitePage page in pages) {

                // This exclusion test must stay identical to the one in the row loop, or the table
                // would link to missing subtopics or omit existing ones.
                if (page.Exclude) {
                    continue;
                }

                // This overload returns an annotated WebsitePage. The "PageTitle" format string
                // filled with the page name is passed as its last argument.
                WebsitePage annotatedPage = mSource.ApplyAnnotations(page, mAnnotationMap, string.Format(mTextMap["PageTitle"], page.Name));

                writer.WriteStartElement("section");
                // The subtopic id is built from the same "<source>-<page>" and "Pages" pair used
                // by the row links, the home page link and the referenced-by links.
                writer.WriteAttributeString("xml:id", GenerateId(mSource.Name + "-" + page.Name, "Pages"));
                writer.WriteAttributeString("role", "topic");

                writer.WriteElementString("title", annotatedPage.Title);
                // titleabbrev and the keyword use the raw page name, not the annotated title.
                writer.WriteElementString("titleabbrev", page.Name);

                writer.WriteStartElement("info");
                writer.WriteStartElement("keywordset");
                writer.WriteElementString("keyword", page.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();

                //  Write comments.
                if (mProject.IncludePageComments && (mProject.MarkMissingDescriptions || (annotatedPage.Description != null && annotatedPage.Description.Nodes.Count > 0))) {
                    // The section opens when comments are enabled and either a description exists
                    // or missing ones are to be marked. With marking off and no description, the
                    // section is left out entirely instead of being written empty.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageDescriptionHeading"]);
                    if (annotatedPage.Description != null && annotatedPage.Description.Nodes.Count > 0) {
                        WriteDescription(writer, annotatedPage.Description);
                    } else if (mProject.MarkMissingDescriptions) {
                        // This branch is reached only when the description is null or has no nodes
                        // while MarkMissingDescriptions is on. It writes the localized error text
                        // in place of a description.
                        writer.WriteElementString("errortext", mTextMap["ErrorMissingDescription"]);
                    }
                    writer.WriteEndElement();
                }

                //  Write title.
                if (mProject.IncludePageTitle && page.PageTitle != null) {
                    // The page title section is written only when the page has a non-null
                    // PageTitle.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageTitleHeading"]);
                    writer.WriteElementString("para", page.PageTitle);
                    writer.WriteEndElement();
                }

                //  Write screenshot.
                if (mProject.IncludePageScreenshot && page.ScreenshotId != null) {

                    // The saved file name is the Id of the cache's file entry for the screenshot,
                    // and the same name goes into both fileref attributes below. The ScreenshotId
                    // must be present in the project's ImageCache.
                    string fileName = mProject.ImageCache.GetImageFile(page.ScreenshotId).Id;
                    Bitmap image = mProject.ImageCache.GetImage(page.ScreenshotId);
                    // Writes the screenshot as PNG into ImageFolder under that name. File.Create
                    // overwrites any existing file of the same name.
                    using (System.IO.Stream file = System.IO.File.Create(ImageFolder + @"\" + fileName)) image.Save(file, ImageFormat.Png);
                    // The bitmap is only needed to write the file, so it is disposed before the
                    // XML for it is written.
                    image.Dispose();

                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageScreenshotHeading"]);
                    // Two imageobjects point at the same file: one with role "screen" and one with
                    // role "print". This lets each output format pick its own sizing.
                    writer.WriteStartElement("mediaobject");
                    writer.WriteAttributeString("role", "framed");
                    writer.WriteStartElement("imageobject");
                    writer.WriteStartElement("imagedata");
                    writer.WriteAttributeString("format", "PNG");
                    writer.WriteAttributeString("fileref", fileName);
                    writer.WriteAttributeString("role", "screen");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement("imageobject");
                    writer.WriteStartElement("imagedata");
                    writer.WriteAttributeString("format", "PNG");
                    writer.WriteAttributeString("fileref", fileName);
                    writer.WriteAttributeString("role", "print");
                    // The print rendition is always given a fixed content area of 432 by 324 with
                    // scalefit. Image topics instead apply a limit only to oversized thumbnails.
                    writer.WriteAttributeString("contentwidth", "432");
                    writer.WriteAttributeString("contentdepth", "324");
                    writer.WriteAttributeString("scalefit", "1");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write references to pages.
                if (mProject.IncludePageReferences && mPagesReferencedByPages.ContainsKey(page.Name)) {
                    // Written only when the option is on and MapWebsiteItems recorded at least one
                    // non-excluded page linking here.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageReferencedByHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    // The keys are the names of the pages that link to this page, each stored
                    // once. They were taken from source.Pages while MapWebsiteItems ran.
                    Dictionary<string, string> references = mPagesReferencedByPages[page.Name];
                    foreach (string name in references.Keys) {
                        WebsitePage reference = mPageMap[name];
                        // Exclude is checked again at write time, so a referring page whose flag
                        // is set by this point gets no link.
                        if (!reference.Exclude) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            WriteLinkElement(writer, name, GenerateIdRef(mSource.Name + "-" + reference.Name, "Pages"));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write remarks.
                if (mProject.IncludePageRemarks && annotatedPage.Remarks != null && annotatedPage.Remarks.Nodes.Count > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageRemarksHeading"]);
                    WriteDescription(writer, annotatedPage.Remarks);
                    writer.WriteEndElement();
                }

                //  Write last modified.
                if (mProject.IncludePageLastModified) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageLastModifiedHeading"]);
                    // Unlike image topics, pages have no null or empty check on LastModified; the
                    // element is written whenever the option is on.
                    writer.WriteElementString("para", page.LastModified);
                    writer.WriteEndElement();
                }

                //  Write file length.
                if (mProject.IncludePageFileLength && page.ContentLength > 0) {
                    // A ContentLength of zero or less leaves the section out. Otherwise the length
                    // is passed as argument {0} of the localized "PageFileLength" format string.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageFileLengthHeading"]);
                    writer.WriteElementString("para", string.Format(mTextMap["PageFileLength"], page.ContentLength));
                    writer.WriteEndElement();
                }

                //  Write author.
                if (mProject.IncludePageAuthor && page.Author != null) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageAuthorHeading"]);
                    writer.WriteElementString("para", page.Author);
                    writer.WriteEndElement();
                }

                //  Write keywords.
                if (mProject.IncludePageKeywords && page.Keywords != null) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageKeywordsHeading"]);
                    writer.WriteElementString("para", page.Keywords);
                    writer.WriteEndElement();
                }

                //  Write links.
                if (mProject.IncludePageInternalLinks) {
                    // The section is written only when the page has at least one internal link. A
                    // list can still end up empty if every link is skipped below.
                    List<WebsiteReference> internalLinks = page.InternalLinks;
                    if (internalLinks.Count > 0) {
                        writer.WriteStartElement("section");
                        writer.WriteAttributeString("role", "inline");
                        writer.WriteElementString("title", mTextMap["PageInternalLinksHeading"]);
                        writer.WriteStartElement("itemizedlist");

                        foreach (WebsiteReference link in internalLinks) {
                            // Broken links are listed as plain text followed by the localized
                            // broken-link emphasis. They are never turned into cross-references.
                            if (link.NotAvailable) {
                                writer.WriteStartElement("listitem");
                                writer.WriteStartElement("para");
                                writer.WriteString(link.Name);
                                writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                writer.WriteEndElement();
                                writer.WriteEndElement();

                            } else if (mPageMap.ContainsKey(link.Name)) {
                                // Available links become cross-references only when their name is
                                // a known, non-excluded page. Any other internal link is left out
                                // of the list.
                                WebsitePage reference = mPageMap[link.Name];
                                if (!reference.Exclude) {
                                    writer.WriteStartElement("listitem");
                                    writer.WriteStartElement("para");
                                    WriteLinkElement(writer, link.Name, GenerateIdRef(mSource.Name + "-" + link.Name, "Pages"));
                                    if (link.NotAvailable) {
                                        writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }

                if (mProject.IncludePageExternalLinks) {
                    // External links are listed as plain text only, since they have no topic in
                    // this document.
                    List<WebsiteReference> externalLinks = page.ExternalLinks;
                    if (externalLinks.Count > 0) {
                        writer.WriteStartElement("section");
                        writer.WriteAttributeString("role", "inline");
                        writer.WriteElementString("title", mTextMap["PageExternalLinksHeading"]);
                        writer.WriteStartElement("itemizedlist");
                        foreach (WebsiteReference link in externalLinks) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            writer.WriteString(link.Name);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }

                //  Write images.
                if (mProject.IncludePageImages && page.Images != null && page.Images.Count > 0) {
                    // Local references are listed first and external ones after them, because the
                    // same list is walked twice with opposite External tests.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageImagesHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    //  Write local images.
                    foreach (WebsiteReference link in page.Images) {
                        // For a local image, a NotAvailable reference is shown as broken text.
                        // Otherwise the image is looked up by name and linked only if it is not
                        // excluded.
                        if (!link.External) {
                            if (link.NotAvailable) {
                                writer.WriteStartElement("listitem");
                                writer.WriteStartElement("para");
                                writer.WriteString(link.Name);
                                writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            } else {
                                // The lookup indexes mImageMap directly, so an available local
                                // reference is expected to name an image of the source.
                                WebsiteImage reference = mImageMap[link.Name];
                                if (!reference.Exclude) {
                                    writer.WriteStartElement("listitem");
                                    writer.WriteStartElement("para");
                                    WriteLinkElement(writer, link.Name, GenerateIdRef(mSource.Name + "-" + link.Name, "Images"));
                                    if (link.NotAvailable) {
                                        writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                        }
                    }

                    //  Write external images.
                    foreach (WebsiteReference link in page.Images) {
                        // The second pass over the same references writes only the external
                        // images, as plain names after all local entries.
                        if (link.External) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            writer.WriteString(link.Name);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write media.
                if (mProject.IncludePageMedia && page.Media != null && page.Media.Count > 0) {
                    // Media references follow the same two-pass layout as images: local first,
                    // then external. Local links target ids built with type "Embedded Media".
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageMediaHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    //  Write local media.
                    foreach (WebsiteReference link in page.Media) {
                        if (!link.External) {
                            if (link.NotAvailable) {
                                writer.WriteStartElement("listitem");
                                writer.WriteStartElement("para");
                                writer.WriteString(link.Name);
                                writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            } else {
                                WebsiteEmbeddedMedia reference = mMediaMap[link.Name];
                                if (!reference.Exclude) {
                                    writer.WriteStartElement("listitem");
                                    writer.WriteStartElement("para");
                                    WriteLinkElement(writer, link.Name, GenerateIdRef(mSource.Name + "-" + link.Name, "Embedded Media"));
                                    if (link.NotAvailable) {
                                        writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                        }
                    }

                    //  Write external media.
                    foreach (WebsiteReference link in page.Media) {
                        if (link.External) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            writer.WriteString(link.Name);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write style sheets.
                if (mProject.IncludePageStyleSheets && page.StyleSheets != null && page.StyleSheets.Count > 0) {
                    // Style sheet references are listed with the same two-pass layout. Local links
                    // target ids built with type "Style Sheets".
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageStyleSheetsHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    //  Write local sheets.
                    foreach (WebsiteReference link in page.StyleSheets) {
                        if (!link.External) {
                            if (link.NotAvailable) {
                                writer.WriteStartElement("listitem");
                                writer.WriteStartElement("para");
                                writer.WriteString(link.Name);
                                writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            } else {
                                WebsiteStyleSheet reference = mSheetMap[link.Name];
                                if (!reference.Exclude) {
                                    writer.WriteStartElement("listitem");
                                    writer.WriteStartElement("para");
                                    WriteLinkElement(writer, link.Name, GenerateIdRef(mSource.Name + "-" + link.Name, "Style Sheets"));
                                    if (link.NotAvailable) {
                                        writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                        }
                    }

                    //  Write external sheets.
                    foreach (WebsiteReference link in page.StyleSheets) {
                        if (link.External) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            writer.WriteString(link.Name);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write scripts.
                if (mProject.IncludePageScripts && page.Scripts != null && page.Scripts.Count > 0) {
                    // Script references are listed with the same two-pass layout. Local links
                    // target ids built with type "Scripts".
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageScriptsHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    //  Write local scripts.
                    foreach (WebsiteReference link in page.Scripts) {
                        if (!link.External) {
                            if (link.NotAvailable) {
                                writer.WriteStartElement("listitem");
                                writer.WriteStartElement("para");
                                writer.WriteString(link.Name);
                                writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                            } else {
                                WebsiteScript reference = mScriptMap[link.Name];
                                if (!reference.Exclude) {
                                    writer.WriteStartElement("listitem");
                                    writer.WriteStartElement("para");
                                    WriteLinkElement(writer, link.Name, GenerateIdRef(mSource.Name + "-" + link.Name, "Scripts"));
                                    if (link.NotAvailable) {
                                        writer.WriteElementString("emphasis", mTextMap["ErrorBrokenLink"]);
                                    }
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                            }
                        }
                    }

                    //  Write external scripts.
                    foreach (WebsiteReference link in page.Scripts) {
                        if (link.External) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            writer.WriteString(link.Name);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write meta tags.
                if (mProject.IncludePageMetaTags && page.MetaTags != null && page.MetaTags.Count > 0) {
                    // Meta tags are written as the text of a programlisting element, in the order
                    // the page lists them.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["PageMetaTagsHeading"]);
                    writer.WriteStartElement("programlisting");

                    foreach (String metaTag in page.MetaTags) {
                        writer.WriteString(metaTag);
                        // An empty processing instruction named lb follows each tag, including the
                        // last one.
                        writer.WriteProcessingInstruction("lb", "");
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // Closes this page's subtopic section.
                writer.WriteEndElement();
            }

            // Closes the pages category topic, which contains the table section and all page
            // subtopics.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the images topic with the same layout as pages: a heading, an optional
        /// description, a table of non-excluded images, then one subtopic each. Image subtopics add
        /// a saved PNG thumbnail, the image type, "referenced by" pages, remarks, last modified
        /// date and file length, each under its own project option.
        /// </summary>
        private void MapImageTopics(XmlWriter writer, List<WebsiteImage> images) {

            Summary summary = new Summary(null, null, string.Empty, null);
            // The category annotation is looked up under "Images", with the "ImagesTitle" format
            // string filled with the source name as the last argument.
            IDescribable annotation = mSource.ApplyAnnotations(summary, "Images", mAnnotationMap, string.Format(mTextMap["ImagesTitle"], mSource.Name));

            writer.WriteStartElement("section");
            writer.WriteAttributeString("xml:id", GenerateId(mSource.Name, "Images"));
            writer.WriteAttributeString("role", "topic");

            writer.WriteElementString("title", annotation.Title);

            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            writer.WriteElementString("keyword", mTextMap["ImagesTopicTitle"]);
            writer.WriteEndElement();
            writer.WriteEndElement();

            if (annotation.Description != null && annotation.Description.Nodes.Count > 0) {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["ImagesTopicDescription"]);
                WriteDescription(writer, annotation.Description);
                writer.WriteEndElement();
            }

            //  Write list of images.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["ImagesTopicTitle"]);
            writer.WriteStartElement("informaltable");
            writer.WriteAttributeString("class", "reference");

            if (mProject.IncludeImageComments) {
                WriteColumnWidthElement(writer, "35%");
                WriteColumnWidthElement(writer, "65%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["ImageNameHeading"]);
                WriteColumnHeadingElement(writer, mTextMap["ImageDescriptionHeading"]);
            } else {
                WriteColumnWidthElement(writer, "100%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["ImageNameHeading"]);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("tbody");
            foreach (WebsiteImage image in images) {

                if (image.Exclude) {
                    continue;
                }

                // Each row uses the image's own Title as the last annotation argument, the same
                // way page rows do.
                IDescribable imageAnnotation = mSource.ApplyAnnotations(image, "Images", mAnnotationMap, image.Title);
                writer.WriteStartElement("tr");
                if (mProject.IncludeImageComments) {
                    WriteLinkCell(writer, image.Name, GenerateIdRef(mSource.Name + "-" + image.Name, "Images"));
                    if (mProject.MarkMissingDescriptions && (imageAnnotation.Description == null || imageAnnotation.Description.Nodes.Count == 0)) {
                        WriteErrorCell(writer, mTextMap["ErrorMissingDescription"]);
                    } else {
                        WriteDescriptionCell(writer, imageAnnotation.Description);
                    }
                } else {
                    WriteLinkCell(writer, image.Name, GenerateIdRef(mSource.Name + "-" + image.Name, "Images"));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();

            //  Write subtopics.
            foreach (WebsiteImage image in images) {

                if (image.Exclude) {
                    continue;
                }

                // The annotated image provides the subtopic's title, description and remarks. The
                // raw image supplies the name, thumbnail id, type, date and length.
                WebsiteImage annotatedImage = mSource.ApplyAnnotations(image, mAnnotationMap, string.Format(mTextMap["ImageTitle"], image.Name));

                writer.WriteStartElement("section");
                writer.WriteAttributeString("xml:id", GenerateId(mSource.Name + "-" + image.Name, "Images"));
                writer.WriteAttributeString("role", "topic");

                writer.WriteElementString("title", annotatedImage.Title);
                writer.WriteElementString("titleabbrev", image.Name);

                writer.WriteStartElement("info");
                writer.WriteStartElement("keywordset");
                writer.WriteElementString("keyword", image.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();

                //  Write comments.
                if (mProject.IncludeImageComments && (mProject.MarkMissingDescriptions || (annotatedImage.Description != null && annotatedImage.Description.Nodes.Count > 0))) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageDescriptionHeading"]);
                    if (annotatedImage.Description != null && annotatedImage.Description.Nodes.Count > 0) {
                        WriteDescription(writer, annotatedImage.Description);
                    } else if (mProject.MarkMissingDescriptions) {
                        writer.WriteElementString("errortext", mTextMap["ErrorMissingDescription"]);
                    }
                    writer.WriteEndElement();
                }

                //  Write thumbnail.
                if (mProject.IncludeImageThumbnail && image.ThumbnailId != null) {
                    // The thumbnail file name comes from GenerateId over "<source>-IMG-<image>"
                    // with type "Images", plus ".png". For example, source "site" and image
                    // "a.gif" give the GenerateId result for "site-IMG-a.gif" followed by ".png".
                    string fileName = GenerateId(mSource.Name + "-IMG-" + image.Name, "Images") + ".png";
                    Bitmap bitmap = mProject.ImageCache.GetImage(image.ThumbnailId);
                    // Saves the cached thumbnail bitmap as PNG into ImageFolder, overwriting any
                    // file with the same name.
                    using (System.IO.Stream file = System.IO.File.Create(ImageFolder + @"\" + fileName)) bitmap.Save(file, ImageFormat.Png);

                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageThumbnailHeading"]);
                    writer.WriteStartElement("mediaobject");
                    writer.WriteAttributeString("role", "framed");
                    writer.WriteStartElement("imageobject");
                    writer.WriteStartElement("imagedata");
                    writer.WriteAttributeString("format", "PNG");
                    writer.WriteAttributeString("fileref", fileName);
                    writer.WriteAttributeString("role", "screen");
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement("imageobject");
                    writer.WriteStartElement("imagedata");
                    writer.WriteAttributeString("format", "PNG");
                    writer.WriteAttributeString("fileref", fileName);
                    writer.WriteAttributeString("role", "print");
                    // The print rendition gets a 320 by 240 limit with scalefit only when either
                    // side is larger. A 640 by 200 thumbnail is limited because its width exceeds
                    // 320, while a 300 by 200 one is printed at its own size.
                    if (bitmap.Width > 320 || bitmap.Height > 240) {
                        writer.WriteAttributeString("contentwidth", "320");
                        writer.WriteAttributeString("contentdepth", "240");
                        writer.WriteAttributeString("scalefit", "1");
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    // The bitmap stays alive until here because its Width and Height are read
                    // while the print attributes are written.
                    bitmap.Dispose();
                }

                //  Write image type.
                if (mProject.IncludeImageType) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageTypeHeading"]);
                    // The image type section is written whenever the option is on, with no check
                    // on the value.
                    writer.WriteElementString("para", image.ImageType);
                    writer.WriteEndElement();
                }

                //  Write references to pages.
                if (mProject.IncludeImageReferences && mImagesReferencedByPages.ContainsKey(image.Name)) {
                    // Written only when some non-excluded page referenced this image while
                    // MapWebsiteItems ran. The list links back to each of those page subtopics.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageReferencedByHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    Dictionary<string, string> references = mImagesReferencedByPages[image.Name];
                    foreach (string name in references.Keys) {
                        WebsitePage reference = mPageMap[name];
                        if (!reference.Exclude) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            WriteLinkElement(writer, name, GenerateIdRef(mSource.Name + "-" + reference.Name, "Pages"));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write remarks.
                if (mProject.IncludeImageRemarks && annotatedImage.Remarks != null && annotatedImage.Remarks.Nodes.Count > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageRemarksHeading"]);
                    WriteDescription(writer, annotatedImage.Remarks);
                    writer.WriteEndElement();
                }

                //  Write last modified.
                if (mProject.IncludeImageLastModified && image.LastModified != null && image.LastModified.Length > 0) {
                    // Unlike pages, the date section is left out when LastModified is null or an
                    // empty string.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageLastModifiedHeading"]);
                    writer.WriteElementString("para", image.LastModified);
                    writer.WriteEndElement();
                }

                //  Write file length.
                if (mProject.IncludeImageFileLength && image.FileLength > 0) {
                    // A FileLength of zero or less leaves the section out. Otherwise the length
                    // fills {0} in the localized "ImageFileLength" format string.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ImageFileLengthHeading"]);
                    writer.WriteElementString("para", string.Format(mTextMap["ImageFileLength"], image.FileLength));
                    writer.WriteEndElement();
                }

                // Closes this image's subtopic section.
                writer.WriteEndElement();
            }

            // Closes the images category topic that contains the table and all image subtopics.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the style sheets topic with the same table-then-subtopics layout, under the item
        /// type "Style Sheets". Subtopics can hold a description, "referenced by" pages, remarks,
        /// last modified date and file length, each switched by a project option.
        /// </summary>
        private void MapStyleSheetTopics(XmlWriter writer, List<WebsiteStyleSheet> sheets) {

            Summary summary = new Summary(null, null, string.Empty, null);
            IDescribable annotation = mSource.ApplyAnnotations(summary, "Style Sheets", mAnnotationMap, string.Format(mTextMap["StyleSheetsTitle"], mSource.Name));

            writer.WriteStartElement("section");
            writer.WriteAttributeString("xml:id", GenerateId(mSource.Name, "Style Sheets"));
            writer.WriteAttributeString("role", "topic");

            writer.WriteElementString("title", annotation.Title);

            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            writer.WriteElementString("keyword", mTextMap["StyleSheetsTopicTitle"]);
            writer.WriteEndElement();
            writer.WriteEndElement();

            if (annotation.Description != null && annotation.Description.Nodes.Count > 0) {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["StyleSheetsTopicDescription"]);
                WriteDescription(writer, annotation.Description);
                writer.WriteEndElement();
            }

            //  Write list of sheets.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["StyleSheetsTopicTitle"]);
            writer.WriteStartElement("informaltable");
            writer.WriteAttributeString("class", "reference");

            if (mProject.IncludeStyleSheetComments) {
                WriteColumnWidthElement(writer, "35%");
                WriteColumnWidthElement(writer, "65%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["StyleSheetNameHeading"]);
                WriteColumnHeadingElement(writer, mTextMap["StyleSheetDescriptionHeading"]);
            } else {
                WriteColumnWidthElement(writer, "100%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["StyleSheetNameHeading"]);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("tbody");
            foreach (WebsiteStyleSheet sheet in sheets) {

                if (sheet.Exclude) {
                    continue;
                }

                // Each row's annotation is looked up under "Style Sheets", with the sheet's Title
                // as the last argument.
                IDescribable sheetAnnotation = mSource.ApplyAnnotations(sheet, "Style Sheets", mAnnotationMap, sheet.Title);

                writer.WriteStartElement("tr");
                if (mProject.IncludeStyleSheetComments) {
                    WriteLinkCell(writer, sheet.Name, GenerateIdRef(mSource.Name + "-" + sheet.Name, "Style Sheets"));
                    if (mProject.MarkMissingDescriptions && (sheetAnnotation.Description == null || sheetAnnotation.Description.Nodes.Count == 0)) {
                        WriteErrorCell(writer, mTextMap["ErrorMissingDescription"]);
                    } else {
                        WriteDescriptionCell(writer, sheetAnnotation.Description);
                    }
                } else {
                    WriteLinkCell(writer, sheet.Name, GenerateIdRef(mSource.Name + "-" + sheet.Name, "Style Sheets"));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();

            //  Write subtopics.
            foreach (WebsiteStyleSheet sheet in sheets) {

                if (sheet.Exclude) {
                    continue;
                }

                // The subtopic uses the annotated sheet for its title, description and remarks,
                // with the "StyleSheetTitle" format string filled with the sheet name as the last
                // argument.
                WebsiteStyleSheet annotatedSheet = mSource.ApplyAnnotations(sheet, mAnnotationMap, string.Format(mTextMap["StyleSheetTitle"], sheet.Name));

                writer.WriteStartElement("section");
                writer.WriteAttributeString("xml:id", GenerateId(mSource.Name + "-" + sheet.Name, "Style Sheets"));
                writer.WriteAttributeString("role", "topic");

                writer.WriteElementString("title", annotatedSheet.Title);
                writer.WriteElementString("titleabbrev", sheet.Name);

                writer.WriteStartElement("info");
                writer.WriteStartElement("keywordset");
                writer.WriteElementString("keyword", sheet.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();

                //  Write comments.
                if (mProject.IncludeStyleSheetComments && (mProject.MarkMissingDescriptions || (annotatedSheet.Description != null && annotatedSheet.Description.Nodes.Count > 0))) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["StyleSheetDescriptionHeading"]);
                    if (annotatedSheet.Description != null && annotatedSheet.Description.Nodes.Count > 0) {
                        WriteDescription(writer, annotatedSheet.Description);
                    } else if (mProject.MarkMissingDescriptions) {
                        writer.WriteElementString("errortext", mTextMap["ErrorMissingDescription"]);
                    }
                    writer.WriteEndElement();
                }

                //  Write references to pages.
                if (mProject.IncludeStyleSheetReferences && mStyleSheetsReferencedByPages.ContainsKey(sheet.Name)) {
                    // Lists every non-excluded page recorded as linking this style sheet. Sheets
                    // that no page referenced have no entry in the index, so the section is left
                    // out.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["StyleSheetReferencedByHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    Dictionary<string, string> references = mStyleSheetsReferencedByPages[sheet.Name];
                    foreach (string name in references.Keys) {
                        WebsitePage reference = mPageMap[name];
                        if (!reference.Exclude) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            WriteLinkElement(writer, name, GenerateIdRef(mSource.Name + "-" + reference.Name, "Pages"));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write remarks.
                if (mProject.IncludeStyleSheetRemarks && annotatedSheet.Remarks != null && annotatedSheet.Remarks.Nodes.Count > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["StyleSheetRemarksHeading"]);
                    WriteDescription(writer, annotatedSheet.Remarks);
                    writer.WriteEndElement();
                }

                //  Write last modified.
                if (mProject.IncludeStyleSheetLastModified) {
                    // Like pages, style sheets write the date whenever the option is on, without
                    // checking the value for null or empty.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["StyleSheetLastModifiedHeading"]);
                    writer.WriteElementString("para", sheet.LastModified);
                    writer.WriteEndElement();
                }

                //  Write file length.
                if (mProject.IncludeStyleSheetFileLength && sheet.FileLength > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["StyleSheetFileLengthHeading"]);
                    // The sheet's FileLength, which must be above zero for this section to appear,
                    // fills {0} in the localized "StyleSheetFileLength" format string.
                    writer.WriteElementString("para", string.Format(mTextMap["StyleSheetFileLength"], sheet.FileLength));
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            // Closes the style sheets category topic.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the scripts topic with the same table-then-subtopics layout, under the item type
        /// "Scripts". Subtopics can add the script language, "referenced by" pages, remarks, last
        /// modified date and file length, each under its own project option.
        /// </summary>
        private void MapScriptTopics(XmlWriter writer, List<WebsiteScript> scripts) {

            Summary summary = new Summary(null, null, string.Empty, null);
            IDescribable annotation = mSource.ApplyAnnotations(summary, "Scripts", mAnnotationMap, string.Format(mTextMap["ScriptsTitle"], mSource.Name));

            writer.WriteStartElement("section");
            writer.WriteAttributeString("xml:id", GenerateId(mSource.Name, "Scripts"));
            writer.WriteAttributeString("role", "topic");

            writer.WriteElementString("title", annotation.Title);

            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            writer.WriteElementString("keyword", mTextMap["ScriptsTopicTitle"]);
            writer.WriteEndElement();
            writer.WriteEndElement();

            if (annotation.Description != null && annotation.Description.Nodes.Count > 0) {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["ScriptsTopicDescription"]);
                WriteDescription(writer, annotation.Description);
                writer.WriteEndElement();
            }

            //  Write list of scripts.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["ScriptsTopicTitle"]);
            writer.WriteStartElement("informaltable");
            writer.WriteAttributeString("class", "reference");

            if (mProject.IncludeScriptComments) {
                WriteColumnWidthElement(writer, "35%");
                WriteColumnWidthElement(writer, "65%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["ScriptNameHeading"]);
                WriteColumnHeadingElement(writer, mTextMap["ScriptDescriptionHeading"]);
            } else {
                WriteColumnWidthElement(writer, "100%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["ScriptNameHeading"]);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("tbody");
            foreach (WebsiteScript script in scripts) {

                if (script.Exclude) {
                    continue;
                }

                // Each row's annotation is looked up under "Scripts", with the script's Title as
                // the last argument.
                IDescribable scriptAnnotation = mSource.ApplyAnnotations(script, "Scripts", mAnnotationMap, script.Title);

                writer.WriteStartElement("tr");
                if (mProject.IncludeScriptComments) {
                    WriteLinkCell(writer, script.Name, GenerateIdRef(mSource.Name + "-" + script.Name, "Scripts"));
                    if (mProject.MarkMissingDescriptions && (scriptAnnotation.Description == null || scriptAnnotation.Description.Nodes.Count == 0)) {
                        WriteErrorCell(writer, mTextMap["ErrorMissingDescription"]);
                    } else {
                        WriteDescriptionCell(writer, scriptAnnotation.Description);
                    }
                } else {
                    WriteLinkCell(writer, script.Name, GenerateIdRef(mSource.Name + "-" + script.Name, "Scripts"));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();

            //  Write subtopics.
            foreach (WebsiteScript script in scripts) {

                if (script.Exclude) {
                    continue;
                }

                // The annotated script supplies the subtopic title, description and remarks. The
                // "ScriptTitle" format string filled with the script name is passed as the last
                // argument.
                WebsiteScript annotatedScript = mSource.ApplyAnnotations(script, mAnnotationMap, string.Format(mTextMap["ScriptTitle"], script.Name));

                writer.WriteStartElement("section");
                writer.WriteAttributeString("xml:id", GenerateId(mSource.Name + "-" + script.Name, "Scripts"));
                writer.WriteAttributeString("role", "topic");

                writer.WriteElementString("title", annotatedScript.Title);
                writer.WriteElementString("titleabbrev", script.Name);

                writer.WriteStartElement("info");
                writer.WriteStartElement("keywordset");
                writer.WriteElementString("keyword", script.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();

                //  Write comments.
                if (mProject.IncludeScriptComments && (mProject.MarkMissingDescriptions || (annotatedScript.Description != null && annotatedScript.Description.Nodes.Count > 0))) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptDescriptionHeading"]);
                    if (annotatedScript.Description != null && annotatedScript.Description.Nodes.Count > 0) {
                        WriteDescription(writer, annotatedScript.Description);
                    } else if (mProject.MarkMissingDescriptions) {
                        writer.WriteElementString("errortext", mTextMap["ErrorMissingDescription"]);
                    }
                    writer.WriteEndElement();
                }

                //  Write language.
                if (mProject.IncludeScriptLanguage) {
                    // The script language section is written whenever the option is on, with no
                    // check on the value.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptLanguageHeading"]);
                    writer.WriteElementString("para", script.ScriptLanguage);
                    writer.WriteEndElement();
                }

                //  Write references to pages.
                if (mProject.IncludeScriptReferences && mScriptsReferencedByPages.ContainsKey(script.Name)) {
                    // Walks the set of page names recorded for this script and links each page
                    // that is still not excluded.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptReferencedByHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    Dictionary<string, string> references = mScriptsReferencedByPages[script.Name];
                    foreach (string name in references.Keys) {
                        WebsitePage reference = mPageMap[name];
                        if (!reference.Exclude) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            WriteLinkElement(writer, name, GenerateIdRef(mSource.Name + "-" + reference.Name, "Pages"));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write remarks.
                if (mProject.IncludeScriptRemarks && annotatedScript.Remarks != null && annotatedScript.Remarks.Nodes.Count > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptRemarksHeading"]);
                    WriteDescription(writer, annotatedScript.Remarks);
                    writer.WriteEndElement();
                }

                //  Write last modified.
                if (mProject.IncludeScriptLastModified) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptLastModifiedHeading"]);
                    writer.WriteElementString("para", script.LastModified);
                    writer.WriteEndElement();
                }

                //  Write file length.
                if (mProject.IncludeScriptFileLength && script.FileLength > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["ScriptFileLengthHeading"]);
                    // The script's FileLength, which must be above zero for this section to
                    // appear, fills {0} in the localized "ScriptFileLength" format string.
                    writer.WriteElementString("para", string.Format(mTextMap["ScriptFileLength"], script.FileLength));
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            // Closes the scripts category topic.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the embedded media topic with the same table-then-subtopics layout, under the
        /// item type "Embedded Media". Ids, annotation lookups and the See Also link in Map all use
        /// that type string. Subtopics can add the media type, "referenced by" pages, remarks, last
        /// modified date and file length.
        /// </summary>
        private void MapMediaTopics(XmlWriter writer, List<WebsiteEmbeddedMedia> mediaObjects) {

            Summary summary = new Summary(null, null, string.Empty, null);
            IDescribable annotation = mSource.ApplyAnnotations(summary, "Embedded Media", mAnnotationMap, string.Format(mTextMap["MediaObjectsTitle"], mSource.Name));

            writer.WriteStartElement("section");
            writer.WriteAttributeString("xml:id", GenerateId(mSource.Name, "Embedded Media"));
            writer.WriteAttributeString("role", "topic");

            writer.WriteElementString("title", annotation.Title);

            writer.WriteStartElement("info");
            writer.WriteStartElement("keywordset");
            writer.WriteElementString("keyword", mTextMap["MediaObjectsTopicTitle"]);
            writer.WriteEndElement();
            writer.WriteEndElement();

            if (annotation.Description != null && annotation.Description.Nodes.Count > 0) {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("role", "inline");
                writer.WriteElementString("title", mTextMap["MediaObjectsTopicDescription"]);
                WriteDescription(writer, annotation.Description);
                writer.WriteEndElement();
            }

            //  Write list of objects.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("role", "inline");
            writer.WriteElementString("title", mTextMap["MediaObjectsTopicTitle"]);
            writer.WriteStartElement("informaltable");
            writer.WriteAttributeString("class", "reference");

            if (mProject.IncludeMediaComments) {
                WriteColumnWidthElement(writer, "35%");
                WriteColumnWidthElement(writer, "65%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["MediaNameHeading"]);
                WriteColumnHeadingElement(writer, mTextMap["MediaDescriptionHeading"]);
            } else {
                WriteColumnWidthElement(writer, "100%");
                writer.WriteStartElement("thead");
                writer.WriteStartElement("tr");
                WriteColumnHeadingElement(writer, mTextMap["MediaNameHeading"]);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("tbody");
            foreach (WebsiteEmbeddedMedia media in mediaObjects) {

                if (media.Exclude) {
                    continue;
                }

                // Each row's annotation is looked up under "Embedded Media", with the media
                // object's Title as the last argument.
                IDescribable mediaAnnotation = mSource.ApplyAnnotations(media, "Embedded Media", mAnnotationMap, media.Title);

                writer.WriteStartElement("tr");
                if (mProject.IncludeMediaComments) {
                    WriteLinkCell(writer, media.Name, GenerateIdRef(mSource.Name + "-" + media.Name, "Embedded Media"));
                    if (mProject.MarkMissingDescriptions && (mediaAnnotation.Description == null || mediaAnnotation.Description.Nodes.Count == 0)) {
                        WriteErrorCell(writer, mTextMap["ErrorMissingDescription"]);
                    } else {
                        WriteDescriptionCell(writer, mediaAnnotation.Description);
                    }
                } else {
                    WriteLinkCell(writer, media.Name, GenerateIdRef(mSource.Name + "-" + media.Name, "Embedded Media"));
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndElement();

            //  Write subtopics.
            foreach (WebsiteEmbeddedMedia media in mediaObjects) {

                if (media.Exclude) {
                    continue;
                }

                // The annotated copy supplies the title, description and remarks. The "MediaTitle"
                // format string filled with the media name is passed as the last argument.
                WebsiteEmbeddedMedia annotatedMedia = mSource.ApplyAnnotations(media, mAnnotationMap, string.Format(mTextMap["MediaTitle"], media.Name));

                writer.WriteStartElement("section");
                writer.WriteAttributeString("xml:id", GenerateId(mSource.Name + "-" + media.Name, "Embedded Media"));
                writer.WriteAttributeString("role", "topic");

                writer.WriteElementString("title", annotatedMedia.Title);
                writer.WriteElementString("titleabbrev", media.Name);

                writer.WriteStartElement("info");
                writer.WriteStartElement("keywordset");
                writer.WriteElementString("keyword", media.Name);
                writer.WriteEndElement();
                writer.WriteEndElement();

                //  Write comments.
                if (mProject.IncludeMediaComments && (mProject.MarkMissingDescriptions || (annotatedMedia.Description != null && annotatedMedia.Description.Nodes.Count > 0))) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaDescriptionHeading"]);
                    if (annotatedMedia.Description != null && annotatedMedia.Description.Nodes.Count > 0) {
                        WriteDescription(writer, annotatedMedia.Description);
                    } else if (mProject.MarkMissingDescriptions) {
                        writer.WriteElementString("errortext", mTextMap["ErrorMissingDescription"]);
                    }
                    writer.WriteEndElement();
                }

                //  Write object type.
                if (mProject.IncludeMediaType) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaTypeHeading"]);
                    // The media type section is written whenever the option is on, with no check
                    // on the value.
                    writer.WriteElementString("para", media.MediaType);
                    writer.WriteEndElement();
                }

                //  Write references to pages.
                if (mProject.IncludeMediaReferences && mMediaReferencedByPages.ContainsKey(media.Name)) {
                    // Links every non-excluded page that MapWebsiteItems recorded as embedding
                    // this media object.
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaReferencedByHeading"]);
                    writer.WriteStartElement("itemizedlist");

                    Dictionary<string, string> references = mMediaReferencedByPages[media.Name];
                    foreach (string name in references.Keys) {
                        WebsitePage reference = mPageMap[name];
                        if (!reference.Exclude) {
                            writer.WriteStartElement("listitem");
                            writer.WriteStartElement("para");
                            WriteLinkElement(writer, name, GenerateIdRef(mSource.Name + "-" + reference.Name, "Pages"));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                //  Write remarks.
                if (mProject.IncludeMediaRemarks && annotatedMedia.Remarks != null && annotatedMedia.Remarks.Nodes.Count > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaRemarksHeading"]);
                    WriteDescription(writer, annotatedMedia.Remarks);
                    writer.WriteEndElement();
                }

                //  Write last modified.
                if (mProject.IncludeMediaLastModified) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaLastModifiedHeading"]);
                    writer.WriteElementString("para", media.LastModified);
                    writer.WriteEndElement();
                }

                //  Write file length.
                if (mProject.IncludeMediaFileLength && media.FileLength > 0) {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("role", "inline");
                    writer.WriteElementString("title", mTextMap["MediaFileLengthHeading"]);
                    // The media FileLength, which must be above zero for this section to appear,
                    // fills {0} in the localized "MediaFileLength" format string.
                    writer.WriteElementString("para", string.Format(mTextMap["MediaFileLength"], media.FileLength));
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            // Closes the embedded media category topic.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds an item id from a two-letter category prefix and the item name. Characters that
        /// are awkward in ids or file names are replaced with underscores. Null arguments throw
        /// ArgumentNullException, and an item type outside the six known strings throws
        /// InvalidOperationException.
        /// </summary>
        public override string GenerateItemId(string itemName, string itemType) {

            if (itemName == null) {
                throw new ArgumentNullException("itemName");
            }

            if (itemType == null) {
                throw new ArgumentNullException("itemType");
            }

            string prefix = null;
            // The accepted type strings are the same six strings this class passes as item types
            // elsewhere: "Pages", "Images", "Style Sheets", "Scripts", "Embedded Media" and
            // "Sources". Matching is exact and case-sensitive.
            switch (itemType) {
                case "Pages":
                    prefix = "PG";
                    break;
                case "Images":
                    prefix = "IM";
                    break;
                case "Style Sheets":
                    prefix = "SS";
                    break;
                case "Scripts":
                    prefix = "SC";
                    break;
                case "Embedded Media":
                    prefix = "EM";
                    break;
                case "Sources":
                    prefix = "WB";
                    break;
                default:
                    // Any other type string, including a different spelling or case such as
                    // "pages", stops the mapping with an exception instead of producing an
                    // unprefixed id.
                    throw new InvalidOperationException("Unknown item type: " + itemType);
            }

            // Replaces / \ ? : ] [ space % & and " one by one with underscores and joins the
            // prefix with a hyphen. For example, "docs/a b.html" with type "Pages" becomes
            // "PG-docs_a_b.html". Different names can therefore map to the same id, such as "a b"
            // and "a/b".
            return prefix + "-" + itemName.Replace('/', '_').Replace('\\', '_').Replace('?', '_').Replace(':', '_').Replace(']', '_').Replace('[', '_').Replace(' ', '_').Replace('%', '_').Replace('&', '_').Replace('"', '_');
        }
    }
}
