/*
 * Builds an XPS package in memory. Pages, embedded fonts and images, link targets, bookmarks and
 * document properties are collected first, and Generate then writes them all as package parts with
 * their relationships. GetFont, GetImage and GetTarget hand out numbered resources and return the
 * existing one for an equal key, with their counters kept in _indexes. Generate writes every part
 * through a Packager over a MemoryStream, seals it, copies the bytes to the caller's stream and
 * then releases all collected data, so each Document produces one package.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Obmevel.XPS
{
    internal class Document
    {
        /// <summary>
        /// Counters for fonts, images and targets, in that order. Fonts and images also receive the
        /// sum of the first two as a running number shared between them.
        /// </summary>
        private int[] _indexes;
        private List<Font> _fonts;
        private List<Image> _images;
        /// <summary>
        /// Maps each graphics font or image to the resource already made for it, so each one is
        /// embedded only once.
        /// </summary>
        private Dictionary<Obmevel.Graphics.Font, Font> _fontHash;
        private Dictionary<Obmevel.Graphics.Image, Image> _imageHash;
        /// <summary>
        /// Key and value are the same Target, so an equal target can be found and its stored
        /// instance returned.
        /// </summary>
        private Dictionary<Target, Target> _targetHash;
        private Info _info;
        private PageCollection _pages;
        /// <summary>
        /// Root of the outline tree; its Content holds the top-level bookmarks.
        /// </summary>
        private Bookmark _bookmarks;
        private Boolean _partial;

        public Document()
        {
            _indexes = new int[3];
            _fonts = new List<Font>(25);
            _images = new List<Image>(25);
            _fontHash = new Dictionary<Obmevel.Graphics.Font, Font>(100);
            _imageHash = new Dictionary<Obmevel.Graphics.Image, Image>(100);
            _targetHash = new Dictionary<Target, Target>(100);
            _info = new Info();
            _pages = new PageCollection();
            _bookmarks = new Bookmark(this);
        }

        public Info Info
        {
            get { return _info; }
        }

        public PageCollection Pages
        {
            get { return _pages; }
        }

        public Boolean Partial
        {
            get { return _partial; }
            set { _partial = value; }
        }

        public Page AddPage()
        {
            // Default page size of 612 by 792, in the same units the other overload takes.
            return AddPage(612.0F, 792.0F);
        }

        public Page AddPage(float width, float height)
        {
            // The page keeps a reference to this document. It is numbered by its place in Pages
            // when the package is written.
            Page page = new Page(this, width, height);

            _pages.Add(page);

            return page;
        }

        public Bookmark AddBookmark(int pageIndex, float x, float y, String title)
        {
            // Delegates to the root bookmark with the page index, position and title.
            Bookmark bookmark = _bookmarks.AddBookmark(pageIndex, x, y, title);

            return bookmark;
        }

        /// <summary>
        /// Returns the cached resource font for this graphics font, or makes a new one. If the new
        /// font's Name matches an existing resource font, that existing font is returned instead
        /// and the counter increment is undone. Example: after 2 fonts and 1 image, a new font gets
        /// index 3 and running number 4.
        /// </summary>
        public Font GetFont(Obmevel.Graphics.Font font)
        {
            if (_fontHash.ContainsKey(font))
                return _fontHash[font];

            Int32 index = ++_indexes[0];

            Font resourceFont = new Font(index, _indexes[0] + _indexes[1], font.Stream);

            String resourceFontName = resourceFont.Name;
            foreach (Font rf in _fonts)
            {
                if (resourceFontName == rf.Name)
                {
                    // The duplicate is not put into _fontHash, so a later call with this graphics
                    // font builds a new font and compares names again.
                    _indexes[0]--;
                    return rf;
                }
            }

            _fonts.Add(resourceFont);
            _fontHash.Add(font, resourceFont);

            return resourceFont;
        }

        /// <summary>
        /// Images are keyed only by the graphics image, with no name check as in GetFont. Example:
        /// after 3 fonts and 1 image, the next image gets index 2 and running number 5.
        /// </summary>
        public Image GetImage(Obmevel.Graphics.Image image)
        {
            if (_imageHash.ContainsKey(image))
                return _imageHash[image];

            Int32 index = ++_indexes[1];

            Image resourceImage = new Image(index, _indexes[0] + _indexes[1], image);

            _images.Add(resourceImage);
            _imageHash.Add(image, resourceImage);

            return resourceImage;
        }

        public Target GetTarget(Page page, float x, float y)
        {
            // The index is taken before the lookup; if the dictionary already holds an equal
            // target, the increment is rolled back so indexes stay consecutive.
            Int32 index = ++_indexes[2];

            Target target = new Target(index, page, x, y);

            if (_targetHash.ContainsKey(target))
            {
                _indexes[2]--;

                return _targetHash[target];
            }

            _targetHash.Add(target, target);

            return target;
        }

        /// <summary>
        /// Returns the stream positioned at its end after writing, so a reader must reset Position
        /// first.
        /// </summary>
        public MemoryStream Generate()
        {
            MemoryStream stream = new MemoryStream();

            Generate(stream);

            return stream;
        }

        public void Generate(String fileName)
        {
            // FileMode.Create overwrites an existing file, and the finally block closes it even
            // when generation throws.
            FileStream stream = new FileStream(fileName, FileMode.Create);

            try
            {
                Generate(stream);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Writes the whole package to stream once. Afterwards the collected data is released, so a
        /// second call on the same Document fails.
        /// </summary>
        public void Generate(Stream stream)
        {
            MemoryStream memStream = new MemoryStream();
            Packager packager = new Packager(memStream);

            // Part order: package relations and properties first, then the font and image parts,
            // content types, the sequence, the document and its relations, the optional structure,
            // and finally each page's relations and content.
            packager.AddItem("_rels/.rels", GetPackageRelations());
            packager.AddItem("docProps/core.xml", GetCoreProperties());
            packager.AddItem("docProps/CustomProperties.xml", GetCustomProperties());

            foreach (Font font in _fonts)
                packager.AddItem(font.ResourceName(false), font.GetData());

            foreach (Image image in _images)
                packager.AddItem(image.ResourceName(false), image.GetData());

            packager.AddItem("[Content_Types].xml", GetContentTypes());
            packager.AddItem("FixedDocumentSequence.fdseq", GetFixedDocumentSequence());
            packager.AddItem("Documents/1/_rels/FixedDocument.fdoc.rels", GetDocumentRelations());
            packager.AddItem("Documents/1/FixedDocument.fdoc", GetFixedDocument());

            // The structure part is added under the same condition that GetDocumentRelations uses
            // to reference it.
            if (_bookmarks.Content.Count > 0)
                packager.AddItem("Documents/1/Structure/DocumentStructure.struct", GetDocumentStructure());

            int num = 1;

            // Pages are numbered from 1 in list order, and these part names must match the Source
            // values that GetFixedDocument writes.
            foreach (Page page in _pages)
            {
                // The relations are built from the page's fonts and images before FixContent and
                // Cleanup run.
                packager.AddItem("Documents/1/Pages/_rels/" + num + ".fpage.rels", GetPageRelations(page, num));

                // The content is finalized by FixContent before its stream is packaged, and
                // Cleanup follows once the stream has been added.
                page.FixContent();

                packager.AddItem("Documents/1/Pages/" + num + ".fpage", page.Stream);

                page.Cleanup();

                num++;
            }

            // Sealing finishes the package in memory before its bytes are copied out in a single
            // write.
            packager.Seal();

            stream.Write(memStream.ToArray(), 0, (int)memStream.Length);

            // Releasing these leaves nothing to write from, so each Document produces one package.
            _fonts = null;
            _images = null;
            _fontHash = null;
            _imageHash = null;
            _targetHash = null;
            _info = null;
            _pages = null;
            _bookmarks = null;
        }

        /// <summary>
        /// Root relationships point to the fixed document sequence and the core properties part.
        /// </summary>
        private MemoryStream GetPackageRelations()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartDocument();
            writer.StartElement("Relationships");
            writer.SetAttribute("xmlns", "http://schemas.openxmlformats.org/package/2006/relationships");

            writer.StartElement("Relationship");
            writer.SetAttribute("Id", "rId1");
            writer.SetAttribute("Type", "http://schemas.microsoft.com/xps/2005/06/fixedrepresentation");
            writer.SetAttribute("Target", "FixedDocumentSequence.fdseq");
            writer.EndElement();
            
            writer.StartElement("Relationship");
            writer.SetAttribute("Id", "rId2");
            writer.SetAttribute("Type", "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties");
            writer.SetAttribute("Target", "docProps/core.xml");
            writer.EndElement();

            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Each optional property is written only when it is non-empty. Created is always written,
        /// and Modified only when it compares later than Created.
        /// </summary>
        private MemoryStream GetCoreProperties()
        {
            Writer writer = new Writer(new MemoryStream());
            
            writer.StartDocument();
            writer.StartElement("cp:coreProperties");

            writer.SetAttribute("xmlns:cp", "http://schemas.openxmlformats.org/package/2006/metadata/core-properties");
            writer.SetAttribute("xmlns:dc", "http://purl.org/dc/elements/1.1/");
            writer.SetAttribute("xmlns:dcterms", "http://purl.org/dc/terms/");
            writer.SetAttribute("xmlns:dcmitype", "http://purl.org/dc/dcmitype/");
            writer.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

            if (!String.IsNullOrEmpty(_info.Category))
            {
                writer.StartElement("cp:category");
                writer.WriteContent(_info.Category);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Creator))
            {
                writer.StartElement("dc:creator");
                writer.WriteContent(_info.Creator);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Title))
            {
                writer.StartElement("dc:title");
                writer.WriteContent(_info.Title);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Subject))
            {
                writer.StartElement("dc:subject");
                writer.WriteContent(_info.Subject);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Description))
            {
                writer.StartElement("dc:description");
                writer.WriteContent(_info.Description);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Keywords))
            {
                writer.StartElement("cp:keywords");
                writer.WriteContent(_info.Keywords);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Language))
            {
                writer.StartElement("dc:language");
                writer.WriteContent(_info.Language);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Status))
            {
                writer.StartElement("cp:contentStatus");
                writer.WriteContent(_info.Status);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Content))
            {
                writer.StartElement("cp:contentType");
                writer.WriteContent(_info.Content);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Version))
            {
                writer.StartElement("cp:version");
                writer.WriteContent(_info.Version);
                writer.EndElement();
            }

            if (!String.IsNullOrEmpty(_info.Identifier))
            {
                writer.StartElement("dc:identifier");
                writer.WriteContent(_info.Identifier);
                writer.EndElement();
            }

            writer.StartElement("dcterms:created");
            writer.SetAttribute("xsi:type", "dcterms:W3CDTF");
            writer.WriteContent(_info.Created);
            writer.EndElement();

            if (_info.Modified.CompareTo(_info.Created) > 0)
            {
                writer.StartElement("dcterms:modified");
                writer.SetAttribute("xsi:type", "dcterms:W3CDTF");
                writer.WriteContent(_info.Modified);
                writer.EndElement();
            }

            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }
        
        /// <summary>
        /// Starts with a comment instead of an XML declaration, then writes one Property element
        /// for each name-value pair in Info.Properties.
        /// </summary>
        private MemoryStream GetCustomProperties()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.WriteComment(" Created with Obmevel Report Writer 9.6.359 ");
            
            writer.StartElement("CustomProperties");

            foreach (KeyValuePair<String, String> pair in _info.Properties)
            {
                writer.StartElement("Property");
                writer.SetAttribute("Name", pair.Key);
                writer.SetAttribute("Value", pair.Value);
                writer.EndElement();
            }

            writer.EndElement();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Default entries map each file extension used by the parts this class writes to a content
        /// type. core.xml gets an Override because its .xml extension would otherwise map to
        /// application/xml.
        /// </summary>
        private MemoryStream GetContentTypes()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartDocument();
            writer.StartElement("Types");
            writer.SetAttribute("xmlns", "http://schemas.openxmlformats.org/package/2006/content-types");

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "xml");
            writer.SetAttribute("ContentType", "application/xml");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "rels");
            writer.SetAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "fdseq");
            writer.SetAttribute("ContentType", "application/vnd.ms-package.xps-fixeddocumentsequence+xml");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "fdoc");
            writer.SetAttribute("ContentType", "application/vnd.ms-package.xps-fixeddocument+xml");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "fpage");
            writer.SetAttribute("ContentType", "application/vnd.ms-package.xps-fixedpage+xml");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "png");
            writer.SetAttribute("ContentType", "image/png");
            writer.EndElement();
            
            writer.StartElement("Default");
            writer.SetAttribute("Extension", "jpg");
            writer.SetAttribute("ContentType", "image/jpeg");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "ttf");
            writer.SetAttribute("ContentType", "application/vnd.ms-opentype");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "odttf");
            writer.SetAttribute("ContentType", "application/vnd.ms-package.obfuscated-opentype");
            writer.EndElement();

            writer.StartElement("Default");
            writer.SetAttribute("Extension", "struct");
            writer.SetAttribute("ContentType", "application/vnd.ms-package.xps-documentstructure+xml");
            writer.EndElement();

            writer.StartElement("Override");
            writer.SetAttribute("PartName", "/docProps/core.xml");
            writer.SetAttribute("ContentType", "application/vnd.openxmlformats-package.core-properties+xml");
            writer.EndElement();

            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// One document reference, matching the single document that Generate writes under
        /// Documents/1.
        /// </summary>
        private MemoryStream GetFixedDocumentSequence()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartElement("FixedDocumentSequence");
            writer.SetAttribute("xmlns", "http://schemas.microsoft.com/xps/2005/06");

            writer.StartElement("DocumentReference");
            writer.SetAttribute("Source", "/Documents/1/FixedDocument.fdoc");
            writer.EndElement();

            writer.EndElement();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Lists the structure part only when bookmarks exist, matching the condition in Generate;
        /// otherwise the Relationships element is left empty.
        /// </summary>
        private MemoryStream GetDocumentRelations()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartDocument();
            writer.StartElement("Relationships");
            writer.SetAttribute("xmlns", "http://schemas.openxmlformats.org/package/2006/relationships");

            if (_bookmarks.Content.Count > 0)
            {
                writer.StartElement("Relationship");
                writer.SetAttribute("Id", "rId1");
                writer.SetAttribute("Type", "http://schemas.microsoft.com/xps/2005/06/documentstructure");
                writer.SetAttribute("Target", "Structure/DocumentStructure.struct");
                writer.EndElement();
            }

            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Writes one PageContent per page, numbered from 1 as in Generate. Pages that have targets
        /// list their names so that outline entries can point at them.
        /// </summary>
        private MemoryStream GetFixedDocument()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartElement("FixedDocument");
            writer.SetAttribute("xmlns", "http://schemas.microsoft.com/xps/2005/06");

            int count = 1;
            foreach (Page page in _pages)
            {
                writer.StartElement("PageContent");
                writer.SetAttribute("Source", "Pages/" + count + ".fpage");

                if (page.Targets.Count > 0)
                {
                    writer.StartElement("PageContent.LinkTargets");

                    foreach (Target target in page.Targets)
                    {
                        writer.StartElement("LinkTarget");
                        writer.SetAttribute("Name", target.ResourceName());
                        writer.EndElement();
                    }

                    writer.EndElement();
                }

                writer.EndElement();

                count++;
            }

            writer.EndElement();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Outline with a fixed language tag; WriteBookmarks writes the bookmarks into it as a flat
        /// list with levels.
        /// </summary>
        private MemoryStream GetDocumentStructure()
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartDocument();
            writer.StartElement("DocumentStructure");
            writer.SetAttribute("xmlns", "http://schemas.microsoft.com/xps/2005/06/documentstructure");

            writer.StartElement("DocumentStructure.Outline");

            writer.StartElement("DocumentOutline");
            writer.SetAttribute("xml:lang", "en-US");

            WriteBookmarks(writer, _bookmarks.Content, 1);

            writer.EndElement();

            writer.EndElement();
            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }

        /// <summary>
        /// Depth first: each bookmark is followed by its children at level + 1, written as sibling
        /// entries rather than nested elements. Example: A containing B, followed by C, writes A at
        /// level 1, B at level 2 and C at level 1.
        /// </summary>
        private void WriteBookmarks(Writer writer, BookmarkCollection bookmarks, int level)
        {
            foreach (Bookmark bookmark in bookmarks)
            {
                writer.StartElement("OutlineEntry");
                writer.SetAttribute("OutlineLevel", level);
                writer.SetAttribute("Description", bookmark.Title);
                // The target is addressed as a fragment of the fixed document, using the same
                // ResourceName that GetFixedDocument lists as a link target.
                writer.SetAttribute("OutlineTarget", "../FixedDocument.fdoc#" + bookmark.Target.ResourceName());
                writer.EndElement();

                if (bookmark.Content.Count > 0)
                    WriteBookmarks(writer, bookmark.Content, level + 1);
            }
        }

        /// <summary>
        /// Writes one required-resource relationship per font and per image used on the page.
        /// ResourceName(true) gives the form used as a relationship target, whereas Generate names
        /// the parts with ResourceName(false).
        /// </summary>
        private MemoryStream GetPageRelations(Page page, int pageNo)
        {
            Writer writer = new Writer(new MemoryStream());

            writer.StartDocument();
            writer.StartElement("Relationships");
            writer.SetAttribute("xmlns", "http://schemas.openxmlformats.org/package/2006/relationships");

            foreach (Font font in page.Fonts)
            {
                writer.StartElement("Relationship");
                writer.SetAttribute("Id", font.RelationId());
                writer.SetAttribute("Type", "http://schemas.microsoft.com/xps/2005/06/required-resource");
                writer.SetAttribute("Target", font.ResourceName(true));
                writer.EndElement();
            }

            foreach (Image image in page.Images)
            {
                writer.StartElement("Relationship");
                writer.SetAttribute("Id", image.RelationId());
                writer.SetAttribute("Type", "http://schemas.microsoft.com/xps/2005/06/required-resource");
                writer.SetAttribute("Target", image.ResourceName(true));
                writer.EndElement();
            }

            writer.EndElement();
            writer.EndDocument();
            writer.Flush();

            return writer.Stream;
        }
    }
}
