using System.IO;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;

namespace TechWriter.Tests
{
    // Project.Save and WebsiteProject.Open: plain XML without images, a zip with project.xml, manifest.xml and images.
    public class ProjectFileTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedProjectOpensAgain(bool withScreenshot)
        {
            string path = ProjectFixture.Save(withScreenshot);
            byte[] start = new byte[2];
            using (FileStream file = File.OpenRead(path)) file.Read(start, 0, 2);
            Assert.Equal(withScreenshot, System.Text.Encoding.ASCII.GetString(start) == "PK");

            WebsiteProject project = WebsiteProject.Open(path);
            GenericSource site = (GenericSource)project.Sources[0];
            Assert.Equal("Example", site.Name);
            Assert.Equal(3, site.Pages.Count);
            Assert.Equal("Who we are.", site.Annotations[1].Xml.InnerText.Trim());
            Assert.Equal(new[] { "HtmlOutput", "PdfOutput", "RtfOutput", "XpsOutput", "DocBookOutput" },
                project.Outputs.ConvertAll(o => o.GetType().Name).ToArray());
            Assert.Equal(withScreenshot ? 1 : 0, project.ImageCache.ImageCount);
            if (withScreenshot)
            {
                Assert.Equal(40, project.ImageCache.GetImage(site.Pages[0].ScreenshotId).Width);
            }
            project.Close();
        }

        // A project saved once (no Path in it yet) keeps its output folder; one opened by its bare file name,
        // as the command-line build gets it, finds its language file in the project's folder.
        [Fact]
        public void OpenKeepsOutputFolderAndLanguageFile()
        {
            string name = "twopen" + System.Guid.NewGuid().ToString("N");
            string path = Path.Combine(System.Environment.CurrentDirectory, name + ".wbwriter");
            WebsiteProject project = ProjectFixture.Create();
            project.OutputPath = Path.GetTempPath();
            project.Save(path);
            project = WebsiteProject.Open(path);
            Assert.Equal(Path.GetTempPath(), project.OutputPath);
            project.Language = Path.ChangeExtension(path, ".xml");
            project.Save(path);
            project.Close();
            project = WebsiteProject.Open(name + ".wbwriter");
            Assert.Equal(Path.ChangeExtension(path, ".xml"), project.Language);
            project.Close();
            File.Delete(path);
        }
    }
}
