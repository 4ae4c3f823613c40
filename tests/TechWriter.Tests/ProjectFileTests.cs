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
    }
}
