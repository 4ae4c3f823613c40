/*
 * Checks a website source's settings by calling its Verify method on a background worker. When the
 * check passes, it shows the home-page screenshot from the project's image cache; otherwise it
 * shows the error text. The click handler starts the worker and waits in a loop that sleeps and
 * pumps window messages. DoWork meanwhile writes mItems, mVerified and mResult, and the click
 * handler reads these fields once the worker stops. The page is reset, the worker stopped and the
 * preview bitmap released every time its parent changes. IsValid reports the last outcome to the
 * wizard. The layout and resize handlers grow the grid, preview, message label and button as the
 * page is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website 
{
	/// <summary>
	/// Interaction logic for the page that verifies Website source settings
	/// </summary>
    public class VerifyWebsitePage : UserControl, IPropertyControl
    {
		/// <summary>
		/// Holds the source for this page.
		/// </summary>
		Source mSource;

		/// <summary>
		/// Holds the result of Verify.
		/// </summary>
		string mResult;

		/// <summary>
		/// Holds the items returned by the verification.
		/// </summary>
		List<IDescribable> mItems;

		/// <summary>
		/// Holds the value of Verified.
		/// </summary>
		bool mVerified = false;

		/// <summary>
		/// Holds the initial height of this control
		/// </summary>
		int mOriginalHeight = 0;

		/// <summary>
		/// Holds the initial width of this control
		/// </summary>
		int mOriginalWidth = 0;

		/// <summary>
		/// Holds the initial button left
		/// </summary>
		int mOriginalButtonLeft = 0;

		/// <summary>
		/// Holds the initial table grid width
		/// </summary>
		int mOriginalTableGridWidth = 0;

		/// <summary>
		/// Holds the initial table grid height
		/// </summary>
		int mOriginalTableGridHeight = 0;

		/// <summary>
		/// Holds the initial message label width
		/// </summary>
		int mOriginalMessageLabelWidth = 0;

		/// <summary>
		/// Holds the value of Project
		/// </summary>
		ISettings mProject;

		/// <summary>
		/// Holds the value of Heading
		/// </summary>
		string mHeading;

		/// <summary>
		/// Gets the header text for this control
		/// </summary>
		public string Heading
		{
			get
			{
				return mHeading;
			}
			set
			{
				mHeading = value;
			}
		}

		/// <summary>
		/// Holds the value of Summary.
		/// </summary>
		string mSummary;

		/// <summary>
		/// Gets the summary text for this control
		/// </summary>
		public string Summary
		{
			get
			{
				return mSummary;
			}
			set
			{
				mSummary = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the VerifyWebsitePage class
		/// </summary>
		/// <param name="source">Source for this page</param>
        public VerifyWebsitePage(WebsiteSource source)
        {
            InitializeComponent();

			// Turns on cancellation so the worker will accept a cancel request, such as when the
			// page leaves its parent.
			this.mWorker.WorkerSupportsCancellation = true;
            // Without this the grid would add a column for every property of the bound items; only
            // mItemName, bound to Name, is wanted.
            mTableGrid.AutoGenerateColumns = false;

			Heading = "Verify Website";
			Summary = "Use the 'Test Settings' button to verify your website settings.";
			mItemName.HeaderText = "Page";
        }

		/// <summary>
		/// Binds the specified project to this control
		/// </summary>
		/// <param name="project">Project for the binding</param>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Bind(ISettings project, Source source)
		{
			// The project is kept for two uses: it goes to Verify, and it is later cast to
			// WebsiteProject to reach its image cache.
			mProject = project;
			mSource = source;
		}
		
		/// <summary>
		/// Releases any kind of image resources.
		/// </summary>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Unbind(Source source)
		{
			// The as cast skips the dispose when no image is set or the image is not a Bitmap.
			Bitmap image = mPreviewImage.Image as Bitmap;
			if (image != null)
			{
				// The PictureBox is detached before the dispose, so it never paints a disposed
				// bitmap.
				mPreviewImage.Image = null;
				image.Dispose();
			}
		}

		/// <summary>
		/// Handles events when user clicks on verify button
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
        private void mVerifyButton_Click(object sender, System.EventArgs e) 
        {            
            // Without a bound source the button does nothing, and the page stays unverified.
            if (mSource != null)
			{
				// The earlier result is cleared first, so a failed run cannot leave an old success
				// in place.
				mVerified = false;
				mResultLabel.Text = "Testing website settings and retrieving website information...";
				mVerifyButton.Enabled = false;
				mVerifyProgress.Active = true;
				mVerifyProgress.Visible = true;
				// From here DoWork runs on another thread and writes the result fields. The UI
				// thread must not read them until the worker is no longer busy.
				mWorker.RunWorkerAsync();

				// The loop waits 200 ms at a time and calls DoEvents in between. This keeps the
				// window painting and the loading circle turning while the handler waits for the
				// worker.
				while (mWorker.IsBusy)
				{
					Thread.Sleep(200);	
					Application.DoEvents();
				}

			    // The preview is shown only after a successful Verify, but the image below is set
			    // only for a single-item result that is available.
			    mPreviewImage.Visible = mVerified;

				// A single returned item is treated as the home page; for any other count the
				// preview is left as it was.
				if (mVerified && mItems.Count == 1)
				{
				    WebsitePage page = mItems[0] as WebsitePage;
					
					// A home page that is not available turns the result into a failure, even
					// though Verify did not throw.
					if (page.NotAvailable)
					{
						mVerified = false;
				        mResult = "Home page could not be found.";
					}
					else
					{
                        // The screenshot is fetched by id from the project's image cache, so the
                        // project passed to Bind must be a WebsiteProject.
                        mPreviewImage.Image = (mProject as WebsiteProject).ImageCache.GetImage(page.ScreenshotId);
					}
				}
 
				mResultLabel.Text = mResult;
				// Exactly one of the two icons is shown, chosen by the final value of mVerified.
				mErrorIcon.Visible = !mVerified;
				mSuccessIcon.Visible = mVerified;
				mMessageLabel.Visible = true;
				mMessageLabel.Text = mResult;
				mResultLabel.Text = mVerified ? "Testing succeeded." : "Testing failed.";
				// A failure gets a 100-pixel label so that a long error message has room to wrap.
				mMessageLabel.Height = mVerified ? 30 : 100;
				mVerifyProgress.Active = false;
				mVerifyProgress.Visible = false;
				mVerifyButton.Enabled = true;
			}
        }
				
		/// <summary>
		/// Handles DoWork event for the background worker
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Any exception that is not a DataException escapes DoWork and reaches
			// mWorker_RunWorkerCompleted through e.Error.
			if (mSource != null)
			{
				try
				{
					// mVerified becomes true only when Verify returns without throwing.
					mItems = mSource.Verify(mProject);
					mVerified = true;
					mResult = "A preview of the home page for this website is shown below.";
				}
				catch (DataException ex)
                { 
                    mResult = ex.Message;
					// The inner message replaces the outer one when there is one. For example, a
					// DataException that wraps a network error shows the network error's text.
					if (ex.InnerException != null)
					{
						mResult = ex.InnerException.Message;
					}
				}
			}
		}
		
		/// <summary>
		/// Handles events when the page is resized
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
        private void VerifyConnectionPage_Resize(object sender, System.EventArgs e)
        {
			// The original sizes are captured in the first Layout event. Until that has happened,
			// a resize has nothing to measure from.
			if (mOriginalHeight != 0)
			{
				int deltaHeight = Height - mOriginalHeight;
				mTableGrid.Height = mOriginalTableGridHeight + deltaHeight;
				// The preview sits in the same spot as the grid and has the same designed size of
				// 404 by 158, so it reuses the grid's original sizes. For example, a page 50
				// pixels taller makes both 208 high.
				mPreviewImage.Height = mOriginalTableGridHeight + deltaHeight;

				int deltaWidth = Width - mOriginalWidth;
				// The button moves right as the page widens, which keeps it the same distance from
				// the right edge.
				mVerifyButton.Left = mOriginalButtonLeft + deltaWidth;
				mTableGrid.Width = mOriginalTableGridWidth + deltaWidth;
				mPreviewImage.Width = mOriginalTableGridWidth + deltaWidth;
				mMessageLabel.Width = mOriginalMessageLabelWidth + deltaWidth;
			}
        }

		/// <summary>
		/// Handles parent changed events
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void VerifyConnectionPage_ParentChanged(object sender, EventArgs e)
		{
			// Every move to a new parent, or removal from one, puts the page back in its untested
			// state. The user then has to run the test again before IsValid passes.
			mVerified = false;
            mResultLabel.Text = "";
			mErrorIcon.Visible = false;
			mSuccessIcon.Visible = false;
			mMessageLabel.Visible = false;
			mVerifyButton.Enabled = true;
			mVerifyProgress.Enabled = false;
			mVerifyProgress.Visible = false;
            mTableGrid.Visible = false;
			// Stops any run that is still going, so it cannot write results into the reset page.
			mWorker.StopImmediately();
			// Frees the preview bitmap, since the page may not be shown again.
			Unbind(mSource);
		}
		
		/// <summary>
		/// Method to handle selection change in the grid view
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mTableGrid_SelectionChanged(object sender, EventArgs e)
		{
            // Clearing each new selection keeps the read-only grid from ever showing a highlighted
            // row.
            mTableGrid.ClearSelection();
		}
		
		/// <summary>
		/// Handles the layout changed event
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void VerifyConnectionPage_Layout(object sender, LayoutEventArgs e)
		{
			// Runs only once, because after the first layout mOriginalHeight is no longer zero.
			// This fixes the designed sizes that the resize handler measures from.
			if (mOriginalHeight == 0)
			{
				mOriginalHeight = this.Height;
				mOriginalWidth = this.Width;
				mOriginalButtonLeft = mVerifyButton.Left;
				mOriginalTableGridWidth = mTableGrid.Width;
				mOriginalTableGridHeight = mTableGrid.Height;
				mOriginalMessageLabelWidth = mMessageLabel.Width;
			}
		}

		/// <summary>
		/// Method to handle worker run complete event
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Errors from DoWork other than a DataException are reported here, wrapped in a
			// BackgroundException. Mono's WinForms drops an exception thrown from this handler (it
			// runs it through BeginInvoke), so the failure goes to the program's error report directly.
			if (e.Error != null)
			{
				Program.ReportException(new BackgroundException(e.Error));
			}
		}

		/// <summary>
		/// Returns true if this page contains valid source settings
		/// </summary>
		/// <param name="suppressMessages">Suppresses message boxes.</param>
		public bool IsValid(bool suppressMessages)
		{			
			// The message box shows only when the page is unverified and the caller allows
			// messages; it uses Summary, which tells the user to press Test Settings.
			if ((!mVerified) && (suppressMessages == false))
			{
				MessageBox.Show(Summary, "Testing not completed.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			// The wizard can go past this page only after a test that succeeded.
			return mVerified;
		}

		/// <summary>
		/// Holds the components of this control
		/// </summary>
		private IContainer components = null;

		private Button mVerifyButton;
		private ExtendedBackgroundWorker mWorker;
		private Label mResultLabel;
		private Label mMessageLabel;
		private PictureBox mSuccessIcon;
		private PictureBox mErrorIcon;
		private DataGridView mTableGrid;
		private DataGridViewTextBoxColumn mItemName;
		private LoadingCircle mVerifyProgress;
		private PictureBox mPreviewImage;

		/// <summary>
		/// Releases the resources used by this control
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container exists only if components were added to it, hence
			// the null check.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls of this page
		/// </summary>
		private void InitializeComponent()
		{
			this.mVerifyButton = new Button();
			this.mWorker = new ExtendedBackgroundWorker();
			this.mResultLabel = new Label();
			this.mTableGrid = new DataGridView();
			this.mItemName = new DataGridViewTextBoxColumn();
			this.mMessageLabel = new Label();
			this.mSuccessIcon = new PictureBox();
			this.mErrorIcon = new PictureBox();
			this.mVerifyProgress = new LoadingCircle();
			this.mPreviewImage = new PictureBox();
			((ISupportInitialize)(this.mTableGrid)).BeginInit();
			((ISupportInitialize)(this.mSuccessIcon)).BeginInit();
			((ISupportInitialize)(this.mErrorIcon)).BeginInit();
			((ISupportInitialize)(this.mPreviewImage)).BeginInit();
			this.SuspendLayout();
			// 
			// mVerifyButton
			// 
			this.mVerifyButton.Location = new Point(321, 16);
			this.mVerifyButton.Name = "mVerifyButton";
			this.mVerifyButton.Size = new Size(97, 23);
			this.mVerifyButton.TabIndex = 0;
			this.mVerifyButton.Text = "Test Settings";
			this.mVerifyButton.UseVisualStyleBackColor = true;
			this.mVerifyButton.Click += new EventHandler(this.mVerifyButton_Click);
			// 
			// mWorker
			// 
			this.mWorker.DoWork += new DoWorkEventHandler(this.mWorker_DoWork);
			this.mWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.mWorker_RunWorkerCompleted);
			// 
			// mResultLabel
			// 
			this.mResultLabel.AutoSize = true;
			this.mResultLabel.Location = new Point(50, 21);
			this.mResultLabel.Name = "mResultLabel";
			this.mResultLabel.Size = new Size(0, 13);
			this.mResultLabel.TabIndex = 2;
			// 
			// mTableGrid
			// 
			this.mTableGrid.AllowUserToAddRows = false;
			this.mTableGrid.AllowUserToDeleteRows = false;
			this.mTableGrid.BorderStyle = BorderStyle.None;
			this.mTableGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mTableGrid.Columns.AddRange(new DataGridViewColumn[] {
				this.mItemName});
			this.mTableGrid.EnableHeadersVisualStyles = false;
			this.mTableGrid.Location = new Point(14, 87);
			this.mTableGrid.Name = "mTableGrid";
			this.mTableGrid.ReadOnly = true;
			this.mTableGrid.RowHeadersVisible = false;
			this.mTableGrid.Size = new Size(404, 158);
			this.mTableGrid.TabIndex = 3;
			this.mTableGrid.Visible = false;
			this.mTableGrid.SelectionChanged += new EventHandler(this.mTableGrid_SelectionChanged);
			// 
			// mItemName
			// 
			this.mItemName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.mItemName.DataPropertyName = "Name";
			this.mItemName.HeaderText = "Table";
			this.mItemName.Name = "mItemName";
			this.mItemName.ReadOnly = true;
			// 
			// mMessageLabel
			// 
			this.mMessageLabel.Location = new Point(50, 54);
			this.mMessageLabel.Name = "mMessageLabel";
			this.mMessageLabel.Size = new Size(368, 30);
			this.mMessageLabel.TabIndex = 4;
			// 
			// mSuccessIcon
			// 
			this.mSuccessIcon.Image = Jaltetor.TechWriter.Common.Properties.Resources.Information;
			this.mSuccessIcon.Location = new Point(12, 10);
			this.mSuccessIcon.Name = "mSuccessIcon";
			this.mSuccessIcon.Size = new Size(32, 32);
			this.mSuccessIcon.TabIndex = 5;
			this.mSuccessIcon.TabStop = false;
			this.mSuccessIcon.Visible = false;
			// 
			// mErrorIcon
			// 
			this.mErrorIcon.Image = Jaltetor.TechWriter.Common.Properties.Resources.Warning;
			this.mErrorIcon.Location = new Point(12, 10);
			this.mErrorIcon.Name = "mErrorIcon";
			this.mErrorIcon.Size = new Size(32, 32);
			this.mErrorIcon.TabIndex = 6;
			this.mErrorIcon.TabStop = false;
			this.mErrorIcon.Visible = false;
			// 
			// mVerifyProgress
			// 
			this.mVerifyProgress.Active = false;
			this.mVerifyProgress.Color = Color.CornflowerBlue;
			this.mVerifyProgress.InnerCircleRadius = 5;
			this.mVerifyProgress.Location = new Point(12, 10);
			this.mVerifyProgress.Name = "mVerifyProgress";
			this.mVerifyProgress.NumberSpoke = 12;
			this.mVerifyProgress.OuterCircleRadius = 11;
			this.mVerifyProgress.RotationSpeed = 100;
			this.mVerifyProgress.Size = new Size(32, 32);
			this.mVerifyProgress.SpokeThickness = 2;
			this.mVerifyProgress.StylePreset = LoadingCircle.StylePresets.MacOSX;
			this.mVerifyProgress.TabIndex = 7;
			this.mVerifyProgress.Visible = false;
			// 
			// mPreviewImage
			// 
			this.mPreviewImage.Location = new Point(14, 87);
			this.mPreviewImage.Name = "mPreviewImage";
			this.mPreviewImage.Size = new Size(404, 158);
			this.mPreviewImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.mPreviewImage.TabIndex = 8;
			this.mPreviewImage.TabStop = false;
			this.mPreviewImage.Visible = false;
			// 
			// VerifyWebsitePage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mTableGrid);
			this.Controls.Add(this.mPreviewImage);
			this.Controls.Add(this.mVerifyProgress);
			this.Controls.Add(this.mMessageLabel);
			this.Controls.Add(this.mResultLabel);
			this.Controls.Add(this.mVerifyButton);
			this.Controls.Add(this.mErrorIcon);
			this.Controls.Add(this.mSuccessIcon);
			this.Name = "VerifyConnectionPage";
			this.Size = new Size(429, 258);
			this.Layout += new LayoutEventHandler(this.VerifyConnectionPage_Layout);
			this.ParentChanged += new EventHandler(this.VerifyConnectionPage_ParentChanged);
			this.Resize += new EventHandler(this.VerifyConnectionPage_Resize);
			((ISupportInitialize)(this.mTableGrid)).EndInit();
			((ISupportInitialize)(this.mSuccessIcon)).EndInit();
			((ISupportInitialize)(this.mErrorIcon)).EndInit();
			((ISupportInitialize)(this.mPreviewImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
