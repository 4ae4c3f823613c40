/*
 * Renders report XML to PDF through the Obmevel report library and reads the files back with the
 * poppler command-line tools through Tool from TestPaths. Each test fills the shared Sample
 * template through Publish, which writes the XML into a fresh temp folder, loads it into a Report
 * and publishes it. The tests then assert on what the tools print: extracted text, document info,
 * outline, image list and font list.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Obmevel.Report;
using Xunit;
using static TechWriter.Tests.TestPaths;

namespace TechWriter.Tests
{
    // The report library publishes report XML as PDF; poppler-utils read the files back.
    public class ObmevelPdfTests
    {
        /// <summary>
        /// A composite format string. {0} receives the contents of the PDF preferences element and
        /// {1} extra markup at the end of the section. The doubled braces in the page number
        /// template come out as a literal {0} for the library to fill. The tests expect all of this
        /// content on one page.
        /// </summary>
        private const string Sample =
@"<Report>
  <Info Title='Sample' Author='TechWriter'/>
  <Preferences><PDF>{0}</PDF></Preferences>
  <Styles>
    <Style Id='body' Font='Arial, 10' Brush='Black'/>
    <Style Id='serif' Font='TimesNewRoman, 10' Brush='Black'/>
    <Style Id='title' Font='ArialBold, 20' Brush='Black'/>
    <Style Id='link' Font='Arial, 10' Brush='Blue' Underline='Blue, 0.5'/>
  </Styles>
  <Bookmarks><Bookmark Reference='sec1' Caption='Heading one'/></Bookmarks>
  <Sections>
    <Section Size='A4' Spacings='72, 72, 54, 54'>
      <Footer Height='36'><PageNumber Left='523' Top='10' Style='body' Template='Page {{0}}'/></Footer>
      <Text Style='title' Width='100%' Alignment='Center'>Sample document</Text>
      <Text Id='sec1' Style='title'>Heading one</Text>
      <Text Style='body'>A paragraph in Arial <Block Style='serif'>and in Times</Block> with a <Link Reference='http://www.example.com/' Style='link'>link</Link>.</Text>
      <List><Bullets Type='Circle' Style='body'/><Item><Text Style='body'>First item</Text></Item><Item><Text Style='body'>Second item</Text></Item></List>
      <Grid Width='100%'>
        <Column Width='50%'/><Column Width='50%'/>
        <Row><Cell Borders='Black, 0.5'><Text Style='body'>A1</Text></Cell><Cell Borders='Black, 0.5'><Text Style='body'>B1</Text></Cell></Row>
        <Row><Cell Borders='Black, 0.5'><Text Style='body'>A2</Text></Cell><Cell Borders='Black, 0.5'><Text Style='body'>B2</Text></Cell></Row>
      </Grid>
      {1}
    </Section>
  </Sections>
</Report>";

        [Fact]
        public void PublishesReportAsPdf()
        {
            string pdf = Publish(Sample, "", "");

            // -layout keeps each placed line whole, so the paragraph with its serif block and link
            // must come out as one string, and the footer template must give Page 1.
            string text = Tool("pdftotext", "-layout \"" + pdf + "\" -");
            foreach (string expected in new[] { "Sample document", "Heading one", "A paragraph in Arial and in Times with a link.",
                "First item", "Second item", "A1", "B1", "A2", "B2", "Page 1" })
                Assert.Contains(expected, text);
            string info = Tool("pdfinfo", "\"" + pdf + "\"");
            // The title comes from the Info element, and the newline after it keeps Sample and 1
            // from matching as mere prefixes.
            Assert.Matches(@"Title:\s+Sample\n", info);
            Assert.Matches(@"Pages:\s+1\n", info);
            string xml = Tool("pdftohtml", "-xml -i -stdout \"" + pdf + "\"");
            // pdftohtml -xml writes the outline as item elements, so this checks the Bookmark that
            // points at sec1.
            Assert.Contains(">Heading one</item>", xml);
            Assert.Contains("http://www.example.com/", xml);
        }

        [Fact]
        public void UserPasswordEncryptsThePdf()
        {
            // The Encryptor goes into the PDF preferences slot, and Print='false' must show as
            // print:no in pdfinfo.
            string pdf = Publish(Sample, "<Encryptor><Password User='secret' Owner='boss'/><Permissions Print='false'/></Encryptor>", "");

            int exit;
            // Without the user password pdftotext cannot read the file, so only a nonzero exit
            // code is expected and the text is discarded.
            Tool("pdftotext", "\"" + pdf + "\" -", out exit);
            Assert.NotEqual(0, exit);
            Assert.Contains("Heading one", Tool("pdftotext", "-upw secret \"" + pdf + "\" -"));
            Assert.Matches(@"Encrypted:\s+yes \(print:no copy:yes", Tool("pdfinfo", "-upw secret \"" + pdf + "\""));
        }

        [Fact]
        public void EmbedsImagesAndEveryBuiltInFont()
        {
            // The images get their own temp folder and are referenced by absolute path, because
            // Publish creates a different folder for the report.
            string dir = Path.Combine(Path.GetTempPath(), "obmevelpdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string png = Path.Combine(dir, "a.png"), jpeg = Path.Combine(dir, "b.jpg");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 30))
            {
                System.Drawing.Graphics.FromImage(bitmap).Clear(System.Drawing.Color.Red);
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                bitmap.Save(jpeg, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            string[] fonts = { "Arial", "ArialBold", "ArialItalic", "ArialBoldItalic", "TimesNewRoman", "TimesNewRomanBold",
                "TimesNewRomanItalic", "TimesNewRomanBoldItalic", "CourierNew", "CourierNewBold", "CourierNewItalic",
                "CourierNewBoldItalic", "Garamond", "GaramondBold", "GaramondItalic", "Impact", "MonotypeCorsiva", "SansSerif",
                "Symbol", "Tahoma", "TahomaBold", "Verdana", "VerdanaBold", "VerdanaItalic", "VerdanaBoldItalic", "Webdings", "Wingding" };
            StringBuilder body = new StringBuilder();
            body.Append("<Image Source='" + png + "'/><Image Source='" + jpeg + "'/>");
            foreach (string font in fonts)
                body.Append("<Text Style='" + font + "'>Font " + font + "</Text>");
            // Replace runs on the template before string.Format and adds one 9-point style per
            // font, named after that font. The inserted markup has no braces, so formatting still
            // works.
            string report = Sample.Replace("<Styles>", "<Styles>" + string.Join("", Array.ConvertAll(fonts, f => "<Style Id='" + f + "' Font='" + f + ", 9'/>")));

            string pdf = Publish(report, "", body.ToString());

            string images = Tool("pdfimages", "-list \"" + pdf + "\"");
            // Both 40 by 30 bitmaps must be listed as RGB with 3 components of 8 bits. The
            // encoding may read image or jpeg, and the next check requires at least one jpeg.
            Assert.Equal(2, Regex.Matches(images, @" 40 +30 +rgb +3 +8 +(image|jpeg) ").Count);
            Assert.Contains(" jpeg ", images);
            string list = Tool("pdffonts", "\"" + pdf + "\"");
            // The trailing space keeps a family name from matching its styled variants. A leading
            // + matches the name after pdffonts' subset tag. There are fewer names than fonts, so
            // only these substitutes are required.
            foreach (string name in new[] { "LiberationSans ", "LiberationSans-Bold ", "LiberationSans-Italic ", "LiberationSans-BoldItalic ",
                "LiberationSerif ", "LiberationSerif-BoldItalic ", "LiberationMono ", "LiberationMono-BoldItalic ", "LiberationSansNarrow ",
                "LiberationSansNarrow-Bold ", "+DejaVuSans-Wide", "+DejaVuSans-Bold-Wide", "+DejaVuSerif-Wide", "+DejaVuSerif-Bold-Wide" })
                Assert.Contains(name, list);
            // Without -layout each Text element comes out on its own line, which the newline in
            // the check relies on.
            string text = Tool("pdftotext", "\"" + pdf + "\" -");
            foreach (string font in fonts)
                Assert.Contains("Font " + font + "\n", text);
        }

        [Fact]
        public void TextAfterAStringWithoutBrushIsWritten()
        {
            // The canvas markup shared with the layout tests is followed by ordinary text, which
            // must still be written. Of the canvas's words, only Visible may be extracted.
            string pdf = Publish(Sample, "", ObmevelLayoutTests.CanvasWithoutBrush + "<Text Style='body'>After the canvas</Text>");

            string text = Tool("pdftotext", "\"" + pdf + "\" -");
            Assert.DoesNotContain("Hidden", text);
            Assert.Contains("Visible", text);
            Assert.Contains("After the canvas", text);
        }

        /// <summary>
        /// Fills the template's {0} and {1}, writes the result as report.xml in a new GUID-named
        /// temp folder and returns the path of report.pdf beside it. Because each call gets its own
        /// folder, no test sees another test's files.
        /// </summary>
        private static string Publish(string sample, string preferences, string body)
        {
            string dir = Path.Combine(Path.GetTempPath(), "obmevelpdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, "report.xml"), pdf = Path.Combine(dir, "report.pdf");
            File.WriteAllText(xml, string.Format(sample, preferences, body));
            Report report = new Report();
            report.Load(xml);
            report.Publish(pdf, FileFormat.PDF);
            return pdf;
        }
    }
}
