/*
 * Edits the settings of one HTML output: the file name, whether topics link to each other, how
 * many levels the table of contents shows, and an optional page template file. The constructor
 * shows the output's values; each edit writes straight into the output and raises TextChanged, so
 * the control that shows this group can mark the project changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter.Common
{
	/// <summary>
	/// Backs the settings of one HtmlOutput; mOutput is the same object the project holds, so edits
	/// take effect immediately, with no separate apply step.
	/// </summary>
	public class HtmlGroup : UserControl
	{
		private HtmlOutput mOutput;
		/// <summary>
		/// False while the constructor fills the controls, so those changes are not edits.
		/// </summary>
		private bool mInitialized;

		public HtmlGroup(HtmlOutput output)
		{
			InitializeComponent();

			mOutput = output;
			mFileName.Text = output.FileName;
			mIncludeLinks.Checked = output.IncludeLinks;
			// The box only accepts 1 to 9 (set in InitializeComponent), so the output's TocLevels
			// must lie in that range or setting Value throws.
			mTocLevels.Value = output.TocLevels;
			mTemplate.Text = output.Template;
			// Set last: each assignment above fires its handler, and without this guard opening
			// the group would rewrite the output and raise TextChanged as if the user had edited
			// it.
			mInitialized = true;
		}

		private void mFileName_TextChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.FileName = mFileName.Text;
				// Raises this control's own TextChanged as a change notice, though the group's
				// Text is unchanged.
				OnTextChanged(new EventArgs());
			}
		}

		private void mIncludeLinks_CheckedChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.IncludeLinks = mIncludeLinks.Checked;
				OnTextChanged(new EventArgs());
			}
		}

		private void mTocLevels_ValueChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				// Safe cast: the box's range of 1 to 9 keeps the decimal whole and small.
				mOutput.TocLevels = (int)mTocLevels.Value;
				OnTextChanged(new EventArgs());
			}
		}

		private void mTemplate_TextChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				// An empty box means the built-in template.
				mOutput.Template = mTemplate.Text.Length == 0 ? null : mTemplate.Text;
				OnTextChanged(new EventArgs());
			}
		}

		private void mTemplateButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "HTML templates (*.html;*.htm)|*.html;*.htm|All files (*.*)|*.*";
			dialog.FileName = mTemplate.Text;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Setting Text fires mTemplate_TextChanged, which stores the path in the output; a
				// cancelled dialog changes nothing.
				mTemplate.Text = dialog.FileName;
			}
		}

		#region Component Designer generated code

		private IContainer components = null;
		private GroupBox mGroup;
		private Label mFileNameLabel;
		private TextBox mFileName;
		private CheckBox mIncludeLinks;
		private Label mTocLevelsLabel;
		private NumericUpDown mTocLevels;
		private Label mTemplateLabel;
		private TextBox mTemplate;
		private Button mTemplateButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mGroup = new GroupBox();
			this.mFileNameLabel = new Label();
			this.mFileName = new TextBox();
			this.mIncludeLinks = new CheckBox();
			this.mTocLevelsLabel = new Label();
			this.mTocLevels = new NumericUpDown();
			this.mTemplateLabel = new Label();
			this.mTemplate = new TextBox();
			this.mTemplateButton = new Button();
			this.mGroup.SuspendLayout();
			((ISupportInitialize)(this.mTocLevels)).BeginInit();
			this.SuspendLayout();
			// 
			// mGroup
			// 
			this.mGroup.Controls.Add(this.mFileNameLabel);
			this.mGroup.Controls.Add(this.mFileName);
			this.mGroup.Controls.Add(this.mIncludeLinks);
			this.mGroup.Controls.Add(this.mTocLevelsLabel);
			this.mGroup.Controls.Add(this.mTocLevels);
			this.mGroup.Controls.Add(this.mTemplateLabel);
			this.mGroup.Controls.Add(this.mTemplate);
			this.mGroup.Controls.Add(this.mTemplateButton);
			this.mGroup.Dock = DockStyle.Fill;
			this.mGroup.Location = new Point(0, 0);
			this.mGroup.Name = "mGroup";
			this.mGroup.Size = new Size(360, 150);
			this.mGroup.TabIndex = 0;
			this.mGroup.TabStop = false;
			this.mGroup.Text = "HTML Options";
			// 
			// mFileNameLabel
			// 
			this.mFileNameLabel.AutoSize = true;
			this.mFileNameLabel.Location = new Point(10, 23);
			this.mFileNameLabel.Name = "mFileNameLabel";
			this.mFileNameLabel.Size = new Size(55, 13);
			this.mFileNameLabel.TabIndex = 0;
			this.mFileNameLabel.Text = "File name:";
			// 
			// mFileName
			// 
			this.mFileName.Location = new Point(100, 20);
			this.mFileName.Name = "mFileName";
			this.mFileName.Size = new Size(200, 20);
			this.mFileName.TabIndex = 1;
			this.mFileName.TextChanged += new EventHandler(this.mFileName_TextChanged);
			// 
			// mIncludeLinks
			// 
			this.mIncludeLinks.AutoSize = true;
			this.mIncludeLinks.Location = new Point(13, 49);
			this.mIncludeLinks.Name = "mIncludeLinks";
			this.mIncludeLinks.Size = new Size(145, 17);
			this.mIncludeLinks.TabIndex = 2;
			this.mIncludeLinks.Text = "Include links between topics";
			this.mIncludeLinks.UseVisualStyleBackColor = true;
			this.mIncludeLinks.CheckedChanged += new EventHandler(this.mIncludeLinks_CheckedChanged);
			// 
			// mTocLevelsLabel
			// 
			this.mTocLevelsLabel.AutoSize = true;
			this.mTocLevelsLabel.Location = new Point(10, 77);
			this.mTocLevelsLabel.Name = "mTocLevelsLabel";
			this.mTocLevelsLabel.Size = new Size(84, 13);
			this.mTocLevelsLabel.TabIndex = 3;
			this.mTocLevelsLabel.Text = "Contents levels:";
			// 
			// mTocLevels
			// 
			this.mTocLevels.Location = new Point(100, 75);
			this.mTocLevels.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
			this.mTocLevels.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.mTocLevels.Name = "mTocLevels";
			this.mTocLevels.Size = new Size(46, 20);
			this.mTocLevels.TabIndex = 4;
			this.mTocLevels.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.mTocLevels.ValueChanged += new EventHandler(this.mTocLevels_ValueChanged);
			// 
			// mTemplateLabel
			// 
			this.mTemplateLabel.AutoSize = true;
			this.mTemplateLabel.Location = new Point(10, 107);
			this.mTemplateLabel.Name = "mTemplateLabel";
			this.mTemplateLabel.Size = new Size(54, 13);
			this.mTemplateLabel.TabIndex = 5;
			this.mTemplateLabel.Text = "Template:";
			// 
			// mTemplate
			// 
			this.mTemplate.Location = new Point(100, 104);
			this.mTemplate.Name = "mTemplate";
			this.mTemplate.Size = new Size(200, 20);
			this.mTemplate.TabIndex = 6;
			this.mTemplate.TextChanged += new EventHandler(this.mTemplate_TextChanged);
			// 
			// mTemplateButton
			// 
			this.mTemplateButton.Location = new Point(306, 102);
			this.mTemplateButton.Name = "mTemplateButton";
			this.mTemplateButton.Size = new Size(30, 23);
			this.mTemplateButton.TabIndex = 7;
			this.mTemplateButton.Text = "...";
			this.mTemplateButton.UseVisualStyleBackColor = true;
			this.mTemplateButton.Click += new EventHandler(this.mTemplateButton_Click);
			// 
			// HtmlGroup
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mGroup);
			this.Name = "HtmlGroup";
			this.Size = new Size(360, 150);
			this.mGroup.ResumeLayout(false);
			this.mGroup.PerformLayout();
			((ISupportInitialize)(this.mTocLevels)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
