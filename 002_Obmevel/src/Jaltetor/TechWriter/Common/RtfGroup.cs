/*
 * Edits the settings of one Word (RTF) output: the file name and whether the Word (RTF) document
 * has a table of contents, an index, links between topics and table cell borders. The constructor
 * shows the output's values; each edit writes straight into the output and raises TextChanged, so
 * the control that shows this group can mark the project changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter.Common
{
	public class RtfGroup : UserControl
	{
		private RtfOutput mOutput;
		/// <summary>
		/// False while the constructor fills the controls, so those changes are not edits.
		/// </summary>
		private bool mInitialized;

		public RtfGroup(RtfOutput output)
		{
			InitializeComponent();

			mOutput = output;
			mFileName.Text = output.FileName;
			mIncludeToc.Checked = output.IncludeToc;
			mIncludeIndex.Checked = output.IncludeIndex;
			mIncludeLinks.Checked = output.IncludeLinks;
			mIncludeTableCellBorders.Checked = output.IncludeTableCellBorders;
			mInitialized = true;
		}

		private void mFileName_TextChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.FileName = mFileName.Text;
				OnTextChanged(new EventArgs());
			}
		}

		private void mIncludeToc_CheckedChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.IncludeToc = mIncludeToc.Checked;
				OnTextChanged(new EventArgs());
			}
		}

		private void mIncludeIndex_CheckedChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.IncludeIndex = mIncludeIndex.Checked;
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

		private void mIncludeTableCellBorders_CheckedChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				mOutput.IncludeTableCellBorders = mIncludeTableCellBorders.Checked;
				OnTextChanged(new EventArgs());
			}
		}

		#region Component Designer generated code

		private IContainer components = null;
		private GroupBox mGroup;
		private Label mFileNameLabel;
		private TextBox mFileName;
		private CheckBox mIncludeToc;
		private CheckBox mIncludeIndex;
		private CheckBox mIncludeLinks;
		private CheckBox mIncludeTableCellBorders;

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
			this.mIncludeToc = new CheckBox();
			this.mIncludeIndex = new CheckBox();
			this.mIncludeLinks = new CheckBox();
			this.mIncludeTableCellBorders = new CheckBox();
			this.mGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// mGroup
			// 
			this.mGroup.Controls.Add(this.mFileNameLabel);
			this.mGroup.Controls.Add(this.mFileName);
			this.mGroup.Controls.Add(this.mIncludeToc);
			this.mGroup.Controls.Add(this.mIncludeIndex);
			this.mGroup.Controls.Add(this.mIncludeLinks);
			this.mGroup.Controls.Add(this.mIncludeTableCellBorders);
			this.mGroup.Dock = DockStyle.Fill;
			this.mGroup.Location = new Point(0, 0);
			this.mGroup.Name = "mGroup";
			this.mGroup.Size = new Size(360, 150);
			this.mGroup.TabIndex = 0;
			this.mGroup.TabStop = false;
			this.mGroup.Text = "Word (RTF) Options";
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
			// mIncludeToc
			// 
			this.mIncludeToc.AutoSize = true;
			this.mIncludeToc.Location = new Point(13, 49);
			this.mIncludeToc.Name = "mIncludeToc";
			this.mIncludeToc.Size = new Size(161, 17);
			this.mIncludeToc.TabIndex = 2;
			this.mIncludeToc.Text = "Include table of contents";
			this.mIncludeToc.UseVisualStyleBackColor = true;
			this.mIncludeToc.CheckedChanged += new EventHandler(this.mIncludeToc_CheckedChanged);
			// 
			// mIncludeIndex
			// 
			this.mIncludeIndex.AutoSize = true;
			this.mIncludeIndex.Location = new Point(13, 72);
			this.mIncludeIndex.Name = "mIncludeIndex";
			this.mIncludeIndex.Size = new Size(89, 17);
			this.mIncludeIndex.TabIndex = 3;
			this.mIncludeIndex.Text = "Include index";
			this.mIncludeIndex.UseVisualStyleBackColor = true;
			this.mIncludeIndex.CheckedChanged += new EventHandler(this.mIncludeIndex_CheckedChanged);
			// 
			// mIncludeLinks
			// 
			this.mIncludeLinks.AutoSize = true;
			this.mIncludeLinks.Location = new Point(13, 95);
			this.mIncludeLinks.Name = "mIncludeLinks";
			this.mIncludeLinks.Size = new Size(160, 17);
			this.mIncludeLinks.TabIndex = 4;
			this.mIncludeLinks.Text = "Include links between topics";
			this.mIncludeLinks.UseVisualStyleBackColor = true;
			this.mIncludeLinks.CheckedChanged += new EventHandler(this.mIncludeLinks_CheckedChanged);
			// 
			// mIncludeTableCellBorders
			// 
			this.mIncludeTableCellBorders.AutoSize = true;
			this.mIncludeTableCellBorders.Location = new Point(13, 118);
			this.mIncludeTableCellBorders.Name = "mIncludeTableCellBorders";
			this.mIncludeTableCellBorders.Size = new Size(152, 17);
			this.mIncludeTableCellBorders.TabIndex = 5;
			this.mIncludeTableCellBorders.Text = "Include table cell borders";
			this.mIncludeTableCellBorders.UseVisualStyleBackColor = true;
			this.mIncludeTableCellBorders.CheckedChanged += new EventHandler(this.mIncludeTableCellBorders_CheckedChanged);
			// 
			// RtfGroup
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mGroup);
			this.Name = "RtfGroup";
			this.Size = new Size(360, 150);
			this.mGroup.ResumeLayout(false);
			this.mGroup.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
