/*
 * Checks the launcher's own checks on its argument and on its location, which end with exit code 2
 * and a fixed message.
 */
using System;
using System.IO;
using Xunit;

namespace TechWriter.Tests
{
    public class ConsoleLauncherTests
    {
        /// <summary>
        /// Unlike site.wbwriter in the next test, a bare site is rejected as an unknown project
        /// type.
        /// </summary>
        [Theory]
        [InlineData("/nothing", "TechWriter project not specified.")]
        [InlineData("site", "TechWriter project type not recognized.")]
        public void NoUsableProjectArgumentExitsTwo(string arguments, string message)
        {
            string output;
            int code = TestPaths.Run(Path.Combine(TestPaths.Bin, "TechWriterConsole.exe"), arguments, out output);
            Assert.Equal(2, code);
            Assert.Contains(message, output);
        }

        [Fact]
        public void MissingMainProgramExitsTwo()
        {
            // A copy of the launcher alone in a folder: the main program is not beside it.
            string dir = Path.Combine(Path.GetTempPath(), "twlaunch" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "TechWriterConsole.exe");
            File.Copy(Path.Combine(TestPaths.Bin, "TechWriterConsole.exe"), exe);
            string output;
            int code = TestPaths.Run(exe, "site.wbwriter", out output);
            // The folder is deleted before the asserts, so a failed assert leaves no copy of the
            // launcher behind.
            Directory.Delete(dir, true);
            Assert.Equal(2, code);
            Assert.Contains("TechWriter project not found.", output);
        }
    }
}
