using System;
using System.IO;
using Xunit;

namespace TechWriter.Tests
{
    // The unattended build: TechWriterConsole.exe starts TechWriter2009WBE.exe /commandline on a saved project.
    public class CommandLineBuildTests
    {
        internal static int Build(string arguments, out string output)
        {
            return TestPaths.Run(Path.Combine(TestPaths.Bin, "TechWriterConsole.exe"), arguments, out output);
        }

        // The launcher takes an argument starting with / for a switch, so the project is given relative to here.
        internal static string Quoted(string project)
        {
            Uri here = new Uri(Environment.CurrentDirectory + Path.DirectorySeparatorChar);
            return "\"" + Uri.UnescapeDataString(here.MakeRelativeUri(new Uri(project)).ToString()) + "\"";
        }

        [Fact]
        public void BuildsEveryOutputOfTheProject()
        {
            string project = ProjectFixture.Save(false);
            string dir = Path.GetDirectoryName(project);
            string output;
            int code = Build(Quoted(project), out output);
            Assert.True(code == 0, output);
            Assert.Contains("TechWriter build successfully completed", output);
            foreach (string file in new[] { "sample.html", "sample.pdf", "sample.doc", "sample.xps" })
            {
                Assert.True(new FileInfo(Path.Combine(dir, file)).Length > 0, file);
            }
            string docBook = File.ReadAllText(Path.Combine(dir, "sample.xml"));
            Assert.Contains("Who we are.", docBook);
            Assert.Contains("Title of contact.html", docBook);
        }

        [Fact]
        public void NamedOutputIsBuiltAlone()
        {
            string project = ProjectFixture.Save(false);
            string dir = Path.GetDirectoryName(project);
            string output;
            int code = Build(Quoted(project) + " /output:DocBook", out output);
            Assert.True(code == 0, output);
            Assert.True(File.Exists(Path.Combine(dir, "sample.xml")));
            Assert.False(File.Exists(Path.Combine(dir, "sample.html")));
        }

        [Theory]
        [InlineData("unknown output", 1)]
        [InlineData("missing project", 4)]
        [InlineData("corrupt project", 13)]
        public void FailedBuildExitsWithItsCode(string failure, int expected)
        {
            string project = ProjectFixture.Save(false);
            string arguments = Quoted(project);
            if (failure == "unknown output") arguments += " /output:Nothing";
            if (failure == "missing project") arguments = Quoted(project + ".gone.wbwriter");
            if (failure == "corrupt project") File.WriteAllText(project, "<WebsiteProject><Sources>");
            string output;
            Assert.Equal(expected, Build(arguments, out output));
            Assert.Contains("TechWriter build failed", output);
        }
    }
}
