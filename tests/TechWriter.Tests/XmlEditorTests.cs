/*
 * Runs the annotation editor on DocBook XML whose editable regions are elements carrying the xlink
 * role Edit, along with href and type attributes. A nested Editor subclass feeds characters and
 * shortcuts through the control's own key paths and selects text by content. Exported XML is
 * parsed and queried by XPath with the prefixes a and d. A page is bound through Template to give
 * the editor its XML, and the edited XML is set back on the Template and unbound into the shared
 * Annotation list. The tests cover where typing is allowed, round trips through annotations,
 * reset, whitespace, find, and the formatting, list and table commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Jaltetor.TechWriter.XmlEditor;
using Xunit;
using static TechWriter.Tests.FormDriver;

namespace TechWriter.Tests
{
    // The annotation editor under Xvfb, joined with Template as the Annotations tab joins them.
    public class XmlEditorTests
    {
        /// <summary>
        /// The xlink role value that marks an element as an editable region in the imported XML.
        /// </summary>
        private const string Edit = "http://jaltetor.com/bind/edit";

        // Keys go in as window messages, through the editor's own key handling.
        private class Editor : XmlEditorControl
        {
            public void Type(string text)
            {
                foreach (char c in text)
                {
                    // The key-down message carries Enter for a newline and the A key for every
                    // other character; the actual character comes in the press message that
                    // follows. PreProcessMessage gets it first, as a message loop would, and a
                    // true result means it was consumed, so WndProc is skipped.
                    Message down = Message.Create(Handle, 0x100, (IntPtr)(int)(c == '\n' ? Keys.Enter : Keys.A), IntPtr.Zero);
                    if (!PreProcessMessage(ref down))
                        WndProc(ref down);
                    // A newline is sent as '\r'. Typing "ab\n" thus sends three down and press
                    // pairs: A/'a', A/'b', Enter/'\r'.
                    Message press = Message.Create(Handle, 0x102, (IntPtr)(c == '\n' ? '\r' : c), IntPtr.Zero);
                    WndProc(ref press);
                }
            }

            public void Press(Keys keys)
            {
                // Only the key-code bits go into the message, while the full value with modifiers
                // reaches ProcessCmdKey; for Control|F the message holds F.
                Message down = Message.Create(Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
                ProcessCmdKey(ref down, keys);
            }

            // A key sent with SendKeys: under Mono it reaches OnKeyDown only.
            public void Send(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }

            public void Pick(string text, int length = -1)
            {
                int at = Text.IndexOf(text);
                Select(at, 0);
                Select(at, length < 0 ? text.Length : length);
            }
        }

        // An editor holding one empty editable section.
        private static Editor EmptyEditor()
        {
            Editor e = new Editor();
            // An article with a title and one empty section marked editable, bound to the
            // Description property with type "default".
            e.ImportXml("<article xmlns='http://docbook.org/ns/docbook' xmlns:a='http://www.w3.org/1999/xlink'><title>T</title>"
                + "<section a:role='" + Edit + "' a:href='property:Description' a:type='default'/></article>", null);
            return e;
        }

        private static XmlNamespaceManager Names(XmlDocument doc)
        {
            // The exported elements are in the DocBook namespace, and XPath 1.0 can only match
            // namespaced names through a prefix, so d is mapped to it and a to xlink.
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("a", "http://www.w3.org/1999/xlink");
            ns.AddNamespace("d", "http://docbook.org/ns/docbook");
            return ns;
        }

        private static string Value(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath, Names(doc));
            // Returning null for a missing node turns a wrong path into a plain assert failure
            // instead of an exception.
            return node == null ? null : node.InnerText;
        }

        private static XmlDocument Export(XmlEditorControl editor)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(editor.ExportXml(null));
            return doc;
        }

        private static WebsitePage Page(out List<Annotation> annotations, out Template template)
        {
            WebsitePage page = new WebsitePage();
            page.Name = "index.html";
            page.Url = "http://example.com/index.html";
            annotations = new List<Annotation>();
            // The annotations list is handed to the template and filled by Unbind, which is how
            // the tests see what an edit produced.
            template = Template.GetTemplate(page, annotations, "WebsitePage", "Item");
            template.Bind(page, "Pages", null);
            return page;
        }

        [Fact]
        public void EditReachesTheAnnotationAndKeepsTheBindings()
        {
            List<Annotation> annotations;
            Template template;
            WebsitePage page = Page(out annotations, out template);
            Editor editor = new Editor();
            editor.ImportXml(template.Xml, null);

            // Display parts refuse typing; the Description region takes it.
            string shown = editor.Text;
            // The caret goes to the start of the shown URL, a display part; typing there must
            // leave the text as it was.
            editor.Pick("http://example.com", 0);
            Assert.False(editor.IsSelectionEditable());
            editor.Type("x");
            Assert.Equal(shown, editor.Text);
            // The caret goes just after the "Description" heading line, into the editable region.
            editor.Select(editor.Text.IndexOf("Description\n") + "Description\n".Length, 0);
            editor.Type("Main page");
            editor.Pick("Main");
            editor.SetSelectionBold();

            string xml = editor.ExportXml(null);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlDocument bound = new XmlDocument();
            bound.LoadXml(template.Xml);
            // The number of elements carrying role, href and type is the same before and after
            // editing, so the editor keeps every binding marker.
            Assert.Equal(bound.SelectNodes("//*[@a:role and @a:href and @a:type]", Names(bound)).Count,
                doc.SelectNodes("//*[@a:role and @a:href and @a:type]", Names(doc)).Count);
            Assert.Equal("http://example.com/index.html", Value(doc, "//d:para[@a:href='property:Url']"));

            // The edited XML is set back on the template before Unbind turns it into annotations.
            template.Xml = xml;
            template.Unbind(page, "Pages", null);
            Annotation annotation = Assert.Single(annotations);
            Assert.Equal(AnnotationType.Description, annotation.AnnotationType);
            Assert.Contains("<emphasis role=\"strong\">Main</emphasis> page</para>", annotation.Xml.InnerXml);

            // Binding again and re-importing shows the stored text, closing the round trip.
            template.Bind(page, "Pages", null);
            editor.ImportXml(template.Xml, null);
            Assert.Contains("\nMain page\n", editor.Text);
        }

        [Fact]
        public void ResetGivesTheDefaultBack()
        {
            List<Annotation> annotations;
            Template template;
            WebsitePage page = Page(out annotations, out template);
            // An existing description for index.html in the Pages collection, so Reset has
            // something to remove.
            Annotation old = new Annotation("Pages", "index.html", AnnotationType.Description);
            old.Xml = new DocBookFragment("Old text");
            annotations.Add(old);
            template.Bind(page, "Pages", null);
            Editor editor = new Editor();
            editor.ImportXml(template.Xml, null);
            Assert.Contains("Old text", editor.Text);

            editor.Reset();
            template.Xml = editor.ExportXml(null);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(template.Xml);
            // After Reset every editable element is exported with type "reset".
            foreach (XmlElement edit in doc.SelectNodes("//*[@a:role='" + Edit + "']", Names(doc)))
                Assert.Equal("reset", edit.GetAttribute("type", "http://www.w3.org/1999/xlink"));
            template.Unbind(page, "Pages", null);
            // Unbinding reset regions removes the stored annotation instead of keeping the old
            // text.
            Assert.Empty(annotations);
            template.Bind(page, "Pages", null);
            editor.ImportXml(template.Xml, null);
            Assert.DoesNotContain("Old text", editor.Text);
        }

        [Fact]
        public void SpaceBetweenTwoFormattedWordsStays()
        {
            Editor e = new Editor();
            e.ImportXml("<article xmlns='http://docbook.org/ns/docbook' xmlns:a='http://www.w3.org/1999/xlink'><title>T</title><section a:role='" + Edit
                + "' a:href='property:Description' a:type='default'><para>Order <emphasis role='strong'>soon</emphasis> <emphasis>please</emphasis></para></section></article>", null);
            Assert.Contains("\nOrder soon please", e.Text);
            Assert.Contains("soon</emphasis> <emphasis>please", e.ExportXml(null));
        }

        [Fact]
        public void CtrlFSelectsTheNextMatchOfTheTextAskedFor()
        {
            Editor e = EmptyEditor();
            e.Type("one two one");
            // The selection starts on "two", so the search begins after it.
            e.Pick("two");
            // Asks for "ONE" in the find dialog.
            Action<Form> find = f =>
            {
                // The dialog's first control is taken as the search box; "ONE" in capitals checks
                // that matching ignores case.
                f.Controls[0].Text = "ONE";
                ((Button)f.AcceptButton).PerformClick();
            };
            // Ctrl+F through ProcessCmdKey finds the "one" after "two", the last one in the text.
            Answer(() => e.Press(Keys.Control | Keys.F), find);
            int next = e.SelectionStart;
            // Ctrl+F through OnKeyDown searches again; past the last match it comes back to the
            // first "one".
            Answer(() => e.Send(Keys.Control | Keys.F), find);
            Assert.Equal(e.Text.LastIndexOf("one"), next);
            Assert.Equal(e.Text.IndexOf("one"), e.SelectionStart);
            Assert.Equal("one", e.SelectedText);
        }

        [Fact]
        public void FormattingCommandsWriteDocBook()
        {
            Editor e = EmptyEditor();
            // Four lines: "bold italic plain", "one", "two", "link", and a final empty line for
            // the image and table.
            e.Type("bold italic plain\none\ntwo\nlink\n");
            e.Pick("bold");
            e.SetSelectionBold();
            e.Pick("italic");
            e.SetSelectionItalic();
            e.Pick("one\ntwo");
            e.SelectionBullets = true;
            e.Pick("two");
            // Indenting the second bullet nests it in a list inside the first item.
            e.Indent();
            e.Pick("link");
            e.InsertLink("Pages.Site#page.html");
            e.Select(e.Text.Length, 0);
            // Only the file name, "abc.png", is kept as the fileref in the export.
            e.InsertImage("/cache/abc.png");
            e.Select(e.Text.Length, 0);
            // A 2 by 2 table with a header row; the "h" typed next goes into the first header
            // cell.
            e.InsertTable(2, 2, true);
            e.Type("h");
            Assert.True(e.IsInsideTable());
            // Two columns plus one inserted to the right gives the three header cells counted
            // below.
            e.InsertColumnsRight();
            e.InsertRowsBelow();
            XmlDocument doc = Export(e);
            Assert.Equal("bold", Value(doc, "//d:section/d:para[1]/d:emphasis[@role='strong']"));
            Assert.Equal("italic", Value(doc, "//d:section/d:para[1]/d:emphasis[not(@role)]"));
            Assert.Equal("one", Value(doc, "//d:section/d:itemizedlist/d:listitem/d:para"));
            Assert.Equal("two", Value(doc, "//d:itemizedlist/d:listitem/d:itemizedlist/d:listitem/d:para"));
            Assert.Equal("link", Value(doc, "//d:para/d:link[@linkend='Pages.Site#page.html']"));
            Assert.NotNull(doc.SelectSingleNode("//d:section/d:mediaobject/d:imageobject/d:imagedata[@fileref='abc.png']", Names(doc)));
            Assert.Equal("h", Value(doc, "//d:informaltable/d:thead/d:tr/d:th[1]"));
            Assert.Equal(3, doc.SelectNodes("//d:informaltable/d:thead/d:tr/d:th", Names(doc)).Count);
            Assert.Equal(2, doc.SelectNodes("//d:informaltable/d:tbody/d:tr", Names(doc)).Count);

            e.Select(e.Text.IndexOf('\u2502', e.Text.IndexOf("h")) + 1, 0);
            e.DeleteColumns();
            e.Pick("h");
            // A row is inserted above and rows are then deleted, leaving the body rows at two as
            // before.
            e.InsertRowsAbove();
            e.DeleteRows();
            doc = Export(e);
            Assert.Equal(2, doc.SelectNodes("//d:informaltable/d:thead/d:tr/d:th", Names(doc)).Count);
            Assert.Equal(2, doc.SelectNodes("//d:informaltable/d:tbody/d:tr", Names(doc)).Count);
            e.Pick("h");
            e.DeleteTable();
            e.Pick("two");
            // Outdenting "two" brings it back to the top list level, beside "one".
            e.Outdent();
            // The length runs from the start of "one" to the end of "two"; with "one" at 20 and
            // "two" at 24 it is 24 + 3 - 20 = 7, covering "one\ntwo".
            e.Pick("one", e.Text.IndexOf("two") + 3 - e.Text.IndexOf("one"));
            e.SelectionNumbering = true;
            e.Pick("bold italic");
            // Clearing the formatting removes both emphasis elements, leaving the first paragraph
            // as plain text.
            e.ClearSelectionFormatting();
            doc = Export(e);
            Assert.Null(doc.SelectSingleNode("//d:informaltable", Names(doc)));
            Assert.Equal(2, doc.SelectNodes("//d:section/d:orderedlist/d:listitem", Names(doc)).Count);
            Assert.Null(doc.SelectSingleNode("//d:emphasis", Names(doc)));
            Assert.Equal("bold italic plain", Value(doc, "//d:section/d:para[1]"));
        }
    }
}
