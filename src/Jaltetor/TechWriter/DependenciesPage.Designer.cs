namespace Jaltetor.TechWriter
{
    partial class DependenciesPage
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mSourceListLabel = new System.Windows.Forms.Label();
            this.mSourceList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // mSourceListLabel
            // 
            this.mSourceListLabel.AutoSize = true;
            this.mSourceListLabel.Location = new System.Drawing.Point(12, 15);
            this.mSourceListLabel.Name = "mSourceListLabel";
            this.mSourceListLabel.Size = new System.Drawing.Size(120, 13);
            this.mSourceListLabel.TabIndex = 0;
            this.mSourceListLabel.Text = "Dependencies to include:";
            // 
            // mSourceList
            // 
            this.mSourceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSourceList.CheckOnClick = true;
            this.mSourceList.DisplayMember = "Location";
            this.mSourceList.FormattingEnabled = true;
            this.mSourceList.Location = new System.Drawing.Point(11, 31);
            this.mSourceList.Name = "mSourceList";
            this.mSourceList.Size = new System.Drawing.Size(426, 184);
            this.mSourceList.TabIndex = 1;
            // 
            // DependenciesPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSourceList);
            this.Controls.Add(this.mSourceListLabel);
            this.Name = "DependenciesPage";
            this.Size = new System.Drawing.Size(446, 221);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mSourceListLabel;
        private System.Windows.Forms.CheckedListBox mSourceList;
    }
}
