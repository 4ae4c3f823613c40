namespace Jaltetor.TechWriter
{
    partial class AddOutputPage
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
		    this.mName = new System.Windows.Forms.TextBox();
		    this.mNameLabel = new System.Windows.Forms.Label();
		    this.ItemListLabel = new System.Windows.Forms.Label();
		    this.mDescription = new System.Windows.Forms.TextBox();
		    this.mBottomPanel = new System.Windows.Forms.Panel();
		    this.mBottomPanel.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // mItemList
		    // 
		    this.mItemList.LargeImageList = this.mImageList;
		    this.mItemList.Location = new System.Drawing.Point(11, 31);
		    this.mItemList.MultiSelect = false;
		    this.mItemList.Name = "mItemList";
		    this.mItemList.Size = new System.Drawing.Size(426, 127);
		    this.mItemList.SmallImageList = this.mImageList;
		    this.mItemList.TabIndex = 3;
		    this.mItemList.UseCompatibleStateImageBehavior = false;
		    this.mItemList.SelectedIndexChanged += new System.EventHandler(this.mItemList_SelectedIndexChanged);
		    // 
		    // mImageList
		    // 
		    this.mImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		    this.mImageList.ImageSize = new System.Drawing.Size(32, 32);
		    this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
		    // 
		    // mName
		    // 
		    this.mName.Location = new System.Drawing.Point(80, 33);
		    this.mName.Name = "mName";
		    this.mName.Size = new System.Drawing.Size(357, 20);
		    this.mName.TabIndex = 4;
		    this.mName.TextChanged += new System.EventHandler(this.mName_TextChanged);
		    // 
		    // mNameLabel
		    // 
		    this.mNameLabel.AutoSize = true;
		    this.mNameLabel.Location = new System.Drawing.Point(12, 36);
		    this.mNameLabel.Name = "mNameLabel";
		    this.mNameLabel.Size = new System.Drawing.Size(35, 13);
		    this.mNameLabel.TabIndex = 5;
		    this.mNameLabel.Text = "Name";
		    // 
		    // ItemListLabel
		    // 
		    this.ItemListLabel.AutoSize = true;
		    this.ItemListLabel.Location = new System.Drawing.Point(12, 15);
		    this.ItemListLabel.Name = "ItemListLabel";
		    this.ItemListLabel.Size = new System.Drawing.Size(79, 13);
		    this.ItemListLabel.TabIndex = 6;
		    this.ItemListLabel.Text = "Output Formats";
		    // 
		    // mDescription
		    // 
		    this.mDescription.Location = new System.Drawing.Point(11, 4);
		    this.mDescription.Name = "mDescription";
		    this.mDescription.ReadOnly = true;
		    this.mDescription.Size = new System.Drawing.Size(426, 20);
		    this.mDescription.TabIndex = 8;
		    // 
		    // mBottomPanel
		    // 
		    this.mBottomPanel.Controls.Add(this.mDescription);
		    this.mBottomPanel.Controls.Add(this.mName);
		    this.mBottomPanel.Controls.Add(this.mNameLabel);
		    this.mBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.mBottomPanel.Location = new System.Drawing.Point(0, 157);
		    this.mBottomPanel.Name = "mBottomPanel";
		    this.mBottomPanel.Size = new System.Drawing.Size(446, 64);
		    this.mBottomPanel.TabIndex = 9;
		    // 
		    // AddOutputPage
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.mBottomPanel);
		    this.Controls.Add(this.ItemListLabel);
		    this.Controls.Add(this.mItemList);
		    this.Heading = "Add an Output ";
		    this.Name = "AddOutputPage";
		    this.Size = new System.Drawing.Size(446, 221);
		    this.Summary = "Select the type of output you wish to add from the list.";
		    this.Resize += new System.EventHandler(this.AddOutputPage_Resize);
		    this.mBottomPanel.ResumeLayout(false);
		    this.mBottomPanel.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		
		}

        #endregion
        private System.Windows.Forms.ListView mItemList;
        private System.Windows.Forms.TextBox mName;
		private System.Windows.Forms.Label mNameLabel;
		private System.Windows.Forms.Label ItemListLabel;
        private System.Windows.Forms.TextBox mDescription;
        private System.Windows.Forms.ImageList mImageList;
        private System.Windows.Forms.Panel mBottomPanel;
    }
}
