namespace Jaltetor.TechWriter
{
    partial class AddSourcePage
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
            this.components = new System.ComponentModel.Container();
            this.mItemList = new System.Windows.Forms.ListView();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mItemListLabel = new System.Windows.Forms.Label();
            this.mDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mItemList
            // 
            this.mItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mItemList.HideSelection = false;
            this.mItemList.LargeImageList = this.mImageList;
            this.mItemList.Location = new System.Drawing.Point(11, 31);
            this.mItemList.MultiSelect = false;
            this.mItemList.Name = "mItemList";
            this.mItemList.Size = new System.Drawing.Size(426, 154);
            this.mItemList.SmallImageList = this.mImageList;
            this.mItemList.TabIndex = 1;
            this.mItemList.UseCompatibleStateImageBehavior = false;
            this.mItemList.SelectedIndexChanged += new System.EventHandler(this.mItemList_SelectedIndexChanged);
            // 
            // mImageList
            // 
            this.mImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.mImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mItemListLabel
            // 
            this.mItemListLabel.AutoSize = true;
            this.mItemListLabel.Location = new System.Drawing.Point(12, 15);
            this.mItemListLabel.Name = "mItemListLabel";
            this.mItemListLabel.Size = new System.Drawing.Size(75, 13);
            this.mItemListLabel.TabIndex = 0;
            this.mItemListLabel.Text = "Source Types";
            // 
            // mDescription
            // 
            this.mDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescription.Location = new System.Drawing.Point(11, 191);
            this.mDescription.Name = "mDescription";
            this.mDescription.ReadOnly = true;
            this.mDescription.Size = new System.Drawing.Size(426, 20);
            this.mDescription.TabIndex = 2;
            // 
            // AddSourcePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mDescription);
            this.Controls.Add(this.mItemListLabel);
            this.Controls.Add(this.mItemList);
            this.Name = "AddSourcePage";
            this.Size = new System.Drawing.Size(446, 221);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView mItemList;
        private System.Windows.Forms.ImageList mImageList;
        private System.Windows.Forms.Label mItemListLabel;
        private System.Windows.Forms.TextBox mDescription;
    }
}
