/*
 * Starts the services program under mono on a free loopback port with a new temp data folder,
 * points the process-wide default web proxy at it, and then drives the main window's update check,
 * registration, crash report and serial entry through its non-public members. Dialogs the window
 * opens are answered by the handlers passed to FormDriver.Answer, and the tests check both the
 * returned dialog texts and the files the server writes into the data folder. xUnit builds a new
 * instance for each test, so each test gets its own server process, folder and window, and Dispose
 * takes all three down again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;
using static TechWriter.Tests.FormDriver;

namespace TechWriter.Tests
{
    // Update check, registration, crash report and serial number through the main window's own paths (Xvfb), against
    // the web services' stand-in (bin/TechWriterServices.exe); the proxy set here stands for http_proxy.
    [Collection("WinForms")]
    public class ServicesTests : IDisposable
    {
        /// <summary>
        /// The server is given this folder as its data folder, so the products.txt,
        /// registrations.txt and crashreports.txt read and written here belong to this test alone.
        /// The "N" format gives the GUID as 32 hex digits with no dashes.
        /// </summary>
        private readonly string mData = Path.Combine(Path.GetTempPath(), "twservices-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One test stops this process early to reach the unreachable-server path, so the code that
        /// stops it must cope with a process that has already exited.
        /// </summary>
        private readonly Process mServer;
        private readonly MainForm mForm;

        /// <summary>
        /// The order matters: the server is up and has printed its first line before the proxy is
        /// set and the window that sends requests is built.
        /// </summary>
        public ServicesTests()
        {
            Directory.CreateDirectory(mData);
            int port = TestPaths.FreePort();
            // The exe path and the data folder are quoted because either may hold spaces, and the
            // port goes between them as the second argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Bin, "TechWriterServices.exe") + "\" " + port + " \"" + mData + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            mServer = Process.Start(start);
            // ReadLine blocks until the server writes its first line, so no request can go out
            // before it listens.
            mServer.StandardOutput.ReadLine(); // "Listening on ..."
            // This is static state for the whole process: every WebRequest using the default proxy
            // is sent to the local server, whatever host its URL names.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            mForm = new MainForm();
        }

        public void Dispose()
        {
            // The window opens a splash form of its own, which is closed first; the folder is
            // deleted only after the server is stopped, so nothing still writes into it.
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

            // Same version as the program, so no update is offered.
            File.WriteAllText(products, "TW09WBE " + mine + " TechWriter2009WBE.exe\n");
            shown = Answer(() => mForm.CheckForUpdates(false), f => f.DialogResult = DialogResult.OK);
            Assert.Contains("There are no new updates at this time.", shown[0]);

            // With the server gone the proxy cannot be reached; the later StopServer in Dispose
            // then finds the process exited and does nothing.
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
            // The server appends one tab-separated line per registration: first name, last name,
            // e-mail and product code.
            Assert.Equal("Ada\tLovelace\tada@example.org\tTW09WBE\n", File.ReadAllText(Path.Combine(mData, "registrations.txt")));
            mForm.Settings.Reload();
            // The stored user is first and last name joined by one space.
            Assert.Equal("Ada Lovelace", mForm.Settings["RegisteredUser"]);
            Assert.Equal("ada@example.org", mForm.Settings["RegisteredEmail"]);
        }

        [Fact]
        public void BuildFailureReachesCrashReportAndIsSent()
        {
            // A folder in the place of the PDF file: the build's worker fails with an access error.
            string project = ProjectFixture.Save(false);
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(project), "sample.pdf"));
            // The project is put straight into the window's private field, skipping the window's
            // own open path.
            typeof(MainForm).GetField("mProject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mForm, WebsiteProject.Open(project));
            // The worker's completion must come back to this thread, as under Application.Run. Mono's WinForms puts its
            // own context on the thread at each new control, and that one posts to the thread that made the first
            // control (an earlier test's, which no longer pumps), so it is kept off for this call.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            List<string> shown;
            try
            {
                // The first dialog is the error report, answered Yes to send it; the second is the
                // server's receipt, answered OK.
                shown = Answer(() => Call(mForm, "BuildOne", "PDF"), f => f.DialogResult = DialogResult.Yes, f => f.DialogResult = DialogResult.OK);
            }
            finally
            {
                // Restored in finally, so controls made by later tests get WinForms' own context
                // again even when Answer throws.
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
            Assert.Contains("TechWriter Error", shown[0]);
            Assert.Contains("Report received", shown[1]);
            string report = File.ReadAllText(Path.Combine(mData, "crashreports.txt"));
            Assert.Contains("<SendProductCode>TW09WBE</SendProductCode>", report);
            // The category element carries the full type name of the exception the failed build
            // raised.
            Assert.Contains("<SendExceptionCategory>System.UnauthorizedAccessException</SendExceptionCategory>", report);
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
            // shown[1] is the text of the second dialog, the refusal that follows the entered key.
            Assert.Contains("Invalid registration information.", shown[1]);
            // License is a static, non-public property, so it is read by reflection with a null
            // target.
            TechWriterLicense license = (TechWriterLicense)typeof(MainForm).GetProperty("License", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(LicenseType.Trial, license.LicenseType);
            Assert.Equal("", mForm.Settings["LicenseKey"]);
        }

        /// <summary>
        /// The HasExited check lets both the update test and Dispose call this, and WaitForExit
        /// makes sure the process is gone before the data folder is deleted.
        /// </summary>
        private void StopServer()
        {
            if (!mServer.HasExited)
            {
                mServer.Kill();
                mServer.WaitForExit();
            }
        }

        // Posts to the message loop of the thread that made it.
        private sealed class ThisThreadContext : SynchronizationContext
        {
            private readonly Control mControl = new Control();

            public ThisThreadContext()
            {
                // CreateControl makes the handle now, on the constructing thread; BeginInvoke
                // needs a handle and runs its callback on the thread that owns it.
                mControl.CreateControl();
            }

            /// <summary>
            /// The callback is queued to this thread's message loop and runs only when that loop
            /// pumps, such as while a dialog is shown; Send is not overridden, so it keeps the base
            /// behaviour of calling the delegate directly.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                mControl.BeginInvoke(d, state);
            }
        }

        private static void Call(object owner, string method, params object[] args)
        {
            // The method is found by name only, so an overloaded name throws
            // AmbiguousMatchException. Call(mForm, "mEnterSerialItem_Click", null,
            // EventArgs.Empty) passes a two-element array; with no arguments null is passed, as
            // parameterless methods take.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args.Length == 0 ? null : args);
        }
    }
}
