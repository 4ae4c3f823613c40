/*
 * Lets the user edit a website source's page-crawling settings through two-way data bindings, so
 * changes go straight into the source object with no save step. The constructor lays out the
 * controls and binds them to the given source. Bind can be called again later to point the same
 * controls at another source. Three CheckedChanged handlers keep the enabled state consistent. The
 * master crawling checkbox enables the two limit checkboxes, and each limit checkbox enables its
 * own number box and unit label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website 
{
	/// <summary>
	/// Interaction logic for the page that controls setting for crawling pages
	/// </summary>
    public class CrawlOptionsPage : UserControl, IPropertyControl
    {
		/// <summary>
		/// Holds the initial height of this control
		/// </summary>
        int mOriginalHeight = 0;

		/// <summary>
		/// Holds the initial width of this control
		/// </summary>
		int mOriginalWidth = 0;
		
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
		/// Initializes a new instance of the <see cref="CrawlOptionsPage"/> class
		/// </summary>
		/// <param name="source">Source for this page.</param>
        public CrawlOptionsPage(GenericSource source)
        {
            // Must run before Bind, because Bind attaches bindings to the controls that
            // InitializeComponent creates.
            InitializeComponent();

			Heading = "Page Discovery Options";
			Summary = "Select the options for discovery of new pages.";

            // Taken after InitializeComponent has set the designed size of 483 by 262, so the
            // resize handler measures any change from that size.
            mOriginalHeight = Height;
			mOriginalWidth = Width;

            Bind(source);
        }

		/// <summary>
		/// Handles events when the page is resized
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
        private void ServiceSelectionPage_Resize(object sender, EventArgs e) {            
            int deltaHeight = Height - mOriginalHeight;
            // A page smaller than its designed size counts as zero change; for example, a height
            // of 250 gives -12, which becomes 0.
            deltaHeight = deltaHeight < 0 ? 0 : deltaHeight;

			int deltaWidth = Width - mOriginalWidth;
			deltaWidth = deltaWidth < 0 ? 0 : deltaWidth;
        }

		/// <summary>
		/// Binds the specified project to this control
		/// </summary>
		/// <param name="project">Project for the binding</param>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Bind(ISettings project, Source source)
		{
			// The project plays no part here; only the source drives the bindings.
			Bind(source);
		}

		/// <summary>
		/// Binds the specified source to this control
		/// </summary>
		/// <param name="source">Source from which to retrieve the bound values</param>
		public void Bind(Source source)
		{
            // The as cast yields null instead of throwing when the source is not a WebsiteSource.
            mSource = source as WebsiteSource;

			// The member names are resolved by reflection when the binding is created, so each
			// string must match a public property of the source exactly.
			BindField(mEnablePageCrawling, "Checked", mSource, "EnablePageCrawling");
			BindField(mCrawlDepth, "Value", mSource, "PageCrawlDepth");
            BindField(mCrawlBreadth, "Value", mSource, "PageCrawlBreadth");
			BindField(mLimitCrawlDepth, "Checked", mSource, "LimitCrawlDepth");
			BindField(mLimitCrawlBreadth, "Checked", mSource, "LimitCrawlBreadth");
            BindField(mDynamicParameter, "Text", mSource, "DynamicParameter");
		}

		/// <summary>
		/// Binding a field between a control and a source
		/// </summary>
		/// <param name="control">The control to bind</param>
		/// <param name="property">Property on the control</param>
		/// <param name="source">The object to bind to</param>
		/// <param name="member">The member of the source to bind</param>
		void BindField(Control control, string property, object source, string member)
		{
			// Clearing first lets Bind be called again, because adding a second binding for the
			// same control property throws.
			control.DataBindings.Clear();
			// Formatting is turned off, and OnPropertyChanged writes each edit into the source at
			// once instead of waiting for the control to lose focus or validate.
			control.DataBindings.Add(property, source, member, false, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Returns true if this page contains valid source settings
		/// </summary>
		/// <param name="suppressMessages">Suppresses message boxes.</param>
		public bool IsValid(bool suppressMessages)
		{
			// Every combination of settings is accepted, so this page never stops the wizard from
			// moving on.
			return true;
		}
		  
		/// <summary>
		/// Method to handle checked changed event on the enable page crawling checkbox
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mEnablePageCrawling_CheckedChanged(object sender, EventArgs e)
		{
			// The limit checkboxes can only be used while crawling is on.
			mLimitCrawlBreadth.Enabled = mEnablePageCrawling.Checked;
			mLimitCrawlDepth.Enabled = mEnablePageCrawling.Checked;
		
			// With crawling on, each number box follows its own limit checkbox; for example, depth
			// checked and breadth unchecked enables only the depth box and its label.
			if (mEnablePageCrawling.Checked)
			{
				mCrawlDepth.Enabled = mLimitCrawlDepth.Checked;
				mCrawlBreadth.Enabled = mLimitCrawlBreadth.Checked;
				mCrawlDepthUnitLabel.Enabled = mLimitCrawlDepth.Checked;
				mCrawlBreadthUnitLabel.Enabled = mLimitCrawlBreadth.Checked;
			}
			else
			{
				// With crawling off, all dependent inputs are disabled, whatever the limit
				// checkboxes hold.
				mCrawlDepth.Enabled = false;
				mCrawlBreadth.Enabled = false;
				mCrawlDepthUnitLabel.Enabled = false;
				mCrawlBreadthUnitLabel.Enabled = false;
			}
		}
		  
		/// <summary>
		/// Handles the change event on the checkbox for the user to limit page depth search
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mLimitCrawlDepth_CheckedChanged(object sender, EventArgs e)
		{
			// The unit label is enabled together with its number box, so the two grey out as a
			// pair.
			mCrawlDepth.Enabled = mLimitCrawlDepth.Checked;
			mCrawlDepthUnitLabel.Enabled = mLimitCrawlDepth.Checked;
		}

		/// <summary>
		/// Handles the change event on the checkbox for the user to limit page breadth search
		/// </summary>
		/// <param name="sender">Sender of the event</param>
		/// <param name="e">Event parameters</param>
		private void mLimitCrawlBreadth_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the depth handler for the breadth box and its unit label.
			mCrawlBreadth.Enabled = mLimitCrawlBreadth.Checked;
			mCrawlBreadthUnitLabel.Enabled = mLimitCrawlBreadth.Checked;
		}

		/// <summary>
		/// Holds the components of this control
		/// </summary>
		private IContainer components = null;

		private CheckBox mLimitCrawlBreadth;
		private NumericUpDown mCrawlBreadth;
		private CheckBox mLimitCrawlDepth;
		private NumericUpDown mCrawlDepth;
		private CheckBox mEnablePageCrawling;
		private PictureBox mIcon;
		private Label mHint;
		private Label mCrawlDepthUnitLabel;
		private Label mCrawlBreadthUnitLabel;
		private Label mDynamicParameterLabel;
		private TextBox mDynamicParameter;
		private Label label3;
		private PictureBox pictureBox1;
		private Label label4;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CrawlOptionsPage));
			this.mLimitCrawlBreadth = new CheckBox();
			this.mCrawlBreadth = new NumericUpDown();
			this.mLimitCrawlDepth = new CheckBox();
			this.mCrawlDepth = new NumericUpDown();
			this.mEnablePageCrawling = new CheckBox();
			this.mIcon = new PictureBox();
			this.mHint = new Label();
			this.mCrawlDepthUnitLabel = new Label();
			this.mCrawlBreadthUnitLabel = new Label();
			this.mDynamicParameterLabel = new Label();
			this.mDynamicParameter = new TextBox();
			this.label3 = new Label();
			this.pictureBox1 = new PictureBox();
			this.label4 = new Label();
			((ISupportInitialize)(this.mCrawlBreadth)).BeginInit();
			((ISupportInitialize)(this.mCrawlDepth)).BeginInit();
			((ISupportInitialize)(this.mIcon)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// mLimitCrawlBreadth
			// 
			this.mLimitCrawlBreadth.AutoSize = true;
			this.mLimitCrawlBreadth.Enabled = false;
			this.mLimitCrawlBreadth.Location = new Point(16, 74);
			this.mLimitCrawlBreadth.Name = "mLimitCrawlBreadth";
			this.mLimitCrawlBreadth.Size = new Size(126, 17);
			this.mLimitCrawlBreadth.TabIndex = 4;
			this.mLimitCrawlBreadth.Text = "Limit crawl breadth to";
			this.mLimitCrawlBreadth.UseVisualStyleBackColor = true;
			this.mLimitCrawlBreadth.CheckedChanged += new EventHandler(this.mLimitCrawlBreadth_CheckedChanged);
			// 
			// mCrawlBreadth
			// 
			this.mCrawlBreadth.Enabled = false;
			this.mCrawlBreadth.Location = new Point(142, 73);
			this.mCrawlBreadth.Name = "mCrawlBreadth";
			this.mCrawlBreadth.Size = new Size(46, 20);
			this.mCrawlBreadth.TabIndex = 3;
			// 
			// mLimitCrawlDepth
			// 
			this.mLimitCrawlDepth.AutoSize = true;
			this.mLimitCrawlDepth.Enabled = false;
			this.mLimitCrawlDepth.Location = new Point(16, 51);
			this.mLimitCrawlDepth.Name = "mLimitCrawlDepth";
			this.mLimitCrawlDepth.Size = new Size(117, 17);
			this.mLimitCrawlDepth.TabIndex = 2;
			this.mLimitCrawlDepth.Text = "Limit crawl depth to";
			this.mLimitCrawlDepth.UseVisualStyleBackColor = true;
			this.mLimitCrawlDepth.CheckedChanged += new EventHandler(this.mLimitCrawlDepth_CheckedChanged);
			// 
			// mCrawlDepth
			// 
			this.mCrawlDepth.Enabled = false;
			this.mCrawlDepth.Location = new Point(142, 50);
			this.mCrawlDepth.Name = "mCrawlDepth";
			this.mCrawlDepth.Size = new Size(46, 20);
			this.mCrawlDepth.TabIndex = 1;
			// 
			// mEnablePageCrawling
			// 
			this.mEnablePageCrawling.AutoSize = true;
			this.mEnablePageCrawling.Location = new Point(16, 28);
			this.mEnablePageCrawling.Name = "mEnablePageCrawling";
			this.mEnablePageCrawling.Size = new Size(128, 17);
			this.mEnablePageCrawling.TabIndex = 0;
			this.mEnablePageCrawling.Text = "Enable page crawling";
			this.mEnablePageCrawling.UseVisualStyleBackColor = true;
			this.mEnablePageCrawling.CheckedChanged += new EventHandler(this.mEnablePageCrawling_CheckedChanged);
			// 
			// mIcon
			// 
			this.mIcon.Image = Jaltetor.TechWriter.Common.Properties.Resources.Hint;
			this.mIcon.Location = new Point(16, 105);
			this.mIcon.Name = "mIcon";
			this.mIcon.Size = new Size(25, 29);
			this.mIcon.TabIndex = 22;
			this.mIcon.TabStop = false;
			// 
			// mHint
			// 
			this.mHint.Location = new Point(40, 105);
			this.mHint.Name = "mHint";
			this.mHint.Size = new Size(440, 29);
			this.mHint.TabIndex = 21;
			this.mHint.Text = "Enabling page crawling will cause TechWriter to scan pages recursively looking for links to other pages not explicitly listed using a technique similar to search engine spiders.";
			// 
			// mCrawlDepthUnitLabel
			// 
			this.mCrawlDepthUnitLabel.AutoSize = true;
			this.mCrawlDepthUnitLabel.Location = new Point(194, 52);
			this.mCrawlDepthUnitLabel.Name = "mCrawlDepthUnitLabel";
			this.mCrawlDepthUnitLabel.Size = new Size(113, 13);
			this.mCrawlDepthUnitLabel.TabIndex = 23;
			this.mCrawlDepthUnitLabel.Text = "levels of nested pages";
			// 
			// mCrawlBreadthUnitLabel
			// 
			this.mCrawlBreadthUnitLabel.AutoSize = true;
			this.mCrawlBreadthUnitLabel.Location = new Point(194, 75);
			this.mCrawlBreadthUnitLabel.Name = "mCrawlBreadthUnitLabel";
			this.mCrawlBreadthUnitLabel.Size = new Size(73, 13);
			this.mCrawlBreadthUnitLabel.TabIndex = 24;
			this.mCrawlBreadthUnitLabel.Text = "links per page";
			// 
			// mDynamicParameterLabel
			// 
			this.mDynamicParameterLabel.AutoSize = true;
			this.mDynamicParameterLabel.Location = new Point(10, 165);
			this.mDynamicParameterLabel.Name = "mDynamicParameterLabel";
			this.mDynamicParameterLabel.Size = new Size(132, 13);
			this.mDynamicParameterLabel.TabIndex = 26;
			this.mDynamicParameterLabel.Text = "Dynamic URL Parameters:";
			// 
			// mDynamicParameter
			// 
			this.mDynamicParameter.Location = new Point(13, 181);
			this.mDynamicParameter.Name = "mDynamicParameter";
			this.mDynamicParameter.Size = new Size(455, 20);
			this.mDynamicParameter.TabIndex = 25;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(11, 9);
			this.label3.Name = "label3";
			this.label3.Size = new Size(117, 13);
			this.label3.TabIndex = 27;
			this.label3.Text = "Page Crawling Options:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Jaltetor.TechWriter.Common.Properties.Resources.Hint;
			this.pictureBox1.Location = new Point(16, 215);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(25, 29);
			this.pictureBox1.TabIndex = 29;
			this.pictureBox1.TabStop = false;
			// 
			// label4
			// 
			this.label4.Location = new Point(40, 215);
			this.label4.Name = "label4";
			this.label4.Size = new Size(440, 47);
			this.label4.TabIndex = 28;
			this.label4.Text = resources.GetString("label4.Text");
			// 
			// CrawlOptionsPage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.mDynamicParameterLabel);
			this.Controls.Add(this.mDynamicParameter);
			this.Controls.Add(this.mCrawlBreadthUnitLabel);
			this.Controls.Add(this.mCrawlDepthUnitLabel);
			this.Controls.Add(this.mIcon);
			this.Controls.Add(this.mHint);
			this.Controls.Add(this.mLimitCrawlBreadth);
			this.Controls.Add(this.mCrawlBreadth);
			this.Controls.Add(this.mEnablePageCrawling);
			this.Controls.Add(this.mLimitCrawlDepth);
			this.Controls.Add(this.mCrawlDepth);
			this.Name = "CrawlOptionsPage";
			this.Size = new Size(483, 262);
			this.Resize += new EventHandler(this.ServiceSelectionPage_Resize);
			((ISupportInitialize)(this.mCrawlBreadth)).EndInit();
			((ISupportInitialize)(this.mCrawlDepth)).EndInit();
			((ISupportInitialize)(this.mIcon)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
