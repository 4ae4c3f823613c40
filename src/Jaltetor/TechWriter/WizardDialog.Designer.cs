namespace Jaltetor.TechWriter
{
    partial class WizardDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mHeadingPanel = new System.Windows.Forms.Panel();
            this.mSeparator1 = new System.Windows.Forms.GroupBox();
            this.mSummary = new System.Windows.Forms.Label();
            this.mHeading = new System.Windows.Forms.Label();
            this.mButtonPanel = new System.Windows.Forms.Panel();
            this.mSeparator2 = new System.Windows.Forms.GroupBox();
            this.mBackButton = new System.Windows.Forms.Button();
            this.mNextButton = new System.Windows.Forms.Button();
            this.mFinishButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mPagePanel = new System.Windows.Forms.Panel();
            this.mHeadingPanel.SuspendLayout();
            this.mButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mHeadingPanel
            // 
            this.mHeadingPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mHeadingPanel.Controls.Add(this.mSeparator1);
            this.mHeadingPanel.Controls.Add(this.mSummary);
            this.mHeadingPanel.Controls.Add(this.mHeading);
            this.mHeadingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHeadingPanel.Location = new System.Drawing.Point(0, 0);
            this.mHeadingPanel.Name = "mHeadingPanel";
            this.mHeadingPanel.Size = new System.Drawing.Size(509, 58);
            this.mHeadingPanel.TabIndex = 0;
            // 
            // mSeparator1
            // 
            this.mSeparator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mSeparator1.Location = new System.Drawing.Point(0, 56);
            this.mSeparator1.Name = "mSeparator1";
            this.mSeparator1.Size = new System.Drawing.Size(509, 2);
            this.mSeparator1.TabIndex = 2;
            this.mSeparator1.TabStop = false;
            // 
            // mSummary
            // 
            this.mSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSummary.Location = new System.Drawing.Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new System.Drawing.Size(468, 28);
            this.mSummary.TabIndex = 1;
            // 
            // mHeading
            // 
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mHeading.Location = new System.Drawing.Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new System.Drawing.Size(0, 13);
            this.mHeading.TabIndex = 0;
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Controls.Add(this.mSeparator2);
            this.mButtonPanel.Controls.Add(this.mBackButton);
            this.mButtonPanel.Controls.Add(this.mNextButton);
            this.mButtonPanel.Controls.Add(this.mFinishButton);
            this.mButtonPanel.Controls.Add(this.mCancelButton);
            this.mButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 350);
            this.mButtonPanel.Name = "mButtonPanel";
            this.mButtonPanel.Size = new System.Drawing.Size(509, 46);
            this.mButtonPanel.TabIndex = 2;
            // 
            // mSeparator2
            // 
            this.mSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.mSeparator2.Location = new System.Drawing.Point(0, 0);
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new System.Drawing.Size(509, 2);
            this.mSeparator2.TabIndex = 4;
            this.mSeparator2.TabStop = false;
            // 
            // mBackButton
            // 
            this.mBackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBackButton.Location = new System.Drawing.Point(178, 12);
            this.mBackButton.Name = "mBackButton";
            this.mBackButton.Size = new System.Drawing.Size(77, 23);
            this.mBackButton.TabIndex = 0;
            this.mBackButton.Text = "< Back";
            this.mBackButton.UseVisualStyleBackColor = true;
            this.mBackButton.Click += new System.EventHandler(this.mBackButton_Click);
            // 
            // mNextButton
            // 
            this.mNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mNextButton.Location = new System.Drawing.Point(261, 12);
            this.mNextButton.Name = "mNextButton";
            this.mNextButton.Size = new System.Drawing.Size(77, 23);
            this.mNextButton.TabIndex = 1;
            this.mNextButton.Text = "Next >";
            this.mNextButton.UseVisualStyleBackColor = true;
            this.mNextButton.Click += new System.EventHandler(this.mNextButton_Click);
            // 
            // mFinishButton
            // 
            this.mFinishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mFinishButton.Enabled = false;
            this.mFinishButton.Location = new System.Drawing.Point(344, 12);
            this.mFinishButton.Name = "mFinishButton";
            this.mFinishButton.Size = new System.Drawing.Size(77, 23);
            this.mFinishButton.TabIndex = 2;
            this.mFinishButton.Text = "Finish";
            this.mFinishButton.UseVisualStyleBackColor = true;
            this.mFinishButton.Click += new System.EventHandler(this.mFinishButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.Location = new System.Drawing.Point(427, 12);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(77, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mPagePanel
            // 
            this.mPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPagePanel.Location = new System.Drawing.Point(0, 58);
            this.mPagePanel.Name = "mPagePanel";
            this.mPagePanel.Size = new System.Drawing.Size(509, 292);
            this.mPagePanel.TabIndex = 1;
            // 
            // WizardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 396);
            this.Controls.Add(this.mPagePanel);
            this.Controls.Add(this.mButtonPanel);
            this.Controls.Add(this.mHeadingPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WizardDialog";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.mButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mHeadingPanel;
        private System.Windows.Forms.GroupBox mSeparator1;
        private System.Windows.Forms.Label mSummary;
        private System.Windows.Forms.Label mHeading;
        private System.Windows.Forms.Panel mButtonPanel;
        private System.Windows.Forms.GroupBox mSeparator2;
        private System.Windows.Forms.Button mBackButton;
        private System.Windows.Forms.Button mNextButton;
        private System.Windows.Forms.Button mFinishButton;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.Panel mPagePanel;
    }
}
