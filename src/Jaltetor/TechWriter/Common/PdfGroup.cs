/*
 * Edits the settings of one PDF output: the file name and whether the PDF document has a table of
 * contents, an index, bookmarks and table cell borders. XpsGroup and RtfGroup edit the same kinds of
 * settings of their outputs through it. The constructor shows the output's values; each edit writes
 * straight into the output and raises TextChanged, so the control that shows this group can mark the
 * project changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter.Common
{
	public class PdfGroup : UserControl
	{
		private Output mOutput;
		/// <summary>
		/// False while the constructor fills the controls, so those changes are not edits.
		/// </summary>
		private bool mInitialized;

		public PdfGroup(PdfOutput output)
			: this(output, "PDF Options", "IncludeBookmarks", "Include bookmarks")
		{
		}

		/// <summary>
		/// A group for an output with the same settings, whose third option is the property named
		/// <paramref name="option"/>, shown as <paramref name="optionText"/>.
		/// </summary>
		protected PdfGroup(Output output, string title, string option, string optionText)
		{
			InitializeComponent();

			mOutput = output;
			mGroup.Text = title;
			mIncludeBookmarks.Tag = option;
			mIncludeBookmarks.Text = optionText;
			mFileName.Text = output.FileName;
			foreach (CheckBox box in new CheckBox[] { mIncludeToc, mIncludeIndex, mIncludeBookmarks, mIncludeTableCellBorders })
			{
				box.Checked = (bool)output.GetType().GetProperty((string)box.Tag).GetValue(output, null);
				box.CheckedChanged += new EventHandler(this.mOption_CheckedChanged);
			}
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

		/// <summary>
		/// Writes a checkbox into the output's property that its Tag names.
		/// </summary>
		private void mOption_CheckedChanged(object sender, EventArgs e)
		{
			if (mInitialized)
			{
				CheckBox option = (CheckBox)sender;
				mOutput.GetType().GetProperty((string)option.Tag).SetValue(mOutput, option.Checked, null);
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
		private CheckBox mIncludeBookmarks;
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
			this.mIncludeBookmarks = new CheckBox();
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
			this.mGroup.Controls.Add(this.mIncludeBookmarks);
			this.mGroup.Controls.Add(this.mIncludeTableCellBorders);
			this.mGroup.Dock = DockStyle.Fill;
			this.mGroup.Location = new Point(0, 0);
			this.mGroup.Name = "mGroup";
			this.mGroup.Size = new Size(360, 150);
			this.mGroup.TabIndex = 0;
			this.mGroup.TabStop = false;
			this.mGroup.Text = "PDF Options";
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
			this.mIncludeToc.Tag = "IncludeToc";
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
			this.mIncludeIndex.Tag = "IncludeIndex";
			// 
			// mIncludeBookmarks
			// 
			this.mIncludeBookmarks.AutoSize = true;
			this.mIncludeBookmarks.Location = new Point(13, 95);
			this.mIncludeBookmarks.Name = "mIncludeBookmarks";
			this.mIncludeBookmarks.Size = new Size(110, 17);
			this.mIncludeBookmarks.TabIndex = 4;
			this.mIncludeBookmarks.Text = "Include bookmarks";
			this.mIncludeBookmarks.UseVisualStyleBackColor = true;
			this.mIncludeBookmarks.Tag = "IncludeBookmarks";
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
			this.mIncludeTableCellBorders.Tag = "IncludeTableCellBorders";
			// 
			// PdfGroup
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mGroup);
			this.Name = "PdfGroup";
			this.Size = new Size(360, 150);
			this.mGroup.ResumeLayout(false);
			this.mGroup.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
