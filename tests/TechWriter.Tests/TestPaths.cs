using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace TechWriter.Tests
{
    // Where the built programs are, how a test runs one of them under Mono or runs a tool, and a free local port.
    internal static class TestPaths
    {
        public static readonly string Root = FindRoot();
        public static readonly string Bin = Path.Combine(Root, "bin");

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

        // The launcher takes an argument starting with / for a switch, so a project is given relative to here.
        public static string Quoted(string project)
        {
            Uri here = new Uri(Environment.CurrentDirectory + Path.DirectorySeparatorChar);
            return "\"" + Uri.UnescapeDataString(here.MakeRelativeUri(new Uri(project)).ToString()) + "\"";
        }

        // Runs a tool of this machine (poppler-utils) and returns its output; it must succeed.
        public static string Tool(string name, string arguments)
        {
            int exit;
            string output = Tool(name, arguments, out exit);
            Assert.True(exit == 0, name + " " + arguments + ": " + output);
            return output;
        }

        public static string Tool(string name, string arguments, out int exit)
        {
            ProcessStartInfo start = new ProcessStartInfo(name, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                exit = process.ExitCode;
                return output;
            }
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
