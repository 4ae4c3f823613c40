namespace Jaltetor.TechWriter
{
    partial class SourceNamePage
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
            this.mFriendlyNameLabel = new System.Windows.Forms.Label();
            this.mFriendlyName = new System.Windows.Forms.TextBox();
            this.mHint = new System.Windows.Forms.Label();
            this.mIcon = new System.Windows.Forms.PictureBox();
            this.mFormatLabel = new System.Windows.Forms.Label();
            this.mIcon2 = new System.Windows.Forms.PictureBox();
            this.mHint2 = new System.Windows.Forms.Label();
            this.mCommentFormat = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.mIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIcon2)).BeginInit();
            this.SuspendLayout();
            // 
            // mFriendlyNameLabel
            // 
            this.mFriendlyNameLabel.AutoSize = true;
            this.mFriendlyNameLabel.Location = new System.Drawing.Point(3, 11);
            this.mFriendlyNameLabel.Name = "mFriendlyNameLabel";
            this.mFriendlyNameLabel.Size = new System.Drawing.Size(126, 13);
            this.mFriendlyNameLabel.TabIndex = 0;
            this.mFriendlyNameLabel.Text = "Friendly Database Name:";
            // 
            // mFriendlyName
            // 
            this.mFriendlyName.Location = new System.Drawing.Point(6, 27);
            this.mFriendlyName.MaxLength = 50;
            this.mFriendlyName.Name = "mFriendlyName";
            this.mFriendlyName.Size = new System.Drawing.Size(518, 20);
            this.mFriendlyName.TabIndex = 1;
            this.mFriendlyName.TextChanged += new System.EventHandler(this.mFriendlyName_TextChanged);
            // 
            // mHint
            // 
            this.mHint.Location = new System.Drawing.Point(33, 60);
            this.mHint.Name = "mHint";
            this.mHint.Size = new System.Drawing.Size(491, 29);
            this.mHint.TabIndex = 2;
            this.mHint.Text = "You may choose a name up to 50 characters in length that will be more familiar to your target audience.  TechWriter will use this name to refer to the database in the documentation that it generates.";
            // 
            // mIcon
            // 
            this.mIcon.Image = global::Jaltetor.TechWriter.Properties.Resources.Hint;
            this.mIcon.Location = new System.Drawing.Point(9, 60);
            this.mIcon.Name = "mIcon";
            this.mIcon.Size = new System.Drawing.Size(25, 29);
            this.mIcon.TabIndex = 3;
            this.mIcon.TabStop = false;
            // 
            // mFormatLabel
            // 
            this.mFormatLabel.AutoSize = true;
            this.mFormatLabel.Location = new System.Drawing.Point(0, 117);
            this.mFormatLabel.Name = "mFormatLabel";
            this.mFormatLabel.Size = new System.Drawing.Size(132, 13);
            this.mFormatLabel.TabIndex = 6;
            this.mFormatLabel.Text = "Database Comment Model";
            // 
            // mIcon2
            // 
            this.mIcon2.Image = global::Jaltetor.TechWriter.Properties.Resources.Hint;
            this.mIcon2.Location = new System.Drawing.Point(6, 167);
            this.mIcon2.Name = "mIcon2";
            this.mIcon2.Size = new System.Drawing.Size(25, 29);
            this.mIcon2.TabIndex = 12;
            this.mIcon2.TabStop = false;
            // 
            // mHint2
            // 
            this.mHint2.Location = new System.Drawing.Point(30, 167);
            this.mHint2.Name = "mHint2";
            this.mHint2.Size = new System.Drawing.Size(491, 29);
            this.mHint2.TabIndex = 11;
            this.mHint2.Text = "TechWriter supports different comment models that can include tags such as XML or HTML for formatting the comments in your database.  Select Plain Text if your comments do not contain any tags.";
            // 
            // mCommentFormat
            // 
            this.mCommentFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCommentFormat.FormattingEnabled = true;
            this.mCommentFormat.Location = new System.Drawing.Point(3, 133);
            this.mCommentFormat.Name = "mCommentFormat";
            this.mCommentFormat.Size = new System.Drawing.Size(216, 21);
            this.mCommentFormat.TabIndex = 13;
            // 
            // SourceNamePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCommentFormat);
            this.Controls.Add(this.mIcon2);
            this.Controls.Add(this.mHint2);
            this.Controls.Add(this.mFormatLabel);
            this.Controls.Add(this.mIcon);
            this.Controls.Add(this.mHint);
            this.Controls.Add(this.mFriendlyName);
            this.Controls.Add(this.mFriendlyNameLabel);
            this.Heading = "Choose Database Settings";
            this.Name = "SourceNamePage";
            this.Size = new System.Drawing.Size(532, 250);
            this.Summary = "Choose a friendly name to use to refer to the database in the documentation.";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SourceNamePage_Layout);
            this.Resize += new System.EventHandler(this.DatabaseNamePage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIcon2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label mFriendlyNameLabel;
        private System.Windows.Forms.TextBox mFriendlyName;
        private System.Windows.Forms.Label mHint;
        private System.Windows.Forms.PictureBox mIcon;
        private System.Windows.Forms.Label mFormatLabel;
        private System.Windows.Forms.PictureBox mIcon2;
        private System.Windows.Forms.Label mHint2;
        private System.Windows.Forms.ComboBox mCommentFormat;
    }
}
