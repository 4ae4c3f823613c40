using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Xunit;

namespace TechWriter.Tests
{
    // Update check, registration, crash report and serial number through the main window's own paths (Xvfb), against
    // the web services' stand-in (bin/TechWriterServices.exe); the proxy set here stands for http_proxy.
    [Collection("WinForms")]
    public class ServicesTests : IDisposable
    {
        private readonly string mData = Path.Combine(Path.GetTempPath(), "twservices-" + Guid.NewGuid().ToString("N"));
        private readonly Process mServer;
        private readonly MainForm mForm;

        public ServicesTests()
        {
            Directory.CreateDirectory(mData);
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Bin, "TechWriterServices.exe") + "\" " + port + " \"" + mData + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            mServer = Process.Start(start);
            mServer.StandardOutput.ReadLine(); // "Listening on ..."
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            mForm = new MainForm();
        }

        public void Dispose()
        {
            Get<Form>(mForm, "mSplash").Close();
            mForm.Dispose();
            StopServer();
            Directory.Delete(mData, true);
        }

        [Fact]
        public void CheckForUpdatesComparesServiceVersionWithProgram()
        {
            Version mine = typeof(MainForm).Assembly.GetName().Version;
            string products = Path.Combine(mData, "products.txt");
            File.WriteAllText(products, "TW09WBE " + new Version(mine.Major, mine.Minor, mine.Build + 1, mine.Revision) + " TechWriter2009WBE.exe\n");
            List<string> shown = Answer(() => mForm.CheckForUpdates(false), f => f.DialogResult = DialogResult.No);
            Assert.Contains("is now available", shown[0]);
            Assert.Contains("Would you like to download and install the update?", shown[0]);

            File.WriteAllText(products, "TW09WBE " + mine + " TechWriter2009WBE.exe\n");
            shown = Answer(() => mForm.CheckForUpdates(false), f => f.DialogResult = DialogResult.OK);
            Assert.Contains("There are no new updates at this time.", shown[0]);

            StopServer();
            shown = Answer(() => mForm.CheckForUpdates(false), f => f.DialogResult = DialogResult.OK);
            Assert.Contains("Unable to check server for updates at this time", shown[0]);
        }

        [Fact]
        public void RegisterSendsAndStoresUser()
        {
            Answer(() => Call(mForm, "Register"), f =>
            {
                Get<TextBox>(f, "mFirstName").Text = "Ada";
                Get<TextBox>(f, "mLastName").Text = "Lovelace";
                Get<TextBox>(f, "mEmail").Text = "ada@example.org";
                Get<Button>(f, "mOkayButton").PerformClick();
            });
            Assert.Equal("Ada\tLovelace\tada@example.org\tTW09WBE\n", File.ReadAllText(Path.Combine(mData, "registrations.txt")));
            mForm.Settings.Reload();
            Assert.Equal("Ada Lovelace", mForm.Settings["RegisteredUser"]);
            Assert.Equal("ada@example.org", mForm.Settings["RegisteredEmail"]);
        }

        [Fact]
        public void WorkerFailureReachesCrashReportAndIsSent()
        {
            // The worker's failure comes back on the UI thread as a BackgroundException for the start's handler.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => Call(mForm, "mWorker_RunWorkerCompleted",
                null, new RunWorkerCompletedEventArgs(null, new InvalidDataException("Worker failed"), false)));
            Assert.IsType<BackgroundException>(thrown.InnerException);
            MethodInfo handler = typeof(MainForm).Assembly.GetType("Jaltetor.TechWriter.Program").GetMethod("ReportException", BindingFlags.NonPublic | BindingFlags.Static);

            List<string> shown = Answer(() => handler.Invoke(null, new object[] { thrown.InnerException }),
                f => f.DialogResult = DialogResult.Yes, f => f.DialogResult = DialogResult.OK);
            Assert.Contains("Worker failed", shown[0]);
            Assert.Contains("Report received", shown[1]);
            string report = File.ReadAllText(Path.Combine(mData, "crashreports.txt"));
            Assert.Contains("<SendProductCode>TW09WBE</SendProductCode>", report);
            Assert.Contains("<SendMessage>Worker failed</SendMessage>", report);
            Assert.Contains("<SendExceptionCategory>System.IO.InvalidDataException</SendExceptionCategory>", report);
        }

        [Fact]
        public void EnterSerialIsRefusedAndStaysTrial()
        {
            List<string> shown = Answer(() => Call(mForm, "mEnterSerialItem_Click", null, EventArgs.Empty), f =>
            {
                Get<TextBox>(f, "mUserName").Text = "Ada Lovelace";
                Get<TextBox>(f, "mLicenseKey").Text = "TW09WBE-1234-5678-9012";
                f.DialogResult = DialogResult.OK;
            }, f => f.DialogResult = DialogResult.OK, f => f.DialogResult = DialogResult.Cancel);
            Assert.Contains("Invalid registration information.", shown[1]);
            TechWriterLicense license = (TechWriterLicense)typeof(MainForm).GetProperty("License", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(LicenseType.Trial, license.LicenseType);
            Assert.Equal("", mForm.Settings["LicenseKey"]);
        }

        private void StopServer()
        {
            if (!mServer.HasExited)
            {
                mServer.Kill();
                mServer.WaitForExit();
            }
        }

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args.Length == 0 ? null : args);
        }

        // Runs call while a timer answers the modal dialogs it shows, newest first, in turn; returns what each showed.
        private static List<string> Answer(Action call, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                ArrayList forms = new ArrayList(Application.OpenForms);
                for (int i = forms.Count - 1; i >= 0; i--)
                {
                    Form form = (Form)forms[i];
                    if (form.Modal && form.Visible && shown.Count < answers.Length)
                    {
                        shown.Add(Text(form));
                        answers[shown.Count - 1](form);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(answers.Length, shown.Count);
            return shown;
        }

        // A control's text with its children's; Mono's MessageBox keeps its message in a field.
        private static string Text(Control control)
        {
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string text = control.Text + "\n" + (message == null ? "" : message.GetValue(control));
            foreach (Control child in control.Controls)
            {
                text += "\n" + Text(child);
            }
            return text;
        }
    }
}
