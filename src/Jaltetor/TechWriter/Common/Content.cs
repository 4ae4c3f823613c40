/*
 * Writes the DocBook body of a reference from the project's sources. Subclasses map one source at a
 * time and decide the xml:id of each topic; this base keeps the ids written and the ids linked to,
 * writes annotation content (turning HyperlinkDialog topic links into those ids and copying the
 * images it shows into ImageFolder), and reads the language text that headings and titles come from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Jaltetor.TechWriter.Common {
    public abstract class Content {

        private ISettings mSettings;
        private string mName;
        private string mTitle;
        private string mSource;
        private SortedDictionary<string, string> mTextMap;
        private string mImageFolder;
        private bool mAutonumberTopics;
        private Dictionary<string, string> mIds = new Dictionary<string, string>();
        private Dictionary<string, string> mIdRefs = new Dictionary<string, string>();

        //--------------------------------------------------------------------
        //  Properties

        //  The project being documented.
        public ISettings Settings {
            get { return mSettings; }
            set { mSettings = value; }
        }

        public string Name {
            get { return mName; }
            set { mName = value; }
        }

        public string Title {
            get { return mTitle; }
            set { mTitle = value; }
        }

        //  The name of the source mapped next.
        public virtual string Source {
            get { return mSource; }
            set { mSource = value; }
        }

        //  Headings and titles keyed by text id.
        public virtual SortedDictionary<string, string> TextMap {
            get { return mTextMap; }
            set { mTextMap = value; }
        }

        //  The folder the images of the output are written to.
        public string ImageFolder {
            get { return mImageFolder; }
            set { mImageFolder = value; }
        }

        public bool AutonumberTopics {
            get { return mAutonumberTopics; }
            set { mAutonumberTopics = value; }
        }

        //--------------------------------------------------------------------
        //  Mapping

        //  Writes the topics of the source named by the Source property.
        public abstract void Map(List<Source> sources, XmlWriter writer);

        //  The xml:id of an item's topic.
        public abstract string GenerateItemId(string itemName, string itemType);

        //  Gives the xml:id of a topic that is being written.
        public string GenerateId(string name, string type) {
            string id = GenerateItemId(name, type);
            mIds[id] = id;
            return id;
        }

        //  Gives the xml:id of a topic that is linked to.
        public string GenerateIdRef(string name, string type) {
            string id = GenerateItemId(name, type);
            mIdRefs[id] = id;
            return id;
        }

        //  Reports the links whose topic was not written.
        public void VerifyReferences() {
            foreach (string idref in mIdRefs.Keys) {
                if (!mIds.ContainsKey(idref)) {
                    Trace.WriteLine("Link to a topic that is not in the output: " + idref);
                }
            }
        }

        //--------------------------------------------------------------------
        //  Writing

        //  Writes annotation content into the topic being written.
        public void WriteDescription(XmlWriter writer, DocBookFragment description) {
            if (description == null) {
                return;
            }
            foreach (XmlNode node in description.Nodes) {
                WriteNode(writer, node);
            }
        }

        private void WriteNode(XmlWriter writer, XmlNode node) {
            switch (node.NodeType) {
                case XmlNodeType.Element:
                    //  The content takes the DocBook namespace of the article it is written into.
                    if (node.NamespaceURI.Length == 0 || node.NamespaceURI == DocBookFragment.DocBookNamespace) {
                        writer.WriteStartElement(node.LocalName);
                    } else {
                        writer.WriteStartElement(node.Prefix, node.LocalName, node.NamespaceURI);
                    }
                    foreach (XmlAttribute attribute in node.Attributes) {
                        if (attribute.Name == "xmlns" || attribute.Prefix == "xmlns") {
                            continue;
                        }
                        string value = attribute.Value;
                        if (node.LocalName == "link" && (attribute.LocalName == "linkend" || attribute.LocalName == "href")) {
                            //  A topic link, made with linkend or an xlink href, becomes a linkend to the topic's id.
                            string id = ResolveLink(value);
                            if (id != null) {
                                writer.WriteAttributeString("linkend", id);
                                continue;
                            }
                        } else if (node.LocalName == "imagedata" && attribute.LocalName == "fileref") {
                            CopyImage(value);
                        }
                        if (attribute.NamespaceURI.Length == 0) {
                            writer.WriteAttributeString(attribute.LocalName, value);
                        } else {
                            writer.WriteAttributeString(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI, value);
                        }
                    }
                    foreach (XmlNode child in node.ChildNodes) {
                        WriteNode(writer, child);
                    }
                    writer.WriteEndElement();
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    writer.WriteString(node.Value);
                    break;
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(node.Value);
                    break;
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(node.Name, node.Value);
                    break;
                case XmlNodeType.EntityReference:
                    writer.WriteString(node.InnerText);
                    break;
            }
        }

        //  The xml:id of the topic a HyperlinkDialog topic reference (Sources.Site, Pages.Site or
        //  Pages.Site#page, spaces written as '+') names; null for a web address.
        private string ResolveLink(string target) {
            if (target.StartsWith("http:") || target.StartsWith("https:")) {
                return null;
            }
            int dot = target.IndexOf('.');
            if (dot <= 0) {
                return null;
            }
            string type = target.Substring(0, dot).Replace('+', ' ');
            string name = target.Substring(dot + 1);
            int hash = name.IndexOf('#');
            if (hash != -1) {
                name = name.Substring(0, hash) + "-" + name.Substring(hash + 1);
            }
            name = name.Replace('+', ' ');
            try {
                return GenerateIdRef(name, type);
            } catch (InvalidOperationException) {
                //  Not a topic type of this content: an address typed without its scheme.
                return null;
            }
        }

        //  Copies an image of the project's image cache, named by its file name, into the image folder.
        private void CopyImage(string fileref) {
            if (mSettings == null || mSettings.ImageCache == null || mImageFolder == null) {
                return;
            }
            foreach (string key in mSettings.ImageCache.GetAllImageKeys()) {
                if (mSettings.ImageCache.GetImageFile(key).Id == fileref) {
                    string path = Path.Combine(mImageFolder, fileref);
                    if (!File.Exists(path)) {
                        File.Copy(mSettings.ImageCache.GetImagePath(key), path);
                    }
                    return;
                }
            }
        }

        public void WriteDescriptionCell(XmlWriter writer, DocBookFragment description) {
            writer.WriteStartElement("td");
            WriteDescription(writer, description);
            writer.WriteEndElement();
        }

        public void WriteErrorCell(XmlWriter writer, string text) {
            writer.WriteStartElement("td");
            writer.WriteElementString("errortext", text);
            writer.WriteEndElement();
        }

        public void WriteLinkElement(XmlWriter writer, string text, string idref) {
            writer.WriteStartElement("link");
            writer.WriteAttributeString("linkend", idref);
            writer.WriteString(text);
            writer.WriteEndElement();
        }

        //  A link as a member of a simplelist.
        public void WriteLinkMember(XmlWriter writer, string text, string idref) {
            writer.WriteStartElement("member");
            WriteLinkElement(writer, text, idref);
            writer.WriteEndElement();
        }

        public static void WriteColumnWidthElement(XmlWriter writer, string width) {
            writer.WriteStartElement("col");
            writer.WriteAttributeString("width", width);
            writer.WriteEndElement();
        }

        public static void WriteColumnHeadingElement(XmlWriter writer, string text) {
            writer.WriteElementString("th", text);
        }

        public static void WriteLinkCell(XmlWriter writer, string text, string idref) {
            writer.WriteStartElement("td");
            writer.WriteStartElement("link");
            writer.WriteAttributeString("linkend", idref);
            writer.WriteString(text);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        //--------------------------------------------------------------------
        //  Language text

        //  Reads a text map: <LanguageText><Text id="key">text</Text>...</LanguageText>.
        public static SortedDictionary<string, string> LoadTextMap(Stream stream) {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            return ReadTextMap(document, new SortedDictionary<string, string>());
        }

        //  Lays the texts of a custom language file over the map; a null or empty file name leaves it
        //  as it is. A file that cannot be read as a text map gives an InvalidOperationException.
        public static SortedDictionary<string, string> LoadCustomTextMap(SortedDictionary<string, string> textMap, string customFile) {
            if (customFile == null || customFile.Length == 0) {
                return textMap;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.Load(customFile);
            } catch (XmlException e) {
                throw new InvalidOperationException("Invalid language file: " + customFile, e);
            } catch (IOException e) {
                throw new InvalidOperationException("Unable to read the language file: " + customFile, e);
            }
            if (document.DocumentElement.Name != "LanguageText") {
                throw new InvalidOperationException("Invalid language file: " + customFile);
            }
            return ReadTextMap(document, textMap);
        }

        private static SortedDictionary<string, string> ReadTextMap(XmlDocument document, SortedDictionary<string, string> textMap) {
            foreach (XmlNode node in document.SelectNodes("/LanguageText/Text")) {
                XmlAttribute id = node.Attributes["id"];
                if (id == null) {
                    throw new InvalidOperationException("Missing id attribute");
                }
                textMap[id.Value] = node.InnerText;
            }
            return textMap;
        }

        //  The default title of an item, such as "index.html Page" for the page index.html.
        public static string FormatItemTitle(string itemType, string name) {
            string singular = itemType;
            if (itemType.EndsWith("s")) {
                singular = itemType.Substring(0, itemType.Length - 1);
            }
            return name + " " + singular;
        }
    }
}
