/*
 * Lets the user pick the item a mismatched annotation really belongs to. The list holds the pairs
 * the grid item's GetDescribableItems offers, shown by their Name ("Intro (Chapter 1)" for a
 * parented item). OK, or a double click on an entry, closes the dialog with the selection in
 * CorrectItem, which the grid hands to AnnotationGridItem.RemapTo. OK is enabled only while an
 * entry is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    public class RemapAnnotationDialog : Form
    {
        /// <summary>
        /// The label shows item.Type in lower case and item.Item in quotes. The list holds the
        /// pairs in the order GetDescribableItems yields them.
        /// </summary>
        public RemapAnnotationDialog(AnnotationGridItem item)
        {
            this.InitializeComponent();

            this.mAnnotationLabel.Text = "Annotation for " + item.Type.ToLower() + " '" + item.Item + "':";
            // Makes the list show each pair's Name property rather than its ToString text.
            this.mItemList.DisplayMember = "Name";
            foreach (DescribablePair pair in item.GetDescribableItems())
            {
                this.mItemList.Items.Add(pair);
            }
            // Nothing is selected after filling, so OK starts disabled. If GetDescribableItems
            // yields no pairs, OK stays disabled and only Cancel can close the dialog.
            UpdateUI();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Label mAnnotationLabel;
        private ListBox mItemList;
        private Button mOkayButton;
        private Button mCancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mHeading = new Label();
            this.mSummary = new Label();
            this.mSeparator2 = new GroupBox();
            this.mHeadingPanel = new Panel();
            this.mAnnotationLabel = new Label();
            this.mItemList = new ListBox();
            this.mOkayButton = new Button();
            this.mCancelButton = new Button();
            this.mHeadingPanel.SuspendLayout();
            this.SuspendLayout();
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(130, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Reassign Annotation";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(280, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Select the item that this annotation should be moved to.";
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
            this.mHeadingPanel.Size = new Size(384, 58);
            this.mHeadingPanel.TabIndex = 104;
            this.mAnnotationLabel.AutoEllipsis = true;
            this.mAnnotationLabel.Location = new Point(9, 70);
            this.mAnnotationLabel.Name = "mAnnotationLabel";
            this.mAnnotationLabel.Size = new Size(363, 13);
            this.mAnnotationLabel.TabIndex = 105;
            this.mAnnotationLabel.Text = "Annotation:";
            this.mItemList.FormattingEnabled = true;
            this.mItemList.Location = new Point(12, 88);
            this.mItemList.Name = "mItemList";
            this.mItemList.Size = new Size(360, 199);
            this.mItemList.TabIndex = 1;
            this.mItemList.SelectedIndexChanged += new EventHandler(this.mItemList_SelectedIndexChanged);
            this.mItemList.DoubleClick += new EventHandler(this.mItemList_DoubleClick);
            this.mOkayButton.DialogResult = DialogResult.OK;
            this.mOkayButton.Location = new Point(212, 300);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 2;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(295, 300);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(384, 335);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mItemList);
            this.Controls.Add(this.mAnnotationLabel);
            this.Controls.Add(this.mHeadingPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemapAnnotationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reassign Annotation";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The pair selected in the list, or null when none is.
        /// </summary>
        public DescribablePair CorrectItem
        {
            get
            {
                // The cast gives null both when nothing is selected and when the selected entry is
                // not a DescribablePair.
                return this.mItemList.SelectedItem as DescribablePair;
            }
        }

        private void mItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void mItemList_DoubleClick(object sender, EventArgs e)
        {
            // The guard keeps a double click from closing with OK while CorrectItem would be null.
            if (this.CorrectItem != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void UpdateUI()
        {
            // OK's DialogResult is set to OK in the designer, so keeping it disabled is what stops
            // the dialog from returning OK without a selection.
            this.mOkayButton.Enabled = this.CorrectItem != null;
        }
    }
}
