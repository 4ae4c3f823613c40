/*
 * Lets the user edit a website source's screenshot settings through two-way data bindings, so
 * changes go straight into the source object with no save step: whether pages are captured, the
 * browser size used for the capture, and how long to wait after a page loads before it is read.
 * The capture checkbox enables the two size boxes and their labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
	/// <summary>
	/// Interaction logic for the page that controls settings for page screenshots
	/// </summary>
	public class ScreenshotOptionsPage : UserControl, IPropertyControl
	{
		/// <summary>
		/// Keeps track of which source this control represents
		/// </summary>
		WebsiteSource mSource;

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
		/// Initializes a new instance of the <see cref="ScreenshotOptionsPage"/> class
		/// </summary>
		/// <param name="source">Source for this page.</param>
		public ScreenshotOptionsPage(GenericSource source)
		{
			InitializeComponent();

			Heading = "Screenshot Options";
			Summary = "Select the options for capturing screenshots of pages.";

			Bind(source);
		}

		/// <summary>
		/// Binds the specified project to this control
		/// </summary>
		/// <param name="project">Project for the binding</param>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Bind(ISettings project, Source source)
		{
			Bind(source);
		}

		/// <summary>
		/// Binds the specified source to this control
		/// </summary>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Bind(Source source)
		{
			mSource = source as WebsiteSource;

			BindField(mEnableScreenCapture, "Checked", mSource, "EnableScreenCapture");
			BindField(mScreenWidth, "Value", mSource, "ScreenWidth");
			BindField(mScreenHeight, "Value", mSource, "ScreenHeight");
			BindField(mPageWaitTime, "Value", mSource, "PageWaitTime");
		}

		/// <summary>
		/// Binding a field between a control and a source
		/// </summary>
		void BindField(Control control, string property, object source, string member)
		{
			control.DataBindings.Clear();
			control.DataBindings.Add(property, source, member, false, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Returns true if this page contains valid source settings
		/// </summary>
		/// <param name="suppressMessages">Suppresses message boxes.</param>
		public bool IsValid(bool suppressMessages)
		{
			// The number boxes keep every value within their limits.
			return true;
		}

		/// <summary>
		/// The size boxes only matter while screenshots are captured.
		/// </summary>
		private void mEnableScreenCapture_CheckedChanged(object sender, EventArgs e)
		{
			mScreenWidth.Enabled = mEnableScreenCapture.Checked;
			mScreenHeight.Enabled = mEnableScreenCapture.Checked;
			mScreenWidthLabel.Enabled = mEnableScreenCapture.Checked;
			mScreenHeightLabel.Enabled = mEnableScreenCapture.Checked;
		}

		/// <summary>
		/// Holds the components of this control
		/// </summary>
		private IContainer components = null;

		private CheckBox mEnableScreenCapture;
		private Label mScreenWidthLabel;
		private NumericUpDown mScreenWidth;
		private Label mScreenHeightLabel;
		private NumericUpDown mScreenHeight;
		private Label mPageWaitTimeLabel;
		private NumericUpDown mPageWaitTime;
		private Label mPageWaitTimeUnitLabel;
		private PictureBox mIcon;
		private Label mHint;

		/// <summary>
		/// Releases the resources used by this control
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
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
			this.mEnableScreenCapture = new CheckBox();
			this.mScreenWidthLabel = new Label();
			this.mScreenWidth = new NumericUpDown();
			this.mScreenHeightLabel = new Label();
			this.mScreenHeight = new NumericUpDown();
			this.mPageWaitTimeLabel = new Label();
			this.mPageWaitTime = new NumericUpDown();
			this.mPageWaitTimeUnitLabel = new Label();
			this.mIcon = new PictureBox();
			this.mHint = new Label();
			((ISupportInitialize)(this.mScreenWidth)).BeginInit();
			((ISupportInitialize)(this.mScreenHeight)).BeginInit();
			((ISupportInitialize)(this.mPageWaitTime)).BeginInit();
			((ISupportInitialize)(this.mIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// mEnableScreenCapture
			// 
			this.mEnableScreenCapture.AutoSize = true;
			this.mEnableScreenCapture.Location = new Point(16, 28);
			this.mEnableScreenCapture.Name = "mEnableScreenCapture";
			this.mEnableScreenCapture.Size = new Size(167, 17);
			this.mEnableScreenCapture.TabIndex = 0;
			this.mEnableScreenCapture.Text = "Capture screenshots of pages";
			this.mEnableScreenCapture.UseVisualStyleBackColor = true;
			this.mEnableScreenCapture.CheckedChanged += new EventHandler(this.mEnableScreenCapture_CheckedChanged);
			// 
			// mScreenWidthLabel
			// 
			this.mScreenWidthLabel.AutoSize = true;
			this.mScreenWidthLabel.Enabled = false;
			this.mScreenWidthLabel.Location = new Point(32, 54);
			this.mScreenWidthLabel.Name = "mScreenWidthLabel";
			this.mScreenWidthLabel.Size = new Size(104, 13);
			this.mScreenWidthLabel.TabIndex = 1;
			this.mScreenWidthLabel.Text = "Browser width (pixels)";
			// 
			// mScreenWidth
			// 
			this.mScreenWidth.Enabled = false;
			this.mScreenWidth.Location = new Point(170, 52);
			this.mScreenWidth.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
			this.mScreenWidth.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.mScreenWidth.Name = "mScreenWidth";
			this.mScreenWidth.Size = new Size(60, 20);
			this.mScreenWidth.TabIndex = 2;
			this.mScreenWidth.Value = new decimal(new int[] { 988, 0, 0, 0 });
			// 
			// mScreenHeightLabel
			// 
			this.mScreenHeightLabel.AutoSize = true;
			this.mScreenHeightLabel.Enabled = false;
			this.mScreenHeightLabel.Location = new Point(32, 80);
			this.mScreenHeightLabel.Name = "mScreenHeightLabel";
			this.mScreenHeightLabel.Size = new Size(108, 13);
			this.mScreenHeightLabel.TabIndex = 3;
			this.mScreenHeightLabel.Text = "Browser height (pixels)";
			// 
			// mScreenHeight
			// 
			this.mScreenHeight.Enabled = false;
			this.mScreenHeight.Location = new Point(170, 78);
			this.mScreenHeight.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
			this.mScreenHeight.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.mScreenHeight.Name = "mScreenHeight";
			this.mScreenHeight.Size = new Size(60, 20);
			this.mScreenHeight.TabIndex = 4;
			this.mScreenHeight.Value = new decimal(new int[] { 741, 0, 0, 0 });
			// 
			// mPageWaitTimeLabel
			// 
			this.mPageWaitTimeLabel.AutoSize = true;
			this.mPageWaitTimeLabel.Location = new Point(13, 122);
			this.mPageWaitTimeLabel.Name = "mPageWaitTimeLabel";
			this.mPageWaitTimeLabel.Size = new Size(151, 13);
			this.mPageWaitTimeLabel.TabIndex = 5;
			this.mPageWaitTimeLabel.Text = "Wait after each page loads for";
			// 
			// mPageWaitTime
			// 
			this.mPageWaitTime.DecimalPlaces = 1;
			this.mPageWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.mPageWaitTime.Location = new Point(170, 120);
			this.mPageWaitTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.mPageWaitTime.Name = "mPageWaitTime";
			this.mPageWaitTime.Size = new Size(60, 20);
			this.mPageWaitTime.TabIndex = 6;
			// 
			// mPageWaitTimeUnitLabel
			// 
			this.mPageWaitTimeUnitLabel.AutoSize = true;
			this.mPageWaitTimeUnitLabel.Location = new Point(236, 122);
			this.mPageWaitTimeUnitLabel.Name = "mPageWaitTimeUnitLabel";
			this.mPageWaitTimeUnitLabel.Size = new Size(47, 13);
			this.mPageWaitTimeUnitLabel.TabIndex = 7;
			this.mPageWaitTimeUnitLabel.Text = "seconds";
			// 
			// mIcon
			// 
			this.mIcon.Image = Jaltetor.TechWriter.Common.Properties.Resources.Hint;
			this.mIcon.Location = new Point(16, 155);
			this.mIcon.Name = "mIcon";
			this.mIcon.Size = new Size(25, 29);
			this.mIcon.TabIndex = 9;
			this.mIcon.TabStop = false;
			// 
			// mHint
			// 
			this.mHint.Location = new Point(40, 155);
			this.mHint.Name = "mHint";
			this.mHint.Size = new Size(440, 42);
			this.mHint.TabIndex = 8;
			this.mHint.Text = "Pages that finish loading with scripts may need a longer wait before TechWriter reads them and takes their screenshot.";
			// 
			// ScreenshotOptionsPage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mHint);
			this.Controls.Add(this.mIcon);
			this.Controls.Add(this.mPageWaitTimeUnitLabel);
			this.Controls.Add(this.mPageWaitTime);
			this.Controls.Add(this.mPageWaitTimeLabel);
			this.Controls.Add(this.mScreenHeight);
			this.Controls.Add(this.mScreenHeightLabel);
			this.Controls.Add(this.mScreenWidth);
			this.Controls.Add(this.mScreenWidthLabel);
			this.Controls.Add(this.mEnableScreenCapture);
			this.Name = "ScreenshotOptionsPage";
			this.Size = new Size(483, 262);
			((ISupportInitialize)(this.mScreenWidth)).EndInit();
			((ISupportInitialize)(this.mScreenHeight)).EndInit();
			((ISupportInitialize)(this.mPageWaitTime)).EndInit();
			((ISupportInitialize)(this.mIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
