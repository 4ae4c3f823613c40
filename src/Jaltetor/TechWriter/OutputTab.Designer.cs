namespace Jaltetor.TechWriter
{
    partial class OutputTab
    {
        private System.ComponentModel.IContainer components = null;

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
            this.mOutputsBox = new System.Windows.Forms.GroupBox();
            this.mProjectBox = new System.Windows.Forms.GroupBox();
            this.mOutputLabel = new System.Windows.Forms.Label();
            this.mOutputList = new System.Windows.Forms.ListBox();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mPropertyPanel = new System.Windows.Forms.Panel();
            this.mOutputPathLabel = new System.Windows.Forms.Label();
            this.mOutputPath = new System.Windows.Forms.TextBox();
            this.mOutputPathButton = new System.Windows.Forms.Button();
            this.mFooterLabel = new System.Windows.Forms.Label();
            this.mFooter = new System.Windows.Forms.TextBox();
            this.mAuthorLabel = new System.Windows.Forms.Label();
            this.mAuthor = new System.Windows.Forms.TextBox();
            this.mLanguageLabel = new System.Windows.Forms.Label();
            this.mLanguage = new System.Windows.Forms.TextBox();
            this.mLanguageButton = new System.Windows.Forms.Button();
            this.mEditLanguageButton = new System.Windows.Forms.Button();
            this.mOmitDocumentSummary = new System.Windows.Forms.CheckBox();
            this.mMarkMissingDescriptions = new System.Windows.Forms.CheckBox();
            this.mOutputsBox.SuspendLayout();
            this.mProjectBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOutputsBox
            // 
            this.mOutputsBox.Controls.Add(this.mOutputLabel);
            this.mOutputsBox.Controls.Add(this.mOutputList);
            this.mOutputsBox.Controls.Add(this.mAddButton);
            this.mOutputsBox.Controls.Add(this.mRemoveButton);
            this.mOutputsBox.Controls.Add(this.mPropertyPanel);
            this.mOutputsBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mOutputsBox.Location = new System.Drawing.Point(0, 0);
            this.mOutputsBox.Name = "mOutputsBox";
            this.mOutputsBox.Size = new System.Drawing.Size(640, 210);
            this.mOutputsBox.TabIndex = 0;
            this.mOutputsBox.TabStop = false;
            this.mOutputsBox.Text = "Outputs";
            // 
            // mProjectBox
            // 
            this.mProjectBox.Controls.Add(this.mOutputPathLabel);
            this.mProjectBox.Controls.Add(this.mOutputPath);
            this.mProjectBox.Controls.Add(this.mOutputPathButton);
            this.mProjectBox.Controls.Add(this.mFooterLabel);
            this.mProjectBox.Controls.Add(this.mFooter);
            this.mProjectBox.Controls.Add(this.mAuthorLabel);
            this.mProjectBox.Controls.Add(this.mAuthor);
            this.mProjectBox.Controls.Add(this.mLanguageLabel);
            this.mProjectBox.Controls.Add(this.mLanguage);
            this.mProjectBox.Controls.Add(this.mLanguageButton);
            this.mProjectBox.Controls.Add(this.mEditLanguageButton);
            this.mProjectBox.Controls.Add(this.mOmitDocumentSummary);
            this.mProjectBox.Controls.Add(this.mMarkMissingDescriptions);
            this.mProjectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mProjectBox.Location = new System.Drawing.Point(0, 210);
            this.mProjectBox.Name = "mProjectBox";
            this.mProjectBox.Size = new System.Drawing.Size(640, 190);
            this.mProjectBox.TabIndex = 1;
            this.mProjectBox.TabStop = false;
            this.mProjectBox.Text = "Project Settings";
            // 
            // mOutputLabel
            // 
            this.mOutputLabel.AutoSize = true;
            this.mOutputLabel.Location = new System.Drawing.Point(11, 20);
            this.mOutputLabel.Name = "mOutputLabel";
            this.mOutputLabel.Size = new System.Drawing.Size(88, 13);
            this.mOutputLabel.TabIndex = 0;
            this.mOutputLabel.Text = "Outputs to build:";
            // 
            // mOutputList
            // 
            this.mOutputList.FormattingEnabled = true;
            this.mOutputList.Location = new System.Drawing.Point(11, 38);
            this.mOutputList.Name = "mOutputList";
            this.mOutputList.Size = new System.Drawing.Size(200, 134);
            this.mOutputList.TabIndex = 1;
            this.mOutputList.SelectedIndexChanged += new System.EventHandler(this.mOutputList_SelectedIndexChanged);
            // 
            // mAddButton
            // 
            this.mAddButton.Location = new System.Drawing.Point(11, 178);
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Size = new System.Drawing.Size(89, 22);
            this.mAddButton.TabIndex = 2;
            this.mAddButton.Text = "&Add...";
            this.mAddButton.UseVisualStyleBackColor = true;
            this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Location = new System.Drawing.Point(106, 178);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new System.Drawing.Size(95, 22);
            this.mRemoveButton.TabIndex = 3;
            this.mRemoveButton.Text = "Remove";
            this.mRemoveButton.UseVisualStyleBackColor = true;
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // mPropertyPanel
            // 
            this.mPropertyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mPropertyPanel.Location = new System.Drawing.Point(225, 20);
            this.mPropertyPanel.Name = "mPropertyPanel";
            this.mPropertyPanel.Size = new System.Drawing.Size(405, 180);
            this.mPropertyPanel.TabIndex = 4;
            // 
            // mOutputPathLabel
            // 
            this.mOutputPathLabel.AutoSize = true;
            this.mOutputPathLabel.Location = new System.Drawing.Point(11, 25);
            this.mOutputPathLabel.Name = "mOutputPathLabel";
            this.mOutputPathLabel.Size = new System.Drawing.Size(75, 13);
            this.mOutputPathLabel.TabIndex = 0;
            this.mOutputPathLabel.Text = "Output folder:";
            // 
            // mOutputPath
            // 
            this.mOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mOutputPath.Location = new System.Drawing.Point(110, 22);
            this.mOutputPath.Name = "mOutputPath";
            this.mOutputPath.Size = new System.Drawing.Size(480, 20);
            this.mOutputPath.TabIndex = 1;
            this.mOutputPath.TextChanged += new System.EventHandler(this.mOutputPath_TextChanged);
            // 
            // mOutputPathButton
            // 
            this.mOutputPathButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.mOutputPathButton.Location = new System.Drawing.Point(596, 20);
            this.mOutputPathButton.Name = "mOutputPathButton";
            this.mOutputPathButton.Size = new System.Drawing.Size(30, 23);
            this.mOutputPathButton.TabIndex = 2;
            this.mOutputPathButton.Text = "...";
            this.mOutputPathButton.UseVisualStyleBackColor = true;
            this.mOutputPathButton.Click += new System.EventHandler(this.mOutputPathButton_Click);
            // 
            // mFooterLabel
            // 
            this.mFooterLabel.AutoSize = true;
            this.mFooterLabel.Location = new System.Drawing.Point(11, 51);
            this.mFooterLabel.Name = "mFooterLabel";
            this.mFooterLabel.Size = new System.Drawing.Size(75, 13);
            this.mFooterLabel.TabIndex = 3;
            this.mFooterLabel.Text = "Footer:";
            // 
            // mFooter
            // 
            this.mFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mFooter.Location = new System.Drawing.Point(110, 48);
            this.mFooter.Name = "mFooter";
            this.mFooter.Size = new System.Drawing.Size(516, 20);
            this.mFooter.TabIndex = 4;
            this.mFooter.TextChanged += new System.EventHandler(this.mFooter_TextChanged);
            // 
            // mAuthorLabel
            // 
            this.mAuthorLabel.AutoSize = true;
            this.mAuthorLabel.Location = new System.Drawing.Point(11, 77);
            this.mAuthorLabel.Name = "mAuthorLabel";
            this.mAuthorLabel.Size = new System.Drawing.Size(75, 13);
            this.mAuthorLabel.TabIndex = 5;
            this.mAuthorLabel.Text = "Author:";
            // 
            // mAuthor
            // 
            this.mAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mAuthor.Location = new System.Drawing.Point(110, 74);
            this.mAuthor.Name = "mAuthor";
            this.mAuthor.Size = new System.Drawing.Size(516, 20);
            this.mAuthor.TabIndex = 6;
            this.mAuthor.TextChanged += new System.EventHandler(this.mAuthor_TextChanged);
            // 
            // mLanguageLabel
            // 
            this.mLanguageLabel.AutoSize = true;
            this.mLanguageLabel.Location = new System.Drawing.Point(11, 103);
            this.mLanguageLabel.Name = "mLanguageLabel";
            this.mLanguageLabel.Size = new System.Drawing.Size(75, 13);
            this.mLanguageLabel.TabIndex = 7;
            this.mLanguageLabel.Text = "Language file:";
            // 
            // mLanguage
            // 
            this.mLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.mLanguage.Location = new System.Drawing.Point(110, 100);
            this.mLanguage.Name = "mLanguage";
            this.mLanguage.Size = new System.Drawing.Size(400, 20);
            this.mLanguage.TabIndex = 8;
            this.mLanguage.TextChanged += new System.EventHandler(this.mLanguage_TextChanged);
            // 
            // mLanguageButton
            // 
            this.mLanguageButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.mLanguageButton.Location = new System.Drawing.Point(516, 98);
            this.mLanguageButton.Name = "mLanguageButton";
            this.mLanguageButton.Size = new System.Drawing.Size(30, 23);
            this.mLanguageButton.TabIndex = 9;
            this.mLanguageButton.Text = "...";
            this.mLanguageButton.UseVisualStyleBackColor = true;
            this.mLanguageButton.Click += new System.EventHandler(this.mLanguageButton_Click);
            // 
            // mEditLanguageButton
            // 
            this.mEditLanguageButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.mEditLanguageButton.Location = new System.Drawing.Point(552, 98);
            this.mEditLanguageButton.Name = "mEditLanguageButton";
            this.mEditLanguageButton.Size = new System.Drawing.Size(74, 23);
            this.mEditLanguageButton.TabIndex = 10;
            this.mEditLanguageButton.Text = "&Edit...";
            this.mEditLanguageButton.UseVisualStyleBackColor = true;
            this.mEditLanguageButton.Click += new System.EventHandler(this.mEditLanguageButton_Click);
            // 
            // mOmitDocumentSummary
            // 
            this.mOmitDocumentSummary.AutoSize = true;
            this.mOmitDocumentSummary.Location = new System.Drawing.Point(14, 130);
            this.mOmitDocumentSummary.Name = "mOmitDocumentSummary";
            this.mOmitDocumentSummary.Size = new System.Drawing.Size(158, 17);
            this.mOmitDocumentSummary.TabIndex = 11;
            this.mOmitDocumentSummary.Text = "Omit the document summary";
            this.mOmitDocumentSummary.UseVisualStyleBackColor = true;
            this.mOmitDocumentSummary.CheckedChanged += new System.EventHandler(this.mOmitDocumentSummary_CheckedChanged);
            // 
            // mMarkMissingDescriptions
            // 
            this.mMarkMissingDescriptions.AutoSize = true;
            this.mMarkMissingDescriptions.Location = new System.Drawing.Point(14, 153);
            this.mMarkMissingDescriptions.Name = "mMarkMissingDescriptions";
            this.mMarkMissingDescriptions.Size = new System.Drawing.Size(196, 17);
            this.mMarkMissingDescriptions.TabIndex = 12;
            this.mMarkMissingDescriptions.Text = "Mark items that have no description";
            this.mMarkMissingDescriptions.UseVisualStyleBackColor = true;
            this.mMarkMissingDescriptions.CheckedChanged += new System.EventHandler(this.mMarkMissingDescriptions_CheckedChanged);
            // 
            // OutputTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mProjectBox);
            this.Controls.Add(this.mOutputsBox);
            this.Name = "OutputTab";
            this.Size = new System.Drawing.Size(640, 400);
            this.mOutputsBox.ResumeLayout(false);
            this.mOutputsBox.PerformLayout();
            this.mProjectBox.ResumeLayout(false);
            this.mProjectBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox mOutputsBox;
        private System.Windows.Forms.GroupBox mProjectBox;
        private System.Windows.Forms.Label mOutputLabel;
        private System.Windows.Forms.ListBox mOutputList;
        private System.Windows.Forms.Button mAddButton;
        private System.Windows.Forms.Button mRemoveButton;
        private System.Windows.Forms.Panel mPropertyPanel;
        private System.Windows.Forms.Label mOutputPathLabel;
        private System.Windows.Forms.TextBox mOutputPath;
        private System.Windows.Forms.Button mOutputPathButton;
        private System.Windows.Forms.Label mFooterLabel;
        private System.Windows.Forms.TextBox mFooter;
        private System.Windows.Forms.Label mAuthorLabel;
        private System.Windows.Forms.TextBox mAuthor;
        private System.Windows.Forms.Label mLanguageLabel;
        private System.Windows.Forms.TextBox mLanguage;
        private System.Windows.Forms.Button mLanguageButton;
        private System.Windows.Forms.Button mEditLanguageButton;
        private System.Windows.Forms.CheckBox mOmitDocumentSummary;
        private System.Windows.Forms.CheckBox mMarkMissingDescriptions;
    }
}
