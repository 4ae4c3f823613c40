/*
 * Builds a small website project in memory and, on request, saves it into a new temp folder.
 * Create fills one GenericSource with three pages and plain-text annotations, and adds one output
 * of each kind. Save adds a screenshot for the first page when asked, writes the project as
 * sample.wbwriter, closes it and returns the path.
 */
using System;
using System.Drawing;
using System.IO;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;

namespace TechWriter.Tests
{
    // A small saved website project, made through the program's own Project.Save: one site with three pages,
    // annotations on the project, the site and a page, and one output of each kind.
    internal static class ProjectFixture
    {
        /// <summary>
        /// Returns an unsaved project, which callers may change before saving it themselves.
        /// </summary>
        public static WebsiteProject Create()
        {
            WebsiteProject project = new WebsiteProject();
            GenericSource site = new GenericSource();
            site.Name = "Example";
            site.RootPath = "http://example.test/";
            site.HomePage = "http://example.test/index.html";
            // Each page gets its name, a URL under the site root and a title built from the name.
            foreach (string name in new[] { "index.html", "about.html", "contact.html" })
            {
                WebsitePage page = new WebsitePage();
                page.Name = name;
                page.Url = "http://example.test/" + name;
                page.PageTitle = "Title of " + name;
                site.Pages.Add(page);
            }
            // The second site annotation, on about.html, is the one ProjectFileTests reads back by
            // index 1.
            site.Annotations.Add(Annotate("Sources", "Example", "The example site."));
            site.Annotations.Add(Annotate("Pages", "about.html", "Who we are."));
            project.Annotations.Add(Annotate("Sources", "", "Documentation of the example site."));
            project.Sources.Add(site);
            project.Outputs.Add(new HtmlOutput("HTML", "sample"));
            project.Outputs.Add(new PdfOutput("PDF", "sample"));
            project.Outputs.Add(new RtfOutput("RTF", "sample"));
            project.Outputs.Add(new XpsOutput("XPS", "sample"));
            project.Outputs.Add(new DocBookOutput("DocBook", "sample"));
            return project;
        }

        // Saves a fresh fixture into a new folder; with a screenshot the project is saved zipped.
        public static string Save(bool withScreenshot)
        {
            string dir = Path.Combine(Path.GetTempPath(), "twproject" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WebsiteProject project = Create();
            if (withScreenshot)
            {
                WebsitePage page = ((GenericSource)project.Sources[0]).Pages[0];
                // The screenshot is stored in the image cache under the page's name, and the page
                // keeps its id. This is the case in which ProjectFileTests expects a zipped file.
                page.ScreenshotId = project.ImageCache.PutImage(new Bitmap(40, 30), page.Name, "Web Page Screenshots.Example", ".png");
            }
            string path = Path.Combine(dir, "sample.wbwriter");
            project.Save(path);
            // The project is closed after saving; callers get only the path.
            project.Close();
            return path;
        }

        private static Annotation Annotate(string itemType, string itemName, string text)
        {
            Annotation annotation = new Annotation(itemType, itemName, AnnotationType.Description);
            // The text is passed as it is, without DocBook markup.
            annotation.Xml = new DocBookFragment(text);
            return annotation;
        }
    }
}
