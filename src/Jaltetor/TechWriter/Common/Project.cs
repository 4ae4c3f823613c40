/*
 * Loads, saves and builds a documentation project that is stored either as plain XML or as a zip
 * archive holding the project XML, a manifest and cached images. Open reads the file, runs
 * Deserialize, moves OutputPath and Language from the folder recorded in the stored Path to the
 * folder the file was opened from, then sets Path, clears IsDirty and calls PrepareForUpgrade.
 * Save does the same rebasing toward the target folder. It moves any existing file aside, writes
 * the new one and puts the old file back if writing throws. Build writes one DocBook article into
 * a temporary folder, hands it to the selected outputs, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zip;

namespace Jaltetor.TechWriter.Common {
    public abstract class Project : ISettings, IDescribable {
        /// <summary>
        /// New projects start with empty output, annotation and image-group lists and an empty
        /// image cache. XmlSerializer also runs this constructor before it assigns any values it
        /// reads, so elements missing from the XML keep these defaults.
        /// </summary>
        public Project() {
            mVersion = 9.0;
            mOutputs = new List<Output>();
            mImageCache = new ImageCache();
            mAnnotations = new List<Annotation>();
            mImageGroups = new List<string>();
        }

        public abstract string Name { get; }
        public abstract DocBookFragment Description { get; set; }
        public abstract bool IncludeSourceComments { get; }
        public abstract List<Source> Sources { get; set; }
        public abstract string Title { get; set; }

        /// <summary>
        /// Annotations are written as repeated Annotation elements directly under the project
        /// element, with no wrapping list element.
        /// </summary>
        [XmlElement(typeof(Annotation), ElementName = "Annotation")]
        public List<Annotation> Annotations {
            get { return mAnnotations; }
            set { mAnnotations = value; }
        }

        public string Language {
            get { return mLanguage; }
            set { mLanguage = value; }
        }

        /// <summary>
        /// A project is never excluded, and [XmlIgnore] keeps this constant value out of the saved
        /// XML.
        /// </summary>
        [XmlIgnore]
        public bool Exclude {
            get { return false; }
        }

        public bool UseAdvancedFilters {
            get { return mUseAdvancedFilters; }
            set { mUseAdvancedFilters = value; }
        }

        public bool OmitDocumentSummary {
            get { return mOmitDocumentSummary; }
            set { mOmitDocumentSummary = value; }
        }

        public bool MarkMissingDescriptions {
            get { return mMarkMissingDescriptions; }
            set { mMarkMissingDescriptions = value; }
        }

        /// <summary>
        /// The cache is not part of the XML. Open rebuilds it for Website projects, and Save writes
        /// its images into the archive.
        /// </summary>
        [XmlIgnore]
        public ImageCache ImageCache {
            get { return mImageCache; }
            set { mImageCache = value; }
        }

        public double Version {
            get { return mVersion; }
            set { mVersion = value; }
        }

        /// <summary>
        /// Not serialized. Open and a successful Save both reset it to false.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty {
            get { return mIsDirty; }
            set { mIsDirty = value; }
        }

        /// <summary>
        /// Hidden from property grids but still serialized. Open reads the stored value as the old
        /// folder for rebasing before it replaces it with the path actually opened.
        /// </summary>
        [Browsable(false)]
        public string Path {
            get { return mPath; }
            set { mPath = value; }
        }

        public string OutputPath {
            get { return mOutputPath; }
            set { mOutputPath = value; }
        }

        public string Footer {
            get { return mFooter; }
            set { mFooter = value; }
        }

        public string Author {
            get { return mAuthor; }
            set { mAuthor = value; }
        }

        /// <summary>
        /// Each attribute names one concrete Output type so the serializer can write and read it by
        /// its own element name. An Output subtype with no attribute here cannot be serialized.
        /// </summary>
        [XmlArrayItem(typeof(WebOutput))]
        [XmlArrayItem(typeof(RtfOutput))]
        [XmlArrayItem(typeof(PdfOutput))]
        [XmlArrayItem(typeof(HtmlOutput))]
        [XmlArrayItem(typeof(DocBookOutput))]
        [XmlArrayItem(typeof(XpsOutput))]
        [XmlArrayItem(typeof(Help1Output))]
        [Browsable(false)]
        public List<Output> Outputs {
            get { return mOutputs; }
            set { mOutputs = value; }
        }

        public List<string> ImageGroups {
            get {
                return mImageGroups;
            }
            set {
                mImageGroups = value;
            }
        }

        /// <summary>
        /// Returns null instead of throwing for any failure during parsing or deserialization, so
        /// callers must check for null. The reader is not closed here.
        /// </summary>
        public static Project Deserialize( TextReader reader, Type projectType, XmlAttributeOverrides overrides ) {
            if( reader == null ) throw new ArgumentNullException( "reader" );
            if( projectType == null ) throw new ArgumentNullException( "projectType" );

            try {
                XmlSerializer formatter = new XmlSerializer( projectType, overrides );
                // These handlers have empty bodies, so unknown elements and attributes and
                // unreferenced objects are skipped without any report.
                formatter.UnknownElement += new XmlElementEventHandler( formatter_UnknownElement );
                formatter.UnknownAttribute += new XmlAttributeEventHandler( formatter_UnknownAttribute );
                formatter.UnreferencedObject += new UnreferencedObjectEventHandler( formatter_UnreferencedObject );
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Documents that contain a DTD are rejected, which ends in the null return, and no
                // external resources are fetched because the resolver is null.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                Project project;
                // Disposing the XmlReader leaves the caller's TextReader open, because
                // XmlReader.Create does not close its input by default.
                using( XmlReader xmlReader = XmlReader.Create( reader, readerSettings ) ) {
                    project = ( Project )formatter.Deserialize( xmlReader );
                }
                return project;
            }
            catch( Exception ) {
                return null;
            }
        }

        private static void formatter_UnknownAttribute( object sender, XmlAttributeEventArgs e ) {
        }

        private static void formatter_UnknownElement( object sender, XmlElementEventArgs eventArgs ) {
        }

        private static void formatter_UnreferencedObject( object sender, UnreferencedObjectEventArgs eventArgs ) {
        }

        /// <summary>
        /// Accepts either a zip archive or a plain XML file at path, and returns null when
        /// deserialization fails. In an archive, the first entry is read as the project XML, which
        /// is the entry Save adds first.
        /// </summary>
        protected static Project Open( string path, Type projectType, XmlAttributeOverrides overrides ) {
            if( path == null ) throw new ArgumentNullException( "path" );
            if( projectType == null ) throw new ArgumentNullException( "projectType" );

            ZipFile projectZip = null;
            StreamReader reader = null;
            try {
                if( ZipFile.IsZipFile( path ) ) {
                    projectZip = new ZipFile( path );
                    reader = new StreamReader( projectZip[ 0 ].OpenReader() );
                }
                else {
                    reader = new StreamReader( path );
                }
                Project project = Deserialize( reader, projectType, overrides );
                reader.Close();

                if( project != null ) {
                    // Only project types whose class name starts with "Website" get this. Their
                    // image groups are reduced to the single "Imported Images" group, and their
                    // cache is built from a side path and the archive, which is null for a plain
                    // XML file.
                    if( projectType.Name.StartsWith( "Website" ) ) {
                        project.ImageGroups.Clear();
                        project.ImageGroups.Add( "Imported Images" );
                        project.ImageCache = new ImageCache( path + @".imagecache", projectZip );
                    }
                    // The new folder comes from the path being opened, and the old one comes from
                    // the Path saved inside the XML. If that stored Path is null, GetDirectoryName
                    // returns null and only the empty-output case applies.
                    string newFolderPath = System.IO.Path.GetDirectoryName( System.IO.Path.GetFullPath( path ) );
                    string oldFolderPath = System.IO.Path.GetDirectoryName( project.Path );
                    // Example: the file was saved as C:\Old\p.xml with OutputPath C:\Old\out and
                    // is now opened as D:\New\p.xml, so OutputPath becomes D:\New\out. A blank
                    // OutputPath becomes D:\New. The test is a plain case-sensitive prefix test,
                    // so C:\Old2\out also matches and becomes D:\New2\out.
                    if( project.OutputPath == null || project.OutputPath.Trim().Length == 0 ) {
                        project.OutputPath = newFolderPath;
                    }
                    else if( oldFolderPath != null && project.OutputPath.StartsWith( oldFolderPath ) ) {
                        project.OutputPath = newFolderPath + project.OutputPath.Substring( oldFolderPath.Length );
                    }
                    // Language is rebased the same way, but only when it is set and begins with
                    // the old folder.
                    if( project.Language != null && oldFolderPath != null && project.Language.StartsWith( oldFolderPath ) ) {
                        project.Language = newFolderPath + project.Language.Substring( oldFolderPath.Length );
                    }
                    // Path must be replaced only after rebasing, because both rebasing steps read
                    // the old value from project.Path.
                    project.Path = path;
                    project.IsDirty = false;
                    project.PrepareForUpgrade();
                }
                return project;
            }
            finally {
                // Runs on both the success path and the exception path. Closing a reader that is
                // already closed does nothing.
                if( reader != null ) reader.Close();
                if( projectZip != null ) projectZip.Dispose();
            }
        }

        /// <summary>
        /// Writes plain XML when the image cache is missing or empty, and a zip archive otherwise.
        /// Path and IsDirty change only when the whole save succeeds.
        /// </summary>
        public void Save( string path ) {
            if( path == null ) throw new ArgumentNullException( "path" );
            // Check if the output folder path assumed responsibility for the folder below the project (with a likely name following a project name).
            string newFolderPath = System.IO.Path.GetDirectoryName( path );
            // mPath is null for a project that was never opened or saved, so oldFolderPath is null
            // and only a blank output path is replaced.
            string oldFolderPath = System.IO.Path.GetDirectoryName( mPath );

            if( mOutputPath == null || mOutputPath.Trim().Length == 0 ) {
                mOutputPath = newFolderPath;
            }
            else if( oldFolderPath != null && mOutputPath.StartsWith( oldFolderPath ) ) {
                mOutputPath = newFolderPath + mOutputPath.Substring( oldFolderPath.Length );
            }

            string tempXmlPath = null;
            string tempManifestPath = null;
            string oldPath = null;
            XmlWriter writer = null;
            ZipFile projectZip = null;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineHandling = NewLineHandling.Entitize;
            try {
                // The existing file is renamed to a random name in the same folder so it can be
                // restored if writing fails. oldPath is assigned only after the move succeeds, so
                // a failed move never triggers a restore.
                if( File.Exists( path ) ) {
                    //Move the old file out of the way
                    string oldPath2 = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( path ), System.IO.Path.GetRandomFileName() );
                    File.Move( path, oldPath2 );
                    oldPath = oldPath2;
                }
                if( mImageCache == null || mImageCache.ImageCount == 0 ) {
                    writer = XmlWriter.Create( path, settings );
                    Serialize( writer );
                }
                else {
                    projectZip = new ZipFile();

                    // The entries are first written to temporary files. Each writer is closed
                    // before AddFile so the file is complete when projectZip.Save reads it. The
                    // temporary files are deleted in the finally block, after the archive is
                    // written.
                    tempXmlPath = System.IO.Path.GetTempFileName();
                    writer = XmlWriter.Create( tempXmlPath, settings );
                    Serialize( writer );
                    writer.Close();
                    projectZip.AddFile( tempXmlPath ).FileName = "project.xml";

                    Manifest manifest = new Manifest();
                    // The image cache is saved twice: once into the manifest that becomes
                    // manifest.xml, and once into the archive itself.
                    ImageCache.Save( manifest );
                    tempManifestPath = System.IO.Path.GetTempFileName();
                    writer = XmlWriter.Create( tempManifestPath, settings );
                    manifest.Serialize( writer );
                    writer.Close();
                    projectZip.AddFile( tempManifestPath ).FileName = "manifest.xml";

                    ImageCache.Save( projectZip );

                    projectZip.Save( path );

                    // When saving under a new name, the cache is closed and reopened against the
                    // archive just written, so it refers to the new file instead of the old one.
                    if( path != mPath ) {
                        if( ImageCache != null ) ImageCache.Close();
                        projectZip.Dispose();
                        projectZip = new ZipFile( path );
                        ImageCache = new ImageCache( path + ".imagecache", projectZip );
                    }
                }

                // Success: the backup is deleted and oldPath is cleared so the finally block does
                // not restore it.
                if( oldPath != null ) {
                    File.Delete( oldPath );
                    oldPath = null;
                }
                mPath = path;
                mIsDirty = false;
            }
            finally {
                if( projectZip != null ) {
                    projectZip.Dispose();
                }
                if( writer != null ) {
                    writer.Close();
                }
                if( tempXmlPath != null ) {
                    File.Delete( tempXmlPath );
                }
                if( tempManifestPath != null ) {
                    File.Delete( tempManifestPath );
                }
                // oldPath is still set only when an exception occurred after the original was
                // moved aside. The partial file is deleted and the original moved back, and IO or
                // access errors during this restore are ignored so the first exception still
                // propagates.
                if( oldPath != null ) {
                    // The save failed, put the original project back.
                    try {
                        File.Delete( path );
                        File.Move( oldPath, path );
                    }
                    catch( IOException ) {
                    }
                    catch( UnauthorizedAccessException ) {
                    }
                }
            }
        }

        public virtual void Load() {
        }
        /// <summary>
        /// Releases the image cache. The project itself stays usable as data.
        /// </summary>
        public virtual void Close() {
            if( ImageCache != null ) ImageCache.Close();
        }

        /// <summary>
        /// Publishes every output, because the output name is null, and ignores the result.
        /// </summary>
        public void Build( TechWriterLicense license, bool view ) {
            Build( license, null, view );
        }

        public abstract bool Build( TechWriterLicense license, string outputName, bool view );

        /// <summary>
        /// Builds a DocBook 5.0 article in a fresh temporary folder and publishes it through each
        /// output whose name matches outputName, ignoring case. With a name, it returns true after
        /// the first match and false if none match. With null, it publishes every output and
        /// returns false.
        /// </summary>
        public bool Build( TechWriterLicense license, string outputName, bool view, Content content, string projectType ) {
            if( license == null ) throw new ArgumentNullException( "license" );
            string tempFolderPath = null;
            XmlTextWriter textWriter = null;
            try {
                // The project's title annotation is looked up under "Sources", and the
                // ReferenceTitle text formatted with Name is the fallback. The same object is then
                // switched to the Description type so it can serve as the key for the summary
                // description lookup.
                Annotation titleAnnotation = new Annotation( "Sources", string.Empty, AnnotationType.Title );
                Dictionary<string, Annotation> annotations = Annotation.ListToDictionary( Annotations );
                string referenceText = Annotation.GetText( annotations, titleAnnotation, string.Format( content.TextMap[ "ReferenceTitle" ], Name ) );
                titleAnnotation.AnnotationType = AnnotationType.Description;
                //Create the temp folder
                tempFolderPath = System.IO.Path.GetTempFileName();
                File.Delete( tempFolderPath );
                Directory.CreateDirectory( tempFolderPath );
                //Need to place images in same folder where image names are referenced
                string imageFolder = tempFolderPath + @"\images";
                Directory.CreateDirectory( imageFolder );
                content.ImageFolder = imageFolder;
                // Trial and beta licenses also get the watermark image in the images folder.
                if( license.LicenseType == LicenseType.Trial || license.LicenseType == LicenseType.Beta ) {
                    Output.CopyResource( "watermark.png", imageFolder );
                }
                //Unconditionally copy the key images
                Output.CopyResource( "PrimaryKeyPrint.gif", imageFolder );
                Output.CopyResource( "PrimaryKeyScreen.gif", imageFolder );
                Output.CopyResource( "AllPrint.gif", imageFolder );
                Output.CopyResource( "ChoicePrint.gif", imageFolder );
                Output.CopyResource( "SequencePrint.gif", imageFolder );
                Output.CopyResource( "AllScreen.gif", imageFolder );
                Output.CopyResource( "ChoiceScreen.gif", imageFolder );
                Output.CopyResource( "SequenceScreen.gif", imageFolder );

                // The finally block deletes the whole temporary folder, so each output must finish
                // with output.xml and the images inside Publish.
                textWriter = new XmlTextWriter( tempFolderPath + @"\output.xml", Encoding.UTF8 );
                textWriter.WriteStartElement( "article" );
                textWriter.WriteAttributeString( "xmlns", "http://docbook.org/ns/docbook" );
                textWriter.WriteAttributeString( "version", "5.0" );
                textWriter.WriteElementString( "title", referenceText );
                textWriter.WriteElementString( "titleabbrev", Footer );
                textWriter.WriteStartElement( "info" );
                textWriter.WriteStartElement( "editor" );
                textWriter.WriteElementString( "personname", "" );
                textWriter.WriteElementString( "email", "" );
                textWriter.WriteEndElement();
                textWriter.WriteStartElement( "keywordset" );
                textWriter.WriteElementString( "keyword", referenceText );
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                // The summary section holds an optional description subsection and a table listing
                // every source. It is skipped entirely when OmitDocumentSummary is set.
                if( !OmitDocumentSummary ) {
                    //Document Summary

                    DocBookFragment description = Annotation.GetXml( annotations, titleAnnotation, Description );
                    textWriter.WriteElementString( "title", referenceText );
                    if( description != null ) {
                        textWriter.WriteStartElement( "section" );//<!-- section 0 -->
                        textWriter.WriteAttributeString( "role", "inline" );
                        textWriter.WriteElementString( "title", content.TextMap[ projectType + "sTopicDescription" ] );
                        content.WriteDescription( textWriter, description );
                        textWriter.WriteEndElement();
                    }

                    //File Listing
                    textWriter.WriteStartElement( "section" );//<!-- section 0 -->
                    textWriter.WriteAttributeString( "role", "inline" );
                    textWriter.WriteElementString( "title", content.TextMap[ projectType + "sTopicTitle" ] );
                    textWriter.WriteStartElement( "informaltable" );//<!-- Sources -->
                    textWriter.WriteAttributeString( "class", "reference" );
                    //layout
                    if( IncludeSourceComments ) {
                        Content.WriteColumnWidthElement( textWriter, "25%" );
                        Content.WriteColumnWidthElement( textWriter, "75%" );
                    }
                    else {
                        Content.WriteColumnWidthElement( textWriter, "100%" );
                    }
                    //headings
                    textWriter.WriteStartElement( "thead" );
                    textWriter.WriteStartElement( "tr" );
                    Content.WriteColumnHeadingElement( textWriter, content.TextMap[ projectType + "NameHeading" ] );
                    if( IncludeSourceComments ) {
                        Content.WriteColumnHeadingElement( textWriter, content.TextMap[ projectType + "DescriptionHeading" ] );
                    }
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    //rows
                    textWriter.WriteStartElement( "tbody" );
                    // Each row links the source name to the id that content generates for it in
                    // the "Sources" scope. The description comes from the source after its own
                    // annotations are applied.
                    foreach( Source source in Sources ) {
                        Dictionary<string, Annotation> annotations2 = Annotation.ListToDictionary( source.Annotations );
                        IDescribable descr = source.ApplyAnnotations( source, "Sources", annotations2, source.Title );
                        textWriter.WriteStartElement( "tr" );

                        Content.WriteLinkCell( textWriter, source.Name, content.GenerateIdRef( source.Name, "Sources" ) );
                        if( IncludeSourceComments ) {
                            content.WriteDescriptionCell( textWriter, descr.Description );
                        }
                        textWriter.WriteEndElement();
                    }
                    // These close tbody, informaltable and the summary section, in that order.
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement(); //<!-- end section 0 -->
                }
                // All sources are written into the same article. Title, Name and Source are set on
                // content for each source before Map, and Map receives the full source list each
                // time.
                foreach( Source source in Sources ) {
                    content.Title = string.Format( content.TextMap[ "ReferenceTitle" ], source.Name );
                    content.Name = source.Name;
                    content.Source = source.Name;
                    content.Map( Sources, textWriter );
                }
                // This runs once, after every source is written and before the article element is
                // closed.
                content.VerifyReferences();
                textWriter.WriteEndElement();
                textWriter.Close();

                for( int x = 0; x < Outputs.Count; x++ ) {
                    Output output = Outputs[ x ];
                    if( outputName == null || output.Name.Equals( outputName, StringComparison.OrdinalIgnoreCase ) ) {
                        output.OutputFolder = OutputPath;
                        output.Publish( license, this, tempFolderPath + @"\output.xml", content.TextMap, tempFolderPath + @"\images" );
                        if( view ) {
                            output.LaunchViewer();
                        }
                        if( outputName != null ) return true;
                    }
                }
                return false;
            }
            finally {
                // The writer is closed before the folder is deleted, because a file that is still
                // open would block the deletion.
                if( textWriter != null ) {
                    textWriter.Close();
                }
                if( tempFolderPath != null ) {
                    Directory.Delete( tempFolderPath, true );
                }
            }
        }

        /// <summary>
        /// Open calls this after Path and the output paths are set. It passes the project to each
        /// source in turn.
        /// </summary>
        public virtual void PrepareForUpgrade() {
            foreach( Source source in Sources ) {
                source.PrepareForUpgrade( this );
            }
        }

        /// <summary>
        /// Image groups and reference values are treated as "prefix.SourceName", split at the first
        /// dot. For example, a group "Img.OldSrc" becomes "Img.NewSrc" when oldName is OldSrc. A
        /// group "a.b.c" compares "b.c" as a whole. Project-level and source-level annotations are
        /// both updated.
        /// </summary>
        public void RenameSource( string oldName, string newName ) {
            string[] imageKeys = ImageCache.GetAllImageKeys();
            foreach( string imageKey in imageKeys ) {
                ImageFile imageFile = ImageCache.GetImageFile( imageKey );
                int dotIndex = imageFile.Group.IndexOf( '.' );
                if( dotIndex != -1 && imageFile.Group.Substring( dotIndex + 1 ) == oldName ) {
                    string newGroup = imageFile.Group.Substring( 0, dotIndex + 1 ) + newName;
                    ImageCache.RenameImage( imageKey, imageFile.Name, newGroup );
                }
            }
            foreach( Annotation projectAnnotation in Annotations ) {
                RenameAnnotationReferences( projectAnnotation, oldName, newName );
            }
            foreach( Source source in Sources ) {
                foreach( Annotation sourceAnnotation in source.Annotations ) {
                    RenameAnnotationReferences( sourceAnnotation, oldName, newName );
                }
            }
        }

        private void RenameAnnotationReferences( Annotation annotation, string oldName, string newName ) {
            // Names are encoded before comparing because the annotation XML stores source names in
            // that encoded form, and they are matched that way below.
            oldName = Source.EncodeSourceName( oldName );
            newName = Source.EncodeSourceName( newName );
            if( annotation.Xml != null ) {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                // The fragment is wrapped in a single root element so that several top-level nodes
                // can load, and whitespace is preserved so the rewritten XML keeps its layout.
                doc.LoadXml( "<xml>" + annotation.Xml + "</xml>" );
                // local-name() matches imagedata and link whatever their namespace, so
                // DocBook-namespaced elements are found too.
                XmlNodeList nodes = doc.SelectNodes( "//*[local-name() = 'imagedata']" );
                foreach( XmlNode xmlNode in nodes ) {
                    XmlNode attribute = xmlNode.Attributes.GetNamedItem( "fileref" );
                    string val = attribute.Value;
                    int dotIndex = val.IndexOf( '.' );
                    if( dotIndex != -1 && val.Substring( dotIndex + 1 ) == oldName ) {
                        attribute.Value = val.Substring( 0, dotIndex + 1 ) + newName;
                    }
                }
                nodes = doc.SelectNodes( "//*[local-name() = 'link']" );
                foreach( XmlNode xmlNode in nodes ) {
                    XmlNode attribute = xmlNode.Attributes.GetNamedItem( "linkend" );
                    // A link without linkend has nothing to rename and is skipped.
                    if( attribute == null ) continue;
                    string val = attribute.Value;
                    int dotIndex = val.IndexOf( '.' );
                    if( dotIndex != -1 && val.Substring( dotIndex + 1 ) == oldName ) {
                        attribute.Value = val.Substring( 0, dotIndex + 1 ) + newName;
                    }
                }
                // The fragment is rebuilt from the element children of the wrapper, so the wrapper
                // itself is not stored.
                annotation.Xml = new DocBookFragment( doc.SelectNodes( "/xml/*" ) );
            }
        }

        public abstract IDescribable Clone();

        public abstract SortedDictionary<string, string> GetLanguageText( string customFile );
        public abstract void Upgrade();

        /// <summary>
        /// Save calls this both for a plain XML file and for the project.xml entry of an archive.
        /// </summary>
        public abstract void Serialize( XmlWriter writer );

        private string mFooter;
        private string mAuthor;
        /// <summary>
        /// The file last opened or saved. Open and Save read its folder as the old base when
        /// rebasing paths.
        /// </summary>
        private string mPath;
        /// <summary>
        /// Blank values are replaced with the project's folder on Open and Save.
        /// </summary>
        private string mOutputPath;

        private double mVersion;
        private bool mIsDirty;
        //Outputs
        private List<Output> mOutputs;

        private ImageCache mImageCache;

        private bool mUseAdvancedFilters;
        private bool mOmitDocumentSummary;
        private bool mMarkMissingDescriptions;

        private List<Annotation> mAnnotations;

        private string mLanguage;

        /// <summary>
        /// Open replaces this list with a single group for Website projects.
        /// </summary>
        private List<string> mImageGroups;
    }
}
