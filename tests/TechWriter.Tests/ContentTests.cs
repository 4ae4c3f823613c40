/*
 * Builds a fixture project straight through WebsiteProject.Build into a fresh temporary folder
 * with one DocBook output, then reads reference.xml back to check the trial sentence, headings
 * from a custom language file, and where annotation links point. The malformed-language case saves
 * the project and goes through the command-line build instead, where the failure shows as an exit
 * code.
 */
using System;
using System.IO;
using System.Xml;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;

namespace TechWriter.Tests
{
    // The DocBook the build writes (Project.Build with WebsiteReferenceContent) and the language text it uses.
    public class ContentTests
    {
        // Builds the project's DocBook output into a new folder and returns the document.
        private static XmlDocument BuildDocBook(WebsiteProject project, LicenseType license = LicenseType.Trial)
        {
            string dir = Path.Combine(Path.GetTempPath(), "twcontent" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            project.OutputPath = dir;
            // Clearing Outputs leaves the single DocBook output named reference, so reference.xml
            // is the file the build must write.
            project.Outputs.Clear();
            project.Outputs.Add(new DocBookOutput("DocBook", "reference"));
            // Only the licence type varies between tests; the licence's other values are empty
            // strings and zero.
            project.Build(new TechWriterLicense("", "", license, 0), false);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "reference.xml"));
            return doc;
        }

        private static string WriteLanguageFile(string content)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, content);
            return file;
        }

        [Theory]
        [InlineData(LicenseType.Trial, 1)]
        [InlineData(LicenseType.Full, 0)]
        public void TrialDocBookCarriesTheTrialSentence(LicenseType license, int count)
        {
            XmlDocument doc = BuildDocBook(ProjectFixture.Create(), license);
            // The XPath counts the root's para children, in any namespace, whose whole text is the
            // trial sentence: one for Trial, none for Full.
            Assert.Equal(count, doc.SelectNodes("/*/*[local-name()='para' and .='This document was created with the trial version of TechWriter.']").Count);
        }

        [Fact]
        public void CustomLanguageFileChangesHeadings()
        {
            WebsiteProject project = ProjectFixture.Create();
            // Only two ids are given; PageTitle's {0} takes the page name, so contact.html gets
            // the heading Seite contact.html.
            project.Language = WriteLanguageFile(
                "<LanguageText><Text id=\"PagesTopicTitle\">Seiten</Text><Text id=\"PageTitle\">Seite {0}</Text></LanguageText>");
            string text = BuildDocBook(project).DocumentElement.OuterXml;
            Assert.Contains("<title>Seiten</title>", text);
            Assert.Contains("<title>Seite contact.html</title>", text);
            Assert.DoesNotContain("<title>Pages</title>", text);
        }

        [Fact]
        public void MalformedLanguageFileStopsTheCommandLineBuild()
        {
            WebsiteProject project = ProjectFixture.Create();
            // The Text element is never closed, so this XML is not well formed.
            project.Language = WriteLanguageFile("<LanguageText><Text id=\"PagesTopicTitle\">Seiten</LanguageText>");
            string path = Path.Combine(Path.GetTempPath(), "twlanguage" + Guid.NewGuid().ToString("N") + ".wbwriter");
            project.Save(path);
            string output;
            int code = CommandLineBuildTests.Build(TestPaths.Quoted(path), out output);
            // Exit code 4 is the same one the missing-project case gives in CommandLineBuildTests.
            Assert.Equal(4, code);
            Assert.Contains("custom language file could not be loaded", output);
        }

        [Fact]
        public void TopicLinksInAnnotationsPointAtTopics()
        {
            WebsiteProject project = ProjectFixture.Create();
            XmlDocument fragment = new XmlDocument();
            // Four linkend forms: a page of a source, a source, a source's pages, and an outside
            // URL; the expected string below shows what each becomes.
            fragment.LoadXml("<f xmlns=\"http://docbook.org/ns/docbook\"><para>"
                + "<link linkend=\"Pages.Example#about.html\">a</link><link linkend=\"Sources.Example\">b</link>"
                + "<link linkend=\"Pages.Example\">c</link><link linkend=\"http://example.test/x.html\">d</link></para></f>");
            Annotation annotation = new Annotation("Pages", "index.html", AnnotationType.Description);
            annotation.Xml = new DocBookFragment(fragment.DocumentElement.ChildNodes);
            project.Sources[0].Annotations.Add(annotation);

            XmlDocument doc = BuildDocBook(project);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("d", "http://docbook.org/ns/docbook");
            // The annotation describes index.html of the Example source, so its text lands in that
            // page's section.
            XmlNode page = doc.SelectSingleNode("//d:section[@xml:id='PG-Example-index.html']", ns);
            string links = "";
            foreach (XmlNode link in page.SelectNodes("d:section/d:para/d:link/@linkend", ns))
            {
                links += link.Value + " ";
                // Every link other than an http one must match an xml:id somewhere in the
                // document.
                Assert.True(link.Value.StartsWith("http:") || doc.SelectSingleNode("//*[@xml:id='" + link.Value + "']", ns) != null, link.Value);
            }
            Assert.Equal("PG-Example-about.html WB-Example PG-Example http://example.test/x.html ", links);
        }
    }
}
