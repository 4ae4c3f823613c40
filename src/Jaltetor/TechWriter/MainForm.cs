/*
 * Main window of a documentation editor for website projects. It validates a license, opens a
 * project file into an ISettings object and shows tab pages for sources, filtering, annotations,
 * options and output. Opening, refreshing, loading a source and building run on a BackgroundWorker
 * while the UI thread polls it and pumps messages. A second constructor instead runs a
 * command-line build that reports on the console and ends the process with numeric exit codes. The
 * worker and the UI share state through fields: mWorkerTask picks the job, mSource and
 * mWorkerOutput feed it, mWorkerException carries back its error text, and UpdateUI redraws menus,
 * tabs and title after almost every change.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;

using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter {
    [LicenseProviderAttribute(typeof(TechWriterLicenseProvider))]
    public class MainForm : Form, ILicensedProduct {
        #region Declarations

        /// <summary>
        /// The open project, or null when none is open. CloseProject sets it to null, and
        /// OpenProjectTask also nulls it when the user gives up on an unreachable source. UpdateUI
        /// hides the tabs whenever it is null.
        /// </summary>
        private ISettings mProject;
        /// <summary>
        /// Window title saved once, after the constructor appends its suffix. UpdateUI builds every
        /// later title as the project name, an optional "*", " - " and this value.
        /// </summary>
        private string mProgramTitle;
        /// <summary>
        /// This field and the five below are captured once by MainForm_Layout. MainTabs_Resize adds
        /// the change in form size to the captured button, spinner and status positions. A height
        /// of 0 means they have not been captured yet.
        /// </summary>
        private int mOriginalHeight;
        private int mOriginalWidth;
        private int mOriginalButtonTop;
        private int mOriginalButtonLeft;
        private int mOriginalSpinnerTop;
        private int mOriginalStatusTop;
        /// <summary>
        /// Source being loaded on the worker thread. LoadSource sets it, and OpenProjectTask sets
        /// it to each source in turn. The UI polling loops read it to show which site is being
        /// scanned, and it is reset to null when each operation ends.
        /// </summary>
        private Source mSource;
        /// <summary>
        /// Name of the job mWorker_DoWork dispatches: "OpenProjectTask", "BuildAllTask",
        /// "BuildOneTask" or "LoadSourceTask". StopSpinning also reads it to rebind the tabs after
        /// an open or refresh.
        /// </summary>
        private string mWorkerTask;
        /// <summary>
        /// Name of the single output that BuildOneTask builds. BuildOne sets it just before
        /// starting the worker.
        /// </summary>
        private string mWorkerOutput;
        /// <summary>
        /// Message of the last error a worker task caught, or null. mWorker_DoWork clears it before
        /// every task, and each caller shows it after the worker finishes.
        /// </summary>
        private string mWorkerException;
        /// <summary>
        /// Every tab page in designer order, copied once in the constructor. UpdateUI removes pages
        /// from the tab control, and this array is how it puts them back in their original order.
        /// </summary>
        private TabPage[] mTabs;
        /// <summary>
        /// Always five entries, most recent first, with String.Empty marking an unused slot. It is
        /// persisted as the settings RecentProject0 through RecentProject4.
        /// </summary>
        private List<string> mRecentProjects;
        /// <summary>
        /// Startup splash. StopSplash closes it, and CheckForUpdates writes its status text during
        /// an automatic check.
        /// </summary>
        private SplashForm mSplash;
        /// <summary>
        /// Static so the internal License property and the build tasks can reach it. Both
        /// constructors assign it from LicenseManager.Validate.
        /// </summary>
        private static TechWriterLicense mLicense;
        /// <summary>
        /// Project path given at startup. MainForm_Shown opens it once the window is visible and
        /// then clears it.
        /// </summary>
        private String mProjectFile;
        /// <summary>
        /// True only when the settings upgrade ran and CallUpgrade was still true afterwards.
        /// MainForm_Shown then opens the registration dialog.
        /// </summary>
        private Boolean mFirstTime;
        /// <summary>
        /// Set while UpdateUI adds or removes tab pages. While it is set,
        /// mMainTabs_SelectedIndexChanged skips binding the page that the change happens to select.
        /// </summary>
        private Boolean mIgnoreMainTabsSelect;
        /// <summary>
        /// Source last reported by the source, filter or annotate tab through SourceChanged. The
        /// single-source export works on it.
        /// </summary>
        private Source mSelectedSource;

        /// <summary>
        /// Designer container that holds components such as the image list. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl mMainTabs;
        private System.Windows.Forms.TabPage mSourcePage;
        private System.Windows.Forms.TabPage mOutputPage;
        private System.Windows.Forms.ImageList mImageList;
        private System.Windows.Forms.TabPage mAnnotatePage;
        private System.Windows.Forms.TabPage mFilterPage;
        private System.Windows.Forms.Panel mMainPanel;
        private System.Windows.Forms.Button mBuildButton;
        private System.Windows.Forms.MenuStrip mMainMenu;
        private System.Windows.Forms.ToolStripMenuItem mFileMenu;
        private System.Windows.Forms.ToolStripMenuItem mNewProjectItem;
        private System.Windows.Forms.ToolStripMenuItem mOpenProjectItem;
        private System.Windows.Forms.ToolStripMenuItem mCloseProjectItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mSaveProjectItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mRecentProjectsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mExitItem;
        private System.Windows.Forms.ToolStripMenuItem mBuildMenu;
        private System.Windows.Forms.ToolStripMenuItem mBuildProjectItem;
        private System.Windows.Forms.ToolStripSeparator mSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mBuildHelpItem;
        private System.Windows.Forms.ToolStripMenuItem mBuildWebItem;
        private System.Windows.Forms.ToolStripMenuItem mHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem mSearchItem;
        private System.Windows.Forms.ToolStripMenuItem mContentsItem;
        private System.Windows.Forms.ToolStripMenuItem mIndexItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mAboutItem;
        private System.Windows.Forms.TabPage mOptionsPage;
        private FilterTab mFilterTab;
        private AnnotateTab mAnnotateTab;
        private OutputTab mOutputTab;
        private System.Windows.Forms.OpenFileDialog mOpenFileDialog;
        private System.Windows.Forms.SaveFileDialog mSaveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem mSaveProjectAsItem;
        private System.Windows.Forms.Label mStatus;
        private System.ComponentModel.BackgroundWorker mWorker;
        private System.Windows.Forms.ToolStripSeparator mSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mViewOutput;
        private System.Windows.Forms.ToolStrip mMainBar;
        private System.Windows.Forms.ToolStripButton mBarSave;
        private System.Windows.Forms.ToolStripButton mBarOpen;
        private System.Windows.Forms.ToolStripButton mBarBuild;
        private System.Windows.Forms.ToolStripButton mBarNew;
        private System.Windows.Forms.ToolStripMenuItem mBuyItem;
        private System.Windows.Forms.ToolStripMenuItem mEnterSerialItem;
        private System.Windows.Forms.ToolStripSeparator mLicenseSeparator;
        /// <summary>
        /// Designer instance of the sources page control. Rebind and CloseProject bind and unbind
        /// it.
        /// </summary>
        private SourceTab mSourceTab;
        /// <summary>
        /// The designer creates one instance, but the constructor replaces it on the options page
        /// with the one ProductConfiguration.CreateOptionsTab returns.
        /// </summary>
        private OptionsTab mOptionsTab;
        private System.Windows.Forms.ToolStripMenuItem mUpdateItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mImportItem;
        private System.Windows.Forms.ToolStripMenuItem mExportItem;
        private System.Windows.Forms.OpenFileDialog mImportFileDialog;
        private System.Windows.Forms.SaveFileDialog mExportFileDialog;
        private System.Windows.Forms.ToolStripMenuItem mContactSupportItem;
        private System.Windows.Forms.ToolStripMenuItem mVisitJaltetorItem;
        private System.Windows.Forms.ToolStripButton mBarRefresh;
        private System.Windows.Forms.ToolStripMenuItem mRefreshProjectItem;
        private System.Windows.Forms.ToolStripMenuItem mRegisterItem;
        /// <summary>
        /// Progress indicator. Its Visible flag also serves as the busy state: while it is shown,
        /// UpdateUI disables the menu, toolbar and tabs and hides the build button.
        /// </summary>
        private LoadingCircle mSpinner;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mBoldButton;
        private System.Windows.Forms.ToolStripButton mItalicsButton;
        private System.Windows.Forms.ToolStripButton mClearFormattingButton;
        private System.Windows.Forms.ToolStripButton mBulletedListButton;
        private System.Windows.Forms.ToolStripButton mNumberedListButton;
        private System.Windows.Forms.ToolStripButton mLinkButton;
        private System.Windows.Forms.ToolStripButton mIndentButton;
        private System.Windows.Forms.ToolStripMenuItem mFormatMenu;
        private System.Windows.Forms.ToolStripMenuItem mBoldItem;
        private System.Windows.Forms.ToolStripMenuItem mItalicItem;
        private System.Windows.Forms.ToolStripMenuItem mBulletsItem;
        private System.Windows.Forms.ToolStripMenuItem mNumberingItem;
        private System.Windows.Forms.ToolStripMenuItem mRemoveFormattingItem;
        private System.Windows.Forms.ToolStripMenuItem mEditMenu;
        private System.Windows.Forms.ToolStripMenuItem mCutItem;
        private System.Windows.Forms.ToolStripMenuItem mCopyItem;
        private System.Windows.Forms.ToolStripMenuItem mPasteItem;
        private System.Windows.Forms.ToolStripMenuItem mDeleteItem;
        private System.Windows.Forms.ToolStripMenuItem mIndentItem;
        private System.Windows.Forms.ToolStripMenuItem mHyperlinkItem;
        private System.Windows.Forms.ToolStripButton mOutdentButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton mCutButton;
        private System.Windows.Forms.ToolStripButton mCopyButton;
        private System.Windows.Forms.ToolStripButton mPasteButton;
        private System.Windows.Forms.ToolStripMenuItem mOutdentItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mRemoveAnnotationItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mSelectAllItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mFindItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mPrintItem;
        private System.Windows.Forms.ToolStripMenuItem mExportAllItem;
        /// <summary>
        /// Shown only while a source is loaded, a project is opened or a project is refreshed. It
        /// calls Cancel on every source.
        /// </summary>
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.ToolStripMenuItem mTableMenu;
        private System.Windows.Forms.ToolStripMenuItem mInsertTableItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mTableInsertMenu;
        private System.Windows.Forms.ToolStripMenuItem mColumnsLeftItem;
        private System.Windows.Forms.ToolStripMenuItem mColumnsRightItem;
        private System.Windows.Forms.ToolStripMenuItem mRowsAboveItem;
        private System.Windows.Forms.ToolStripMenuItem mRowsBelowItem;
        private System.Windows.Forms.ToolStripMenuItem mTableDeleteMenu;
        private System.Windows.Forms.ToolStripMenuItem mDeleteTableItem;
        private System.Windows.Forms.ToolStripMenuItem mDeleteColumnsItem;
        private System.Windows.Forms.ToolStripMenuItem mDeleteRowsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mTablePropertiesItem;
        private System.Windows.Forms.ToolStripMenuItem mInsertMenu;
        private System.Windows.Forms.ToolStripMenuItem mInsertImageItem;
        private System.Windows.Forms.ToolStripMenuItem mInsertLayoutTableItem;
        private System.Windows.Forms.ToolStripMenuItem mInsertReferenceTableItem;

        #endregion

        #region Main program entry

        /// <summary>
        /// Static access to the license that a constructor validated. It is null until one of them
        /// has run.
        /// </summary>
        internal static TechWriterLicense License {
            get {
                return mLicense;
            }
        }

        /// <summary>
        /// Index of the tab that was selected before the current change, or -1 before the first
        /// one. The tab-change and refresh code use it to unbind the annotation editor when it is
        /// left.
        /// </summary>
        private int mCurrentTabIndex = -1;

        /// <summary>
        /// Command-line build that never shows the window or calls InitializeComponent, so every
        /// control field stays null. Exit codes are 10 for a license failure, 13 when the project
        /// loads as null, 4 for an unsupported, I/O or language-file failure, 5 when access is
        /// denied, 55 when a refresh fails, 1 for an unknown output and 32 for a build
        /// ApplicationException.
        /// </summary>
        public MainForm(String projectFile, String buildType, Boolean refresh) {
            try {
                // The license provider named in the class attribute performs this validation. On
                // failure the process exits with code 10 before any project is touched.
                mLicense = LicenseManager.Validate(typeof(MainForm), this) as TechWriterLicense;
            } catch (LicenseException e) {
                Console.Error.WriteLine(e.ToString());
                Environment.Exit(10);
                return;
            }

            try {
                // OpenProject only reads and parses the file. Sources are reloaded below only when
                // refresh is requested.
                this.mProject = ProductConfiguration.OpenProject(projectFile);
                if (mProject == null) {
                    Console.Error.WriteLine("Unable to open the project.  The project file appears to be corrupted.");
                    Environment.Exit(13);
                }
            } catch (NotSupportedException e) {
                Console.Error.WriteLine("Unable to open the project.  " + e.Message);
                Environment.Exit(4);
                return;
            } catch (IOException e) {
                Console.Error.WriteLine("Unable to open the project.  " + e.Message);
                Environment.Exit(4);
                return;
            } catch (UnauthorizedAccessException e) {
                Console.Error.WriteLine("Unable to open the project.  " + e.Message);
                Environment.Exit(5);
                return;
            }

            // A project may name a custom language file. It must load before the build, and a load
            // failure exits with code 4.
            if ((mProject.Language != null) && (mProject.Language.Length > 0)) {
                try {
                    ProductConfiguration.LoadCustomLanguage(mProject.Language);
                } catch (InvalidOperationException) {
                    Console.Error.WriteLine("The following custom language file could not be loaded: " + mProject.Language);
                    Environment.Exit(4);
                    return;
                }
            }

            // With refresh set, each source is loaded again so the build uses fresh data. The
            // first failure stops the process with code 55.
            if (refresh) {
                foreach (Source source in mProject.Sources) {
                    try {
                        Console.WriteLine("Opening " + source.Name);
                        source.Load(mProject);
                    } catch (DataException) {
                        Console.Error.WriteLine("Unable to refresh " + source.Name);
                        Environment.Exit(55);
                        return;
                    }
                }
            }

            try {
                // With no output named, every output is built. The last argument is the same flag
                // the window passes as mViewOutput.Checked, so false means nothing is opened after
                // the build.
                if (buildType == null) {
                    Console.WriteLine("Generating all outputs");
                    mProject.Build(mLicense, false);
                } else {
                    Console.WriteLine("Generating output " + buildType);
                    // Build returns false when no output matches buildType, and that case exits
                    // with code 1.
                    Boolean sucess = mProject.Build(mLicense, buildType, false);
                    if (!sucess) {
                        Console.Error.WriteLine("Specified output type not found");
                        Environment.Exit(1);
                    }
                }
                Console.WriteLine("TechWriter build successfully completed");
                mProject.Close();
            } catch (ApplicationException e) {
                Console.Error.WriteLine(e.Message);
                Environment.Exit(32);
            }
        }

        /// <summary>
        /// Opens no file, so MainForm_Shown creates a new, empty project.
        /// </summary>
        public MainForm()
            : this(null) {
        }

        /// <summary>
        /// Interactive start-up: migrate settings, validate the license, show the splash, build the
        /// controls, adapt them to website projects, snapshot the tabs and load the recent-project
        /// list. The project itself opens later in MainForm_Shown.
        /// </summary>
        public MainForm(String projectFile) {
            mFirstTime = false;

            // CallUpgrade is true on the first run of a new build. Upgrade copies settings from an
            // earlier version, which can bring CallUpgrade back as false. If it stays true, no
            // earlier settings cleared it and this is treated as a first run. The flag is then
            // cleared and saved so the upgrade happens once.
            if ((Boolean)Settings["CallUpgrade"]) {
                Settings.Upgrade();
                mFirstTime = (Boolean)Settings["CallUpgrade"];
                Settings["CallUpgrade"] = false;
                Settings.Save();
            }

            try {
                // On failure the message is shown and the constructor returns before any control
                // is created.
                mLicense = LicenseManager.Validate(typeof(MainForm), this) as TechWriterLicense;
            } catch (LicenseException e) {
                MessageBox.Show(e.ToString());
                return;
            }

            // The splash is shown before InitializeComponent so it is visible while the controls
            // are built. StopSplash closes it later.
            mSplash = StartSplash();
            InitializeComponent();

            // Replaces the designer's options control with the one from ProductConfiguration,
            // docked to fill the page.
            mOptionsTab = ProductConfiguration.CreateOptionsTab();
            mOptionsPage.Controls.Clear();
            mOptionsPage.Controls.Add(mOptionsTab);
            mOptionsTab.Dock = DockStyle.Fill;

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Website specialisation. It overrides the designer's page caption and file-dialog
            // filters, and image 8 of mImageList is "WebsiteSources.png".
            Text += " for Websites";            
            mSourcePage.Text = "Websites";
            mOpenFileDialog.Filter = "TechWriter website projects (*.wbwriter)|*.wbwriter";
            mSaveFileDialog.Filter = "TechWriter website projects (*.wbwriter)|*.wbwriter";
            mSourcePage.ImageIndex = 8;
            
            // Set the icon off of the assembly object.
            Stream s = assembly.GetManifestResourceStream("Jaltetor.TechWriter.Icons.WebsiteIcon.ico");
            // The icon comes from a resource embedded in this assembly. The stream is closed once
            // the Icon has been built from it.
            this.Icon = new Icon(s);
            s.Close();
            
            // Stores every designer tab page so UpdateUI can restore the ones it removes. Each
            // page also gets the system control colour.
            mTabs = new TabPage[mMainTabs.TabPages.Count];
            for (int i = 0; i < mMainTabs.TabPages.Count; i++) {
                TabPage tab = mMainTabs.TabPages[i];
                tab.BackColor = SystemColors.Control;
                mTabs[i] = tab;
            }

            // Read after the " for Websites" suffix is added, so every title UpdateUI builds keeps
            // it.
            this.mProgramTitle = this.Text;

            LoadOptions();

            // Opening waits for MainForm_Shown, which runs after the window is on screen, so
            // progress and dialogs have a visible owner.
            this.mProjectFile = projectFile;
        }

        /// <summary>
        /// Constant identifiers the licensing interface reads. ProductCode is also sent to the
        /// update service in CheckForUpdates.
        /// </summary>
        public String ProductCode {
            get {
                return "TW09WBE";
            }
        }

        public String BundleCode {
            get {
                return "TW09STE";
            }
        }

        public String BundleKey {
            get {
                return "YOUR_BUNDLE_KEY";
            }
        }

        public String StoreCode {
            get {
                return "YOUR_STORE_CODE";
            }
        }

        public String PublisherKey {
            get {
                return "YOUR_PUBLISHER_KEY";
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Fills exactly five slots from the settings RecentProject0 to RecentProject4. A slot
        /// keeps its path only if it is not null, not already listed and still exists on disk;
        /// otherwise it becomes empty. Example: stored values [A, A, gone, null, B] with A and B on
        /// disk give [A, "", "", "", B].
        /// </summary>
        private void LoadOptions() {
            mRecentProjects = new List<string>();
            for (int i = 0; i < 5; i++) {
                String fileName = Properties.Settings.Default["RecentProject" + i] as String;

                if ((fileName != null) && !(mRecentProjects.Contains(fileName)) && File.Exists(fileName)) {
                    mRecentProjects.Add(fileName);
                } else {
                    mRecentProjects.Add(String.Empty);
                }
            }
        }

        /// <summary>
        /// Writes every slot back, including empty ones, together with the "view output after
        /// build" choice, and saves the settings file.
        /// </summary>
        private void SaveOptions() {
            for (int i = 0; i < mRecentProjects.Count; i++) {
                Properties.Settings.Default["RecentProject" + i] = mRecentProjects[i];
            }
            Properties.Settings.Default["ViewOutputAfterBuild"] = mViewOutput.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Attached to the tab control's Resize event. It moves the build and cancel buttons right
        /// and down by the change in form size, and the spinner and status label down. Example: a
        /// form captured at 800 wide with the button at 637, then widened to 900, moves both
        /// buttons to 737. Nothing moves until MainForm_Layout has captured the originals.
        /// </summary>
        private void MainTabs_Resize(object sender, EventArgs e) {
            if (mOriginalHeight != 0) {
                int deltaX = this.Width - mOriginalWidth;
                mBuildButton.Left = mOriginalButtonLeft + deltaX;
                mCancelButton.Left = mOriginalButtonLeft + deltaX;
                int deltaY = this.Height - mOriginalHeight;
                mBuildButton.Top = mOriginalButtonTop + deltaY;
                mCancelButton.Top = mOriginalButtonTop + deltaY;
                mSpinner.Top = mOriginalSpinnerTop + deltaY;
                mStatus.Top = mOriginalStatusTop + deltaY;
            }
        }

        private void mOpenProjectItem_Click(object sender, EventArgs e) {
            OpenProject();
        }

        /// <summary>
        /// CloseProject runs first, so cancelling the save prompt cancels the open as well.
        /// </summary>
        private void OpenProject() {
            if (!CloseProject()) {
                return;
            }

            DialogResult result = mOpenFileDialog.ShowDialog();
            if (result == DialogResult.OK) {
                OpenProject(mOpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// Loads one source on the worker and blocks the caller until it finishes. The loop sleeps
        /// 200 ms at a time and calls DoEvents so the spinner turns and Cancel can be clicked. The
        /// format string uses {1} twice, so both places read "website".
        /// </summary>
        public void LoadSource(Source source) {
            mSource = source;
            SetStatus(String.Format("Accessing {0} {1} and retrieving {1} information...", mSource.Name, "website"));
            StartSpinning();
            mCancelButton.Visible = true;
            this.mWorkerTask = "LoadSourceTask";
            mWorker.RunWorkerAsync();
            while (mWorker.IsBusy) {
                Thread.Sleep(200);
                Application.DoEvents();
            }
            // Clears the shared source after the worker ends so later polling loops do not show
            // its name.
            mSource = null;
            SetStatus("");
            StopSpinning();
            mCancelButton.Visible = false;

            // A load error caught by LoadSourceTask is shown here and the sources tab is brought
            // forward.
            if (mWorkerException != null) {
                MessageBox.Show(mWorkerException, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mMainTabs.SelectedTab = mSourcePage;
            }
        }

        /// <summary>
        /// Opens in two phases. The file is read synchronously, with each known failure reported
        /// and the open abandoned. OpenProjectTask then loads sources on the worker, and afterwards
        /// the window warns about newer project versions and mismatched annotations.
        /// </summary>
        private void OpenProject(String fileName) {
            if (!CloseProject()) {
                return;
            }

            try {
                this.mProject = ProductConfiguration.OpenProject(fileName);
                if (mProject == null) {
                    MessageBox.Show("Unable to open the project.\n\nThe project file appears to be corrupted.", "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            } catch (NotSupportedException e) {
                MessageBox.Show("Unable to open the project.\n\n" + e.Message, "Important Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            } catch (IOException e) {
                MessageBox.Show("Unable to open the project.\n\n" + e.Message, "Important Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            } catch (UnauthorizedAccessException e) {
                MessageBox.Show("Unable to open the project.\n\n" + e.Message, "Important Notice",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // mSource is cleared so the polling loop shows only the source OpenProjectTask is
            // loading at the moment.
            mSource = null;
            SetStatus("Opening project...");
            StartSpinning();
            mCancelButton.Visible = true;
            this.mWorkerTask = "OpenProjectTask";
            mWorker.RunWorkerAsync();
            while (mWorker.IsBusy) {
                Thread.Sleep(200);
                // The worker sets mSource to each source in turn, so the status line follows it.
                if (mSource != null) {
                    SetStatus(String.Format("Accessing {0} {1} and retrieving {1} information...", mSource.Name, "website"));
                }
                Application.DoEvents();
            }
            mSource = null;

            // OpenProjectTask sets mProject to null when the user refuses to continue, and then
            // the file is not added to the recent list.
            if (mProject != null) UpdateRecentProjects(fileName);
            SetStatus("");
            StopSpinning();
            mCancelButton.Visible = false;

            if (mWorkerException != null) {
                MessageBox.Show(mWorkerException, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mMainTabs.SelectedTab = mSourcePage;
            }
            
            if (mProject != null) {
                // Version holds the format the file was saved in. Anything above 9.0 may carry
                // settings this code drops, so the user is warned.
                if (mProject.Version > 9.0) {
                    MessageBox.Show("This project was created with a newer version of TechWriter. Some project settings may have been lost.\n\nTo access all of the project settings upgrade to the latest version of TechWriter.",
                        "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The first source with mismatched annotations switches to the annotations tab and
                // shows its mismatch view. The break keeps the message to one.
                foreach (Source source in mProject.Sources) {
                    if (source.GetMismatchedAnnotations().Count > 0) {
                        mMainTabs.SelectedTab = mAnnotatePage;
                        mAnnotateTab.ShowMismatches();
                        MessageBox.Show("Your project contains one or more mismatched annotations. Please review these mismatches and remove or reassign them.",
                            "Mismatched annotations found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes every copy of the path, inserts it at the front and cuts the list back to five,
        /// then saves. Example: [A, B, C, D, E] after opening C becomes [C, A, B, D, E]. Opening F
        /// instead gives [F, A, B, C, D].
        /// </summary>
        private void UpdateRecentProjects(String fileName) {
            for (int i = mRecentProjects.Count - 1; i >= 0; i--) {
                if (mRecentProjects[i] == fileName) {
                    mRecentProjects.RemoveAt(i);
                }
            }
            mRecentProjects.Insert(0, fileName);
            if (mRecentProjects.Count > 5) {
                mRecentProjects.RemoveAt(mRecentProjects.Count - 1);
            }

            SaveOptions();
        }

        /// <summary>
        /// Builds every output after a series of checks: not already busy, the project saved, file
        /// names set, at least one output and an existing output folder. Each prompt the user
        /// declines ends the build quietly.
        /// </summary>
        private void BuildAll() {
            if (mWorker.IsBusy) {
                return;
            }

            // Pushes edits still open in the annotation editor into the project so the build sees
            // them.
            mAnnotateTab.UnbindAndContinue(mProject);

            // A null Name means the project was never saved, and the build needs the saved path.
            // Save As runs first, and a cancelled dialog leaves Name null and stops the build.
            if (mProject.Name == null) {
                DialogResult reply = MessageBox.Show(
                    "Project must be saved before it can be built. Would you like to save the project and continue?",
                    "Project needs saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reply == DialogResult.Yes) {
                    SaveProjectAs();
                    if (mProject.Name == null) {
                        return;
                    }
                } else {
                    return;
                }
            }

            foreach (Output output in mProject.Outputs) {
                if ((output.FileName == null) || (output.FileName.Trim().Length == 0)) {
                    // An output with a blank file name takes the project file name without
                    // extension. Example: a project at C:\docs\site.wbwriter gives "site".
                    output.FileName = Path.GetFileNameWithoutExtension(mProject.Path);
                }
            }

            // A project with no outputs opens the wizard. The output it creates is added and marks
            // the project dirty, and cancelling the wizard stops the build.
            if (mProject.Outputs.Count == 0) {
                OutputWizard wizard = new OutputWizard(mProject);
                DialogResult result = wizard.ShowDialog();
                if (result == DialogResult.OK) {
                    mProject.Outputs.Add(wizard.Output);
                    mProject.IsDirty = true;

                    // The output tab binds only while it is selected, so it is rebound only in
                    // that case to show the new output.
                    if (mMainTabs.SelectedTab == mOutputPage) {
                        this.Rebind();
                    }

                    UpdateUI();
                } else {
                    return;
                }
            }

            // Offers to create a missing output folder. If creation throws IOException, the error
            // is shown, the output tab is selected and the build stops.
            if (!Directory.Exists(mProject.OutputPath)) {
                DialogResult reply = MessageBox.Show(
                    "Output folder " + mProject.OutputPath + " does not exist.\nWould you like TechWriter to create it for you?",
                    "Create output folder?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reply == DialogResult.Yes) {
                    try {
                        Directory.CreateDirectory(mProject.OutputPath);                    
                    } catch (IOException e) {
                        String filePathError = "TechWriter was unable to create your output path due to the following system error: \n\n" + 
                            e.Message + "\n\nThis problem is usually caused by an invalid Output Path. Please update your\nOutput Path and try the build again.";
                        MessageBox.Show(filePathError, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mMainTabs.SelectedTab = mOutputPage;
                        return;
                    }
                } else {                    
                    return;
                }
            }

            // Runs BuildAllTask and polls like LoadSource, without showing the cancel button.
            SetStatus("Building project...");
            StartSpinning();
            mWorkerTask = "BuildAllTask";
            mWorker.RunWorkerAsync();
            while (mWorker.IsBusy) {
                Thread.Sleep(200);
                Application.DoEvents();
            }
            SetStatus("");
            StopSpinning();

            // A build ApplicationException caught by the task is shown here and the output tab is
            // brought forward.
            if (mWorkerException != null) {
                MessageBox.Show(mWorkerException, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mMainTabs.SelectedTab = mOutputPage;
            }
        }

        /// <summary>
        /// Builds only the named output, called from the per-output items UpdateUI adds to the
        /// Build menu. It runs the same save, file-name and folder checks as BuildAll, without the
        /// busy check or the output wizard.
        /// </summary>
        private void BuildOne(String outputName) {
            mAnnotateTab.UnbindAndContinue(mProject);

            if (mProject.Name == null) {
                DialogResult reply = MessageBox.Show(
                    "Project must be saved before it can be built. Would you like to save the project and continue?",
                    "Project needs saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reply == DialogResult.Yes) {
                    SaveProjectAs();
                    if (mProject.Name == null) {
                        return;
                    }
                } else {
                    return;
                }
            }

            foreach (Output output in mProject.Outputs) {
                if ((output.FileName == null) || (output.FileName.Trim().Length == 0)) {
                    output.FileName = Path.GetFileNameWithoutExtension(mProject.Path);
                }
            }

            if (!Directory.Exists(mProject.OutputPath)) {
                DialogResult reply = MessageBox.Show(
                    "Output folder " + mProject.OutputPath + " does not exist.\nWould you like TechWriter to create it for you?",
                    "Create output folder?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reply == DialogResult.Yes) {
                    try {
                        Directory.CreateDirectory(mProject.OutputPath);
                    } catch (IOException e) {
                        String filePathError = "TechWriter was unable to create your output path due to the following system error: \n\n" +
                            e.Message + "\n\nThis problem is usually caused by an invalid Output Path. Please update your\nOutput Path and try the build again.";
                        MessageBox.Show(filePathError, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mMainTabs.SelectedTab = mOutputPage;
                        return;
                    }
                } else {
                    return;
                }
            }

            SetStatus(String.Format("Building {0}...", outputName));
            StartSpinning();
            // The output name passes to BuildOneTask through this field, because the worker is
            // started without an argument.
            mWorkerOutput = outputName;
            mWorkerTask = "BuildOneTask";
            mWorker.RunWorkerAsync();
            while (mWorker.IsBusy) {
                Thread.Sleep(200);
                Application.DoEvents();
            }
            SetStatus("");
            StopSpinning();

            if (mWorkerException != null) {
                MessageBox.Show(mWorkerException, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mMainTabs.SelectedTab = mOutputPage;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It clears the previous error and runs the task named in
        /// mWorkerTask, and an unknown name does nothing.
        /// </summary>
        private void mWorker_DoWork(object sender, DoWorkEventArgs e) {
            this.mWorkerException = null;
            switch (mWorkerTask) {
                case "OpenProjectTask":
                    OpenProjectTask();
                    break;
                case "BuildAllTask":
                    BuildAllTask();
                    break;
                case "BuildOneTask":
                    BuildOneTask();
                    break;
                case "LoadSourceTask":
                    LoadSourceTask();
                    break;
            }
        }

        /// <summary>
        /// Loads mSource against the project. ApplicationException and DataException become a
        /// message for the UI thread, and any other exception reaches RunWorkerCompleted as
        /// e.Error.
        /// </summary>
        private void LoadSourceTask() {
            try {
                this.mSource.Load(mProject);
            } catch (ApplicationException e) {
                this.mWorkerException = e.Message;
            } catch (DataException e) {
                this.mWorkerException = e.Message;
            }
        }

        /// <summary>
        /// The last argument is the "view output after build" menu check, read on the worker
        /// thread.
        /// </summary>
        private void BuildOneTask() {            
            try {
                mProject.Build(MainForm.mLicense, mWorkerOutput, mViewOutput.Checked);
            } catch (ApplicationException e) {
                this.mWorkerException = e.Message;
            }
        }

        /// <summary>
        /// Builds every output. A build ApplicationException is turned into a message the UI shows
        /// afterwards.
        /// </summary>
        private void BuildAllTask() {
            try {
                mProject.Build(MainForm.mLicense, mViewOutput.Checked);
            } catch (ApplicationException e) {
                this.mWorkerException = e.Message;
            }
        }

        /// <summary>
        /// Open and refresh job. It loads the project, optionally reloads every source, upgrades
        /// the project, minimizes annotations and loads the custom language. Setting mProject to
        /// null tells the caller the user gave up.
        /// </summary>
        private void OpenProjectTask() {
            mProject.Load();

            Boolean regenerate = true;
            // Projects already at version 9.0 can skip the slow rescan. If the user answers No,
            // every source is marked "Offline" and nothing is reloaded.
            if (mProject.Version == 9.0) {
                DialogResult regen = MessageBox.Show("The refresh operation could take several minutes to rescan each website.  Would you like to refresh your project?",
                    "Refreshing your project", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (regen == DialogResult.No) {
                    foreach (Source source in this.mProject.Sources) {
                        source.Status = "Offline";
                    }
                    regenerate = false;
                }
            }

            if (regenerate) {
                foreach (Source source in this.mProject.Sources) {
                    try {                    
                        // Published so the UI polling loop can show which source is loading.
                        this.mSource = source;
                        source.Load(mProject);                    
                    } catch (DataException e) {
                        // For a project older than 9.0, a source that fails to load aborts the
                        // open. For a 9.0 project the user can choose to continue offline or give
                        // up.
                        if (mProject.Version < 9.0) {
                            MessageBox.Show(String.Format("Unable to open {0} {2} at the following location:\n\n{3}\n\n{1}",
                                source.Name, e.Message, "website", source.Location),
                                String.Format("{0} Unavailable", "Website"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.mProject = null;
                            return;
                        } else {                        
                            DialogResult result = MessageBox.Show(String.Format("Unable to open {0} {2} at the following location:\n\n{3}\n\n{1}\n\nWould you like to work offline?",
                                source.Name, e.Message, "website", source.Location),
                                String.Format("{0} Unavailable", "Website"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (result == DialogResult.No) {
                                this.mProject = null;
                                return;
                            }
                        }
                    }
                }

                // A rescan may change the project's data, so the project is marked as needing a
                // save.
                mProject.IsDirty = true;
            }

            // Runs whether or not sources were reloaded. Afterwards each source's annotations are
            // minimized.
            mProject.Upgrade();
            foreach (Source source in mProject.Sources) {
                source.MinimizeAnnotations();
            }

            // A custom language that fails to load is reported and its reference removed from the
            // project.
            if ((mProject.Language != null) && (mProject.Language.Length > 0)) {
                try {
                    ProductConfiguration.LoadCustomLanguage(mProject.Language);
                } catch (InvalidOperationException) {
                    MessageBox.Show("The following custom language file could not be loaded and its reference has been removed from the project:\n\n" + mProject.Language,
                        "Invalid language file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mProject.Language = null;
                }
            }
        }

        /// <summary>
        /// Returns false when the user cancels, or when the save they chose leaves the project
        /// dirty. Otherwise it unbinds every tab before closing the project so no control keeps it,
        /// clears mProject and refreshes the UI. With no project open it just refreshes the UI and
        /// returns true.
        /// </summary>
        private Boolean CloseProject() {
            if (mProject != null) {
                if (mProject.IsDirty) {
                    DialogResult result = MessageBox.Show(
                        String.Format("Do you want to save the changes to {0}?", mProject.Name == null ? "(Untitled)" : mProject.Name),
                        "TechWriter", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel) {
                        return false;
                    }
                    if (result == DialogResult.Yes) {
                        this.SaveProject();
                        // A cancelled or failed save leaves the project dirty: keep it open.
                        if (mProject.IsDirty) {
                            return false;
                        }
                    }
                }

                mOptionsTab.Unbind();
                mAnnotateTab.Unbind();
                mFilterTab.Unbind();
                mOutputTab.Unbind();
                mSourceTab.Unbind();

                mProject.Close();
            }
            mProject = null;
            this.UpdateUI();
            return true;
        }

        /// <summary>
        /// Saves to the project's path and asks for a file when there is none. Only an IOException
        /// is caught and shown. A cancelled dialog saves nothing and leaves IsDirty as it was,
        /// which CloseProject checks.
        /// </summary>
        public void SaveProject() {
            try {
                mAnnotateTab.UnbindAndContinue(mProject);

                // Files from older versions are not overwritten. Their path is cleared so the
                // dialog below asks for a new file, starting in the old folder. The message builds
                // the year from the version, so Version 8.0 gives "2008".
                if ((mProject.Version < 9.0) && (mProject.Path != null)) {
                    MessageBox.Show(
                        String.Format("The saved project will no longer be accessible by TechWriter 200{0}. Please save your project to a new file.", (int)mProject.Version),
                        "TechWriter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mSaveFileDialog.InitialDirectory = Path.GetDirectoryName(mProject.Path);
                    mProject.Path = null;
                }

                if (mProject.Path == null) {
                    if (mProject.Sources.Count > 0) {
                        // The suggested file name is the first source's name with characters that
                        // are not valid in file names replaced.
                        mSaveFileDialog.FileName = CleanseFileName(mProject.Sources[0].Name);
                    }
                    DialogResult result = mSaveFileDialog.ShowDialog();
                    if (result == DialogResult.OK) {
                        mProject.Path = mSaveFileDialog.FileName;
                        this.UpdateRecentProjects(mProject.Path);
                    }
                }
                
                if (mProject.Path != null) {
                    // Every save writes the 9.0 format, so the older-version check above does not
                    // trigger again.
                    mProject.Version = 9.0;
                    mProject.Save(mProject.Path);
                }
                UpdateUI();
            } catch (IOException e) {
                MessageBox.Show(e.Message, "Unable to save project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars lists with a space, so the
        /// length stays the same. Example on Windows: "a|b?c" becomes "a b c".
        /// </summary>
        private String CleanseFileName(String name) {
            String invalidChars = new String(Path.GetInvalidFileNameChars());
            StringBuilder cleansedName = new StringBuilder();
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                if (invalidChars.IndexOf(chars[i]) != -1) {
                    cleansedName.Append(' ');
                } else {
                    cleansedName.Append(chars[i]);
                }
            }
            return cleansedName.ToString();
        }

        /// <summary>
        /// Always asks for a file. It suggests the current name and folder when a path exists, or
        /// else the first source's name. A cancelled dialog leaves everything unchanged, and an
        /// IOException is shown.
        /// </summary>
        private void SaveProjectAs() {
            try {
                mAnnotateTab.UnbindAndContinue(mProject);
                if ((mProject.Path != null) && (mProject.Path.Trim().Length > 0)) {
                    mSaveFileDialog.InitialDirectory = Path.GetDirectoryName(mProject.Path);
                    mSaveFileDialog.FileName = mProject.Name;
                } else if (mProject.Sources.Count > 0) {
                    mSaveFileDialog.FileName = mProject.Sources[0].Name;
                }

                DialogResult result = mSaveFileDialog.ShowDialog();

                if ((result == DialogResult.OK) && (mSaveFileDialog.FileName != null)) {
                    // As in SaveProject, a save always writes version 9.0.
                    mProject.Version = 9.0;
                    mProject.Save(mSaveFileDialog.FileName);
                    UpdateRecentProjects(mProject.Path);


                    UpdateUI();
                }
            } catch (IOException e) {
                MessageBox.Show(e.Message, "Unable to save project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The source, filter and options tabs are always bound. The output and annotation tabs are
        /// bound only while selected, because mMainTabs_SelectedIndexChanged binds them when they
        /// are shown.
        /// </summary>
        public void Rebind() {
            mSourceTab.Bind(mProject);
			if (mMainTabs.SelectedTab == mOutputPage) {
				mOutputTab.Bind(mProject);
			}
			mFilterTab.Bind(mProject);
			if (mMainTabs.SelectedTab == mAnnotatePage) {
				mAnnotateTab.Bind(mProject);
			}
            mOptionsTab.Bind(mProject);
        }

        /// <summary>
        /// Marks the open project dirty and refreshes the title so it gets its "*". With no project
        /// it does nothing.
        /// </summary>
        public void UpdateProject() {
            if (mProject != null) {
                mProject.IsDirty = true;
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Rebuilds the UI state from the project, the busy spinner and the license: the
        /// recent-projects menu, the per-output build items, which menus and toolbar buttons are
        /// enabled or shown, which tab pages exist and the window title.
        /// </summary>
        public void UpdateUI() {
            mViewOutput.Checked = (Boolean)Properties.Settings.Default["ViewOutputAfterBuild"];
            // The recent menu is rebuilt on every call. Empty slots are skipped and each item's
            // text is the full path OpenRecentProject opens.
            mRecentProjectsItem.DropDownItems.Clear();
            for (int i = 0; i < mRecentProjects.Count; i++) {
                if (mRecentProjects[i].Trim().Length > 0) {
                    ToolStripItem item = new ToolStripMenuItem(mRecentProjects[i]);
                    item.Click += OpenRecentProject;
                    mRecentProjectsItem.DropDownItems.Add(item);
                }
            }

            // Walks the Build menu from the bottom. After it passes mSeparator2, every item above
            // it is removed, including the designer's two fixed build items, until mSeparator1.
            // There one item per output is inserted, in reverse, just below the separator.
            // Example: outputs [Help, Web] insert "Build Web" and then "Build Help" above it, so
            // the menu lists them in project order. With no project the walk stops at mSeparator1
            // and adds nothing.
            Boolean kill = false;
            for (int i = mBuildMenu.DropDownItems.Count - 1; i >= 0; i--) {
                ToolStripItem item = mBuildMenu.DropDownItems[i];
                if (item.Name == "mSeparator2") {
                    kill = true;
                } else if (item.Name == "mSeparator1") {
                    if (mProject == null) {
                        break;
                    }
                    for (int k = mProject.Outputs.Count - 1; k >= 0; k--) {
                        Output output = mProject.Outputs[k];
                        item = new ToolStripMenuItem("Build " + output.Name);
                        item.Tag = output.Name;
                        item.Click += BuildOutput;
                        mBuildMenu.DropDownItems.Insert(i + 1, item);
                    }
                    break;
                } else if (kill) {
                    mBuildMenu.DropDownItems.RemoveAt(i);
                }
            }

            // The spinner is visible only while a worker job runs. Disabling menus, toolbar and
            // tabs stops the user starting a second job or editing during it.
            mMainMenu.Enabled = !mSpinner.Visible;
            mMainBar.Enabled = !mSpinner.Visible;
            mMainTabs.Enabled = !mSpinner.Visible;

            // Build and refresh controls start disabled. The project branch below re-enables
            // refresh for any open project, and build only when there is at least one source.
            mBuildProjectItem.Enabled = false;
            mBuildButton.Enabled = false;
            mBarBuild.Enabled = false;
            mBarRefresh.Enabled = false;
            mRefreshProjectItem.Enabled = false;
            mBuildMenu.Enabled = false;

            // Edit, format, insert and table menus belong to the annotation editor and appear only
            // on that tab. The toolbar items from the first separator onwards are its editing
            // buttons. The file buttons before that separator are not affected.
            if (mMainTabs.Enabled && (mMainTabs.SelectedTab.Name == "mAnnotatePage")) {
                mEditMenu.Visible = true;
                mSelectAllItem.Enabled = true;
                mFindItem.Enabled = true;
                mCopyItem.Enabled = true;
                mCutItem.Enabled = true;
                mPasteItem.Enabled = true;                
                mDeleteItem.Enabled = true;
                mFormatMenu.Visible = true;
                mInsertMenu.Visible = true;
                mTableMenu.Visible = true;

                kill = false;
                foreach (ToolStripItem item in mMainBar.Items) {
                    if (item.GetType() == (typeof(ToolStripSeparator))) {
                        kill = true;
                    }
                    
                    if (kill) {
                        item.Visible = true;
                    }
                }
            } else {
                mEditMenu.Visible = false;
                mSelectAllItem.Enabled = false;
                mFindItem.Enabled = false;                
                mCopyItem.Enabled = false;
                mCutItem.Enabled = false;
                mPasteItem.Enabled = false;
                mDeleteItem.Enabled = false;
                mFormatMenu.Visible = false;
                mInsertMenu.Visible = false;
                mTableMenu.Visible = false;

                kill = false;
                foreach (ToolStripItem item in mMainBar.Items) {
                    if (item.GetType() == (typeof(ToolStripSeparator))) {
                        kill = true;
                    }

                    if (kill) {
                        item.Visible = false;
                    }
                }
            }

            // No project!
            if (this.mProject == null) {
                // Hides the tabs and build button, restores the plain title and disables every
                // command that needs a project.
                mMainTabs.Visible = false;
                mBuildButton.Visible = false;
                this.Text = mProgramTitle;
                mBarSave.Enabled = false;
                mSaveProjectAsItem.Enabled = false;
                mSaveProjectItem.Enabled = false;
                mCloseProjectItem.Enabled = false;
                mImportItem.Enabled = false;
                mExportAllItem.Enabled = false;
            } else {
                mMainTabs.Visible = true;
                mBuildButton.Visible = !mSpinner.Visible;
                mBarSave.Enabled = true;
                mSaveProjectAsItem.Enabled = true;
                mSaveProjectItem.Enabled = true;
                mCloseProjectItem.Enabled = true;
                mImportItem.Enabled = true;
                mExportAllItem.Enabled = true;
                mBarRefresh.Enabled = true;
                mRefreshProjectItem.Enabled = true;

                // A project without sources shows only the sources page. The other pages are
                // removed from the end backwards so the indices stay valid. The flag stops the
                // resulting selection changes from binding tabs.
                if (mProject.Sources.Count == 0) {
                    if (mMainTabs.TabPages.Count > 1) {
                        this.mIgnoreMainTabsSelect = true;
                        for (int i = mMainTabs.TabPages.Count - 1; i >= 0; i--) {
                            TabPage tab = mMainTabs.TabPages[i];
                            if (tab.Name != "mSourcePage") {
                                mMainTabs.TabPages.RemoveAt(i);
                            }
                        }
                        this.mIgnoreMainTabsSelect = false;
                    }
                } else {
                    mBuildButton.Enabled = true;
                    mBuildMenu.Enabled = true;
                    mBarBuild.Enabled = true;
                    mBuildProjectItem.Enabled = true;
                    // Once a source exists, the pages removed earlier are added back from mTabs in
                    // designer order.
                    if (mMainTabs.TabPages.Count == 1) {
                        this.mIgnoreMainTabsSelect = true;
                        for (int i = 0; i < mTabs.Length; i++) {
                            if (mTabs[i].Name != "mSourcePage") {
                                mMainTabs.TabPages.Add(mTabs[i]);
                            }
                        }
                        mIgnoreMainTabsSelect = false;
                    }
                }

                String projectName = mProject.Name;
                if (projectName == null) {
                    projectName = "(Untitled)";
                }
                // Example: a modified project named "Site" gives "Site* - " followed by the saved
                // program title, and an unsaved one shows "(Untitled)".
                this.Text = projectName + (mProject.IsDirty ? "*" : "") + " - " + mProgramTitle;
            }

            // Trial licenses show the buy and serial-number menu items and add " (TRIAL)" to the
            // title. The EndsWith check keeps the suffix from being added twice.
            if (mLicense.LicenseType == LicenseType.Trial) {
                mLicenseSeparator.Visible = true;
                mBuyItem.Visible = true;
                mEnterSerialItem.Visible = true;
                if (!this.Text.EndsWith(" (TRIAL)")) {
                    this.Text = this.Text + " (TRIAL)";
                }
            } else {
                mLicenseSeparator.Visible = false;
                mBuyItem.Visible = false;
                mEnterSerialItem.Visible = false;
            }

            // Export for a single source is hidden when there is nothing to export. Otherwise its
            // visibility and text come from the SourceChanged handlers.
            if ((mProject == null) || (mProject.Sources.Count == 0)) {
                mExportItem.Visible = false;
            }

            // Printing prints the annotation topic, so it is enabled only on that tab with a
            // project open.
            if ((mProject != null) && (mMainTabs.SelectedTab == mAnnotatePage)) {
                mPrintItem.Enabled = true;
            } else {
                mPrintItem.Enabled = false;
            }
        }

        /// <summary>
        /// Handler for the per-output menu items UpdateUI creates. Their Tag holds the output name.
        /// </summary>
        private void BuildOutput(object sender, EventArgs e) {
            ToolStripItem item = sender as ToolStripItem;
            BuildOne(item.Tag as String);
        }

        /// <summary>
        /// Recent-project items use the full file path as their text.
        /// </summary>
        private void OpenRecentProject(object sender, EventArgs e) {
            ToolStripItem item = sender as ToolStripItem;
            OpenProject(item.Text);
        }

        /// <summary>
        /// Closing asks to save a dirty project. Returning false cancels the exit.
        /// </summary>
        private Boolean Exit() {
            if (mProject != null && !CloseProject()) {
                return false;
            }
            return true;
        }

        private void mSaveProjectItem_Click(object sender, EventArgs e) {
            this.SaveProject();
        }

        private void mSaveProjectAsItem_Click(object sender, EventArgs e) {
            this.SaveProjectAs();
        }

        /// <summary>
        /// Trial and beta licenses first get a second splash shown modally (the false argument).
        /// After it is dismissed the startup splash is closed.
        /// </summary>
        internal void StopSplash() {
            if ((mLicense.LicenseType == LicenseType.Trial || mLicense.LicenseType == LicenseType.Beta)) {
                SplashForm splash = new SplashForm(this, mLicense, false);
                splash.ShowDialog();
            }

            if (mSplash != null) {
                mSplash.Close();
            }
        }

        /// <summary>
        /// The splash opens without a modal loop. Update paints it at once, because the application
        /// message loop may not be running yet.
        /// </summary>
        private SplashForm StartSplash() {
            SplashForm splash = new SplashForm(this, mLicense, true);

            splash.Show();
            splash.Update();
            splash.Visible = true;
            splash.BringToFront();
            return splash;
        }

        /// <summary>
        /// Enlarges the spinner from its designer size (radius 11, spoke 2), shows it, and lets
        /// UpdateUI disable the controls that must stay idle. DoEvents paints the change before the
        /// caller begins waiting.
        /// </summary>
        internal void StartSpinning() {
            mSpinner.OuterCircleRadius = 17;
            mSpinner.SpokeThickness = 3;
            mSpinner.Active = true;
            mSpinner.Visible = true;
            UpdateUI();
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the spinner and re-enables controls. After an open or refresh (both use
        /// "OpenProjectTask") every tab is rebound to the reloaded project and the UI refreshed
        /// again.
        /// </summary>
        internal void StopSpinning() {
            mSpinner.Active = false;
            mSpinner.Visible = false;
            UpdateUI();
            if ((mProject != null) && (mWorkerTask == "OpenProjectTask")) {
                Rebind();
                UpdateUI();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// DoEvents repaints the label at once, because callers change it just before or after long
        /// waits on the UI thread.
        /// </summary>
        internal void SetStatus(String text) {
            mStatus.Text = text;
            Application.DoEvents();
        }

        private void mAboutItem_Click(object sender, EventArgs e) {
            AboutDialog about = new AboutDialog(MainForm.mLicense);
            about.ShowDialog();
        }

        /// <summary>
        /// Replaces any open project with one from ProductConfiguration once CloseProject agrees.
        /// The tabs are then bound to it.
        /// </summary>
        private void NewProject() {
            if (!CloseProject()) {
                return;
            }

            this.mProject = ProductConfiguration.NewProject();

            this.Rebind();
            UpdateUI();
        }

        private void mNewProjectItem_Click(object sender, EventArgs e) {
            NewProject();
        }

        private void mCloseProjectItem_Click(object sender, EventArgs e) {
            CloseProject();
        }

        private void mBuildButton_Click(object sender, EventArgs e) {
            this.BuildAll();
        }

        private void mExitItem_Click(object sender, EventArgs e) {
            if (Exit()) {
                Close();
            }
        }

        private void mBuildProjectItem_Click(object sender, EventArgs e) {
            this.BuildAll();
        }

        private void mBarSave_Click(object sender, EventArgs e) {
            SaveProject();
        }

        private void mBarOpen_Click(object sender, EventArgs e) {
            OpenProject();
        }

        private void mBarBuild_Click(object sender, EventArgs e) {
            BuildAll();
        }

        private void mBarNew_Click(object sender, EventArgs e) {
            NewProject();
        }

        private void mSearchItem_Click(object sender, EventArgs e) {
            // The help file is read from the folder the executable started from.
            Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\TechWriterWBE.chm", HelpNavigator.Find, "");
        }

        private void mContentsItem_Click(object sender, EventArgs e) {
            Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\TechWriterWBE.chm", HelpNavigator.TableOfContents);
        }

        private void mIndexItem_Click(object sender, EventArgs e) {
            Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\TechWriterWBE.chm", HelpNavigator.Index);
        }

        private void mViewOutput_Click(object sender, EventArgs e) {
            ToggleViewOutput();
        }

        /// <summary>
        /// Flips the menu check and saves it at once, so the setting survives a restart. UpdateUI
        /// reads it back from the settings.
        /// </summary>
        private void ToggleViewOutput() {
            mViewOutput.Checked = !mViewOutput.Checked;
            SaveOptions();
            UpdateUI();
        }

        /// <summary>
        /// When the annotation tab is left, the editor is unbound first. The previous index is
        /// bounds-checked because UpdateUI may have removed pages. The newly shown page is then
        /// bound, or its SourceChanged handler run to update the export item, unless UpdateUI is
        /// adding or removing pages. Last, the index is recorded for the next change.
        /// </summary>
        private void mMainTabs_SelectedIndexChanged(object sender, EventArgs e) {
            if ((mCurrentTabIndex != -1)
                && (mCurrentTabIndex < mMainTabs.TabPages.Count)
                && (mMainTabs.TabPages[mCurrentTabIndex] == mAnnotatePage)) {
                mAnnotateTab.Unbind(mProject);
            }

            if (!mIgnoreMainTabsSelect) {
                if (mMainTabs.SelectedTab == mAnnotatePage) {
                    mAnnotateTab.Bind(mProject);
                    mAnnotateTab_SourceChanged(null, null);
                } else if (mMainTabs.SelectedTab == mOutputPage) {
                    mOutputTab.Bind(mProject);
                } else if (mMainTabs.SelectedTab == mSourcePage) {
                    mSourceTab_SourceChanged(null, null);
                } else if (mMainTabs.SelectedTab == mFilterPage) {
                    mFilterTab_SourceChanged(null, null);
                }
                UpdateUI();
            }

            mCurrentTabIndex = mMainTabs.SelectedIndex;
        }

        /// <summary>
        /// The application's settings object. It is also used for the upgrade flag and registration
        /// details.
        /// </summary>
        public ApplicationSettingsBase Settings {
            get { return Properties.Settings.Default; }
        }

        /// <summary>
        /// Buy returns 0 when the purchase completes, which refreshes the UI to drop trial items. A
        /// result of 1928 opens the serial-number dialog instead.
        /// </summary>
        private void mBuyItem_Click(object sender, EventArgs e) {
            int reason = TechWriterLicenseProvider.Buy(this, "Website", mLicense);
            if (reason == 0) {
                UpdateUI();
            } else if (reason == 1928) {
                mEnterSerialItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Shows the dialog again after each invalid key. The loop ends when a key is accepted or
        /// the dialog is cancelled.
        /// </summary>
        private void mEnterSerialItem_Click(object sender, EventArgs e) {
            LicenseDialog dialog = new LicenseDialog();

            DialogResult result = DialogResult.Cancel;

            do {
                result = dialog.ShowDialog();

                if (result == DialogResult.OK) {
                    if (mLicense.Update(this, dialog.LicenseKey, dialog.UserName)) {
                        UpdateUI();
                        break;
                    } else {
                        MessageBox.Show("Invalid registration information.");
                    }
                }
            } while (result == DialogResult.OK);
        }

        /// <summary>
        /// Cancels the close when the user cancels the save prompt.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!Exit()) {
                e.Cancel = true;
            }
        }

        private void mWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Errors caught by the task methods never reach here. Only uncaught exceptions from
            // the worker appear in e.Error.
            if (e.Error != null) {
                // Mono's WinForms drops an exception thrown here (it runs this handler through BeginInvoke),
                // so the failure goes to the program's error report directly.
                Program.ReportException(new BackgroundException(e.Error));
            }
        }

        private void mUpdateItem_Click(object sender, EventArgs e) {
            this.CheckForUpdates(false);
        }

        /// <summary>
        /// Asks the update service for the latest version and compares it with this assembly's
        /// version. If newer, it offers to download, saving a dirty project first, then starts an
        /// embedded updater and exits. With automatic set, the check reports through the splash
        /// with a 20-second timeout, and only a manual check reports "no updates" or errors.
        /// </summary>
        public void CheckForUpdates(Boolean automatic) {
            try {
                ProductUpdate.ProductUpdate updateService = new ProductUpdate.ProductUpdate();
                // Uses the system default proxy when the service has none, with the current user's
                // credentials.
                if (updateService.Proxy == null) {
                    updateService.Proxy = System.Net.WebRequest.DefaultWebProxy;
                }
                if (updateService.Proxy != null) {
                    updateService.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                }

                ProductUpdate.GetLatestVersionRequestType versionRequest = new ProductUpdate.GetLatestVersionRequestType();
                versionRequest.GetLatestVersionProductCode = ProductCode;

                if (automatic) {
                    mSplash.Status = "Checking for updates to TechWriter ...";
                    Application.DoEvents();
                    updateService.Timeout = 20 * 1000; // 20 seconds
                    updateService.UserAgent = "TW09WBE " + (
                        mLicense.LicenseType == LicenseType.Trial ? "TRIAL" : mLicense.LicenseKey);
                }

                ProductUpdate.GetLatestVersionResponseType versionResponse;

                versionResponse = updateService.GetLatestVersion(versionRequest);

                Version myVersion = Assembly.GetExecutingAssembly().GetName().Version;
                Boolean newVersion = false;
                if (versionResponse.GetLatestVersionSuccessful) {
                    if (versionResponse.GetLatestVersionMajor > myVersion.Major) {
                        newVersion = true;
                    } else if (versionResponse.GetLatestVersionMajor == myVersion.Major) {
                        if (versionResponse.GetLatestVersionMinor > myVersion.Minor) {
                            newVersion = true;
                        } else if (versionResponse.GetLatestVersionMinor == myVersion.Minor) {
                            if (versionResponse.GetLatestVersionRevision > myVersion.Revision) {
                                newVersion = true;
                            } else if (versionResponse.GetLatestVersionRevision == myVersion.Revision &&
                                  versionResponse.GetLatestVersionBuild > myVersion.Build) {
                                newVersion = true;
                            }
                        }
                    }
                }

                if (newVersion) {
                    UpdateDialog dialog = new UpdateDialog(String.Format(
                        "Version {0}.{1}.{2} Build {3} of TechWriter for {4}s is now available.",
                        versionResponse.GetLatestVersionMajor,
                        versionResponse.GetLatestVersionMinor,
                        versionResponse.GetLatestVersionRevision,
                        versionResponse.GetLatestVersionBuild,
                        "Website"),"Would you like to download and install the update?",
                        true);

                    // Each dialog shows the saved "check for updates" choice and writes the user's
                    // choice back, whatever button closes it.
                    dialog.CheckForUpdates = (Boolean)Properties.Settings.Default["CheckForUpdates"];
                    DialogResult updateResult = dialog.ShowDialog();

                    Properties.Settings.Default["CheckForUpdates"] = dialog.CheckForUpdates;
                    Properties.Settings.Default.Save();

                    if (updateResult == DialogResult.Yes) {
                        // The updater needs the project closed. A dirty project is saved or the
                        // update abandoned, and if the save fails the project stays dirty and the
                        // update stops.
                        if (mProject != null && mProject.IsDirty) {
                            updateResult = MessageBox.Show(String.Format(
                                "TechWriter will need to close your project during the update process.\nDo you want to save the changes to {0}?",
                                mProject.Name == null ? "(Untitled)" : mProject.Name),
                                "TechWriter", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (updateResult == DialogResult.Cancel) {
                                return;
                            }
                            if (updateResult == DialogResult.Yes) {
                                this.SaveProject();
                                if (mProject.IsDirty) {
                                    return;
                                }
                            }
                        }

                        ProductUpdate.GetLatestDownloadRequestType request = new ProductUpdate.GetLatestDownloadRequestType();
                        request.GetLatestDownloadProductCode = "TW09WBE";

                        ProductUpdate.GetLatestDownloadResponseType response = updateService.GetLatestDownload(request);
                        if (response.GetLatestDownloadSuccessful) {
                            String fileName = response.GetLatestDownloadUrl;
                            String oldFile = Application.ExecutablePath;
                            // GetTempFileName creates an empty file. It is deleted and its name,
                            // with ".exe" appended, becomes the path of the extracted updater.
                            String tempFile = Path.GetTempFileName();
                            String argString = null;
                            if (mProject != null) {
                                // The updater gets the download URL, the running executable's path
                                // and, if a project is open, its path. Each is quoted in case it
                                // contains spaces.
                                argString = String.Format("\"{0}\" \"{1}\" \"{2}\"", fileName, oldFile, mProject.Path);
                            } else {
                                argString = String.Format("\"{0}\" \"{1}\"", fileName, oldFile);
                            }
                            File.Delete(tempFile);
                            CopyResource("ProductUpdater.exe", tempFile + ".exe");
                            Process.Start(tempFile + ".exe", argString);
                            // The process exits right after starting the updater.
                            Environment.Exit(-1);
                        } else {
                            throw new InvalidOperationException("Failed to retrieve download information: " + response.GetLatestDownloadStatus);
                        }
                    }
                } else if (!automatic) {
                    UpdateDialog dialog = new UpdateDialog("TechWriter Updates", "There are no new updates at this time.",
                        false);
                    dialog.CheckForUpdates = (Boolean)Properties.Settings.Default["CheckForUpdates"];
                    dialog.ShowDialog();

                    Properties.Settings.Default["CheckForUpdates"] = dialog.CheckForUpdates;
                    Properties.Settings.Default.Save();
                }
            } catch (Exception e) when (e is InvalidOperationException || e is System.Net.WebException) {
                if (!automatic) {
                    UpdateDialog dialog = new UpdateDialog("TechWriter Updates", 
                        "Unable to check server for updates at this time:\n\n" + e.Message, false);
                    dialog.CheckForUpdates = (Boolean)Properties.Settings.Default["CheckForUpdates"];
                    dialog.ShowDialog();

                    Properties.Settings.Default["CheckForUpdates"] = dialog.CheckForUpdates;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Copies an embedded resource to a file in 32 KB chunks. The resource name is the fixed
        /// assembly resource path plus resourceFile. Both streams are closed in finally even if the
        /// copy fails.
        /// </summary>
        private static void CopyResource(String resourceFile, String targetFile) {
            Stream resource = null;
            Stream target = null;
            try {
                Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                resource = myAssembly.GetManifestResourceStream("Jaltetor.TechWriter.bin.x86.Release." + resourceFile);
                target = File.OpenWrite(targetFile);
                byte[] buffer = new byte[32 * 1024];
                int n = resource.Read(buffer, 0, buffer.Length);
                while (n > 0) {
                    target.Write(buffer, 0, n);
                    n = resource.Read(buffer, 0, buffer.Length);
                }
            } finally {
                if (resource != null) {
                    resource.Close();
                }
                if (target != null) {
                    target.Close();
                }
            }
        }

        /// <summary>
        /// Exports the annotations of the source chosen in the current tab. The file-type filter
        /// starts on the entry matching the source's comment model, with HtmlEncoded sharing the
        /// XHTML entry. The chosen filter decides between XML and comma-delimited output and which
        /// model the XML uses.
        /// </summary>
        private void mExportItem_Click(object sender, EventArgs e) {
            mExportFileDialog.FileName = "";
            Boolean doXml = false;

            switch (mSelectedSource.CommentModel) {
                case CommentModel.PlainText:
                    mExportFileDialog.FilterIndex = 1;
                    break;
                case CommentModel.Html:
                case CommentModel.HtmlEncoded:
                    mExportFileDialog.FilterIndex = 2;
                    break;
                case CommentModel.JavaDoc:
                    mExportFileDialog.FilterIndex = 3;
                    break;
                case CommentModel.XmlComments:
                    mExportFileDialog.FilterIndex = 4;
                    break;
            }

            DialogResult result = mExportFileDialog.ShowDialog();
            if (result != DialogResult.Cancel) {
                // Comma-delimited output is plain text, so the user is warned that formatting is
                // lost.
                if ((mExportFileDialog.FilterIndex == 1) || (mExportFileDialog.FilterIndex == 5)) {
                    MessageBox.Show(
                        "The selected file format does not support many of the formatting options available for annotations.",
                        "Export Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                Cursor = Cursors.WaitCursor;

                StreamWriter writer = null;
                XmlWriter xmlWriter = null;
                try {
                    CommentModel model = mSelectedSource.CommentModel;

                    switch (mExportFileDialog.FilterIndex) {
                        case 1:
                            doXml = false;
                            model = CommentModel.PlainText;
                            break;
                        case 5:
                            doXml = false;
                            model = CommentModel.PlainText;
                            break;
                        case 2:
                            doXml = true;
                            model = CommentModel.Html;
                            break;
                        case 6:
                            doXml = false;
                            model = CommentModel.Html;
                            break;
                        case 3:
                            doXml = true;
                            model = CommentModel.JavaDoc;
                            break;
                        case 7:
                            doXml = false;
                            model = CommentModel.JavaDoc;
                            break;
                        case 4:
                            doXml = true;
                            model = CommentModel.XmlComments;
                            break;
                        case 8:
                            doXml = false;
                            model = CommentModel.XmlComments;
                            break;
                    }

                    // The XML format wraps the source's annotations in an "Annotations" root whose
                    // "model" attribute names the comment model. Closing xmlWriter in finally
                    // flushes the file.
                    if (doXml) {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Encoding = Encoding.UTF8;
                        settings.Indent = true;
                        settings.IndentChars = "  ";
                        settings.NewLineChars = "\r\n";

                        xmlWriter = XmlWriter.Create(mExportFileDialog.FileName, settings);
                        xmlWriter.WriteStartElement("Annotations");
                        xmlWriter.WriteAttributeString("model", model.ToString());

                        mSelectedSource.WriteAnnotationsToXml(mProject, xmlWriter, model);

                        xmlWriter.WriteEndElement();

                        MessageBox.Show(
                            String.Format("{0} annotations successfully exported.", mSelectedSource.Name),
                            "Export completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else {
                        // Non-XML choices go to the comma-delimited exporter.
                        Annotation.Export(mSelectedSource, mExportFileDialog.FileName);
                        MessageBox.Show(
                            String.Format("{0} annotations successfully exported.", mSelectedSource.Name),
                            "Export completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } catch (ApplicationException ex) {
                    MessageBox.Show(
                        String.Format("The export could not be completed due to the following error:\n\n{0}", ex.Message),
                        "Export failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } finally {
                    if (writer != null) {
                        writer.Close();
                    }
                    if (xmlWriter != null) {
                        xmlWriter.Close();
                    }
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Imports annotations from CSV (filter 1) or XML (filter 2). The default filter follows
        /// the first source's comment model. The annotation editor is unbound first so its open
        /// content does not overwrite the import, then rebound.
        /// </summary>
        private void mImportItem_Click(object sender, EventArgs e) {
            if (mProject.Sources.Count > 0) {
                CommentModel model = mProject.Sources[0].CommentModel;
                switch (model) {
                    case CommentModel.PlainText:
                        mImportFileDialog.FilterIndex = 1;
                        break;
                    default:
                        mImportFileDialog.FilterIndex = 2;
                        break;
                }
            }

            mImportFileDialog.FileName = String.Empty;
            DialogResult result = mImportFileDialog.ShowDialog();
            if (result != DialogResult.Cancel) {
                if (mImportFileDialog.FilterIndex == 1) {
                    MessageBox.Show(
                        "The selected file format does not support many of the formatting options available for annotations.",
                        "Import Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                try {
                    Cursor = Cursors.WaitCursor;
                    // Unbinding first stores any edit in progress, so the import starts from the
                    // current annotations.
                    mAnnotateTab.Unbind(mProject);

                    if (mImportFileDialog.FilterIndex == 1) {
                        Annotation.Import(mProject, mImportFileDialog.FileName);
                    } else {
                        Annotation.ImportXml(mProject, mImportFileDialog.FileName);
                    }

                    mProject.IsDirty = true;
                    UpdateUI();

                    //do a rebind
                    Boolean updated = mAnnotateTab.Bind(mProject);

                    // Bind returns true when some imported annotations matched nothing. The
                    // annotations are minimized once the bind is done.
                    foreach (Source source in mProject.Sources) {
                        source.MinimizeAnnotations();
                    }

                    if (updated) {
                        MessageBox.Show("Annotations imported with one or more mismatches.\n\nSee Mismatched Annotations on the Annotations tab for details.",
                            "Import completed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else {
                        MessageBox.Show("Annotations successfully imported.",
                            "Import completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } catch (InvalidOperationException ex) {
                    // Import failures of these three types are shown, and the project is then left
                    // as the import had changed it.
                    MessageBox.Show(ex.Message, "TechWriter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } catch (InvalidDataException ex) {
                    MessageBox.Show(ex.Message, "TechWriter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } catch (IOException ex) {
                    MessageBox.Show(ex.Message, "TechWriter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } finally {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A path given at startup is opened. With none, a new project is created, and on the first
        /// run the registration dialog follows.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e) {
            if (mProjectFile != null) {
                OpenProject(mProjectFile);
                mProjectFile = null;
            } else {
                NewProject();
                if (mFirstTime) {
                    Register();
                }
            }
        }

        private void mContactSupportItem_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start("mailto:support@jaltetor.example?subject=TechWriter 2009 for Websites Support Request");
        }

        private void mVisitJaltetorItem_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start("http://www.jaltetor.example/");
        }

        /// <summary>
        /// Captures the design-time size and positions on the first layout pass, before any user
        /// resize. MainTabs_Resize uses them as its base.
        /// </summary>
        private void MainForm_Layout(object sender, LayoutEventArgs e) {
            if (mOriginalHeight == 0) {
                mOriginalHeight = this.Height;
                mOriginalWidth = this.Width;
                mOriginalButtonTop = mBuildButton.Top;
                mOriginalButtonLeft = mBuildButton.Left;
                mOriginalSpinnerTop = mSpinner.Top;
                mOriginalStatusTop = mStatus.Top;
            }
        }

        private void mRefreshProjectItem_Click(object sender, EventArgs e) {
            this.RefreshProject();
        }

        /// <summary>
        /// Rescans every source through OpenProjectTask, the same job used when opening. The
        /// annotation editor is unbound first if it is on screen, and StopSpinning rebinds all tabs
        /// afterwards.
        /// </summary>
        public void RefreshProject() {
            mSource = null;
            SetStatus("Refreshing project...");
            StartSpinning();
            mCancelButton.Visible = true;

            if ((mCurrentTabIndex != -1) 
                && (mCurrentTabIndex < mMainTabs.TabPages.Count)
                && (mMainTabs.TabPages[mCurrentTabIndex] == mAnnotatePage)) {
                mAnnotateTab.Unbind(mProject);
            }

            this.mWorkerTask = "OpenProjectTask";
            mWorker.RunWorkerAsync();
            while (mWorker.IsBusy) {
                Thread.Sleep(200);
                // The worker sets mSource to each source as it is reloaded, so the status line
                // follows it.
                if (mSource != null) {
                    SetStatus(String.Format("Refreshing {1} information from {0}...", mSource.Name, "website"));
                }
                Application.DoEvents();
            }
            mSource = null;
            SetStatus("");
            StopSpinning();
            mCancelButton.Visible = false;

            if (mWorkerException != null) {
                MessageBox.Show(mWorkerException, "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mMainTabs.SelectedTab = mSourcePage;
            }
        }

        private void mBarRefresh_Click(object sender, EventArgs e) {
            this.RefreshProject();
        }

        private void mRegisterItem_Click(object sender, EventArgs e) {
            Register();
        }

        /// <summary>
        /// Stores the entered name and email in the settings only when the dialog returns OK.
        /// </summary>
        private void Register() {
            RegisterDialog dialog = new RegisterDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK) {
                Settings["RegisteredUser"] = dialog.FirstName + " " + dialog.LastName;
                Settings["RegisteredEmail"] = dialog.Email;
                Settings.Save();
            }
        }

        private void mBoldButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Bold();
        }

        private void mItalicsButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Italics();
        }

        private void mClearFormattingButton_Click(object sender, EventArgs e) {
            mAnnotateTab.ClearFormatting();
        }

        private void mBulletedListButton_Click(object sender, EventArgs e) {
            mAnnotateTab.BulletedList();
        }

        private void mNumberedListButton_Click(object sender, EventArgs e) {
            mAnnotateTab.NumberedList();
        }

        private void mIndentButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Indent();
        }

        private void mLinkButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Link();
        }

        private void mOutdentButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Outdent();
        }

        private void mCopyButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Copy();
        }

        private void mCutButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Cut();
        }

        private void mPasteButton_Click(object sender, EventArgs e) {
            mAnnotateTab.Paste();
        }

        private void mBoldItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Bold();
        }

        private void mItalicItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Italics();
        }

        private void mIndentItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Indent();
        }

        private void mOutdentItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Outdent();
        }

        private void mBulletsItem_Click(object sender, EventArgs e) {
            mAnnotateTab.BulletedList();
        }

        private void mNumberingItem_Click(object sender, EventArgs e) {
            mAnnotateTab.NumberedList();
        }

        private void mHyperlinkItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Link();
        }

        private void mRemoveFormattingItem_Click(object sender, EventArgs e) {
            mAnnotateTab.ClearFormatting();
        }

        private void mCutItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Cut();
        }

        private void mCopyItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Copy();
        }

        private void mPasteItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Paste();
        }

        private void mDeleteItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Delete();
        }

        private void mRemoveAnnotationItem_Click(object sender, EventArgs e) {
            mAnnotateTab.RemoveAnnotation();
        }

        private void mFindItem_Click(object sender, EventArgs e) {
            // Sends Ctrl+F to the focused control. SendWait returns only once the keystroke has
            // been processed.
            System.Windows.Forms.SendKeys.SendWait("^f");
        }

        private void mSelectAllItem_Click(object sender, EventArgs e) {
            // Sends Ctrl+A to the focused control, as Find does above.
            System.Windows.Forms.SendKeys.SendWait("^a");
        }

        private void mPrintItem_Click(object sender, EventArgs e) {
            mAnnotateTab.Print();
        }

        /// <summary>
        /// Exports every source's annotations to one file. For XML it writes a leading "Sources"
        /// annotation carrying the project-level summary and title, then each source's annotations
        /// in project order. A filter index outside 1 to 4 keeps plain text and the comma-delimited
        /// exporter.
        /// </summary>
        private void mExportAllItem_Click(object sender, EventArgs e) {
            mExportFileDialog.FileName = "";
            Boolean doXml = false;
            
            if (mProject.Sources.Count > 0) {
                switch (mProject.Sources[0].CommentModel) {
                    case CommentModel.PlainText:
                        mExportFileDialog.FilterIndex = 1;
                        break;
                    case CommentModel.Html:
                    case CommentModel.HtmlEncoded:
                        mExportFileDialog.FilterIndex = 2;
                        break;
                    case CommentModel.JavaDoc:
                        mExportFileDialog.FilterIndex = 3;
                        break;
                    case CommentModel.XmlComments:
                        mExportFileDialog.FilterIndex = 4;
                        break;
                }
            }

            DialogResult result = mExportFileDialog.ShowDialog();
            if (result != DialogResult.Cancel) {
                if (mExportFileDialog.FilterIndex == 1) {
                    MessageBox.Show(
                        "The selected file format does not support many of the formatting options available for annotations.",
                        "Export Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                Cursor = Cursors.WaitCursor;

                StreamWriter writer = null;
                XmlWriter xmlWriter = null;
                try {
                    CommentModel model = CommentModel.PlainText;
                    switch (mExportFileDialog.FilterIndex) {
                        case 1:
                            doXml = false;
                            model = CommentModel.PlainText;
                            break;
                        case 2:
                            doXml = true;
                            model = CommentModel.Html;
                            break;
                        case 3:
                            doXml = true;
                            model = CommentModel.JavaDoc;
                            break;
                        case 4:
                            doXml = true;
                            model = CommentModel.XmlComments;
                            break;
                    }

                    if (doXml) {
                        // Language strings for the project's language. "ReferenceTitle" supplies
                        // the default title.
                        SortedDictionary<String, String> substitutions = mProject.GetLanguageText(mProject.Language);
                        // Lookup key for the project-level description. With no stored annotation
                        // the summary is an empty fragment.
                        Annotation titleKey = new Annotation("Sources", String.Empty, AnnotationType.Description);
                        Dictionary<String, Annotation> annotations = Annotation.ListToDictionary(mProject.Annotations);
                        CommentBlock block = new CommentBlock();
                        block.Summary = Annotation.GetXml(annotations, titleKey, 
                            new DocBookFragment(String.Empty));

                        // The title defaults to ReferenceTitle formatted with the project name.
                        // For example, if ReferenceTitle were "{0} Reference" and the project were
                        // "Site", the title would be "Site Reference".
                        titleKey = new Annotation("Sources", String.Empty, AnnotationType.Title);
                        String title = Annotation.GetText(annotations, titleKey,
                            String.Format(substitutions["ReferenceTitle"], mProject.Name));

                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Encoding = Encoding.UTF8;
                        settings.Indent = true;
                        settings.IndentChars = "  ";
                        settings.NewLineChars = "\r\n";

                        xmlWriter = XmlWriter.Create(mExportFileDialog.FileName, settings);
                        xmlWriter.WriteStartElement("Annotations");
                        xmlWriter.WriteAttributeString("model", model.ToString());

                        xmlWriter.WriteStartElement("Annotation");
                        xmlWriter.WriteAttributeString("type", "Sources");
                        xmlWriter.WriteAttributeString("title", title);
                        // The summary is written inside the "Sources" element, in the selected
                        // comment model.
                        block.FormatToXml(model, false, xmlWriter);
                        xmlWriter.WriteEndElement();

                        foreach (Source source in mProject.Sources) {
                            source.WriteAnnotationsToXml(mProject, xmlWriter, model);
                        }

                        xmlWriter.WriteEndElement();

                        MessageBox.Show("All annotations successfully exported.",
                            "Export completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else {
                        // Comma-delimited export of the whole project.
                        Annotation.Export(mProject, mExportFileDialog.FileName);
                        MessageBox.Show("All annotations successfully exported.",
                            "Export completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } catch (ApplicationException ex) {
                    MessageBox.Show(
                        String.Format("The export could not be completed due to the following error:\n\n{0}", ex.Message),
                        "Export failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } finally {
                    if (writer != null) {
                        writer.Close();
                    }
                    if (xmlWriter != null) {
                        xmlWriter.Close();
                    }
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Each tab's SourceChanged handler records that tab's selected source and names it in the
        /// export menu item. With no selection the item is hidden.
        /// </summary>
        private void mAnnotateTab_SourceChanged(object sender, EventArgs e) {
            mSelectedSource = mAnnotateTab.GetSelectedSource();

            if (mSelectedSource != null) {
                mExportItem.Text = "Export " + mSelectedSource.Name + " Annotations...";
                mExportItem.Visible = true;
            } else {
                mExportItem.Visible = false;
            }
        }

        private void mSourceTab_SourceChanged(object sender, EventArgs e) {
            mSelectedSource = mSourceTab.GetSelectedSource();

            if (mSelectedSource != null) {
                mExportItem.Text = "Export " + mSelectedSource.Name + " Annotations...";
                mExportItem.Visible = true;
            } else {
                mExportItem.Visible = false;
            }
        }

        private void mFilterTab_SourceChanged(object sender, EventArgs e) {
            mSelectedSource = mFilterTab.GetSelectedSource();

            if (mSelectedSource != null) {
                mExportItem.Text = "Export " + mSelectedSource.Name + " Annotations...";
                mExportItem.Visible = true;
            } else {
                mExportItem.Visible = false;
            }
        }

        /// <summary>
        /// Asks each source, cast to WebsiteSource, to stop its current scan. The worker then ends
        /// on its own and the polling loop finishes.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e) {
            foreach (Source source in mProject.Sources) {
                (source as Website.WebsiteSource).Cancel();
            }
        }

        private void mInsertTableItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertTable();
        }

        private void mInsertImageItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertImage();
        }

        private void mColumnsLeftItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertColumnsLeft();
        }

        private void mColumnsRightItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertColumnsRight();
        }

        private void mRowsAboveItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertRowsAbove();
        }

        private void mRowsBelowItem_Click(object sender, EventArgs e) {
            mAnnotateTab.InsertRowsBelow();
        }

        private void mDeleteTableItem_Click(object sender, EventArgs e) {
            mAnnotateTab.DeleteTable();
        }

        private void mDeleteColumnsItem_Click(object sender, EventArgs e) {
            mAnnotateTab.DeleteColumns();
        }

        private void mDeleteRowsItem_Click(object sender, EventArgs e) {
            mAnnotateTab.DeleteRows();
        }

        private void mTablePropertiesItem_Click(object sender, EventArgs e) {
            mAnnotateTab.TableProperties();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and arranges every control and wires its handlers. The constructor later
        /// replaces the options control, the file-dialog filters and the sources page caption and
        /// icon. UpdateUI removes the two fixed items between the Build menu separators.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mMainTabs = new System.Windows.Forms.TabControl();
            this.mSourcePage = new System.Windows.Forms.TabPage();
            this.mSourceTab = new SourceTab();
            this.mFilterPage = new System.Windows.Forms.TabPage();
            this.mFilterTab = new FilterTab();
            this.mAnnotatePage = new System.Windows.Forms.TabPage();
            this.mAnnotateTab = new AnnotateTab();
            this.mOptionsPage = new System.Windows.Forms.TabPage();
            this.mOptionsTab = new OptionsTab();
            this.mOutputPage = new System.Windows.Forms.TabPage();
            this.mOutputTab = new OutputTab();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mMainPanel = new System.Windows.Forms.Panel();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mSpinner = new LoadingCircle();
            this.mStatus = new System.Windows.Forms.Label();
            this.mBuildButton = new System.Windows.Forms.Button();
            this.mMainMenu = new System.Windows.Forms.MenuStrip();
            this.mFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mNewProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mOpenProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCloseProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRefreshProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mImportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mSaveProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSaveProjectAsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mExportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mRecentProjectsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mPrintItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mBuyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mEnterSerialItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mLicenseSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mCutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCopyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mPasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mRemoveAnnotationItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mSelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mFindItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mBuildMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mBuildProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mBuildHelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mBuildWebItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mViewOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsertMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mFormatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mBoldItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mItalicItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mIndentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mOutdentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mBulletsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mNumberingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHyperlinkItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRemoveFormattingItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTableMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsertTableItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mTableInsertMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mColumnsLeftItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mColumnsRightItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRowsAboveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRowsBelowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTableDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteTableItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteColumnsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDeleteRowsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mTablePropertiesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSearchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mContentsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mIndexItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mRegisterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mContactSupportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mVisitJaltetorItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mAboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mWorker = new System.ComponentModel.BackgroundWorker();
            this.mMainBar = new System.Windows.Forms.ToolStrip();
            this.mBarNew = new System.Windows.Forms.ToolStripButton();
            this.mBarOpen = new System.Windows.Forms.ToolStripButton();
            this.mBarSave = new System.Windows.Forms.ToolStripButton();
            this.mBarBuild = new System.Windows.Forms.ToolStripButton();
            this.mBarRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mCutButton = new System.Windows.Forms.ToolStripButton();
            this.mCopyButton = new System.Windows.Forms.ToolStripButton();
            this.mPasteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mBoldButton = new System.Windows.Forms.ToolStripButton();
            this.mItalicsButton = new System.Windows.Forms.ToolStripButton();
            this.mClearFormattingButton = new System.Windows.Forms.ToolStripButton();
            this.mBulletedListButton = new System.Windows.Forms.ToolStripButton();
            this.mNumberedListButton = new System.Windows.Forms.ToolStripButton();
            this.mLinkButton = new System.Windows.Forms.ToolStripButton();
            this.mIndentButton = new System.Windows.Forms.ToolStripButton();
            this.mOutdentButton = new System.Windows.Forms.ToolStripButton();
            this.mImportFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mExportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mInsertImageItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsertLayoutTableItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mInsertReferenceTableItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMainTabs.SuspendLayout();
            this.mSourcePage.SuspendLayout();
            this.mFilterPage.SuspendLayout();
            this.mAnnotatePage.SuspendLayout();
            this.mOptionsPage.SuspendLayout();
            this.mOutputPage.SuspendLayout();
            this.mMainPanel.SuspendLayout();
            this.mMainMenu.SuspendLayout();
            this.mMainBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMainTabs
            // 
            this.mMainTabs.Controls.Add(this.mSourcePage);
            this.mMainTabs.Controls.Add(this.mFilterPage);
            this.mMainTabs.Controls.Add(this.mAnnotatePage);
            this.mMainTabs.Controls.Add(this.mOptionsPage);
            this.mMainTabs.Controls.Add(this.mOutputPage);
            this.mMainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMainTabs.ImageList = this.mImageList;
            this.mMainTabs.ItemSize = new System.Drawing.Size(93, 24);
            this.mMainTabs.Location = new System.Drawing.Point(8, 8);
            this.mMainTabs.Name = "mMainTabs";
            this.mMainTabs.SelectedIndex = 0;
            this.mMainTabs.ShowToolTips = true;
            this.mMainTabs.Size = new System.Drawing.Size(768, 463);
            this.mMainTabs.TabIndex = 0;
            this.mMainTabs.Resize += new System.EventHandler(this.MainTabs_Resize);
            this.mMainTabs.SelectedIndexChanged += new System.EventHandler(this.mMainTabs_SelectedIndexChanged);
            // 
            // mSourcePage
            // 
            this.mSourcePage.Controls.Add(this.mSourceTab);
            this.mSourcePage.ImageIndex = 0;
            this.mSourcePage.Location = new System.Drawing.Point(4, 28);
            this.mSourcePage.Name = "mSourcePage";
            this.mSourcePage.Padding = new System.Windows.Forms.Padding(8);
            this.mSourcePage.Size = new System.Drawing.Size(760, 431);
            this.mSourcePage.TabIndex = 0;
            this.mSourcePage.Text = "Sources";
            this.mSourcePage.UseVisualStyleBackColor = true;
            // 
            // mSourceTab
            // 
            this.mSourceTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSourceTab.Location = new System.Drawing.Point(8, 8);
            this.mSourceTab.Name = "mSourceTab";
            this.mSourceTab.Size = new System.Drawing.Size(744, 415);
            this.mSourceTab.TabIndex = 0;
            this.mSourceTab.SourceChanged += new System.EventHandler<System.EventArgs>(this.mSourceTab_SourceChanged);
            // 
            // mFilterPage
            // 
            this.mFilterPage.BackColor = System.Drawing.Color.Transparent;
            this.mFilterPage.Controls.Add(this.mFilterTab);
            this.mFilterPage.ImageIndex = 4;
            this.mFilterPage.Location = new System.Drawing.Point(4, 28);
            this.mFilterPage.Name = "mFilterPage";
            this.mFilterPage.Padding = new System.Windows.Forms.Padding(3);
            this.mFilterPage.Size = new System.Drawing.Size(760, 431);
            this.mFilterPage.TabIndex = 5;
            this.mFilterPage.Text = "Filtering";
            this.mFilterPage.UseVisualStyleBackColor = true;
            // 
            // mFilterTab
            // 
            this.mFilterTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFilterTab.Location = new System.Drawing.Point(3, 3);
            this.mFilterTab.Name = "mFilterTab";
            this.mFilterTab.Size = new System.Drawing.Size(754, 425);
            this.mFilterTab.TabIndex = 0;
            this.mFilterTab.SourceChanged += new System.EventHandler<System.EventArgs>(this.mFilterTab_SourceChanged);
            // 
            // mAnnotatePage
            // 
            this.mAnnotatePage.BackColor = System.Drawing.Color.Transparent;
            this.mAnnotatePage.Controls.Add(this.mAnnotateTab);
            this.mAnnotatePage.ImageIndex = 2;
            this.mAnnotatePage.Location = new System.Drawing.Point(4, 28);
            this.mAnnotatePage.Name = "mAnnotatePage";
            this.mAnnotatePage.Padding = new System.Windows.Forms.Padding(3);
            this.mAnnotatePage.Size = new System.Drawing.Size(760, 431);
            this.mAnnotatePage.TabIndex = 3;
            this.mAnnotatePage.Text = "Annotations";
            this.mAnnotatePage.UseVisualStyleBackColor = true;
            // 
            // mAnnotateTab
            // 
            this.mAnnotateTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAnnotateTab.Location = new System.Drawing.Point(3, 3);
            this.mAnnotateTab.Name = "mAnnotateTab";
            this.mAnnotateTab.Size = new System.Drawing.Size(754, 425);
            this.mAnnotateTab.TabIndex = 0;
            this.mAnnotateTab.SourceChanged += new System.EventHandler<System.EventArgs>(this.mAnnotateTab_SourceChanged);
            // 
            // mOptionsPage
            // 
            this.mOptionsPage.Controls.Add(this.mOptionsTab);
            this.mOptionsPage.ImageIndex = 5;
            this.mOptionsPage.Location = new System.Drawing.Point(4, 28);
            this.mOptionsPage.Name = "mOptionsPage";
            this.mOptionsPage.Size = new System.Drawing.Size(760, 431);
            this.mOptionsPage.TabIndex = 6;
            this.mOptionsPage.Text = "Options";
            this.mOptionsPage.UseVisualStyleBackColor = true;
            // 
            // mOptionsTab
            // 
            this.mOptionsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mOptionsTab.Location = new System.Drawing.Point(0, 0);
            this.mOptionsTab.Name = "mOptionsTab";
            this.mOptionsTab.Size = new System.Drawing.Size(760, 431);
            this.mOptionsTab.TabIndex = 0;
            // 
            // mOutputPage
            // 
            this.mOutputPage.BackColor = System.Drawing.Color.Transparent;
            this.mOutputPage.Controls.Add(this.mOutputTab);
            this.mOutputPage.ImageIndex = 1;
            this.mOutputPage.Location = new System.Drawing.Point(4, 28);
            this.mOutputPage.Name = "mOutputPage";
            this.mOutputPage.Padding = new System.Windows.Forms.Padding(3);
            this.mOutputPage.Size = new System.Drawing.Size(760, 431);
            this.mOutputPage.TabIndex = 1;
            this.mOutputPage.Text = "Output ";
            this.mOutputPage.UseVisualStyleBackColor = true;
            // 
            // mOutputTab
            // 
            this.mOutputTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mOutputTab.Location = new System.Drawing.Point(3, 3);
            this.mOutputTab.Name = "mOutputTab";
            this.mOutputTab.Size = new System.Drawing.Size(754, 425);
            this.mOutputTab.TabIndex = 0;
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mImageList.Images.SetKeyName(0, "DatabaseSources.png");
            this.mImageList.Images.SetKeyName(1, "Output.png");
            this.mImageList.Images.SetKeyName(2, "Annotations.png");
            this.mImageList.Images.SetKeyName(3, "Build.png");
            this.mImageList.Images.SetKeyName(4, "Filtering.png");
            this.mImageList.Images.SetKeyName(5, "Options.png");
            this.mImageList.Images.SetKeyName(6, "SchemaSources.png");
            this.mImageList.Images.SetKeyName(7, "WebServiceSources.png");
            this.mImageList.Images.SetKeyName(8, "WebsiteSources.png");
            // 
            // mMainPanel
            // 
            this.mMainPanel.Controls.Add(this.mCancelButton);
            this.mMainPanel.Controls.Add(this.mSpinner);
            this.mMainPanel.Controls.Add(this.mMainTabs);
            this.mMainPanel.Controls.Add(this.mStatus);
            this.mMainPanel.Controls.Add(this.mBuildButton);
            this.mMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMainPanel.Location = new System.Drawing.Point(0, 49);
            this.mMainPanel.Name = "mMainPanel";
            this.mMainPanel.Padding = new System.Windows.Forms.Padding(8, 8, 8, 44);
            this.mMainPanel.Size = new System.Drawing.Size(784, 515);
            this.mMainPanel.TabIndex = 2;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(693, 479);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(83, 28);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Visible = false;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mSpinner
            // 
            this.mSpinner.Active = false;
            this.mSpinner.Color = System.Drawing.Color.CornflowerBlue;
            this.mSpinner.InnerCircleRadius = 5;
            this.mSpinner.Location = new System.Drawing.Point(8, 473);
            this.mSpinner.Name = "mSpinner";
            this.mSpinner.NumberSpoke = 12;
            this.mSpinner.OuterCircleRadius = 11;
            this.mSpinner.RotationSpeed = 80;
            this.mSpinner.Size = new System.Drawing.Size(38, 38);
            this.mSpinner.SpokeThickness = 2;
            this.mSpinner.StylePreset = LoadingCircle.StylePresets.MacOSX;
            this.mSpinner.TabIndex = 4;
            this.mSpinner.Visible = false;
            // 
            // mStatus
            // 
            this.mStatus.AutoSize = true;
            this.mStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.mStatus.Location = new System.Drawing.Point(52, 482);
            this.mStatus.Name = "mStatus";
            this.mStatus.Size = new System.Drawing.Size(0, 20);
            this.mStatus.TabIndex = 3;
            // 
            // mBuildButton
            // 
            this.mBuildButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mBuildButton.ImageIndex = 3;
            this.mBuildButton.ImageList = this.mImageList;
            this.mBuildButton.Location = new System.Drawing.Point(637, 479);
            this.mBuildButton.Name = "mBuildButton";
            this.mBuildButton.Size = new System.Drawing.Size(139, 28);
            this.mBuildButton.TabIndex = 1;
            this.mBuildButton.Text = "Build Documentation";
            this.mBuildButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mBuildButton.UseVisualStyleBackColor = true;
            this.mBuildButton.Click += new System.EventHandler(this.mBuildButton_Click);
            // 
            // mMainMenu
            // 
            this.mMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mFileMenu,
                this.mEditMenu,
                this.mBuildMenu,
                this.mInsertMenu,
                this.mFormatMenu,
                this.mTableMenu,
                this.mHelpMenu});
            this.mMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mMainMenu.Name = "mMainMenu";
            this.mMainMenu.Size = new System.Drawing.Size(784, 24);
            this.mMainMenu.TabIndex = 1;
            this.mMainMenu.Text = "menuStrip1";
            // 
            // mFileMenu
            // 
            this.mFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mNewProjectItem,
                this.mOpenProjectItem,
                this.mCloseProjectItem,
                this.mRefreshProjectItem,
                this.mImportItem,
                this.toolStripMenuItem1,
                this.mSaveProjectItem,
                this.mSaveProjectAsItem,
                this.mExportAllItem,
                this.mExportItem,
                this.toolStripMenuItem3,
                this.mRecentProjectsItem,
                this.toolStripMenuItem8,
                this.mPrintItem,
                this.toolStripMenuItem2,
                this.mBuyItem,
                this.mEnterSerialItem,
                this.mLicenseSeparator,
                this.mExitItem});
            this.mFileMenu.Name = "mFileMenu";
            this.mFileMenu.Size = new System.Drawing.Size(37, 20);
            this.mFileMenu.Text = "&File";
            // 
            // mNewProjectItem
            // 
            this.mNewProjectItem.Image = Properties.Resources.New;
            this.mNewProjectItem.Name = "mNewProjectItem";
            this.mNewProjectItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.mNewProjectItem.Size = new System.Drawing.Size(201, 22);
            this.mNewProjectItem.Text = "&New Project...";
            this.mNewProjectItem.Click += new System.EventHandler(this.mNewProjectItem_Click);
            // 
            // mOpenProjectItem
            // 
            this.mOpenProjectItem.Image = Properties.Resources.Open;
            this.mOpenProjectItem.Name = "mOpenProjectItem";
            this.mOpenProjectItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mOpenProjectItem.Size = new System.Drawing.Size(201, 22);
            this.mOpenProjectItem.Text = "&Open Project...";
            this.mOpenProjectItem.Click += new System.EventHandler(this.mOpenProjectItem_Click);
            // 
            // mCloseProjectItem
            // 
            this.mCloseProjectItem.Image = Properties.Resources.Close;
            this.mCloseProjectItem.Name = "mCloseProjectItem";
            this.mCloseProjectItem.Size = new System.Drawing.Size(201, 22);
            this.mCloseProjectItem.Text = "&Close Project";
            this.mCloseProjectItem.Click += new System.EventHandler(this.mCloseProjectItem_Click);
            // 
            // mRefreshProjectItem
            // 
            this.mRefreshProjectItem.Image = Properties.Resources.refresh;
            this.mRefreshProjectItem.Name = "mRefreshProjectItem";
            this.mRefreshProjectItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mRefreshProjectItem.Size = new System.Drawing.Size(201, 22);
            this.mRefreshProjectItem.Text = "&Refresh Project";
            this.mRefreshProjectItem.Click += new System.EventHandler(this.mRefreshProjectItem_Click);
            // 
            // mImportItem
            // 
            this.mImportItem.Name = "mImportItem";
            this.mImportItem.Size = new System.Drawing.Size(201, 22);
            this.mImportItem.Text = "Import Annotations...";
            this.mImportItem.Click += new System.EventHandler(this.mImportItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 6);
            // 
            // mSaveProjectItem
            // 
            this.mSaveProjectItem.Image = Properties.Resources.Save;
            this.mSaveProjectItem.Name = "mSaveProjectItem";
            this.mSaveProjectItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.mSaveProjectItem.Size = new System.Drawing.Size(201, 22);
            this.mSaveProjectItem.Text = "Save Project";
            this.mSaveProjectItem.Click += new System.EventHandler(this.mSaveProjectItem_Click);
            // 
            // mSaveProjectAsItem
            // 
            this.mSaveProjectAsItem.Name = "mSaveProjectAsItem";
            this.mSaveProjectAsItem.Size = new System.Drawing.Size(201, 22);
            this.mSaveProjectAsItem.Text = "Save Project As...";
            this.mSaveProjectAsItem.Click += new System.EventHandler(this.mSaveProjectAsItem_Click);
            // 
            // mExportAllItem
            // 
            this.mExportAllItem.Name = "mExportAllItem";
            this.mExportAllItem.Size = new System.Drawing.Size(201, 22);
            this.mExportAllItem.Text = "Export All Annotations...";
            this.mExportAllItem.Click += new System.EventHandler(this.mExportAllItem_Click);
            // 
            // mExportItem
            // 
            this.mExportItem.Name = "mExportItem";
            this.mExportItem.Size = new System.Drawing.Size(201, 22);
            this.mExportItem.Text = "Export Annotations...";
            this.mExportItem.Click += new System.EventHandler(this.mExportItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(198, 6);
            // 
            // mRecentProjectsItem
            // 
            this.mRecentProjectsItem.Name = "mRecentProjectsItem";
            this.mRecentProjectsItem.Size = new System.Drawing.Size(201, 22);
            this.mRecentProjectsItem.Text = "Recent Projects";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(198, 6);
            // 
            // mPrintItem
            // 
            this.mPrintItem.Name = "mPrintItem";
            this.mPrintItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.mPrintItem.Size = new System.Drawing.Size(201, 22);
            this.mPrintItem.Text = "Print Topic...";
            this.mPrintItem.Click += new System.EventHandler(this.mPrintItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
            // 
            // mBuyItem
            // 
            this.mBuyItem.Name = "mBuyItem";
            this.mBuyItem.Size = new System.Drawing.Size(201, 22);
            this.mBuyItem.Text = "Buy License...";
            this.mBuyItem.Visible = false;
            this.mBuyItem.Click += new System.EventHandler(this.mBuyItem_Click);
            // 
            // mEnterSerialItem
            // 
            this.mEnterSerialItem.Name = "mEnterSerialItem";
            this.mEnterSerialItem.Size = new System.Drawing.Size(201, 22);
            this.mEnterSerialItem.Text = "Enter Serial Number...";
            this.mEnterSerialItem.Visible = false;
            this.mEnterSerialItem.Click += new System.EventHandler(this.mEnterSerialItem_Click);
            // 
            // mLicenseSeparator
            // 
            this.mLicenseSeparator.Name = "mLicenseSeparator";
            this.mLicenseSeparator.Size = new System.Drawing.Size(198, 6);
            this.mLicenseSeparator.Visible = false;
            // 
            // mExitItem
            // 
            this.mExitItem.Name = "mExitItem";
            this.mExitItem.Size = new System.Drawing.Size(201, 22);
            this.mExitItem.Text = "E&xit";
            this.mExitItem.Click += new System.EventHandler(this.mExitItem_Click);
            // 
            // mEditMenu
            // 
            this.mEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mCutItem,
                this.mCopyItem,
                this.mPasteItem,
                this.mDeleteItem,
                this.toolStripSeparator3,
                this.mRemoveAnnotationItem,
                this.toolStripMenuItem5,
                this.mSelectAllItem,
                this.toolStripMenuItem7,
                this.mFindItem});
            this.mEditMenu.Name = "mEditMenu";
            this.mEditMenu.Size = new System.Drawing.Size(39, 20);
            this.mEditMenu.Text = "&Edit";
            // 
            // mCutItem
            // 
            this.mCutItem.Image = Properties.Resources.cut;
            this.mCutItem.Name = "mCutItem";
            this.mCutItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.mCutItem.Size = new System.Drawing.Size(179, 22);
            this.mCutItem.Text = "Cut";
            this.mCutItem.Click += new System.EventHandler(this.mCutItem_Click);
            // 
            // mCopyItem
            // 
            this.mCopyItem.Image = Properties.Resources.copy;
            this.mCopyItem.Name = "mCopyItem";
            this.mCopyItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.mCopyItem.Size = new System.Drawing.Size(179, 22);
            this.mCopyItem.Text = "Copy";
            this.mCopyItem.Click += new System.EventHandler(this.mCopyItem_Click);
            // 
            // mPasteItem
            // 
            this.mPasteItem.Image = Properties.Resources.paste;
            this.mPasteItem.Name = "mPasteItem";
            this.mPasteItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.mPasteItem.Size = new System.Drawing.Size(179, 22);
            this.mPasteItem.Text = "Paste";
            this.mPasteItem.Click += new System.EventHandler(this.mPasteItem_Click);
            // 
            // mDeleteItem
            // 
            this.mDeleteItem.Name = "mDeleteItem";
            this.mDeleteItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mDeleteItem.Size = new System.Drawing.Size(179, 22);
            this.mDeleteItem.Text = "Delete";
            this.mDeleteItem.Click += new System.EventHandler(this.mDeleteItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // mRemoveAnnotationItem
            // 
            this.mRemoveAnnotationItem.Name = "mRemoveAnnotationItem";
            this.mRemoveAnnotationItem.Size = new System.Drawing.Size(179, 22);
            this.mRemoveAnnotationItem.Text = "Restore Default Text";
            this.mRemoveAnnotationItem.Click += new System.EventHandler(this.mRemoveAnnotationItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(176, 6);
            // 
            // mSelectAllItem
            // 
            this.mSelectAllItem.Name = "mSelectAllItem";
            this.mSelectAllItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.mSelectAllItem.Size = new System.Drawing.Size(179, 22);
            this.mSelectAllItem.Text = "Select All";
            this.mSelectAllItem.Click += new System.EventHandler(this.mSelectAllItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(176, 6);
            // 
            // mFindItem
            // 
            this.mFindItem.Name = "mFindItem";
            this.mFindItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.mFindItem.Size = new System.Drawing.Size(179, 22);
            this.mFindItem.Text = "Find";
            this.mFindItem.Click += new System.EventHandler(this.mFindItem_Click);
            // 
            // mBuildMenu
            // 
            this.mBuildMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mBuildProjectItem,
                this.mSeparator1,
                this.mBuildHelpItem,
                this.mBuildWebItem,
                this.mSeparator2,
                this.mViewOutput});
            this.mBuildMenu.Name = "mBuildMenu";
            this.mBuildMenu.Size = new System.Drawing.Size(46, 20);
            this.mBuildMenu.Text = "&Build";
            // 
            // mBuildProjectItem
            // 
            this.mBuildProjectItem.Image = Properties.Resources.Build;
            this.mBuildProjectItem.Name = "mBuildProjectItem";
            this.mBuildProjectItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mBuildProjectItem.Size = new System.Drawing.Size(203, 22);
            this.mBuildProjectItem.Text = "Build All";
            this.mBuildProjectItem.Click += new System.EventHandler(this.mBuildProjectItem_Click);
            // 
            // mSeparator1
            // 
            this.mSeparator1.Name = "mSeparator1";
            this.mSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // mBuildHelpItem
            // 
            this.mBuildHelpItem.Name = "mBuildHelpItem";
            this.mBuildHelpItem.Size = new System.Drawing.Size(203, 22);
            this.mBuildHelpItem.Text = "Build Help File Output";
            // 
            // mBuildWebItem
            // 
            this.mBuildWebItem.Name = "mBuildWebItem";
            this.mBuildWebItem.Size = new System.Drawing.Size(203, 22);
            this.mBuildWebItem.Text = "Build Web Pages Output";
            // 
            // mSeparator2
            // 
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // mViewOutput
            // 
            this.mViewOutput.Checked = true;
            this.mViewOutput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mViewOutput.Name = "mViewOutput";
            this.mViewOutput.Size = new System.Drawing.Size(203, 22);
            this.mViewOutput.Text = "View Output after Build";
            this.mViewOutput.Click += new System.EventHandler(this.mViewOutput_Click);
            // 
            // mInsertMenu
            // 
            this.mInsertMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mInsertImageItem,
                this.mInsertLayoutTableItem,
                this.mInsertReferenceTableItem});
            this.mInsertMenu.Name = "mInsertMenu";
            this.mInsertMenu.Size = new System.Drawing.Size(48, 20);
            this.mInsertMenu.Text = "&Insert";
            // 
            // mFormatMenu
            // 
            this.mFormatMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mBoldItem,
                this.mItalicItem,
                this.mIndentItem,
                this.mOutdentItem,
                this.mBulletsItem,
                this.mNumberingItem,
                this.mHyperlinkItem,
                this.mRemoveFormattingItem});
            this.mFormatMenu.Name = "mFormatMenu";
            this.mFormatMenu.Size = new System.Drawing.Size(57, 20);
            this.mFormatMenu.Text = "&Format";
            // 
            // mBoldItem
            // 
            this.mBoldItem.Image = Properties.Resources.Bold;
            this.mBoldItem.Name = "mBoldItem";
            this.mBoldItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
            this.mBoldItem.Size = new System.Drawing.Size(221, 22);
            this.mBoldItem.Text = "Bold";
            this.mBoldItem.Click += new System.EventHandler(this.mBoldItem_Click);
            // 
            // mItalicItem
            // 
            this.mItalicItem.Image = Properties.Resources.Italics;
            this.mItalicItem.Name = "mItalicItem";
            this.mItalicItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
            this.mItalicItem.Size = new System.Drawing.Size(221, 22);
            this.mItalicItem.Text = "Italic";
            this.mItalicItem.Click += new System.EventHandler(this.mItalicItem_Click);
            // 
            // mIndentItem
            // 
            this.mIndentItem.Image = Properties.Resources.Indent;
            this.mIndentItem.Name = "mIndentItem";
            this.mIndentItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M;
            this.mIndentItem.Size = new System.Drawing.Size(221, 22);
            this.mIndentItem.Text = "Indent";
            this.mIndentItem.Click += new System.EventHandler(this.mIndentItem_Click);
            // 
            // mOutdentItem
            // 
            this.mOutdentItem.Image = Properties.Resources.Outdent;
            this.mOutdentItem.Name = "mOutdentItem";
            this.mOutdentItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J;
            this.mOutdentItem.Size = new System.Drawing.Size(221, 22);
            this.mOutdentItem.Text = "Outdent";
            this.mOutdentItem.Click += new System.EventHandler(this.mOutdentItem_Click);
            // 
            // mBulletsItem
            // 
            this.mBulletsItem.Image = Properties.Resources.BulletedList;
            this.mBulletsItem.Name = "mBulletsItem";
            this.mBulletsItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.B;
            this.mBulletsItem.Size = new System.Drawing.Size(221, 22);
            this.mBulletsItem.Text = "Bullets";
            this.mBulletsItem.Click += new System.EventHandler(this.mBulletsItem_Click);
            // 
            // mNumberingItem
            // 
            this.mNumberingItem.Image = Properties.Resources.NumberedList;
            this.mNumberingItem.Name = "mNumberingItem";
            this.mNumberingItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N;
            this.mNumberingItem.Size = new System.Drawing.Size(221, 22);
            this.mNumberingItem.Text = "Numbering";
            this.mNumberingItem.Click += new System.EventHandler(this.mNumberingItem_Click);
            // 
            // mHyperlinkItem
            // 
            this.mHyperlinkItem.Image = Properties.Resources.Link;
            this.mHyperlinkItem.Name = "mHyperlinkItem";
            this.mHyperlinkItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K;
            this.mHyperlinkItem.Size = new System.Drawing.Size(221, 22);
            this.mHyperlinkItem.Text = "Hyperlink";
            this.mHyperlinkItem.Click += new System.EventHandler(this.mHyperlinkItem_Click);
            // 
            // mRemoveFormattingItem
            // 
            this.mRemoveFormattingItem.Image = Properties.Resources.ClearFormatting;
            this.mRemoveFormattingItem.Name = "mRemoveFormattingItem";
            this.mRemoveFormattingItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            this.mRemoveFormattingItem.Size = new System.Drawing.Size(221, 22);
            this.mRemoveFormattingItem.Text = "Remove Formatting";
            this.mRemoveFormattingItem.Click += new System.EventHandler(this.mRemoveFormattingItem_Click);
            // 
            // mTableMenu
            // 
            this.mTableMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mInsertTableItem,
                this.toolStripMenuItem9,
                this.mTableInsertMenu,
                this.mTableDeleteMenu,
                this.toolStripMenuItem10,
                this.mTablePropertiesItem});
            this.mTableMenu.Name = "mTableMenu";
            this.mTableMenu.Size = new System.Drawing.Size(48, 20);
            this.mTableMenu.Text = "T&able";
            // 
            // mInsertTableItem
            // 
            this.mInsertTableItem.Name = "mInsertTableItem";
            this.mInsertTableItem.Size = new System.Drawing.Size(168, 22);
            this.mInsertTableItem.Text = "In&sert Table";
            this.mInsertTableItem.Click += new System.EventHandler(this.mInsertTableItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(165, 6);
            // 
            // mTableInsertMenu
            // 
            this.mTableInsertMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mColumnsLeftItem,
                this.mColumnsRightItem,
                this.mRowsAboveItem,
                this.mRowsBelowItem});
            this.mTableInsertMenu.Name = "mTableInsertMenu";
            this.mTableInsertMenu.Size = new System.Drawing.Size(168, 22);
            this.mTableInsertMenu.Text = "Insert";
            // 
            // mColumnsLeftItem
            // 
            this.mColumnsLeftItem.Image = Properties.Resources.column_add_before;
            this.mColumnsLeftItem.Name = "mColumnsLeftItem";
            this.mColumnsLeftItem.Size = new System.Drawing.Size(187, 22);
            this.mColumnsLeftItem.Text = "Columns to the Left";
            this.mColumnsLeftItem.Click += new System.EventHandler(this.mColumnsLeftItem_Click);
            // 
            // mColumnsRightItem
            // 
            this.mColumnsRightItem.Image = Properties.Resources.column_add_after;
            this.mColumnsRightItem.Name = "mColumnsRightItem";
            this.mColumnsRightItem.Size = new System.Drawing.Size(187, 22);
            this.mColumnsRightItem.Text = "Columns to the Right";
            this.mColumnsRightItem.Click += new System.EventHandler(this.mColumnsRightItem_Click);
            // 
            // mRowsAboveItem
            // 
            this.mRowsAboveItem.Image = Properties.Resources.row_add_before;
            this.mRowsAboveItem.Name = "mRowsAboveItem";
            this.mRowsAboveItem.Size = new System.Drawing.Size(187, 22);
            this.mRowsAboveItem.Text = "Rows Above";
            this.mRowsAboveItem.Click += new System.EventHandler(this.mRowsAboveItem_Click);
            // 
            // mRowsBelowItem
            // 
            this.mRowsBelowItem.Image = Properties.Resources.row_add_after;
            this.mRowsBelowItem.Name = "mRowsBelowItem";
            this.mRowsBelowItem.Size = new System.Drawing.Size(187, 22);
            this.mRowsBelowItem.Text = "Rows Below";
            this.mRowsBelowItem.Click += new System.EventHandler(this.mRowsBelowItem_Click);
            // 
            // mTableDeleteMenu
            // 
            this.mTableDeleteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mDeleteTableItem,
                this.mDeleteColumnsItem,
                this.mDeleteRowsItem});
            this.mTableDeleteMenu.Name = "mTableDeleteMenu";
            this.mTableDeleteMenu.Size = new System.Drawing.Size(168, 22);
            this.mTableDeleteMenu.Text = "Delete";
            // 
            // mDeleteTableItem
            // 
            this.mDeleteTableItem.Name = "mDeleteTableItem";
            this.mDeleteTableItem.Size = new System.Drawing.Size(158, 22);
            this.mDeleteTableItem.Text = "Delete Table";
            this.mDeleteTableItem.Click += new System.EventHandler(this.mDeleteTableItem_Click);
            // 
            // mDeleteColumnsItem
            // 
            this.mDeleteColumnsItem.Image = Properties.Resources.column_delete;
            this.mDeleteColumnsItem.Name = "mDeleteColumnsItem";
            this.mDeleteColumnsItem.Size = new System.Drawing.Size(158, 22);
            this.mDeleteColumnsItem.Text = "Delete Columns";
            this.mDeleteColumnsItem.Click += new System.EventHandler(this.mDeleteColumnsItem_Click);
            // 
            // mDeleteRowsItem
            // 
            this.mDeleteRowsItem.Image = Properties.Resources.row_delete;
            this.mDeleteRowsItem.Name = "mDeleteRowsItem";
            this.mDeleteRowsItem.Size = new System.Drawing.Size(158, 22);
            this.mDeleteRowsItem.Text = "Delete Rows";
            this.mDeleteRowsItem.Click += new System.EventHandler(this.mDeleteRowsItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(165, 6);
            // 
            // mTablePropertiesItem
            // 
            this.mTablePropertiesItem.Image = Properties.Resources.table_edit;
            this.mTablePropertiesItem.Name = "mTablePropertiesItem";
            this.mTablePropertiesItem.Size = new System.Drawing.Size(168, 22);
            this.mTablePropertiesItem.Text = "Table Properties...";
            this.mTablePropertiesItem.Click += new System.EventHandler(this.mTablePropertiesItem_Click);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mSearchItem,
                this.mContentsItem,
                this.mIndexItem,
                this.toolStripMenuItem6,
                this.mUpdateItem,
                this.mRegisterItem,
                this.mContactSupportItem,
                this.mVisitJaltetorItem,
                this.toolStripMenuItem4,
                this.mAboutItem});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mHelpMenu.Size = new System.Drawing.Size(44, 20);
            this.mHelpMenu.Text = "&Help";
            // 
            // mSearchItem
            // 
            this.mSearchItem.Image = Properties.Resources.Search;
            this.mSearchItem.Name = "mSearchItem";
            this.mSearchItem.Size = new System.Drawing.Size(171, 22);
            this.mSearchItem.Text = "Search";
            this.mSearchItem.Click += new System.EventHandler(this.mSearchItem_Click);
            // 
            // mContentsItem
            // 
            this.mContentsItem.Image = Properties.Resources.Help2;
            this.mContentsItem.Name = "mContentsItem";
            this.mContentsItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mContentsItem.Size = new System.Drawing.Size(171, 22);
            this.mContentsItem.Text = "Contents";
            this.mContentsItem.Click += new System.EventHandler(this.mContentsItem_Click);
            // 
            // mIndexItem
            // 
            this.mIndexItem.Image = Properties.Resources.HelpIndex;
            this.mIndexItem.Name = "mIndexItem";
            this.mIndexItem.Size = new System.Drawing.Size(171, 22);
            this.mIndexItem.Text = "Index";
            this.mIndexItem.Click += new System.EventHandler(this.mIndexItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(168, 6);
            // 
            // mUpdateItem
            // 
            this.mUpdateItem.Name = "mUpdateItem";
            this.mUpdateItem.Size = new System.Drawing.Size(171, 22);
            this.mUpdateItem.Text = "Check for Updates";
            this.mUpdateItem.Click += new System.EventHandler(this.mUpdateItem_Click);
            // 
            // mRegisterItem
            // 
            this.mRegisterItem.Name = "mRegisterItem";
            this.mRegisterItem.Size = new System.Drawing.Size(171, 22);
            this.mRegisterItem.Text = "Activate Support";
            this.mRegisterItem.Click += new System.EventHandler(this.mRegisterItem_Click);
            // 
            // mContactSupportItem
            // 
            this.mContactSupportItem.Name = "mContactSupportItem";
            this.mContactSupportItem.Size = new System.Drawing.Size(171, 22);
            this.mContactSupportItem.Text = "Contact Support";
            this.mContactSupportItem.Click += new System.EventHandler(this.mContactSupportItem_Click);
            // 
            // mVisitJaltetorItem
            // 
            this.mVisitJaltetorItem.Name = "mVisitJaltetorItem";
            this.mVisitJaltetorItem.Size = new System.Drawing.Size(171, 22);
            this.mVisitJaltetorItem.Text = "Visit Jaltetor Online";
            this.mVisitJaltetorItem.Click += new System.EventHandler(this.mVisitJaltetorItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(168, 6);
            // 
            // mAboutItem
            // 
            this.mAboutItem.Name = "mAboutItem";
            this.mAboutItem.Size = new System.Drawing.Size(171, 22);
            this.mAboutItem.Text = "About TechWriter";
            this.mAboutItem.Click += new System.EventHandler(this.mAboutItem_Click);
            // 
            // mOpenFileDialog
            // 
            this.mOpenFileDialog.Filter = "TechWriter database projects (*.dbproj)|*.dbproj";
            // 
            // mSaveFileDialog
            // 
            this.mSaveFileDialog.Filter = "TechWriter database projects (*.dbproj)|*.dbproj";
            this.mSaveFileDialog.Title = "Save Project As";
            // 
            // mWorker
            // 
            this.mWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mWorker_DoWork);
            this.mWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mWorker_RunWorkerCompleted);
            // 
            // mMainBar
            // 
            this.mMainBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mBarNew,
                this.mBarOpen,
                this.mBarSave,
                this.mBarBuild,
                this.mBarRefresh,
                this.toolStripSeparator1,
                this.mCutButton,
                this.mCopyButton,
                this.mPasteButton,
                this.toolStripSeparator2,
                this.mBoldButton,
                this.mItalicsButton,
                this.mClearFormattingButton,
                this.mBulletedListButton,
                this.mNumberedListButton,
                this.mLinkButton,
                this.mIndentButton,
                this.mOutdentButton});
            this.mMainBar.Location = new System.Drawing.Point(0, 24);
            this.mMainBar.Name = "mMainBar";
            this.mMainBar.Size = new System.Drawing.Size(784, 25);
            this.mMainBar.TabIndex = 4;
            this.mMainBar.Text = "toolStrip1";
            // 
            // mBarNew
            // 
            this.mBarNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBarNew.Image = Properties.Resources.New;
            this.mBarNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBarNew.Name = "mBarNew";
            this.mBarNew.Size = new System.Drawing.Size(23, 22);
            this.mBarNew.Text = "New Project";
            this.mBarNew.Click += new System.EventHandler(this.mBarNew_Click);
            // 
            // mBarOpen
            // 
            this.mBarOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBarOpen.Image = Properties.Resources.Open;
            this.mBarOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBarOpen.Name = "mBarOpen";
            this.mBarOpen.Size = new System.Drawing.Size(23, 22);
            this.mBarOpen.Text = "Open Project";
            this.mBarOpen.Click += new System.EventHandler(this.mBarOpen_Click);
            // 
            // mBarSave
            // 
            this.mBarSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBarSave.Image = Properties.Resources.Save;
            this.mBarSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBarSave.Name = "mBarSave";
            this.mBarSave.Size = new System.Drawing.Size(23, 22);
            this.mBarSave.Text = "Save Project";
            this.mBarSave.Click += new System.EventHandler(this.mBarSave_Click);
            // 
            // mBarBuild
            // 
            this.mBarBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBarBuild.Image = Properties.Resources.Build;
            this.mBarBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBarBuild.Name = "mBarBuild";
            this.mBarBuild.Size = new System.Drawing.Size(23, 22);
            this.mBarBuild.Text = "Build";
            this.mBarBuild.Click += new System.EventHandler(this.mBarBuild_Click);
            // 
            // mBarRefresh
            // 
            this.mBarRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBarRefresh.Image = Properties.Resources.refresh;
            this.mBarRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBarRefresh.Name = "mBarRefresh";
            this.mBarRefresh.Size = new System.Drawing.Size(23, 22);
            this.mBarRefresh.Text = "Refresh";
            this.mBarRefresh.Click += new System.EventHandler(this.mBarRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mCutButton
            // 
            this.mCutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mCutButton.Image = Properties.Resources.cut;
            this.mCutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mCutButton.Name = "mCutButton";
            this.mCutButton.Size = new System.Drawing.Size(23, 22);
            this.mCutButton.Text = "Cut";
            this.mCutButton.Click += new System.EventHandler(this.mCutButton_Click);
            // 
            // mCopyButton
            // 
            this.mCopyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mCopyButton.Image = Properties.Resources.copy;
            this.mCopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mCopyButton.Name = "mCopyButton";
            this.mCopyButton.Size = new System.Drawing.Size(23, 22);
            this.mCopyButton.Text = "Copy";
            this.mCopyButton.Click += new System.EventHandler(this.mCopyButton_Click);
            // 
            // mPasteButton
            // 
            this.mPasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mPasteButton.Image = Properties.Resources.paste;
            this.mPasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mPasteButton.Name = "mPasteButton";
            this.mPasteButton.Size = new System.Drawing.Size(23, 22);
            this.mPasteButton.Text = "Paste";
            this.mPasteButton.Click += new System.EventHandler(this.mPasteButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // mBoldButton
            // 
            this.mBoldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBoldButton.Image = Properties.Resources.Bold;
            this.mBoldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBoldButton.Name = "mBoldButton";
            this.mBoldButton.Size = new System.Drawing.Size(23, 22);
            this.mBoldButton.Text = "Bold";
            this.mBoldButton.Click += new System.EventHandler(this.mBoldButton_Click);
            // 
            // mItalicsButton
            // 
            this.mItalicsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mItalicsButton.Image = Properties.Resources.Italics;
            this.mItalicsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mItalicsButton.Name = "mItalicsButton";
            this.mItalicsButton.Size = new System.Drawing.Size(23, 22);
            this.mItalicsButton.Text = "Italic";
            this.mItalicsButton.Click += new System.EventHandler(this.mItalicsButton_Click);
            // 
            // mClearFormattingButton
            // 
            this.mClearFormattingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mClearFormattingButton.Image = Properties.Resources.ClearFormatting;
            this.mClearFormattingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mClearFormattingButton.Name = "mClearFormattingButton";
            this.mClearFormattingButton.Size = new System.Drawing.Size(23, 22);
            this.mClearFormattingButton.Text = "Remove Formatting";
            this.mClearFormattingButton.Click += new System.EventHandler(this.mClearFormattingButton_Click);
            // 
            // mBulletedListButton
            // 
            this.mBulletedListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mBulletedListButton.Image = Properties.Resources.BulletedList;
            this.mBulletedListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mBulletedListButton.Name = "mBulletedListButton";
            this.mBulletedListButton.Size = new System.Drawing.Size(23, 22);
            this.mBulletedListButton.Text = "Bullets";
            this.mBulletedListButton.Click += new System.EventHandler(this.mBulletedListButton_Click);
            // 
            // mNumberedListButton
            // 
            this.mNumberedListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mNumberedListButton.Image = Properties.Resources.NumberedList;
            this.mNumberedListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mNumberedListButton.Name = "mNumberedListButton";
            this.mNumberedListButton.Size = new System.Drawing.Size(23, 22);
            this.mNumberedListButton.Text = "Numbering";
            this.mNumberedListButton.Click += new System.EventHandler(this.mNumberedListButton_Click);
            // 
            // mLinkButton
            // 
            this.mLinkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mLinkButton.Image = Properties.Resources.Link;
            this.mLinkButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mLinkButton.Name = "mLinkButton";
            this.mLinkButton.Size = new System.Drawing.Size(23, 22);
            this.mLinkButton.Text = "Hyperlink";
            this.mLinkButton.Click += new System.EventHandler(this.mLinkButton_Click);
            // 
            // mIndentButton
            // 
            this.mIndentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mIndentButton.Image = Properties.Resources.Indent;
            this.mIndentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mIndentButton.Name = "mIndentButton";
            this.mIndentButton.Size = new System.Drawing.Size(23, 22);
            this.mIndentButton.Text = "Indent";
            this.mIndentButton.Click += new System.EventHandler(this.mIndentButton_Click);
            // 
            // mOutdentButton
            // 
            this.mOutdentButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mOutdentButton.Image = Properties.Resources.Outdent;
            this.mOutdentButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mOutdentButton.Name = "mOutdentButton";
            this.mOutdentButton.Size = new System.Drawing.Size(23, 22);
            this.mOutdentButton.Text = "Outdent";
            this.mOutdentButton.Click += new System.EventHandler(this.mOutdentButton_Click);
            // 
            // mImportFileDialog
            // 
            this.mImportFileDialog.Filter = "CSV (Comma delimited) (*.csv)|*.csv|XML file (*.xml)|*.xml";
            this.mImportFileDialog.SupportMultiDottedExtensions = true;
            this.mImportFileDialog.Title = "Import Annotations";
            // 
            // mExportFileDialog
            // 
            this.mExportFileDialog.Filter = "Comma Delimited, Plain Text (*.csv)|*.csv|XML, XHTML (*.xml)|*.xml|XML, JavaDoc (*.xml)|*.xml|XML, XML Comments (*.xml)|*.xml";
            this.mExportFileDialog.Title = "Export Annotations As";
            // 
            // mInsertImageItem
            // 
            this.mInsertImageItem.Name = "mInsertImageItem";
            this.mInsertImageItem.Size = new System.Drawing.Size(167, 22);
            this.mInsertImageItem.Text = "Image...";
            this.mInsertImageItem.Click += new System.EventHandler(this.mInsertImageItem_Click);
            // 
            // mInsertLayoutTableItem
            // 
            this.mInsertLayoutTableItem.Name = "mInsertLayoutTableItem";
            this.mInsertLayoutTableItem.Size = new System.Drawing.Size(167, 22);
            this.mInsertLayoutTableItem.Text = "Layout Table...";
            // 
            // mInsertReferenceTableItem
            // 
            this.mInsertReferenceTableItem.Name = "mInsertReferenceTableItem";
            this.mInsertReferenceTableItem.Size = new System.Drawing.Size(167, 22);
            this.mInsertReferenceTableItem.Text = "Reference Table...";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.mMainPanel);
            this.Controls.Add(this.mMainBar);
            this.Controls.Add(this.mMainMenu);
            this.MinimumSize = new System.Drawing.Size(680, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TechWriter";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mMainTabs.ResumeLayout(false);
            this.mSourcePage.ResumeLayout(false);
            this.mFilterPage.ResumeLayout(false);
            this.mAnnotatePage.ResumeLayout(false);
            this.mOptionsPage.ResumeLayout(false);
            this.mOutputPage.ResumeLayout(false);
            this.mMainPanel.ResumeLayout(false);
            this.mMainPanel.PerformLayout();
            this.mMainMenu.ResumeLayout(false);
            this.mMainMenu.PerformLayout();
            this.mMainBar.ResumeLayout(false);
            this.mMainBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
