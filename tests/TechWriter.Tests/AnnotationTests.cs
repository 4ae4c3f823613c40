/*
 * Builds a fixture project with a page title, two-paragraph remarks and an image description, then
 * sends its annotations through CSV or XML export and import into a second project. Both sides are
 * compared as sorted "Key=value" lines, so import order does not matter. Further tests remove a
 * page before an XML import and check which annotations come back mismatched, write an edit into
 * each Annotations-tab template and read it back, and parse one comment in each model into
 * summary, remarks and parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;

namespace TechWriter.Tests
{
    // Annotation import and export (File menu): CSV through Annotation.Export/Import, XML through
    // WebsiteSource.WriteAnnotationsToXml and Annotation.ImportXml, and the comment models CommentBlock reads.
    public class AnnotationTests
    {
        /// <summary>
        /// Namespace given to the wrapper element in Annotate and to the edited para in the
        /// template test, so fragment nodes and edits carry the DocBook namespace.
        /// </summary>
        private const string DocBook = "http://docbook.org/ns/docbook";

        // The fixture project with a title, plain remarks in two paragraphs and an image with its own annotation.
        private static WebsiteProject CreateProject()
        {
            WebsiteProject project = ProjectFixture.Create();
            // The tests assume the fixture's first source is a website source; the cast throws
            // otherwise.
            WebsiteSource site = (WebsiteSource)project.Sources[0];
            WebsiteImage image = new WebsiteImage();
            image.Name = "logo.png";
            site.Images.Add(image);
            Annotation title = new Annotation("Pages", "about.html", AnnotationType.Title);
            title.Text = "About Us";
            site.Annotations.Add(title);
            site.Annotations.Add(Annotate("Pages", "about.html", AnnotationType.Remarks,
                "<para>First line<?lb?>next</para><para>Second</para>"));
            site.Annotations.Add(Annotate("Images", "logo.png", AnnotationType.Description, "<para>The logo.</para>"));
            return project;
        }

        private static Annotation Annotate(string itemType, string itemName, AnnotationType type, string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            // The temporary root element lets several sibling elements, such as two para elements,
            // parse as one document. PreserveWhitespace keeps whitespace-only text nodes, such as
            // the single space between the emphasis and link elements in the XML round-trip test,
            // which would otherwise be dropped from the fragment.
            doc.LoadXml("<f xmlns=\"" + DocBook + "\">" + xml + "</f>");
            Annotation annotation = new Annotation(itemType, itemName, type);
            annotation.Xml = new DocBookFragment(doc.DocumentElement.ChildNodes);
            return annotation;
        }

        private static string Describe(List<Annotation> annotations)
        {
            List<string> lines = new List<string>();
            foreach (Annotation a in annotations)
            {
                // A title is compared by its Text; every other annotation type is compared by the
                // inner XML of its DocBook fragment. Each line starts with the annotation's Key.
                lines.Add(a.Key + "=" + (a.AnnotationType == AnnotationType.Title ? a.Text : a.Xml.InnerXml));
            }
            // Sorting makes the description independent of the order in which an import adds
            // annotations.
            lines.Sort();
            return string.Join("\n", lines.ToArray());
        }

        // What File > Export All Annotations writes for an XML model.
        private static string ExportXml(WebsiteProject project, CommentModel model)
        {
            string file = Path.GetTempFileName();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartElement("Annotations");
                writer.WriteAttributeString("model", model.ToString());
                foreach (Source source in project.Sources)
                {
                    source.WriteAnnotationsToXml(project, writer, model);
                }
                writer.WriteEndElement();
            }
            return file;
        }

        [Fact]
        public void CsvExportImportRoundTrip()
        {
            WebsiteProject project = CreateProject();
            // Project-level and source-level annotations are described separately and joined, so
            // an annotation restored at the wrong level changes the string.
            string before = Describe(project.Annotations) + "\n" + Describe(project.Sources[0].Annotations);
            string file = Path.GetTempFileName();
            Annotation.Export(project, file);

            WebsiteProject imported = ProjectFixture.Create();
            Annotation.Import(imported, file);
            Assert.Equal(before, Describe(imported.Annotations) + "\n" + Describe(imported.Sources[0].Annotations));
        }

        [Theory]
        [InlineData(CommentModel.Html)]
        [InlineData(CommentModel.JavaDoc)]
        [InlineData(CommentModel.XmlComments)]
        public void XmlExportImportRoundTrip(CommentModel model)
        {
            WebsiteProject project = CreateProject();
            // This extra remark carries strong emphasis, a link and a list, markup that each of
            // the three exported comment models must carry through export and back on import.
            project.Sources[0].Annotations.Add(Annotate("Images", "logo.png", AnnotationType.Remarks,
                "<para>A <emphasis role=\"strong\">b</emphasis> <link linkend=\"Pages.Example#index.html\">c</link></para>"
                + "<itemizedlist><listitem><para>d</para></listitem></itemizedlist>"));
            string before = Describe(project.Sources[0].Annotations);
            string file = ExportXml(project, model);

            WebsiteProject imported = CreateProject();
            // Starting from CreateProject gives the import the same page and image items. Clearing
            // the list means only annotations read from the file can match the description taken
            // before export.
            imported.Sources[0].Annotations.Clear();
            Annotation.ImportXml(imported, file);
            imported.Sources[0].MinimizeAnnotations();
            Assert.Equal(before, Describe(imported.Sources[0].Annotations));
        }

        [Fact]
        public void ImportedAnnotationsOfMissingItemsAreMismatched()
        {
            // The export comes from the full project, which has about.html's title and remarks and
            // the logo's description.
            string file = ExportXml(CreateProject(), CommentModel.XmlComments);

            WebsiteProject imported = ProjectFixture.Create();
            WebsiteSource site = (WebsiteSource)imported.Sources[0];
            site.Pages.RemoveAt(1); // about.html
            Annotation.ImportXml(imported, file);
            site.MinimizeAnnotations();

            List<string> mismatched = new List<string>();
            foreach (Annotation annotation in site.GetMismatchedAnnotations())
            {
                mismatched.Add(annotation.ItemType + "/" + annotation.ItemName);
            }
            // Annotations whose item no longer exists in the imported site must be reported, while
            // index.html's annotations, whose page remains, must not.
            Assert.Contains("Pages/about.html", mismatched);
            Assert.Contains("Images/logo.png", mismatched);
            Assert.DoesNotContain("Pages/index.html", mismatched);
        }

        // The Annotations tab: every node's template binds, and an edit read back becomes an annotation of its item.
        [Fact]
        public void TemplatesBindAndReadBackEdits()
        {
            WebsiteProject project = CreateProject();
            WebsiteSource site = (WebsiteSource)project.Sources[0];
            site.StyleSheets.Add(new WebsiteStyleSheet { Name = "a.css" });
            site.Scripts.Add(new WebsiteScript { Name = "a.js" });
            // A style sheet, a script and a media item are added so that GetTopLevelItems(type)[0]
            // finds an item for those types too.
            site.Media.Add(new WebsiteEmbeddedMedia { Name = "a.swf" });
            List<object[]> nodes = new List<object[]>();
            // Row layout: [0] is the owner passed to GetTemplate, [1] is the annotation list an
            // edit must land in, [2] is the template name, [3] is the template kind, [4] is the
            // item bound, and [5] is the item type string.
            nodes.Add(new object[] { project, project.Annotations, "Overview", "Item", project, "Sources" });
            nodes.Add(new object[] { site, site.Annotations, "Website", "Item", site, "Sources" });
            foreach (string type in site.GetTopLevelItemTypes())
            {
                IDescribable item = site.GetTopLevelItems(type)[0];
                nodes.Add(new object[] { site, site.Annotations, item.GetType().Name, "Item", item, type });
                // The list template's name is "Website" followed by the type with its spaces
                // removed. Its bound object is a Summary over all items of that type.
                nodes.Add(new object[] { site, site.Annotations, "Website" + type.Replace(" ", ""), "List",
                    new Summary(null, type, string.Empty, site.GetTopLevelItems(type)), type });
            }
            foreach (object[] node in nodes)
            {
                List<Annotation> annotations = (List<Annotation>)node[1];
                IDescribable item = (IDescribable)node[4];
                Jaltetor.TechWriter.Template template = Jaltetor.TechWriter.Template.GetTemplate((IDescribable)node[0], annotations, (string)node[2], (string)node[3]);
                template.Bind(item, (string)node[5], site);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(template.Xml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("a", "http://www.w3.org/1999/xlink");
                ((XmlElement)doc.SelectSingleNode("//*[@a:href='property:Description']", ns)).InnerXml = "<para xmlns=\"" + DocBook + "\">Edited</para>";
                template.Xml = doc.OuterXml;
                // The count is taken before Unbind because every site-level node shares
                // site.Annotations, so earlier nodes' edits are already in the list. The assertion
                // then demands exactly one new "Edited" annotation per node.
                int edited = annotations.FindAll(a => a.Xml != null && a.Xml.InnerText == "Edited").Count;
                template.Unbind(item, (string)node[5], site);
                Assert.Equal(edited + 1, annotations.FindAll(a => a.Xml != null && a.Xml.InnerText == "Edited").Count);
            }
        }

        // Summary and remarks each comment model gives, as DocBook paragraphs.
        [Theory]
        [InlineData(CommentModel.PlainText, "Summary line\r\nMore\r\n\r\nLast", "Summary line", "More|Last")]
        [InlineData(CommentModel.Html, "<p>Lead</p><div class=\"remarks\"><p>R <b>b</b></p></div><dl class=\"parameters\"><dt>x</dt><dd>The X.</dd></dl>", "Lead", "R b")]
        [InlineData(CommentModel.HtmlEncoded, "&lt;div class=\"summary\"&gt;A &amp;amp; B&lt;/div&gt;", "A & B", null)]
        [InlineData(CommentModel.JavaDoc, "First para\n spans lines.\n\nRemark one.\n\nRemark two.\n@param x The X.\n@return Nothing.", "First para spans lines.", "Remark one.|Remark two.")]
        [InlineData(CommentModel.XmlComments, "<summary>\n  Sum <c>code</c>\n</summary>\n<remarks><para>R1</para><para>R2</para></remarks><param name=\"x\">The X.</param>", "Sum code", "R1|R2")]
        public void CommentModelsGiveSummaryAndRemarks(CommentModel model, string comment, string summary, string remarks)
        {
            // Worked example for JavaDoc: the first paragraph's line break becomes a space, giving
            // "First para spans lines."; the two following blank-line-separated paragraphs become
            // remarks; @param x gives parameter x. For XmlComments, the assertion requires the
            // summary's surrounding newlines and indentation to be dropped, giving "Sum code".
            CommentBlock block = CommentBlock.Parse(comment, model);
            Assert.Equal(summary, block.Summary.InnerText);
            // Remarks paragraphs are joined with "|". The HtmlEncoded case expects null, meaning
            // that comment yields no remarks fragment at all.
            Assert.Equal(remarks, block.Remarks == null ? null : string.Join("|", Paragraphs(block.Remarks)));
            // Parameters are checked only for these three models; the PlainText and HtmlEncoded
            // inputs contain no parameter.
            if (model == CommentModel.Html || model == CommentModel.XmlComments || model == CommentModel.JavaDoc)
            {
                Assert.Equal("The X.", block.Parameters["x"].InnerText);
            }
        }

        /// <summary>
        /// Takes the InnerText of each top-level node of the fragment, so inline markup is
        /// flattened, as in the Html case, where "R &lt;b&gt;b&lt;/b&gt;" reads "R b".
        /// </summary>
        private static List<string> Paragraphs(DocBookFragment fragment)
        {
            List<string> texts = new List<string>();
            foreach (XmlNode node in fragment.Nodes)
            {
                texts.Add(node.InnerText);
            }
            return texts;
        }
    }
}
