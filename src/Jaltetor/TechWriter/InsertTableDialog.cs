/*
 * Asks for the number of rows and columns of a new table. The caller reads Rows and Columns after
 * the dialog returns OK and inserts the table into the annotation editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// Shown modally: OK and Cancel close it through their DialogResult values, and Enter and
    /// Escape press them through AcceptButton and CancelButton, so no click handlers are needed.
    /// </summary>
    public class InsertTableDialog : Form
    {
        public InsertTableDialog()
        {
            this.InitializeComponent();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Label mRowsLabel;
        private NumericUpDown mRows;
        private Label mColumnsLabel;
        private NumericUpDown mColumns;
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
            this.mRowsLabel = new Label();
            this.mRows = new NumericUpDown();
            this.mColumnsLabel = new Label();
            this.mColumns = new NumericUpDown();
            this.mOkayButton = new Button();
            this.mCancelButton = new Button();
            this.mHeadingPanel.SuspendLayout();
            ((ISupportInitialize) this.mRows).BeginInit();
            ((ISupportInitialize) this.mColumns).BeginInit();
            this.SuspendLayout();
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(77, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Insert Table";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(196, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Choose the size of the table to insert.";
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
            this.mHeadingPanel.Size = new Size(264, 58);
            this.mHeadingPanel.TabIndex = 104;
            this.mRowsLabel.AutoSize = true;
            this.mRowsLabel.Location = new Point(12, 76);
            this.mRowsLabel.Name = "mRowsLabel";
            this.mRowsLabel.Size = new Size(37, 13);
            this.mRowsLabel.TabIndex = 105;
            this.mRowsLabel.Text = "Rows:";
            this.mRows.Location = new Point(110, 74);
            this.mRows.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.mRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mRows.Name = "mRows";
            this.mRows.Size = new Size(60, 20);
            this.mRows.TabIndex = 1;
            this.mRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.mColumnsLabel.AutoSize = true;
            this.mColumnsLabel.Location = new Point(12, 106);
            this.mColumnsLabel.Name = "mColumnsLabel";
            this.mColumnsLabel.Size = new Size(50, 13);
            this.mColumnsLabel.TabIndex = 106;
            this.mColumnsLabel.Text = "Columns:";
            this.mColumns.Location = new Point(110, 104);
            this.mColumns.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.mColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mColumns.Name = "mColumns";
            this.mColumns.Size = new Size(60, 20);
            this.mColumns.TabIndex = 2;
            this.mColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.mOkayButton.DialogResult = DialogResult.OK;
            this.mOkayButton.Location = new Point(92, 144);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 3;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(175, 144);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 4;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(264, 179);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mColumns);
            this.Controls.Add(this.mColumnsLabel);
            this.Controls.Add(this.mRows);
            this.Controls.Add(this.mRowsLabel);
            this.Controls.Add(this.mHeadingPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertTableDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Insert Table";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            ((ISupportInitialize) this.mRows).EndInit();
            ((ISupportInitialize) this.mColumns).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public int Rows
        {
            get
            {
                // The spin box keeps its value between 1 and 100 and starts at 2, so the cast from
                // decimal gives a row count in that range.
                return (int) this.mRows.Value;
            }
        }

        public int Columns
        {
            get
            {
                // Works like Rows, but the columns box allows only 1 to 20.
                return (int) this.mColumns.Value;
            }
        }
    }
}
