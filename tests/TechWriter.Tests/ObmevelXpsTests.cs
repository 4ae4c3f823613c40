/*
 * Publishes report XML to XPS with the Obmevel report library and inspects the result as a ZIP
 * archive through LINQ to XML. The single test walks the package from its root relationships to
 * the first fixed page. It then checks glyph text, embedded fonts and images against the pictures
 * written by Picture. TempDir, Publish and Pages are internal and usable from other test classes,
 * and Pages returns each page's glyph runs with their origins. Part and Bytes read one archive
 * entry as XML or as raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Obmevel.Report;
using Xunit;

namespace TechWriter.Tests
{
    // The report library publishes report XML as an XPS package (a ZIP of XML parts, fonts and images).
    public class ObmevelXpsTests
    {
        /// <summary>
        /// Namespaces of fixed-page markup and of package relationships; every element lookup below
        /// goes through one of them.
        /// </summary>
        private static readonly XNamespace Xps = "http://schemas.microsoft.com/xps/2005/06";
        private static readonly XNamespace Rels = "http://schemas.openxmlformats.org/package/2006/relationships";

        [Fact]
        public void PublishesFontsImagesAndTableAsXps()
        {
            // The pictures and the report share one folder, and the report names the images by
            // absolute path.
            string dir = TempDir();
            string png = Picture(dir, "a.png", ImageFormat.Png, Color.Red);
            string jpg = Picture(dir, "b.jpg", ImageFormat.Jpeg, Color.Blue);
            string gif = Picture(dir, "c.gif", ImageFormat.Gif, Color.Green);
            string xps = Publish(dir, @"<Report><Styles>
  <Style Id='a' Font='Arial, 10'/><Style Id='t' Font='TimesNewRomanBold, 14'/>
  <Style Id='c' Font='CourierNew, 10'/><Style Id='v' Font='VerdanaItalic, 10'/></Styles>
  <Sections><Section Size='A4' Spacings='72'>
    <Text Style='t'>Times heading</Text><Text Style='c'>Courier code</Text><Text Style='v'>Verdana note</Text>
    <Image Source='" + png + "'/><Image Source='" + jpg + "'/><Image Source='" + gif + @"'/>
    <Grid Width='100%'><Column/><Column/>
      <Row><Cell Borders='Black, 0.5'><Text Style='a'>A1</Text></Cell><Cell Borders='Black, 0.5'><Text Style='a'>B1</Text></Cell></Row>
      <Row><Cell Borders='Black, 0.5'><Text Style='a'>A2</Text></Cell><Cell Borders='Black, 0.5'><Text Style='a'>B2</Text></Cell></Row>
    </Grid>
  </Section></Sections></Report>");

            using (ZipArchive zip = ZipFile.OpenRead(xps))
            {
                // The parts XPS requires, linked from the package root down to the page.
                Assert.NotNull(zip.GetEntry("[Content_Types].xml"));
                // Only the first Relationship of the root .rels part is read, and it must point at
                // the fixed representation.
                XElement root = Part(zip, "_rels/.rels").Element(Rels + "Relationship");
                Assert.Equal("http://schemas.microsoft.com/xps/2005/06/fixedrepresentation", (string)root.Attribute("Type"));
                // The DocumentReference source starts with a slash, which TrimStart removes
                // because archive entry names have none. The page source is then taken as relative
                // to Documents/1/.
                string fdoc = (string)Part(zip, (string)root.Attribute("Target")).Element(Xps + "DocumentReference").Attribute("Source");
                string page = "Documents/1/" + (string)Part(zip, fdoc.TrimStart('/')).Element(Xps + "PageContent").Attribute("Source");
                XElement fpage = Part(zip, page);
                Assert.Equal("FixedPage", fpage.Name.LocalName);

                // Every resource the page uses is a part of the package and a required resource of the page.
                string[] resources = Part(zip, "Documents/1/Pages/_rels/1.fpage.rels").Elements(Rels + "Relationship")
                    .Select(r => (string)r.Attribute("Target")).ToArray();
                // Drops the first three characters of a target and prefixes Documents/1/, so a
                // target of the form ../X/y becomes the entry Documents/1/X/y.
                Func<string, string> partOf = uri => "Documents/1/" + uri.Substring(3);
                foreach (string uri in resources)
                    Assert.NotNull(zip.GetEntry(partOf(uri)));

                // Glyphs come in document order, so the equality below also fixes the order in
                // which the texts were drawn.
                List<XElement> glyphs = fpage.Descendants(Xps + "Glyphs").ToList();
                string[] texts = glyphs.Select(g => (string)g.Attribute("UnicodeString")).ToArray();
                Assert.Equal(new[] { "Times heading", "Courier code", "Verdana note", "A1", "B1", "A2", "B2" }, texts);

                // Four fonts, embedded obfuscated with the GUID of their names: XORed back they are TrueType files.
                string[] fonts = glyphs.Select(g => (string)g.Attribute("FontUri")).Distinct().ToArray();
                // Four styles use four different fonts, each used by at least one run, which gives
                // four distinct font URIs.
                Assert.Equal(4, fonts.Length);
                foreach (string font in fonts)
                {
                    Assert.Contains(font, resources);
                    byte[] data = Bytes(zip, partOf(font));
                    // The font's file name is a GUID, and with the hyphens removed it is 32 hex
                    // digits.
                    string guid = Path.GetFileNameWithoutExtension(font).Replace("-", "");
                    for (int i = 0; i < 4; i++)
                        data[i] ^= Convert.ToByte(guid.Substring(30 - 2 * (i % 16), 2), 16);
                    Assert.Equal(new byte[] { 0, 1, 0, 0 }, data.Take(4).ToArray());
                }

                // JPEG goes in as it is, PNG too, and the GIF is turned into PNG.
                string[] images = fpage.Descendants(Xps + "ImageBrush").Select(b => (string)b.Attribute("ImageSource")).ToArray();
                // One ImageBrush per Image element, in source order: png, jpg, gif.
                Assert.Equal(3, images.Length);
                Assert.Equal(new[] { ".png", ".jpg", ".png" }, images.Select(Path.GetExtension).ToArray());
                // The JPEG and PNG are compared byte for byte with the files on disk. The GIF is
                // only checked for 0x89, the first byte of the PNG signature.
                Assert.Equal(File.ReadAllBytes(jpg), Bytes(zip, partOf(images[1])));
                Assert.Equal(File.ReadAllBytes(png), Bytes(zip, partOf(images[0])));
                Assert.Equal(0x89, Bytes(zip, partOf(images[2]))[0]);
            }
        }

        /// <summary>
        /// Each call makes a new GUID-named folder under the temp path.
        /// </summary>
        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obmevel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes xml as report.xml into dir, overwriting any earlier one, and publishes report.xps
        /// beside it.
        /// </summary>
        internal static string Publish(string dir, string xml)
        {
            string source = Path.Combine(dir, "report.xml");
            string xps = Path.Combine(dir, "report.xps");
            File.WriteAllText(source, xml);
            Report report = new Report();
            report.Load(source);
            report.Publish(xps, FileFormat.XPS);
            return xps;
        }

        // The glyph runs of each page in drawing order: text and origin in points.
        internal static List<List<Tuple<string, float, float>>> Pages(string xps)
        {
            List<List<Tuple<string, float, float>>> pages = new List<List<Tuple<string, float, float>>>();
            using (ZipArchive zip = ZipFile.OpenRead(xps))
            {
                // Pages are numbered from 1 and read until the first missing number, so a gap ends
                // the list.
                for (int n = 1; zip.GetEntry("Documents/1/Pages/" + n + ".fpage") != null; n++)
                    pages.Add(Part(zip, "Documents/1/Pages/" + n + ".fpage").Descendants(Xps + "Glyphs")
                        .Select(g => Tuple.Create((string)g.Attribute("UnicodeString"),
                            float.Parse((string)g.Attribute("OriginX"), System.Globalization.CultureInfo.InvariantCulture),
                            float.Parse((string)g.Attribute("OriginY"), System.Globalization.CultureInfo.InvariantCulture)))
                        .ToList());
            }
            return pages;
        }

        private static string Picture(string dir, string name, ImageFormat format, Color color)
        {
            string path = Path.Combine(dir, name);
            // A 40 by 20 bitmap filled with one color and saved in the given format. The test
            // compares only bytes and extensions, not colors.
            using (Bitmap bitmap = new Bitmap(40, 20))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(path, format);
            }
            return path;
        }

        private static XElement Part(ZipArchive zip, string name)
        {
            // GetEntry returns null for a missing part, so a wrong name makes the test fail with a
            // NullReferenceException rather than an assertion.
            using (Stream stream = zip.GetEntry(name).Open())
                return XDocument.Load(stream).Root;
        }

        private static byte[] Bytes(ZipArchive zip, string name)
        {
            // Returns the whole decompressed entry as an array.
            using (Stream stream = zip.GetEntry(name).Open())
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
