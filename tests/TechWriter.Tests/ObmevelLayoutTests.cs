/*
 * Lays out small report documents with the report library, publishes them to XPS through
 * ObmevelXpsTests, and checks the pages through the glyph runs read back. Each run is used as its
 * text, its font size and its vertical position, in that order. Page puts the content into one 200
 * by 200 section with spacings of 10 and a 10-point Arial style, and the counts below rest on that
 * frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Obmevel.Report;
using Xunit;

namespace TechWriter.Tests
{
    // The rules the report library's layout rests on, read back from the glyph runs of the published XPS.
    public class ObmevelLayoutTests
    {
        /// <summary>
        /// {0} takes the section content; the spacing of 10 leaves 180 points of width and height
        /// inside the 200-point page.
        /// </summary>
        private const string Page = "<Report><Styles><Style Id='b' Font='Arial, 10'/></Styles><Sections>"
            + "<Section Size='200, 200' Spacings='10'>{0}</Section></Sections></Report>";

        [Fact]
        public void TextWrapsAcrossLinesAndPages()
        {
            // The 120 words w001 to w120, six to a line as asserted below, make 20 lines.
            string words = string.Join(" ", Enumerable.Range(1, 120).Select(i => "w" + i.ToString("000")));
            var pages = ObmevelXpsTests.Pages(ObmevelXpsTests.Publish(ObmevelXpsTests.TempDir(),
                string.Format(Page, "<Text Style='b' Width='100%'>" + words + "</Text>")));

            // 20 lines of 6 words at 11.5pt do not fit the 180pt body of one page.
            Assert.Equal(2, pages.Count);
            // Distinct vertical positions count the lines on each page, summed over both pages.
            Assert.Equal(20, pages.Sum(page => page.Select(run => run.Item3).Distinct().Count()));
            Assert.All(pages.SelectMany(page => page), run => Assert.Equal(10f, run.Item2));
            // Every word once, in order, and each line as full as the 180pt width allows.
            Assert.Equal(words, string.Join(" ", pages.SelectMany(page => page.Select(run => run.Item1))));
            // Each run is one line, so every run holds six words.
            Assert.All(pages.SelectMany(page => page), run => Assert.Equal(6, run.Item1.Split(' ').Length));
        }

        [Fact]
        public void GridRowBreaksOverPageUnderRepeatedHeader()
        {
            string cell = "<Cell Borders='Black, 0.5'><Text Style='b'>{0}</Text></Cell>";
            // Four rows, each with a number cell and a text cell; row 3 holds 70 words so that it
            // runs onto the second page, and the other rows hold 3.
            string rows = string.Concat(Enumerable.Range(1, 4).Select(i => "<Row>" + string.Format(cell, "r" + i)
                + string.Format(cell, string.Join(" ", Enumerable.Range(1, i == 3 ? 70 : 3).Select(j => "c" + i + "_" + j))) + "</Row>"));
            var pages = ObmevelXpsTests.Pages(ObmevelXpsTests.Publish(ObmevelXpsTests.TempDir(), string.Format(Page,
                "<Grid Width='100%'><Column Width='30'/><Column/><Header><Row>" + string.Format(cell, "No")
                + string.Format(cell, "Name") + "</Row></Header>" + rows + "</Grid>")));

            Assert.Equal(2, pages.Count);
            // The header row's two cells come first on each page.
            foreach (var page in pages)
                Assert.Equal(new[] { "No", "Name" }, page.Take(2).Select(run => run.Item1));
            // Row 3 starts on the first page and goes on below the header on the second, where row 4 follows it.
            string first = string.Join(" ", pages[0].Select(run => run.Item1));
            string second = string.Join(" ", pages[1].Skip(2).Select(run => run.Item1));
            Assert.Contains("r3 c3_1 c3_2", first);
            Assert.DoesNotContain("r3", second);
            Assert.EndsWith("c3_69 c3_70 r4 c4_1 c4_2 c4_3", second);
            Assert.Equal(Enumerable.Range(1, 70).Select(j => "c3_" + j),
                (first + " " + second).Split(' ').Where(w => w.StartsWith("c3_")));
            // On the second page, the first body run sits below the header's Name run.
            Assert.True(pages[1][2].Item3 > pages[1][1].Item3);
        }

        // A string drawn with no brush set is dropped; what is drawn after it is not.
        internal const string CanvasWithoutBrush = "<Canvas Width='150' Height='60'><Font Source='Arial' Size='10'/>"
            + "<String X='0' Y='0' Text='Hidden'/><Brush Color='Black'/><String X='0' Y='30' Text='Visible'/></Canvas>";

        [Fact]
        public void TextAfterAStringWithoutBrushIsDrawn()
        {
            // The first String is drawn before any Brush is set, so only Visible and the Text
            // after the canvas reach the page.
            var pages = ObmevelXpsTests.Pages(ObmevelXpsTests.Publish(ObmevelXpsTests.TempDir(),
                string.Format(Page, CanvasWithoutBrush + "<Text Style='b'>After the canvas</Text>")));

            Assert.Equal(new[] { "Visible", "After the canvas" }, pages.SelectMany(page => page.Select(run => run.Item1)));
        }

        [Fact]
        public void KeepWithNextTextLongerThanAPageBreaksOverIt()
        {
            string words = string.Join(" ", Enumerable.Range(1, 200).Select(i => "w" + i.ToString("000")));
            // Two hundred words are more than one page holds, and KeepWithNext ties them to the
            // tail text that follows.
            var pages = ObmevelXpsTests.Pages(ObmevelXpsTests.Publish(ObmevelXpsTests.TempDir(),
                string.Format(Page, "<Text Style='b' Width='100%' KeepWithNext='true'>" + words + "</Text><Text Style='b'>tail</Text>")));

            // The chain starts at the top of a page, so moving it to the next page gains nothing.
            Assert.Equal(words + " tail", string.Join(" ", pages.SelectMany(page => page.Select(run => run.Item1))));
        }

        [Fact]
        public void SpacesRunningPastTheLineAfterAWordThatFitsAreDropped()
        {
            // A hundred spaces between two words run past the line width, and the runs read back
            // hold only the two words.
            var pages = ObmevelXpsTests.Pages(ObmevelXpsTests.Publish(ObmevelXpsTests.TempDir(),
                string.Format(Page, "<Text Style='b'>w001" + new string(' ', 100) + "w002</Text>")));

            Assert.Equal(new[] { "w001", "w002" }, pages.SelectMany(page => page.Select(run => run.Item1)));
        }

        [Fact]
        public void MatrixRotatesAboutTheGivenCentre()
        {
            Obmevel.Graphics.Matrix matrix = new Obmevel.Graphics.Matrix();
            // Rotating 90 degrees about (10, 0) keeps that point fixed and moves (10, 5) to (5,
            // 0).
            matrix.RotateAt(90, new Obmevel.Graphics.Point(10, 0));
            Obmevel.Graphics.Point centre = matrix.TransformPoint(10, 0), below = matrix.TransformPoint(10, 5);

            Assert.Equal(10f, centre.X, 3);
            Assert.Equal(0f, centre.Y, 3);
            Assert.Equal(5f, below.X, 3);
            Assert.Equal(0f, below.Y, 3);
        }

        [Fact]
        public void MalformedReportXmlThrowsTheReadersException()
        {
            Report report = new Report();
            // A Text element left open surfaces as the XmlException thrown during reading, not
            // wrapped in another type.
            Assert.Throws<XmlException>(() => report.Load(new StringReader(
                "<Report><Sections><Section><Text>open</Section></Sections></Report>")));
            // A style without the Id the reader requires.
            ArgumentException missing = Assert.Throws<ArgumentException>(() => new Report().Load(new StringReader(
                "<Report><Styles><Style Font='Arial, 10'/></Styles></Report>")));
            // The exception's message is only the missing attribute's name.
            Assert.Equal("Id", missing.Message);
        }
    }
}
