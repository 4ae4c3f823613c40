using System;
using System.Diagnostics;
using System.IO;

namespace TechWriter.Tests
{
    // Where the built programs are, and how a test runs one of them under Mono.
    internal static class TestPaths
    {
        public static readonly string Root = FindRoot();
        // TW_BIN points the tests at a private build's bin/ (dotnet build -p:TwBuildRoot=...).
        public static readonly string Bin = Environment.GetEnvironmentVariable("TW_BIN") ?? Path.Combine(Root, "bin");

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "TechWriter.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        // Runs a program of bin/ with MONO_IOMAP=all, as the README's start command does.
        public static int Run(string exePath, string arguments, out string output, int timeoutMs = 300000)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exePath + "\" " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> err = process.StandardError.ReadToEndAsync();
                string stdout = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    throw new TimeoutException(exePath + " " + arguments);
                }
                output = stdout + err.Result;
                return process.ExitCode;
            }
        }
    }
}
