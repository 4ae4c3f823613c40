/*
 * Crawls a test site into a website project and builds it twice through the command-line build:
 * once with the output flags at their defaults, once inverted. The HTML, PDF, XPS, RTF and DocBook
 * results are then checked. OutputsFixture does both builds once per test class and keeps only
 * their folders. OutputsTests gets it as an xUnit class fixture and reads the files with small
 * helpers. DocBook runs XPath on site.xml, while the other helpers turn each output into one
 * searchable string. The DocBook count of mediaobject elements is the expected image count for
 * every format.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;
using static TechWriter.Tests.TestPaths;

namespace TechWriter.Tests
{
    // A site crawled from CrawlTests' server, annotated with bold, a list, a table, a link and an image,
    // built by the console into every output kind: once with every flag at its default, once the other way.
    public class OutputsFixture
    {
        /// <summary>
        /// Folder of the default build; site.wbwriter and all of its outputs, site.xml included,
        /// are in it.
        /// </summary>
        public readonly string Default;
        /// <summary>
        /// Folder of the build with every flag inverted.
        /// </summary>
        public readonly string Flipped;

        public OutputsFixture()
        {
            Default = Build(false);
            Flipped = Build(true);
        }

        private static string Build(bool flip)
        {
            // Each build gets its own folder, so the two builds' site.* files never collide.
            string dir = Path.Combine(Path.GetTempPath(), "twoutputs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WebsiteProject project = new WebsiteProject();
            using (CrawlTests site = new CrawlTests())
            {
                // Crawls the server that CrawlTests starts, three levels deep, and disposes it
                // once the source is added to the project.
                project.Sources.Add(site.Crawl(s => s.PageCrawlDepth = 3, project));
            }
            // A blank 60 by 40 bitmap goes into the image cache, and its file Id is what the
            // imagedata elements below refer to.
            string logo = project.ImageCache.GetImageFile(project.ImageCache.PutImage(new Bitmap(60, 40), "logo.png", "Imported Images", ".png")).Id;
            // Description of page b.html using bold, a link to page C by its Pages.Test#c.html id,
            // an inline image, a list, one table with a header row and one without.
            project.Sources[0].Annotations.Add(Annotate("Pages", "b.html", "<para>Page <emphasis role=\"strong\">bold</emphasis> text, see <link linkend=\"Pages.Test#c.html\">page C</link>. " +
                "<mediaobject><imageobject><imagedata fileref=\"" + logo + "\"/></imageobject></mediaobject></para>" +
                "<itemizedlist><listitem><para>First item</para></listitem><listitem><para>Second item</para></listitem></itemizedlist>" +
                "<informaltable><thead><tr><th>Key</th><th>Value</th></tr></thead><tbody><tr><td>Cell one</td><td>Cell two</td></tr></tbody></informaltable>" +
                "<informaltable><tbody><tr><td>Plain cell</td></tr></tbody></informaltable>"));
            // Project-level description of the Sources node; the summary flag test looks for its
            // text.
            project.Annotations.Add(Annotate("Sources", "", "<para>Documentation of the test site.</para>" +
                "<mediaobject><imageobject><imagedata fileref=\"" + logo + "\"/></imageobject></mediaobject>"));
            // Flip turns the document summary off and missing-description marks on in one
            // assignment.
            project.OmitDocumentSummary = project.MarkMissingDescriptions = flip;
            // Every switch of each output is reversed by flip. The HTML TOC goes from one level to
            // three, which adds page entries to it.
            project.Outputs.Add(new HtmlOutput("HTML", "site") { IncludeLinks = !flip, TocLevels = flip ? 3 : 1 });
            project.Outputs.Add(new PdfOutput("PDF", "site") { IncludeIndex = !flip, IncludeToc = !flip, IncludeBookmarks = !flip, IncludeTableCellBorders = !flip });
            project.Outputs.Add(new XpsOutput("XPS", "site") { IncludeIndex = !flip, IncludeToc = !flip, IncludeBookmarks = !flip, IncludeTableCellBorders = !flip });
            project.Outputs.Add(new RtfOutput("RTF", "site") { IncludeLinks = !flip, IncludeIndex = !flip, IncludeToc = !flip, IncludeTableCellBorders = !flip });
            project.Outputs.Add(new DocBookOutput("DocBook", "site"));
            string path = Path.Combine(dir, "site.wbwriter");
            project.Save(path);
            project.Close();
            string log;
            // The project is saved and closed before the console build opens it. A nonzero exit
            // code fails the fixture with the build log as the message.
            int code = CommandLineBuildTests.Build(Quoted(path), out log);
            Assert.True(code == 0, log);
            Assert.Contains("TechWriter build successfully completed", log);
            return dir;
        }

        private static Annotation Annotate(string itemType, string itemName, string xml)
        {
            XmlDocument document = new XmlDocument();
            // The wrapper puts the fragment in the DocBook namespace and allows several top-level
            // elements; only its children become the annotation.
            document.LoadXml("<x xmlns=\"" + DocBookFragment.DocBookNamespace + "\">" + xml + "</x>");
            Annotation annotation = new Annotation(itemType, itemName, AnnotationType.Description);
            annotation.Xml = new DocBookFragment(document.DocumentElement.ChildNodes);
            return annotation;
        }
    }

    /// <summary>
    /// The class shares one OutputsFixture, so both builds run once for all these tests.
    /// </summary>
    public class OutputsTests : IClassFixture<OutputsFixture>
    {
        /// <summary>
        /// Notice text the trial build puts into the PDF and XPS pages.
        /// </summary>
        private const string Trial = "TechWriter Trial Version";
        private readonly OutputsFixture mBuild;

        public OutputsTests(OutputsFixture build)
        {
            mBuild = build;
        }

        private static XmlNodeList DocBook(string dir, string xpath)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(dir, "site.xml"));
            return document.SelectNodes(xpath);
        }

        private static string Html(string dir)
        {
            // All HTML pages joined, so one search covers the whole site.
            return string.Concat(Directory.GetFiles(dir, "*.html").Select(File.ReadAllText));
        }

        private static string Toc(string dir)
        {
            // The first toc div of site.html, or an empty string if there is none. Without
            // Singleline the dot does not cross line breaks, and the lazy match stops at the first
            // closing div.
            return Regex.Match(File.ReadAllText(Path.Combine(dir, "site.html")), "<div id=\"toc\">.*?</div>").Value;
        }

        // pdftotext's text of the PDF, or with raw its bytes as text.
        private static string Pdf(string dir, bool raw = false)
        {
            string pdf = Path.Combine(dir, "site.pdf");
            // Code page 28591 (Latin-1) maps each byte to one character, so dictionary keys such
            // as /Title and /Outlines can be searched in the raw file.
            return raw ? File.ReadAllText(pdf, Encoding.GetEncoding(28591)) : Tool("pdftotext", "-layout \"" + pdf + "\" -");
        }

        // The XPS package's parts whose names end with the suffix, as one text; count gives their number.
        private static string Xps(string dir, string suffix, out int count)
        {
            using (ZipArchive xps = new ZipArchive(File.OpenRead(Path.Combine(dir, "site.xps"))))
            {
                // count is set even when nothing matches, which the flag test reads as zero
                // .struct parts.
                ZipArchiveEntry[] parts = xps.Entries.Where(e => e.FullName.EndsWith(suffix)).ToArray();
                count = parts.Length;
                return string.Concat(parts.Select(e => new StreamReader(e.Open()).ReadToEnd()));
            }
        }

        private static string Rtf(string dir)
        {
            // The RTF output is named site.doc and read as Latin-1, like the raw PDF.
            return File.ReadAllText(Path.Combine(dir, "site.doc"), Encoding.GetEncoding(28591));
        }

        [Fact]
        public void HtmlHasAPageATopicWithWorkingLinksAndImages()
        {
            string dir = mBuild.Default;
            XmlNodeList topics = DocBook(dir, "//*[@role='topic']");
            // One HTML page per DocBook topic, plus two more.
            Assert.Equal(topics.Count + 2, Directory.GetFiles(dir, "*.html").Length);
            Assert.Equal(1, DocBook(dir, "//*[@role='topic']/*[local-name()='title' and .='Test Images']").Count);
            foreach (XmlElement topic in topics)
            {
                // Each topic's page is named after its xml:id.
                Assert.True(File.Exists(Path.Combine(dir, topic.GetAttribute("xml:id") + ".html")), topic.GetAttribute("xml:id"));
            }
            foreach (string page in Directory.GetFiles(dir, "*.html"))
            {
                string html = File.ReadAllText(page);
                Assert.Contains("trial version of TechWriter", html);
                // Every href or src must name an existing file relative to the output folder, so a
                // URL or a link with a fragment would fail here.
                foreach (Match link in Regex.Matches(html, "(?:href|src)=\"([^\"]+)\""))
                {
                    Assert.True(File.Exists(Path.Combine(dir, link.Groups[1].Value)), page + ": " + link.Value);
                }
            }
            // Page files are the item id with .html appended, so page b.html becomes
            // PG-Test-b.html.html.
            string b = File.ReadAllText(Path.Combine(dir, "PG-Test-b.html.html"));
            foreach (string part in new[] { "<title>b.html Page</title>", "<b>bold</b>", "<li><p>First item</p></li>", "<td>Cell one</td>", "<a href=\"PG-Test-c.html.html\">page C</a>", "<img src=\"site_files/" })
            {
                Assert.Contains(part, b);
            }
            // With TocLevels 1 the TOC still links to the index.
            Assert.Contains("<a href=\"site_index.html\">Index</a>", Toc(dir));
            // The backreference requires the alt text to equal the file name under site_files. The
            // number of such img tags must equal the number of mediaobjects, from the page and the
            // project description.
            Assert.Equal(DocBook(dir, "//*[local-name()='mediaobject']").Count, Regex.Matches(Html(dir), "<img src=\"site_files/([^\"]+)\" alt=\"\\1\"").Count);
        }

        [Fact]
        public void PdfHasTextsBookmarksTocAndImages()
        {
            string text = Pdf(mBuild.Default);
            foreach (string part in new[] { "Table of Contents", "Index", "Page bold text, see page C.", "First item", "Cell one", "Documentation of the test site.", Trial })
            {
                Assert.Contains(part, text);
            }
            // A -layout line holding only the page title and a page number is a TOC entry.
            Assert.Matches(@"\n +b\.html Page +\d+\n", text);
            // The bookmark title appears as a literal PDF string in the raw bytes.
            Assert.Contains("/Title (b.html Page)", Pdf(mBuild.Default, true));
            // Counts pdfimages -list rows whose type is image.
            int images = Regex.Matches(Tool("pdfimages", "-list \"" + Path.Combine(mBuild.Default, "site.pdf") + "\""), @"\d image ").Count;
            Assert.Equal(DocBook(mBuild.Default, "//*[local-name()='mediaobject']").Count, images);
        }

        [Fact]
        public void XpsHasTextsOutlineTocAndImages()
        {
            int count;
            string pages = Xps(mBuild.Default, ".fpage", out count);
            foreach (string part in new[] { "Table of Contents", "b.html Page", "bold", "First item", "Cell one", Trial })
            {
                Assert.Contains("UnicodeString=\"" + part + "\"", pages);
            }
            // The XPS outline is stored in the .struct part as Description attributes.
            Assert.Contains("Description=\"b.html Page\"", Xps(mBuild.Default, ".struct", out count));
            Assert.Equal(DocBook(mBuild.Default, "//*[local-name()='mediaobject']").Count, Regex.Matches(pages, "ImageSource=").Count);
        }

        [Fact]
        public void RtfHasTextsHeadingsTableAndImages()
        {
            string rtf = Rtf(mBuild.Default);
            // Finds the number of the stylesheet entry named Heading 4; the page title paragraph
            // must use that style number.
            string heading = Regex.Match(rtf, @"\\style\\s(\d+) [^;]*Heading 4;").Groups[1].Value;
            Assert.Matches(@"\\s" + heading + @"\\[^ ]* b\.html Page", rtf);
            foreach (string part in new[] { " bold", "HYPERLINK PG-Test-c.html", "First item", "Cell one\\cell", "Plain cell\\cell", "\\row", "Documentation of the test site.", "This document was created with the trial version of TechWriter." })
            {
                Assert.Contains(part, rtf);
            }
            // Each image is embedded as PNG data in the RTF.
            Assert.Equal(DocBook(mBuild.Default, "//*[local-name()='mediaobject']").Count, Regex.Matches(rtf, @"\\pngblip").Count);
        }

        [Fact]
        public void HtmlFlagsChangeLinksAndTocLevels()
        {
            Assert.Contains("<a href=\"PG-Test-c.html.html\">page C</a>", Html(mBuild.Default));
            Assert.DoesNotContain("<a href=\"PG-Test-c.html.html\">page C</a>", Html(mBuild.Flipped));
            Assert.Contains("see page C.", Html(mBuild.Flipped));
            Assert.DoesNotContain("PG-Test-b.html.html", Toc(mBuild.Default));
            Assert.Contains("<a href=\"PG-Test-b.html.html\">b.html Page</a>", Toc(mBuild.Flipped));
        }

        [Fact]
        public void PdfAndXpsFlagsChangeIndexTocBookmarksAndBorders()
        {
            int count;
            foreach (string dir in new[] { mBuild.Default, mBuild.Flipped })
            {
                // The default build has every flag on, and the PDF and the XPS must both agree
                // with it.
                bool on = dir == mBuild.Default;
                string pdf = Pdf(dir);
                string xps = Xps(dir, ".fpage", out count);
                Assert.Equal(on, pdf.Contains("Table of Contents") && xps.Contains("UnicodeString=\"Table of Contents\""));
                // Index must stand alone on a line, optionally after the form feed pdftotext puts
                // between pages.
                Assert.Equal(on, Regex.IsMatch(pdf, @"^\f?Index$", RegexOptions.Multiline) && xps.Contains("UnicodeString=\"Index\""));
                Assert.Equal(on, Pdf(dir, true).Contains("/Outlines"));
                Xps(dir, ".struct", out count);
                // Only the build with bookmarks has exactly one .struct part.
                Assert.Equal(on, count == 1);
                // Black strokes must appear only when cell borders are on.
                Assert.Equal(on, xps.Contains("Stroke=\"#000000\""));
            }
        }

        [Fact]
        public void RtfFlagsChangeTocLinksAndBorders()
        {
            string on = Rtf(mBuild.Default), off = Rtf(mBuild.Flipped);
            Assert.Contains("\\fldinst TOC ", on);
            Assert.DoesNotContain("\\fldinst TOC ", off);
            Assert.Contains("HYPERLINK PG-Test", on);
            Assert.DoesNotContain("HYPERLINK PG-Test", off);
            // Only a larger count of cell top-border control words is required, not their absence
            // in the flipped build.
            Assert.True(Regex.Matches(on, @"\\clbrdrt").Count > Regex.Matches(off, @"\\clbrdrt").Count);
        }

        [Fact]
        public void SummaryAndMissingDescriptionFlagsChangeEveryOutput()
        {
            int count;
            foreach (string dir in new[] { mBuild.Default, mBuild.Flipped })
            {
                bool on = dir == mBuild.Default;
                // Xps sets count here, but this test does not use it.
                foreach (string output in new[] { Html(dir), Pdf(dir), Xps(dir, ".fpage", out count), Rtf(dir) })
                {
                    // The default build shows the project summary and no Missing description text,
                    // and the flipped build the reverse, in all four formats.
                    Assert.Equal(on, output.Contains("Documentation of the test site."));
                    Assert.Equal(!on, output.Contains("Missing description"));
                }
            }
        }

        [Theory]
        [InlineData("HtmlOutput")]
        [InlineData("PdfOutput")]
        [InlineData("XpsOutput")]
        [InlineData("RtfOutput")]
        public void InvalidNameOrLockedFileFailsWithApplicationException(string type)
        {
            // A bare output of the named type is made through the factory, outside any project.
            Output output = OutputFactory.GetOutputTypes()[type].CreateOutput(type, "locked");
            output.OutputFolder = Path.Combine(Path.GetTempPath(), "twlocked" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(output.OutputFolder);
            // A trial license with null owner details.
            TechWriterLicense license = new TechWriterLicense(null, null, LicenseType.Trial, 0);
            string input = Path.Combine(mBuild.Default, "site.xml");
            string name = output.FileName;
            // A slash in the file name must be rejected with exactly this message.
            output.FileName = "bad/" + name;
            ApplicationException e = Assert.Throws<ApplicationException>(() => output.Publish(license, new WebsiteProject(), input, null, mBuild.Default));
            Assert.Equal("The output file name contains invalid characters.", e.Message);
            output.FileName = name;
            // While this stream holds the target open with FileShare.None, Publish cannot create
            // the file and must fail with the unable-to-create message.
            using (new FileStream(Path.Combine(output.OutputFolder, name), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                e = Assert.Throws<ApplicationException>(() => output.Publish(license, new WebsiteProject(), input, null, mBuild.Default));
            }
            Assert.StartsWith("TechWriter was unable to create the", e.Message);
        }
    }
}
