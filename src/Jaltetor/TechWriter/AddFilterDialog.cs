/*
 * Collects one item type, a wildcard name pattern and an include or exclude choice for a new
 * filter. The caller reads ItemType, Pattern and FilterType after the dialog returns OK. The item
 * type list is refilled from the given source's top-level item types. Every input change reruns
 * UpdateUI, which enables OK only when all three values are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public class AddFilterDialog : Form
    {
        public AddFilterDialog(Source source)
        {
            this.InitializeComponent();

            List<string> itemTypes = source.GetTopLevelItemTypes();
            // The designer's default entries "Tables", "Views" and "Procedures" are dropped, so
            // only the source's own types are offered.
            this.mItemType.Items.Clear();
            foreach (string itemType in itemTypes)
            {
                this.mItemType.Items.Add(itemType);
            }

            // No item is selected and no radio is checked yet, so OK starts disabled.
            UpdateUI();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Button mCancelButton;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Button mOkayButton;
        private Label mFilterTypeLabel;
        private Label mItemTypeLabel;
        private ComboBox mItemType;
        private Label mPatternLabel;
        private TextBox mPattern;
        private RadioButton mFilterTypeInclude;
        private RadioButton mFilterTypeExclude;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mCancelButton = new Button();
            this.mHeading = new Label();
            this.mSummary = new Label();
            this.mSeparator2 = new GroupBox();
            this.mHeadingPanel = new Panel();
            this.mOkayButton = new Button();
            this.mFilterTypeLabel = new Label();
            this.mItemTypeLabel = new Label();
            this.mItemType = new ComboBox();
            this.mPatternLabel = new Label();
            this.mPattern = new TextBox();
            this.mFilterTypeInclude = new RadioButton();
            this.mFilterTypeExclude = new RadioButton();
            this.mHeadingPanel.SuspendLayout();
            this.SuspendLayout();
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(284, 214);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 6;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new EventHandler(this.mCancelButton_Click);
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(101, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Add a New Filter";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(106, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Define a custom filter";
            this.mSeparator2.Location = new Point(0, 56);
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new Size(434, 2);
            this.mSeparator2.TabIndex = 9;
            this.mSeparator2.TabStop = false;
            this.mHeadingPanel.BackColor = SystemColors.ControlLightLight;
            this.mHeadingPanel.Controls.Add(this.mSeparator2);
            this.mHeadingPanel.Controls.Add(this.mSummary);
            this.mHeadingPanel.Controls.Add(this.mHeading);
            this.mHeadingPanel.Dock = DockStyle.Top;
            this.mHeadingPanel.Location = new Point(0, 0);
            this.mHeadingPanel.Name = "mHeadingPanel";
            this.mHeadingPanel.Size = new Size(373, 58);
            this.mHeadingPanel.TabIndex = 104;
            this.mOkayButton.Location = new Point(201, 214);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 5;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mOkayButton.Click += new EventHandler(this.mOkayButton_Click);
            this.mFilterTypeLabel.AutoSize = true;
            this.mFilterTypeLabel.Location = new Point(12, 173);
            this.mFilterTypeLabel.Name = "mFilterTypeLabel";
            this.mFilterTypeLabel.Size = new Size(56, 13);
            this.mFilterTypeLabel.TabIndex = 112;
            this.mFilterTypeLabel.Text = "Filter Type";
            this.mItemTypeLabel.AutoSize = true;
            this.mItemTypeLabel.Location = new Point(9, 70);
            this.mItemTypeLabel.Name = "mItemTypeLabel";
            this.mItemTypeLabel.Size = new Size(54, 13);
            this.mItemTypeLabel.TabIndex = 114;
            this.mItemTypeLabel.Text = "Item Type";
            this.mItemType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mItemType.FormattingEnabled = true;
            this.mItemType.Items.AddRange(new object[]
            {
                "Tables",
                "Views",
                "Procedures"
            });
            this.mItemType.Location = new Point(12, 86);
            this.mItemType.Name = "mItemType";
            this.mItemType.Size = new Size(177, 21);
            this.mItemType.TabIndex = 1;
            this.mItemType.SelectedIndexChanged += new EventHandler(this.mItemType_SelectedIndexChanged);
            this.mPatternLabel.AutoSize = true;
            this.mPatternLabel.Location = new Point(9, 121);
            this.mPatternLabel.Name = "mPatternLabel";
            this.mPatternLabel.Size = new Size(139, 13);
            this.mPatternLabel.TabIndex = 115;
            this.mPatternLabel.Text = "Pattern (use * as a wildcard)";
            this.mPattern.Location = new Point(12, 137);
            this.mPattern.Name = "mPattern";
            this.mPattern.Size = new Size(177, 20);
            this.mPattern.TabIndex = 2;
            this.mPattern.TextChanged += new EventHandler(this.mPattern_TextChanged);
            this.mFilterTypeInclude.AutoSize = true;
            this.mFilterTypeInclude.Location = new Point(15, 190);
            this.mFilterTypeInclude.Name = "mFilterTypeInclude";
            this.mFilterTypeInclude.Size = new Size(60, 17);
            this.mFilterTypeInclude.TabIndex = 3;
            this.mFilterTypeInclude.TabStop = true;
            this.mFilterTypeInclude.Text = "Include";
            this.mFilterTypeInclude.UseVisualStyleBackColor = true;
            this.mFilterTypeInclude.CheckedChanged += new EventHandler(this.mFilterTypeInclude_CheckedChanged);
            this.mFilterTypeExclude.AutoSize = true;
            this.mFilterTypeExclude.Location = new Point(15, 213);
            this.mFilterTypeExclude.Name = "mFilterTypeExclude";
            this.mFilterTypeExclude.Size = new Size(63, 17);
            this.mFilterTypeExclude.TabIndex = 4;
            this.mFilterTypeExclude.TabStop = true;
            this.mFilterTypeExclude.Text = "Exclude";
            this.mFilterTypeExclude.UseVisualStyleBackColor = true;
            this.mFilterTypeExclude.CheckedChanged += new EventHandler(this.mFilterTypeExclude_CheckedChanged);
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(373, 249);
            this.Controls.Add(this.mFilterTypeExclude);
            this.Controls.Add(this.mFilterTypeInclude);
            this.Controls.Add(this.mPattern);
            this.Controls.Add(this.mPatternLabel);
            this.Controls.Add(this.mItemTypeLabel);
            this.Controls.Add(this.mItemType);
            this.Controls.Add(this.mFilterTypeLabel);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mHeadingPanel);
            this.Controls.Add(this.mCancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFilterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add a New Filter";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string ItemType
        {
            get
            {
                return this.mItemType.SelectedItem as string;
            }
        }

        public FilterType FilterType
        {
            get
            {
                // Exclude is tested first. The two radios share a container, so only one can be
                // checked. None comes back only when neither is checked, which UpdateUI does not
                // allow with OK enabled.
                if (this.mFilterTypeExclude.Checked)
                {
                    return FilterType.Exclude;
                }
                else if (this.mFilterTypeInclude.Checked)
                {
                    return FilterType.Include;
                }
                return FilterType.None;
            }
        }

        public string Pattern
        {
            get
            {
                // The text is returned untrimmed, and a pattern of spaces passes UpdateUI because
                // only Length is tested.
                return this.mPattern.Text;
            }
        }

        private void mOkayButton_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult set in the designer, so this handler sets it
            // before closing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void mItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void UpdateUI()
        {
            // For example, with "Views" selected, pattern "tmp*" and Exclude checked, OK is
            // enabled. Emptying the pattern disables it again.
            if (this.mItemType.SelectedItem != null && this.mPattern.Text.Length > 0 && (this.mFilterTypeExclude.Checked || this.mFilterTypeInclude.Checked))
            {
                this.mOkayButton.Enabled = true;
            }
            else
            {
                this.mOkayButton.Enabled = false;
            }
        }

        private void mPattern_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Both radio handlers rerun the check because checking one radio and unchecking the other
        /// each raise CheckedChanged.
        /// </summary>
        private void mFilterTypeInclude_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void mFilterTypeExclude_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }
    }
}
