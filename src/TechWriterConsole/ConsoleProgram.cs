/*
 * Starts a TechWriter project executable chosen by the extension of a file named on the command
 * line, and relays its console output. Every argument is passed on, and each non-switch argument
 * sets the executable path, so the last one decides. Missing input, a short extension or an absent
 * executable ends with code 2; otherwise the child's exit code is returned.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TechWriterConsole
{
 
    class ConsoleProgram
    {
        private static void Main(string[] args)
        {
            // Stays null unless some argument is not a switch, which the check after the loop
            // relies on.
            string projectProgram = null;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            //add commandline switch to make it operate in console commandline-only mode
            builder.Append("/commandline");
            // Every argument, switches included, is passed on in quotes, so paths with spaces stay
            // whole.
            foreach (string s in args)
            {
                builder.Append(" \"");
                builder.Append(s);
                builder.Append("\"");

                if (s.StartsWith("/"))
                {
                    //command switch parameter, not a file
                    continue;
                }

                string ext = Path.GetExtension(s);
                // Catches an empty extension and a one-letter one such as ".x", either of which
                // would make Substring throw.
                if (ext.Length < 3)
                {
                    Console.Error.WriteLine("TechWriter project type not recognized.");
                    Environment.Exit(2);
                }
                // For "manual.twp" the extension is ".twp", which gives "TW" and the name
                // TechWriter2009TWE.exe.
                string prefix = ext.Substring(1, 2).ToUpper();
                string project = string.Format("TechWriter2009{0}E.exe", prefix);

                //check for project executable in same directory as program
                projectProgram = Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + project;
            }

            if (projectProgram == null)
            {
                Console.Error.WriteLine("TechWriter project not specified.");
                Environment.Exit(2);
            }
            else
            {
                if (!File.Exists(projectProgram))
                {
                    Console.Error.WriteLine("TechWriter project not found.");
                    Environment.Exit(2);
                }
                else
                {
					ProcessStartInfo processStart = new ProcessStartInfo();
					processStart.UseShellExecute = false;
					processStart.FileName = projectProgram;
                    processStart.RedirectStandardError = true;
                    processStart.RedirectStandardOutput = true;
					processStart.Arguments = builder.ToString();

					Process process = new Process();
					process.StartInfo = processStart;
					process.ErrorDataReceived+=new DataReceivedEventHandler(proc_ErrorDataReceived);
					process.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
					process.Start();
					// Asynchronous reading can only begin after Start; the two handlers then print
					// each line as it arrives.
					process.BeginErrorReadLine();
					process.BeginOutputReadLine();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        Console.WriteLine("TechWriter build failed");
                    }
                    // Passes the child's exit code on, so a calling script sees whether the build
                    // succeeded.
                    Environment.Exit(process.ExitCode);
                }
            }
        }

        private static void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Data is null once the stream closes, so that final event prints nothing.
            if (e.Data != null)
            {
                Console.WriteLine(e.Data);
            }
        }

        private static void proc_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                Console.Error.WriteLine(e.Data);
            }
        }
    }
}
