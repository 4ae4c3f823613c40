/*
 * The annotation editor. It shows a bound template (DocBook whose elements carry the xlink a:role and
 * a:href bindings Template writes) as text in a RichTextBox: the parts bound for display are grey and
 * read-only, the parts bound for editing are regions the user types in. The imported document stays
 * the model. ExportXml leaves the display parts as they came and writes every edited region back into
 * its element as DocBook read from the region's text and formatting, keeping every a: attribute.
 * Regions, links, images and tables are spans over the text; OnTextChanged compares the text before
 * and after each change and moves them along. Paragraph kinds are written in the text itself: leading
 * tabs indent, a bullet or a number starts a list item, and a vertical bar parts the cells of a table
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.XmlEditor
{
    public class XmlEditorControl : RichTextBox
    {
        /// <summary>
        /// The default look of the text the user edits; it applies only while Enabled.
        /// </summary>
        public class ComposeSettings
        {
            public Color BackColor { get; set; }
            public Font DefaultFont { get; set; }
            public bool Enabled { get; set; }
            public Color ForeColor { get; set; }
        }

        private enum SpanKind { Region, Link, Image, Table, Mark }

        /// <summary>
        /// A stretch [Start, End) of the text. A region is an edit element of the document; a mark
        /// only keeps a selection in place while commands change the text.
        /// </summary>
        private class Span
        {
            public SpanKind Kind;
            public int Start;
            public int End;
            public XmlElement Element;
            public bool Dirty;
            public bool Inline;
            public string Value;
            public bool Header;
        }

        private const string XLinkNamespace = "http://www.w3.org/1999/xlink";
        private const string EditRole = "http://jaltetor.com/bind/edit";
        private const string Bullet = "\u2022\u2003";
        private const string NumberEnd = ".\u2003";
        private const char CellBar = '\u2502';
        private const string CellSeparator = "\t\u2502 ";
        private static readonly Regex LinePrefix = new Regex("^(\t*)(\u2022\u2003|[0-9]+\\.\u2003)?");
        private static readonly string[] InlineNames = { "emphasis", "link", "phrase", "errortext", "literal", "code", "quote", "citetitle", "filename", "xref", "inlinemediaobject" };
        /// <summary>
        /// Edit elements that hold text only; they take no paragraphs on export.
        /// </summary>
        private static readonly string[] TextNames = { "title", "titleabbrev", "subtitle", "para", "simpara", "term", "member", "phrase" };
        private static readonly Color DisplayColor = Color.DimGray;
        private static readonly Color LinkColor = Color.Blue;
        private static readonly Color ImageColor = Color.DarkGreen;

        private ComposeSettings mComposeSettings = new ComposeSettings();
        private XmlDocument mDocument;
        private ImageCache mImageCache;
        private List<Span> mSpans = new List<Span>();
        /// <summary>
        /// The text as last seen, to compare each change with.
        /// </summary>
        private string mText = string.Empty;
        private bool mUpdating;
        private bool mReset;
        private bool mKeyHandled;
        // Used only while rendering
        private StringBuilder mBuilder;
        private List<object[]> mRuns;
        private FontStyle mStyle;
        private int mLevel;
        private bool mEditable;
        private bool mInline;
        private bool mLink;

        public XmlEditorControl()
        {
            // Addresses in the text are not links; links are what the annotation marks as links.
            DetectUrls = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComposeSettings DefaultComposeSettings
        {
            get { return mComposeSettings; }
        }

        public EncodingType DocumentEncoding { get; set; }
        public bool IsContextMenuEnabled { get; set; }
        public bool OpenLinksInNewWindow { get; set; }

        public Color SelectionForeColor
        {
            get { return SelectionColor; }
            set
            {
                if (!value.IsEmpty)
                    SelectionColor = value;
            }
        }

        public new Font SelectionFont
        {
            get { return base.SelectionFont; }
            set
            {
                if (value != null)
                    base.SelectionFont = value;
            }
        }

        public bool SelectionBullets
        {
            get { return IsSelectionEditable() && Prefix(LineStart(SelectionStart)).Groups[2].Value == Bullet; }
            set { SetListMarker(value ? Bullet : null, Bullet); }
        }

        public bool SelectionNumbering
        {
            get { return IsSelectionEditable() && Prefix(LineStart(SelectionStart)).Groups[2].Value.EndsWith(NumberEnd); }
            set { SetListMarker(value ? "1" + NumberEnd : null, NumberEnd); }
        }

        public event EventHandler InsertLinkEvent;
        public event EventHandler SaveFileEvent;
        public event BeforeNavigateEventHandler BeforeNavigate;

        private Font EditFont
        {
            get { return mComposeSettings.Enabled && mComposeSettings.DefaultFont != null ? mComposeSettings.DefaultFont : Font; }
        }

        private Color EditColor
        {
            get { return mComposeSettings.Enabled ? mComposeSettings.ForeColor : ForeColor; }
        }

        #region Import and export

        /// <summary>
        /// Shows a bound template; its edit elements become the editable regions.
        /// </summary>
        public void ImportXml(string templateXml, ImageCache imageCache)
        {
            mDocument = new XmlDocument();
            mDocument.XmlResolver = null;
            // Keeps the text nodes of spaces alone, such as the space between two emphasised words.
            mDocument.PreserveWhitespace = true;
            mDocument.LoadXml(templateXml);
            mImageCache = imageCache;
            mReset = false;

            mSpans.Clear();
            mBuilder = new StringBuilder();
            mRuns = new List<object[]>();
            mStyle = FontStyle.Regular;
            mLevel = 0;
            mEditable = mInline = mLink = false;
            RenderNode(mDocument.DocumentElement);
            int length = mBuilder.Length;
            while (length > 0 && mBuilder[length - 1] == '\n' && !mSpans.Exists(delegate(Span s) { return s.End >= length; }))
                length--;
            string text = mBuilder.ToString(0, length);

            mUpdating = true;
            if (mComposeSettings.Enabled)
                BackColor = mComposeSettings.BackColor;
            // The text goes in as one RTF document: formatting it run by run is slow in Mono.
            List<Color> colors = new List<Color>(new Color[] { DisplayColor, EditColor, LinkColor, ImageColor });
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 " + EditFont.Name + ";}}{\\colortbl;");
            foreach (Color color in colors)
                rtf.AppendFormat("\\red{0}\\green{1}\\blue{2};", color.R, color.G, color.B);
            rtf.Append("}\\f0\\fs").Append((int)(EditFont.SizeInPoints * 2));
            mRuns.Add(new object[] { text.Length, 0, FontStyle.Regular, DisplayColor });
            for (int i = 0, run = 0; i < text.Length; run++)
            {
                // Text between runs is grey display text.
                int start = Math.Min((int)mRuns[run][0], text.Length);
                bool gap = i < start;
                FontStyle style = gap ? FontStyle.Regular : (FontStyle)mRuns[run][2];
                int end = gap ? start : Math.Min(start + (int)mRuns[run][1], text.Length);
                rtf.Append("\\cf").Append(colors.IndexOf(gap ? DisplayColor : (Color)mRuns[run][3]) + 1);
                rtf.Append((style & FontStyle.Bold) != 0 ? "\\b" : "\\b0").Append((style & FontStyle.Italic) != 0 ? "\\i" : "\\i0");
                rtf.Append((style & FontStyle.Underline) != 0 ? "\\ul " : "\\ulnone ");
                for (; i < end; i++)
                {
                    char c = text[i];
                    if (c == '\\' || c == '{' || c == '}')
                        rtf.Append('\\').Append(c);
                    else if (c == '\n')
                        rtf.Append("\\par\n");
                    else if (c == '\t')
                        rtf.Append("\\tab ");
                    else if (c > 127)
                        rtf.Append("\\u").Append((short)c).Append('?');
                    else
                        rtf.Append(c);
                }
                if (gap)
                    run--;
            }
            Rtf = rtf.Append('}').ToString();
            // Mono's RTF reader loses the formatting of a run of one character.
            foreach (object[] run in mRuns)
            {
                if ((int)run[1] == 1)
                {
                    Select((int)run[0], 1);
                    base.SelectionFont = new Font(EditFont, (FontStyle)run[2]);
                    SelectionColor = (Color)run[3];
                }
            }
            mText = base.Text;
            mBuilder = null;
            mRuns = null;
            Span first = mSpans.Find(delegate(Span s) { return s.Kind == SpanKind.Region; });
            Select(first != null ? first.Start : 0, 0);
            ClearUndo();
            mUpdating = false;
        }

        /// <summary>
        /// Gives the document back with each edited region written as DocBook, and every region
        /// typed reset after Reset.
        /// </summary>
        public string ExportXml(ImageCache imageCache)
        {
            int selectionStart = SelectionStart, selectionLength = SelectedLength;
            foreach (Span region in mSpans.ToArray())
            {
                if (region.Kind != SpanKind.Region)
                    continue;
                if (region.Dirty)
                {
                    XmlElement element = region.Element;
                    while (element.HasChildNodes)
                        element.RemoveChild(element.FirstChild);
                    if (region.Inline)
                        element.InnerText = mText.Substring(region.Start, region.End - region.Start).Replace('\n', ' ').Trim();
                    else
                        WriteBlocks(element, region.Start, region.End);
                }
                if (mReset)
                    region.Element.GetAttributeNode("type", XLinkNamespace).Value = "reset";
            }
            Select(selectionStart, selectionLength);
            return mDocument.OuterXml;
        }

        /// <summary>
        /// Makes the next export give every region back as reset, so the template drops their
        /// annotations.
        /// </summary>
        public void Reset()
        {
            mReset = true;
        }

        private void RenderNode(XmlNode node)
        {
            if (node is XmlCharacterData && !(node is XmlComment))
            {
                string text = Regex.Replace(node.Value, "\\s+", " ");
                if (AtLineStart() || mBuilder.Length > 0 && mBuilder[mBuilder.Length - 1] == ' ')
                    text = text.TrimStart();
                Append(text, mEditable ? EditColor : DisplayColor);
                return;
            }
            if (node is XmlProcessingInstruction && node.Name == "lb")
                BeginBlock();
            XmlElement element = node as XmlElement;
            if (element == null)
                return;
            string name = element.LocalName;
            FontStyle style = mStyle;
            if (!mEditable && element.GetAttribute("role", XLinkNamespace) == EditRole)
            {
                if (mBuilder.Length > 0 && mBuilder[mBuilder.Length - 1] != '\n')
                    mBuilder.Append('\n');
                Span region = new Span();
                region.Kind = SpanKind.Region;
                region.Element = element;
                region.Inline = Array.IndexOf(TextNames, name) >= 0;
                region.Start = mBuilder.Length;
                mSpans.Add(region);
                mEditable = true;
                int level = mLevel;
                mLevel = 0;
                RenderChildren(element);
                mLevel = level;
                mEditable = false;
                while (mBuilder.Length > region.Start && mBuilder[mBuilder.Length - 1] == '\n')
                    mBuilder.Length--;
                region.End = mBuilder.Length;
                // The region always ends a line, so even an empty one has a line of its own.
                mBuilder.Append('\n');
            }
            else if (name == "mediaobject" || name == "inlinemediaobject")
            {
                if (name == "mediaobject")
                    BeginBlock();
                XmlElement data = (XmlElement)element.GetElementsByTagName("imagedata", element.NamespaceURI)[0];
                if (data != null)
                {
                    int start = mBuilder.Length;
                    Append("[" + ImageName(data.GetAttribute("fileref")) + "]", ImageColor);
                    NewSpan(SpanKind.Image, start, mBuilder.Length).Value = data.GetAttribute("fileref");
                }
            }
            else if (Array.IndexOf(InlineNames, name) >= 0)
            {
                if (name == "emphasis")
                {
                    string role = element.GetAttribute("role");
                    mStyle |= role == "strong" || role == "bold" ? FontStyle.Bold : FontStyle.Italic;
                }
                int start = mBuilder.Length;
                bool link = mLink;
                mLink |= name == "link";
                RenderChildren(element);
                mLink = link;
                if (name == "link")
                    NewSpan(SpanKind.Link, start, mBuilder.Length).Value = element.HasAttribute("linkend") ? element.GetAttribute("linkend") : LinkTarget(element);
            }
            else if (name == "itemizedlist" || name == "orderedlist")
            {
                int number = 1;
                foreach (XmlNode item in element.ChildNodes)
                {
                    if (item.LocalName == "listitem")
                    {
                        BeginLine();
                        Append(new string('\t', mLevel) + (name == "orderedlist" ? number++ + NumberEnd : Bullet), DisplayColor);
                        mLevel++;
                        RenderChildren(item);
                        mLevel--;
                    }
                }
                BeginLine();
            }
            else if ((name == "informaltable" || name == "table") && !HasEditElement(element))
            {
                RenderTable(element);
            }
            else
            {
                if (name == "blockquote")
                    mLevel++;
                if (name == "title" || name == "th")
                    mStyle |= FontStyle.Bold;
                BeginBlock();
                RenderChildren(element);
                if (name == "blockquote")
                    mLevel--;
                BeginLine();
            }
            mStyle = style;
        }

        private void RenderChildren(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
                RenderNode(child);
        }

        /// <summary>
        /// A table without regions in it shows a row on each line, its cells parted by bars.
        /// </summary>
        private void RenderTable(XmlElement table)
        {
            BeginLine();
            int start = mBuilder.Length;
            bool header = false;
            bool inline = mInline;
            mInline = true;
            foreach (XmlElement row in table.SelectNodes(".//*[local-name() = 'tr' or local-name() = 'row']"))
            {
                if (mBuilder.Length > start)
                    mBuilder.Append('\n');
                bool first = true;
                foreach (XmlNode cell in row.ChildNodes)
                {
                    if (cell is XmlElement)
                    {
                        if (!first)
                            Append(CellSeparator, DisplayColor);
                        first = false;
                        bool heading = cell.LocalName == "th" || row.ParentNode.LocalName == "thead";
                        header |= heading && mBuilder.ToString(start, mBuilder.Length - start).IndexOf('\n') < 0;
                        FontStyle style = mStyle;
                        if (heading)
                            mStyle |= FontStyle.Bold;
                        RenderChildren(cell);
                        mStyle = style;
                    }
                }
            }
            mInline = inline;
            if (mEditable)
                NewSpan(SpanKind.Table, start, mBuilder.Length).Header = header;
            BeginLine();
        }

        private static bool HasEditElement(XmlElement element)
        {
            foreach (XmlElement child in element.GetElementsByTagName("*"))
            {
                if (child.GetAttribute("role", XLinkNamespace) == EditRole)
                    return true;
            }
            return false;
        }

        private static string LinkTarget(XmlElement link)
        {
            foreach (XmlAttribute attribute in link.Attributes)
            {
                if (attribute.LocalName == "href")
                    return attribute.Value;
            }
            return string.Empty;
        }

        private void Append(string text, Color color)
        {
            if (text.Length > 0)
            {
                mRuns.Add(new object[] { mBuilder.Length, text.Length, mLink ? mStyle | FontStyle.Underline : mStyle, mLink ? LinkColor : color });
                mBuilder.Append(text);
            }
        }

        private Span NewSpan(SpanKind kind, int start, int end)
        {
            Span span = new Span();
            span.Kind = kind;
            span.Start = start;
            span.End = end;
            mSpans.Add(span);
            return span;
        }

        /// <summary>
        /// True when the line being written holds no more than its indent and list marker.
        /// </summary>
        private bool AtLineStart()
        {
            int start = mBuilder.Length;
            while (start > 0 && mBuilder[start - 1] != '\n')
                start--;
            return LinePrefix.Match(mBuilder.ToString(start, mBuilder.Length - start)).Length == mBuilder.Length - start;
        }

        private void BeginLine()
        {
            if (mInline)
            {
                if (!AtLineStart() && mBuilder[mBuilder.Length - 1] != ' ')
                    mBuilder.Append(' ');
            }
            else if (!AtLineStart())
                mBuilder.Append('\n');
        }

        /// <summary>
        /// Starts a paragraph on a line of its own, indented to the current level.
        /// </summary>
        private void BeginBlock()
        {
            BeginLine();
            if (!mInline && (mBuilder.Length == 0 || mBuilder[mBuilder.Length - 1] == '\n'))
                Append(new string('\t', mLevel), DisplayColor);
        }

        /// <summary>
        /// Writes the lines [start, end) as DocBook blocks into the element.
        /// </summary>
        private void WriteBlocks(XmlElement parent, int start, int end)
        {
            List<XmlElement> lists = new List<XmlElement>();
            XmlElement quote = null;
            int quoteLevel = 0;
            for (int line = start; ; )
            {
                int lineEnd = Math.Min(LineEnd(line), end);
                int at = line;
                Span table = mSpans.Find(delegate(Span s) { return s.Kind == SpanKind.Table && s.Start == at; });
                if (table != null)
                {
                    parent.AppendChild(WriteTable(table));
                    lists.Clear();
                    quote = null;
                    lineEnd = table.End;
                }
                else
                    WriteLine(parent, line, lineEnd, lists, ref quote, ref quoteLevel);
                if (lineEnd >= end)
                    break;
                line = lineEnd + 1;
            }
        }

        /// <summary>
        /// Writes one line: a list item into the open lists, or a paragraph or image, in
        /// blockquotes as deep as the line is indented.
        /// </summary>
        private void WriteLine(XmlElement parent, int line, int lineEnd, List<XmlElement> lists, ref XmlElement quote, ref int quoteLevel)
        {
            Match prefix = LinePrefix.Match(mText.Substring(line, lineEnd - line));
            int level = prefix.Groups[1].Length;
            string marker = prefix.Groups[2].Value;
            int textStart = line + prefix.Length;
            if (marker.Length > 0)
            {
                string listName = marker == Bullet ? "itemizedlist" : "orderedlist";
                level = Math.Min(level, lists.Count);
                if (lists.Count > level + 1)
                    lists.RemoveRange(level + 1, lists.Count - level - 1);
                if (lists.Count <= level || lists[level].LocalName != listName)
                {
                    XmlElement list = Create(parent, listName);
                    (level > 0 ? (XmlElement)lists[level - 1].LastChild : parent).AppendChild(list);
                    if (lists.Count > level)
                        lists[level] = list;
                    else
                        lists.Add(list);
                }
                XmlElement item = Create(parent, "listitem");
                lists[level].AppendChild(item);
                item.AppendChild(WriteInline(Create(parent, "para"), textStart, lineEnd));
                quote = null;
            }
            else if (mText.Substring(textStart, lineEnd - textStart).Trim().Length > 0)
            {
                lists.Clear();
                XmlElement container = parent;
                if (level > 0)
                {
                    if (quote == null || quoteLevel != level)
                    {
                        for (int i = 0; i < level; i++)
                            container = (XmlElement)container.AppendChild(Create(parent, "blockquote"));
                        quote = container;
                        quoteLevel = level;
                    }
                    container = quote;
                }
                else
                    quote = null;
                Span image = mSpans.Find(delegate(Span s) { return s.Kind == SpanKind.Image && s.Start == textStart; });
                if (image != null && mText.Substring(image.End, lineEnd - image.End).Trim().Length == 0)
                    container.AppendChild(WriteImage(parent, image.Value));
                else
                    container.AppendChild(WriteInline(Create(parent, "para"), textStart, lineEnd));
            }
        }

        private XmlElement WriteTable(Span table)
        {
            XmlElement element = Create(table.Start, "informaltable");
            XmlElement body = null;
            for (int row = table.Start; row <= table.End; row = LineEnd(row) + 1)
            {
                bool header = table.Header && row == table.Start;
                if (header || body == null)
                    body = (XmlElement)element.AppendChild(Create(element, header ? "thead" : "tbody"));
                XmlElement tr = (XmlElement)body.AppendChild(Create(element, "tr"));
                int rowEnd = Math.Min(LineEnd(row), table.End);
                for (int cell = row; cell <= rowEnd; )
                {
                    int cellEnd = mText.IndexOf(CellBar, cell, rowEnd - cell);
                    if (cellEnd < 0)
                        cellEnd = rowEnd;
                    int start = cell;
                    while (start < cellEnd && char.IsWhiteSpace(mText[start]))
                        start++;
                    tr.AppendChild(WriteInline(Create(element, header ? "th" : "td"), start, cellEnd));
                    cell = cellEnd + 1;
                }
                if (header)
                    body = null;
                if (rowEnd >= table.End)
                    break;
            }
            return element;
        }

        private XmlElement WriteImage(XmlElement parent, string fileref)
        {
            XmlElement media = Create(parent, "mediaobject");
            XmlElement data = (XmlElement)media.AppendChild(Create(parent, "imageobject")).AppendChild(Create(parent, "imagedata"));
            data.SetAttribute("fileref", fileref);
            return media;
        }

        /// <summary>
        /// Writes the text [start, end) into the element: bold and italic runs as emphasis, links
        /// as link with the target in linkend (Content turns topic references into ids), images as
        /// media objects.
        /// </summary>
        private XmlElement WriteInline(XmlElement element, int start, int end)
        {
            while (end > start && char.IsWhiteSpace(mText[end - 1]))
                end--;
            FontStyle[] styles = new FontStyle[end - start];
            if (end > start)
            {
                Select(start, end - start);
                Font font = base.SelectionFont;
                for (int i = 0; i < styles.Length; i++)
                {
                    if (font == null)
                        Select(start + i, 1);
                    Font charFont = font ?? base.SelectionFont;
                    styles[i] = charFont == null ? FontStyle.Regular : charFont.Style & (FontStyle.Bold | FontStyle.Italic);
                }
            }
            for (int i = start; i < end; )
            {
                int at = i;
                Span span = mSpans.Find(delegate(Span s) { return (s.Kind == SpanKind.Link || s.Kind == SpanKind.Image) && s.Start <= at && at < s.End; });
                if (span != null && span.Kind == SpanKind.Image)
                {
                    element.AppendChild(WriteImage(element, span.Value));
                    i = span.End;
                    continue;
                }
                XmlElement into = element;
                int stop = end;
                if (span != null)
                {
                    into = (XmlElement)element.AppendChild(Create(element, "link"));
                    into.SetAttribute("linkend", span.Value);
                    stop = Math.Min(span.End, end);
                }
                else
                {
                    foreach (Span s in mSpans)
                    {
                        if ((s.Kind == SpanKind.Link || s.Kind == SpanKind.Image) && s.Start > i && s.Start < stop)
                            stop = s.Start;
                    }
                }
                while (i < stop)
                {
                    int j = i + 1;
                    while (j < stop && styles[j - start] == styles[i - start])
                        j++;
                    XmlNode text = mDocument.CreateTextNode(mText.Substring(i, j - i));
                    if ((styles[i - start] & FontStyle.Italic) != 0)
                        text = Create(element, "emphasis").AppendChild(text).ParentNode;
                    if ((styles[i - start] & FontStyle.Bold) != 0)
                    {
                        XmlElement strong = Create(element, "emphasis");
                        strong.SetAttribute("role", "strong");
                        text = strong.AppendChild(text).ParentNode;
                    }
                    into.AppendChild(text);
                    i = j;
                }
            }
            return element;
        }

        private XmlElement Create(XmlElement like, string name)
        {
            return mDocument.CreateElement(name, like.NamespaceURI);
        }

        private XmlElement Create(int position, string name)
        {
            return Create(RegionAt(position, position).Element, name);
        }

        /// <summary>
        /// The image's name in the cache, or the file name when the cache does not know it.
        /// </summary>
        private string ImageName(string fileref)
        {
            if (mImageCache != null)
            {
                foreach (string key in mImageCache.GetAllImageKeys())
                {
                    ImageFile file = mImageCache.GetImageFile(key);
                    if (file.Id == fileref)
                        return file.Name;
                }
            }
            return fileref;
        }

        #endregion

        #region Tracking changes

        protected override void OnTextChanged(EventArgs e)
        {
            // Text set while importing is not a change of the user's.
            if (mUpdating)
                return;
            string text = base.Text;
            if (text != mText)
                Track(mText, text);
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Finds the one stretch that changed between the two texts and moves the spans along: a
        /// span grows with text typed inside it (regions and tables also at their start, links also at
        /// their end), loses a link, image or table that the change cuts into, and an image typed
        /// into is no image any more.
        /// </summary>
        private void Track(string old, string text)
        {
            int p = 0;
            while (p < old.Length && p < text.Length && old[p] == text[p])
                p++;
            int same = 0;
            while (same < old.Length && same < text.Length && old[old.Length - 1 - same] == text[text.Length - 1 - same])
                same++;
            // Typing, pasting and deleting leave the text after the caret as it was, which tells
            // where the change was when the same characters stand on both sides of it.
            same = Math.Min(same, text.Length - SelectionStart);
            p = Math.Min(p, Math.Min(old.Length, text.Length) - same);
            int end = old.Length - same;
            int added = text.Length - same - p;
            int delta = added - (end - p);
            mText = text;

            foreach (Span span in mSpans.ToArray())
            {
                bool atStart = span.Kind == SpanKind.Region || span.Kind == SpanKind.Table;
                bool atEnd = atStart || span.Kind == SpanKind.Link;
                if (end < span.Start || end == span.Start && !(end == p && atStart))
                {
                    span.Start += delta;
                    span.End += delta;
                }
                else if (p > span.End || p == span.End && !(end == p && atEnd))
                {
                }
                else if (span.Start <= p && end <= span.End && span.Kind != SpanKind.Image)
                {
                    span.End += delta;
                    if (span.End == span.Start && span.Kind != SpanKind.Region)
                        mSpans.Remove(span);
                }
                else if (span.Kind == SpanKind.Region || span.Kind == SpanKind.Mark)
                {
                    span.End = end > span.End ? p + added : span.End + delta;
                    span.Start = Math.Min(span.Start, p);
                }
                else
                    mSpans.Remove(span);
            }

            Span region = RegionAt(p, p + added);
            if (region != null)
            {
                region.Dirty = true;
                if (added > 0)
                {
                    // Text typed takes the look of the editable text, not of the grey text beside it.
                    int selectionStart = SelectionStart, selectionLength = SelectedLength;
                    Span link = SpanAt(SpanKind.Link, p);
                    Select(p, added);
                    if (p == region.Start || base.SelectionFont == null || base.SelectionFont.Size != EditFont.Size)
                        base.SelectionFont = new Font(EditFont, link != null ? FontStyle.Underline : FontStyle.Regular);
                    SelectionColor = link != null ? LinkColor : EditColor;
                    Select(selectionStart, selectionLength);
                }
            }
        }

        /// <summary>
        /// Mono's SelectionLength counts line breaks twice, so the length is taken from the text.
        /// </summary>
        private int SelectedLength
        {
            get { return SelectedText.Length; }
        }

        /// <summary>
        /// Mono's Select misplaces the end of a selection that starts where the last one did, so
        /// the selection is first collapsed.
        /// </summary>
        private new void Select(int start, int length)
        {
            base.Select(start, 0);
            base.Select(start, length);
        }

        private Span SelectedRegion()
        {
            return RegionAt(SelectionStart, SelectionStart + SelectedLength);
        }

        private Span RegionAt(int start, int end)
        {
            return mSpans.Find(delegate(Span s) { return s.Kind == SpanKind.Region && s.Start <= start && end <= s.End; });
        }

        private Span SpanAt(SpanKind kind, int position)
        {
            return mSpans.Find(delegate(Span s) { return s.Kind == kind && s.Start <= position && position < s.End; });
        }

        /// <summary>
        /// Replaces text the way typing would, so the change is tracked like the user's.
        /// </summary>
        private void Replace(int start, int length, string text)
        {
            Select(start, length);
            SelectedText = text;
        }

        /// <summary>
        /// Runs a change and then selects again what was selected, moved along with the text.
        /// </summary>
        private void KeepSelection(MethodInvoker change)
        {
            Span mark = NewSpan(SpanKind.Mark, SelectionStart, SelectionStart + SelectedLength);
            change();
            mSpans.Remove(mark);
            Select(mark.Start, mark.End - mark.Start);
        }

        private int LineStart(int position)
        {
            return position == 0 ? 0 : mText.LastIndexOf('\n', position - 1) + 1;
        }

        private int LineEnd(int position)
        {
            int end = mText.IndexOf('\n', Math.Min(position, mText.Length));
            return end < 0 ? mText.Length : end;
        }

        private Match Prefix(int line)
        {
            return LinePrefix.Match(mText.Substring(line, LineEnd(line) - line));
        }

        /// <summary>
        /// The starts of the selected lines of the region that are not table rows, last first.
        /// </summary>
        private List<int> SelectedLines()
        {
            List<int> lines = new List<int>();
            int end = SelectionStart + SelectedLength;
            for (int line = LineStart(SelectionStart); line <= end && line <= mText.Length; line = LineEnd(line) + 1)
            {
                int at = line;
                if (!mSpans.Exists(delegate(Span s) { return s.Kind == SpanKind.Table && s.Start <= at && at <= s.End; }))
                    lines.Insert(0, line);
            }
            return lines;
        }

        #endregion

        #region Keys and mouse

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            mKeyHandled = HandleKey(keyData);
            return mKeyHandled || base.ProcessCmdKey(ref msg, keyData);
        }

        private bool HandleKey(Keys keyData)
        {
            Span region = SelectedRegion();
            switch (keyData)
            {
                case Keys.Control | Keys.K:
                    if (InsertLinkEvent != null)
                        InsertLinkEvent(this, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.F:
                    Find();
                    return true;
                case Keys.Control | Keys.S:
                    if (SaveFileEvent != null)
                        SaveFileEvent(this, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.X:
                case Keys.Shift | Keys.Delete:
                    Cut();
                    return true;
                case Keys.Control | Keys.C:
                case Keys.Control | Keys.Insert:
                    Copy();
                    return true;
                case Keys.Control | Keys.V:
                case Keys.Shift | Keys.Insert:
                    Paste();
                    return true;
                case Keys.Back:
                    if (region == null || SelectedLength == 0 && SelectionStart == region.Start)
                        return true;
                    Match prefix = Prefix(LineStart(SelectionStart));
                    if (SelectedLength > 0 || prefix.Length == 0 || SelectionStart != LineStart(SelectionStart) + prefix.Length)
                        return false;
                    // Backspace right after a list marker or an indent takes that away first.
                    if (prefix.Groups[2].Length > 0)
                        Replace(SelectionStart - prefix.Groups[2].Length, prefix.Groups[2].Length, string.Empty);
                    else
                        Replace(SelectionStart - 1, 1, string.Empty);
                    return true;
                case Keys.Delete:
                    return region == null || SelectedLength == 0 && SelectionStart == region.End;
                case Keys.Enter:
                case Keys.Shift | Keys.Enter:
                    if (region != null && !region.Inline)
                        NewParagraph(region);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Enter goes on with the list or indent of the line, ends the list on an empty item, and
        /// adds a row in a table.
        /// </summary>
        private void NewParagraph(Span region)
        {
            if (IsInsideTable())
            {
                InsertRowsBelow();
                return;
            }
            int line = LineStart(SelectionStart);
            Match prefix = Prefix(line);
            string marker = prefix.Groups[2].Value;
            if (marker.Length > 0 && LineEnd(line) == line + prefix.Length)
            {
                Replace(line + prefix.Groups[1].Length, marker.Length, string.Empty);
                return;
            }
            Replace(SelectionStart, SelectedLength, "\n" + prefix.Groups[1].Value + marker);
            if (marker.EndsWith(NumberEnd))
                KeepSelection(delegate { Renumber(region); });
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys sent with SendKeys (Edit → Find) reach OnKeyDown under Mono without passing ProcessCmdKey.
            if (e.KeyData == (Keys.Control | Keys.F))
                e.Handled = HandleKey(e.KeyData);
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The character of a key handled already, and typing outside the regions, change nothing.
            if (mKeyHandled || !char.IsControl(e.KeyChar) && !IsSelectionEditable())
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Ctrl+click on a link follows it unless a BeforeNavigate handler cancels.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Span link = SpanAt(SpanKind.Link, SelectionStart);
            if (link != null && (ModifierKeys & Keys.Control) != 0)
            {
                BeforeNavigateEventArgs args = new BeforeNavigateEventArgs(link.Value);
                if (BeforeNavigate != null)
                    BeforeNavigate(this, args);
                if (!args.Cancel)
                    System.Diagnostics.Process.Start(link.Value);
            }
        }

        #endregion

        #region Editing commands

        public bool IsSelectionEditable()
        {
            return SelectedRegion() != null;
        }

        public bool IsInsideTable()
        {
            return IsSelectionEditable() && TableAt() != null;
        }

        public new void Cut()
        {
            if (IsSelectionEditable() && SelectedLength > 0)
            {
                base.Cut();
            }
        }

        public new void Copy()
        {
            base.Copy();
        }

        /// <summary>
        /// Pastes the clipboard's text; the formatting stays with the text around it.
        /// </summary>
        public new void Paste()
        {
            Span region = SelectedRegion();
            if (region != null && Clipboard.ContainsText())
            {
                string text = Clipboard.GetText().Replace("\r\n", "\n");
                Replace(SelectionStart, SelectedLength, region.Inline ? text.Replace('\n', ' ') : text);
            }
        }

        public void DeleteSelection()
        {
            Span region = SelectedRegion();
            if (region != null && (SelectedLength > 0 || SelectionStart < region.End))
                Replace(SelectionStart, Math.Max(SelectedLength, 1), string.Empty);
        }

        public void SetSelectionBold()
        {
            ToggleStyle(FontStyle.Bold);
        }

        public void SetSelectionItalic()
        {
            ToggleStyle(FontStyle.Italic);
        }

        /// <summary>
        /// Takes bold and italic off the selection; links stay.
        /// </summary>
        public void ClearSelectionFormatting()
        {
            ToggleStyle(FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// Turns the style on over the selection, or off when the selection has it throughout.
        /// </summary>
        private void ToggleStyle(FontStyle style)
        {
            Span region = SelectedRegion();
            if (region == null)
                return;
            region.Dirty = true;
            Font font = base.SelectionFont;
            bool on = style != (FontStyle.Bold | FontStyle.Italic) && (font == null || (font.Style & style) == 0);
            int start = SelectionStart, length = SelectedLength;
            if (length == 0)
            {
                base.SelectionFont = new Font(EditFont, on ? font.Style | style : font.Style & ~style);
                return;
            }
            for (int i = start; i < start + length; i++)
            {
                Select(i, 1);
                font = base.SelectionFont;
                base.SelectionFont = new Font(EditFont, on ? font.Style | style : font.Style & ~style);
            }
            Select(start, length);
        }

        /// <summary>
        /// Puts the marker on the selected lines, or takes markers ending so off when marker is null.
        /// </summary>
        private void SetListMarker(string marker, string kind)
        {
            Span region = SelectedRegion();
            if (region == null || region.Inline)
                return;
            KeepSelection(delegate
            {
                foreach (int line in SelectedLines())
                {
                    Match prefix = Prefix(line);
                    string current = prefix.Groups[2].Value;
                    if (marker != null || current.EndsWith(kind))
                        Replace(line + prefix.Groups[1].Length, current.Length, marker ?? string.Empty);
                }
                Renumber(region);
            });
        }

        /// <summary>
        /// Numbers the numbered items of the region from 1 in each list.
        /// </summary>
        private void Renumber(Span region)
        {
            int[] count = new int[64];
            List<object[]> numbers = new List<object[]>();
            for (int line = region.Start; line <= region.End; line = LineEnd(line) + 1)
            {
                Match prefix = Prefix(line);
                int level = prefix.Groups[1].Length;
                string marker = prefix.Groups[2].Value;
                if (marker.Length > 0)
                {
                    Array.Clear(count, level + 1, count.Length - level - 1);
                    if (marker == Bullet)
                        count[level] = 0;
                    else if (marker != ++count[level] + NumberEnd)
                        numbers.Add(new object[] { line + level, marker.Length, count[level] + NumberEnd });
                }
                else if (LineEnd(line) > line + prefix.Length)
                    Array.Clear(count, 0, count.Length);
                if (LineEnd(line) >= region.End)
                    break;
            }
            for (int i = numbers.Count - 1; i >= 0; i--)
                Replace((int)numbers[i][0], (int)numbers[i][1], (string)numbers[i][2]);
        }

        /// <summary>
        /// Indents the selected lines one level; in a list this nests the items.
        /// </summary>
        public void Indent()
        {
            Span region = SelectedRegion();
            if (region == null || region.Inline)
                return;
            KeepSelection(delegate
            {
                foreach (int line in SelectedLines())
                    Replace(line, 0, "\t");
                Renumber(region);
            });
        }

        public void Outdent()
        {
            Span region = SelectedRegion();
            if (region == null || region.Inline)
                return;
            KeepSelection(delegate
            {
                foreach (int line in SelectedLines())
                {
                    if (line < mText.Length && mText[line] == '\t')
                        Replace(line, 1, string.Empty);
                }
                Renumber(region);
            });
        }

        /// <summary>
        /// Makes the selection a link to the target, or inserts the target as a link when nothing is
        /// selected. Targets are addresses or topic references from HyperlinkDialog.
        /// </summary>
        public void InsertLink(string target)
        {
            if (!IsSelectionEditable())
                return;
            if (SelectedLength == 0)
                Replace(SelectionStart, 0, target);
            else
                RegionAt(SelectionStart, SelectionStart).Dirty = true;
            int start = SelectedLength == 0 ? SelectionStart - target.Length : SelectionStart;
            int end = SelectedLength == 0 ? SelectionStart : SelectionStart + SelectedLength;
            // A link the new one falls into keeps the part before it, or else the part after it.
            foreach (Span link in mSpans.FindAll(delegate(Span s) { return s.Kind == SpanKind.Link && s.Start < end && start < s.End; }))
            {
                if (link.Start < start)
                    link.End = start;
                else if (link.End > end)
                    link.Start = end;
                else
                    mSpans.Remove(link);
            }
            NewSpan(SpanKind.Link, start, end).Value = target;
            Select(start, end - start);
            base.SelectionFont = new Font(EditFont, FontStyle.Underline);
            SelectionColor = LinkColor;
            Select(end, 0);
        }

        /// <summary>
        /// Inserts an image of the image cache, on a line of its own.
        /// </summary>
        public void InsertImage(string path)
        {
            Span region = SelectedRegion();
            if (region == null || region.Inline)
                return;
            string fileref = Path.GetFileName(path);
            InsertBlock("[" + ImageName(fileref) + "]", SpanKind.Image, ImageColor).Value = fileref;
        }

        /// <summary>
        /// Inserts text on lines of its own at the selection and makes it a span.
        /// </summary>
        private Span InsertBlock(string text, SpanKind kind, Color color)
        {
            int start = SelectionStart;
            string before = start > LineStart(start) ? "\n" : string.Empty;
            string after = SelectionStart + SelectedLength < LineEnd(start + SelectedLength) ? "\n" : string.Empty;
            Replace(start, SelectedLength, before + text + after);
            start += before.Length;
            Span span = NewSpan(kind, start, start + text.Length);
            Select(start, text.Length);
            SelectionColor = color;
            Select(start, 0);
            return span;
        }

        /// <summary>
        /// Inserts an empty table; with header its first row is the heading row.
        /// </summary>
        public void InsertTable(int rows, int columns, bool header)
        {
            Span region = SelectedRegion();
            if (region == null || region.Inline || rows < 1 || columns < 1)
                return;
            string row = EmptyRow(columns);
            StringBuilder text = new StringBuilder(row);
            for (int i = 1; i < rows; i++)
                text.Append('\n').Append(row);
            Span table = InsertBlock(text.ToString(), SpanKind.Table, EditColor);
            table.Header = header;
            StyleHeader(table);
        }

        private static string EmptyRow(int columns)
        {
            StringBuilder row = new StringBuilder();
            for (int i = 1; i < columns; i++)
                row.Append(CellSeparator);
            return row.ToString();
        }

        private Span TableAt()
        {
            return mSpans.Find(delegate(Span s) { return s.Kind == SpanKind.Table && s.Start <= SelectionStart && SelectionStart <= s.End; });
        }

        /// <summary>
        /// The bars of the row that holds the position, in order.
        /// </summary>
        private List<int> Bars(int position)
        {
            List<int> bars = new List<int>();
            for (int i = LineStart(position); i < LineEnd(position); i++)
            {
                if (mText[i] == CellBar)
                    bars.Add(i);
            }
            return bars;
        }

        /// <summary>
        /// The starts of the rows of the table, last first.
        /// </summary>
        private List<int> Rows(Span table)
        {
            List<int> rows = new List<int>();
            for (int row = table.Start; row <= table.End; row = LineEnd(row) + 1)
                rows.Insert(0, row);
            return rows;
        }

        private int Column()
        {
            return Bars(SelectionStart).FindAll(delegate(int bar) { return bar < SelectionStart; }).Count;
        }

        private void StyleHeader(Span table)
        {
            int selectionStart = SelectionStart, selectionLength = SelectedLength;
            Select(table.Start, LineEnd(table.Start) - table.Start);
            base.SelectionFont = new Font(EditFont, table.Header ? FontStyle.Bold : FontStyle.Regular);
            Select(selectionStart, selectionLength);
        }

        public void InsertRowsAbove()
        {
            InsertRow(false);
        }

        public void InsertRowsBelow()
        {
            InsertRow(true);
        }

        private void InsertRow(bool below)
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            string row = EmptyRow(Bars(SelectionStart).Count + 1);
            if (below)
                Replace(LineEnd(SelectionStart), 0, "\n" + row);
            else
                Replace(LineStart(SelectionStart), 0, row + "\n");
            Select(below ? SelectionStart - row.Length : SelectionStart - row.Length - 1, 0);
            StyleHeader(table);
        }

        public void InsertColumnsLeft()
        {
            InsertColumn(Column() - 1);
        }

        public void InsertColumnsRight()
        {
            InsertColumn(Column());
        }

        /// <summary>
        /// Adds an empty cell to every row after the column; -1 adds it before the first.
        /// </summary>
        private void InsertColumn(int after)
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            KeepSelection(delegate
            {
                foreach (int row in Rows(table))
                {
                    List<int> bars = Bars(row);
                    if (after >= 0 && after < bars.Count)
                        Replace(bars[after], 0, CellBar + " \t");
                    else
                        Replace(after < 0 ? row : LineEnd(row), 0, CellSeparator);
                }
            });
        }

        public void DeleteTable()
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            mSpans.Remove(table);
            Replace(table.Start, Math.Min(table.End + 1, RegionAt(table.Start, table.Start).End) - table.Start, string.Empty);
        }

        public void DeleteColumns()
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            int column = Column();
            if (Bars(SelectionStart).Count == 0)
            {
                DeleteTable();
                return;
            }
            KeepSelection(delegate
            {
                foreach (int row in Rows(table))
                {
                    List<int> bars = Bars(row);
                    int from = column == 0 ? row : column <= bars.Count ? bars[column - 1] + 1 : 0;
                    if (column < bars.Count)
                        Replace(from, bars[column] + 1 - from, string.Empty);
                    else if (bars.Count > 0)
                        Replace(bars[bars.Count - 1], LineEnd(row) - bars[bars.Count - 1], string.Empty);
                }
            });
        }

        public void DeleteRows()
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            int row = LineStart(SelectionStart);
            if (row == table.Start && LineEnd(row) >= table.End)
                DeleteTable();
            else if (LineEnd(row) >= table.End)
                Replace(row - 1, LineEnd(row) - row + 1, string.Empty);
            else
                Replace(row, LineEnd(row) - row + 1, string.Empty);
        }

        /// <summary>
        /// Lets the user choose whether the table's first row is a heading row.
        /// </summary>
        public void TableProperties()
        {
            Span table = IsInsideTable() ? TableAt() : null;
            if (table == null)
                return;
            CheckBox header = new CheckBox();
            header.Text = "First row is a heading row";
            header.Checked = table.Header;
            if (Ask("Table Properties", header, "OK"))
            {
                table.Header = header.Checked;
                RegionAt(table.Start, table.Start).Dirty = true;
                StyleHeader(table);
            }
        }

        /// <summary>
        /// Asks for a text and selects its next match after the selection, from the start again
        /// when there is none after it.
        /// </summary>
        public void Find()
        {
            TextBox what = new TextBox();
            if (!Ask("Find", what, "Find Next") || what.Text.Length == 0)
                return;
            int at = mText.IndexOf(what.Text, SelectionStart + SelectedLength, StringComparison.CurrentCultureIgnoreCase);
            if (at < 0)
                at = mText.IndexOf(what.Text, StringComparison.CurrentCultureIgnoreCase);
            if (at >= 0)
            {
                Select(at, what.Text.Length);
                ScrollToCaret();
            }
        }

        /// <summary>
        /// Shows a small dialog with the field above its OK and Cancel buttons; true when OK closed it.
        /// </summary>
        private bool Ask(string title, Control field, string okText)
        {
            using (Form dialog = new Form())
            {
                field.SetBounds(12, 12, 260, 24);
                Button ok = new Button();
                ok.Text = okText;
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(116, 48, 75, 23);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(197, 48, 75, 23);
                dialog.Controls.AddRange(new Control[] { field, ok, cancel });
                dialog.Text = title;
                dialog.ClientSize = new Size(284, 83);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MinimizeBox = dialog.MaximizeBox = dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                bool answered = dialog.ShowDialog(this) == DialogResult.OK;
                // Mono gives the focus back to the nearest container, not the editor in it, when the window manager
                // activates the form again after a modal dialog; as the form's active control the editor gets it.
                Form form = FindForm();
                if (form != null)
                    form.ActiveControl = this;
                return answered;
            }
        }

        /// <summary>
        /// Prints the text as shown, showing a preview first when asked, else the print dialog.
        /// </summary>
        public void Print(bool preview)
        {
            PrintDocument document = new PrintDocument();
            string text = base.Text;
            int printed = 0;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                int characters, lines;
                e.Graphics.MeasureString(text.Substring(printed), EditFont, e.MarginBounds.Size, StringFormat.GenericTypographic, out characters, out lines);
                e.Graphics.DrawString(text.Substring(printed, characters), EditFont, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                printed += characters;
                e.HasMorePages = printed < text.Length && characters > 0;
            };
            document.BeginPrint += delegate { printed = 0; };
            if (preview)
            {
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.Document = document;
                    dialog.ShowDialog(this);
                }
            }
            else
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = document;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
                }
            }
        }

        #endregion
    }
}
