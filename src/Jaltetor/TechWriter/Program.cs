/*
 * Starts TechWriter 2009 for Websites. With /commandline first (as TechWriterConsole passes it) it
 * builds a project without a window: the project file, /output:<name> to build that output alone
 * and /refresh to crawl the websites again first; the build's constructor exits with its own code
 * on errors. Otherwise it opens the main window, with the project file given, if any.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter {
    internal static class Program {
        [STAThread]
        private static int Main(String[] args) {
            if (args.Length > 0 && args[0].Equals("/commandline", StringComparison.OrdinalIgnoreCase)) {
                String projectFile = null;
                String buildType = null;
                Boolean refresh = false;
                for (int i = 1; i < args.Length; i++) {
                    if (args[i].StartsWith("/output:", StringComparison.OrdinalIgnoreCase)) {
                        buildType = args[i].Substring(8);
                    } else if (args[i].Equals("/refresh", StringComparison.OrdinalIgnoreCase)) {
                        refresh = true;
                    } else {
                        projectFile = args[i];
                    }
                }
                new MainForm(projectFile, buildType, refresh);
                return 0;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            MainForm form = args.Length > 0 ? new MainForm(args[0]) : new MainForm();
            if (MainForm.License == null) {
                // The licence was refused; the constructor has told the user.
                return 10;
            }
            form.Load += delegate {
                if ((Boolean)form.Settings["CheckForUpdates"]) {
                    form.CheckForUpdates(true);
                }
                form.StopSplash();
            };
            Application.Run(form);
            return 0;
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            ReportException(e.Exception);
        }

        /// <summary>
        /// The one place an unexpected failure reaches the user; a failure of a background task
        /// arrives wrapped in a BackgroundException and is shown as its own. The user may send it to
        /// the crash report service, whose status is then shown.
        /// </summary>
        internal static void ReportException(Exception exception) {
            if (exception is BackgroundException) {
                exception = exception.InnerException;
            }
            if (MessageBox.Show(exception.ToString() + "\n\nDo you want to send this error report to Jaltetor?",
                    "TechWriter Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
                SendCrashReport(exception);
            }
        }

        private static void SendCrashReport(Exception exception) {
            try {
                CrashReport.CrashReport service = new CrashReport.CrashReport();
                if (service.Proxy == null) {
                    service.Proxy = WebRequest.DefaultWebProxy;
                }

                CrashReport.SendRequestType request = new CrashReport.SendRequestType();
                request.SendProductCode = ProductConfiguration.ProductCode;
                request.SendProductName = "TechWriter 2009 for Websites";
                request.SendProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                request.SendUserName = Properties.Settings.Default.RegisteredUser;
                request.SendContactName = Properties.Settings.Default.RegisteredUser;
                request.SendContactEmail = Properties.Settings.Default.RegisteredEmail;
                request.SendMessage = exception.Message;
                request.SendSource = exception.Source;
                request.SendStackTrace = exception.StackTrace;
                request.SendExceptionCategory = exception.GetType().FullName;

                MessageBox.Show(service.Send(request).SendStatus, "TechWriter Error Report");
            } catch (Exception e) when (e is InvalidOperationException || e is WebException) {
                MessageBox.Show("Unable to send the error report:\n\n" + e.Message, "TechWriter Error Report");
            }
        }
    }
}
