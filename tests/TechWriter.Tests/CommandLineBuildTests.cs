/*
 * Runs the console launcher as a separate process on a project saved by ProjectFixture, then
 * checks its exit code, its console text and which files the build left beside the project.
 */
using System;
using System.IO;
using Xunit;
using static TechWriter.Tests.TestPaths;

namespace TechWriter.Tests
{
    // The unattended build: TechWriterConsole.exe starts TechWriter2009WBE.exe /commandline on a saved project.
    public class CommandLineBuildTests
    {
        /// <summary>
        /// Returns the launcher's exit code and passes its captured text back through output;
        /// ContentTests also calls this.
        /// </summary>
        internal static int Build(string arguments, out string output)
        {
            return TestPaths.Run(Path.Combine(TestPaths.Bin, "TechWriterConsole.exe"), arguments, out output);
        }

        [Fact]
        public void NamedOutputIsBuiltAlone()
        {
            string project = ProjectFixture.Save(false);
            string dir = Path.GetDirectoryName(project);
            string output;
            // Only the output named DocBook is requested, so sample.xml must appear, and the
            // absence of sample.html shows that other outputs are skipped.
            int code = Build(Quoted(project) + " /output:DocBook", out output);
            // Passing output as the message puts the launcher's text into the failure report.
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
            // Each case spoils one input: an output name the project lacks gives 1, a path that
            // does not exist gives 4, and a project file cut short and overwritten in place gives
            // 13.
            if (failure == "unknown output") arguments += " /output:Nothing";
            if (failure == "missing project") arguments = Quoted(project + ".gone.wbwriter");
            if (failure == "corrupt project") File.WriteAllText(project, "<WebsiteProject><Sources>");
            string output;
            Assert.Equal(expected, Build(arguments, out output));
            Assert.Contains("TechWriter build failed", output);
        }
    }
}
