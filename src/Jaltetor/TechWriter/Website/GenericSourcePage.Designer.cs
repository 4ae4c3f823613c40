namespace Jaltetor.TechWriter.Website
{
	partial class GenericSourcePage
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mHomePageLabel = new System.Windows.Forms.Label();
			this.mHomePage = new System.Windows.Forms.TextBox();
			this.mOtherUrlsLabel = new System.Windows.Forms.Label();
			this.mOtherUrls = new System.Windows.Forms.DataGridView();
			this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mAddButton = new System.Windows.Forms.Button();
			this.mRemoveButton = new System.Windows.Forms.Button();
			this.mRootUrlLabel = new System.Windows.Forms.Label();
			this.mRootPath = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.mOtherUrls)).BeginInit();
			this.SuspendLayout();
			// 
			// mHomePageLabel
			// 
			this.mHomePageLabel.AutoSize = true;
			this.mHomePageLabel.Location = new System.Drawing.Point(9, 56);
			this.mHomePageLabel.Name = "mHomePageLabel";
			this.mHomePageLabel.Size = new System.Drawing.Size(91, 13);
			this.mHomePageLabel.TabIndex = 0;
			this.mHomePageLabel.Text = "Home Page URL:";
			// 
			// mHomePage
			// 
			this.mHomePage.Location = new System.Drawing.Point(12, 72);
			this.mHomePage.Name = "mHomePage";
			this.mHomePage.Size = new System.Drawing.Size(498, 20);
			this.mHomePage.TabIndex = 1;
			this.mHomePage.TextChanged += new System.EventHandler(this.mHomePage_TextChanged);
			this.mHomePage.Leave += new System.EventHandler(this.mHomePage_Leave);
			this.mHomePage.Enter += new System.EventHandler(this.mHomePage_Enter);
			// 
			// mOtherUrlsLabel
			// 
			this.mOtherUrlsLabel.AutoSize = true;
			this.mOtherUrlsLabel.Location = new System.Drawing.Point(9, 103);
			this.mOtherUrlsLabel.Name = "mOtherUrlsLabel";
			this.mOtherUrlsLabel.Size = new System.Drawing.Size(86, 13);
			this.mOtherUrlsLabel.TabIndex = 3;
			this.mOtherUrlsLabel.Text = "Additional URLs:";
			// 
			// mOtherUrls
			// 
			this.mOtherUrls.AllowUserToAddRows = false;
			this.mOtherUrls.AllowUserToDeleteRows = false;
			this.mOtherUrls.AllowUserToResizeColumns = false;
			this.mOtherUrls.AllowUserToResizeRows = false;
			this.mOtherUrls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mOtherUrls.ColumnHeadersVisible = false;
			this.mOtherUrls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Url});
			this.mOtherUrls.Location = new System.Drawing.Point(12, 119);
			this.mOtherUrls.Name = "mOtherUrls";
			this.mOtherUrls.RowHeadersVisible = false;
			this.mOtherUrls.Size = new System.Drawing.Size(409, 128);
			this.mOtherUrls.TabIndex = 2;
			// 
			// Url
			// 
			this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Url.DataPropertyName = "Text";
			this.Url.HeaderText = "URL";
			this.Url.Name = "Url";
			// 
			// mAddButton
			// 
			this.mAddButton.Location = new System.Drawing.Point(427, 119);
			this.mAddButton.Name = "mAddButton";
			this.mAddButton.Size = new System.Drawing.Size(83, 23);
			this.mAddButton.TabIndex = 5;
			this.mAddButton.Text = "Add";
			this.mAddButton.UseVisualStyleBackColor = true;
			this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
			// 
			// mRemoveButton
			// 
			this.mRemoveButton.Location = new System.Drawing.Point(427, 148);
			this.mRemoveButton.Name = "mRemoveButton";
			this.mRemoveButton.Size = new System.Drawing.Size(83, 23);
			this.mRemoveButton.TabIndex = 6;
			this.mRemoveButton.Text = "Remove";
			this.mRemoveButton.UseVisualStyleBackColor = true;
			this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
			// 
			// mRootUrlLabel
			// 
			this.mRootUrlLabel.AutoSize = true;
			this.mRootUrlLabel.Location = new System.Drawing.Point(9, 5);
			this.mRootUrlLabel.Name = "mRootUrlLabel";
			this.mRootUrlLabel.Size = new System.Drawing.Size(83, 13);
			this.mRootUrlLabel.TabIndex = 7;
			this.mRootUrlLabel.Text = "Root Path URL:";
			// 
			// mRootPath
			// 
			this.mRootPath.Location = new System.Drawing.Point(12, 21);
			this.mRootPath.Name = "mRootPath";
			this.mRootPath.Size = new System.Drawing.Size(498, 20);
			this.mRootPath.TabIndex = 0;
			// 
			// WebsiteSourcePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mRootUrlLabel);
			this.Controls.Add(this.mRootPath);
			this.Controls.Add(this.mRemoveButton);
			this.Controls.Add(this.mAddButton);
			this.Controls.Add(this.mOtherUrls);
			this.Controls.Add(this.mOtherUrlsLabel);
			this.Controls.Add(this.mHomePageLabel);
			this.Controls.Add(this.mHomePage);
			this.Name = "WebsiteSourcePage";
			this.Size = new System.Drawing.Size(521, 302);
			this.Load += new System.EventHandler(this.XsdSourcePage_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.WsdlSourcePage_Layout);
			this.Resize += new System.EventHandler(this.XsdSourcePage_Resize);
			((System.ComponentModel.ISupportInitialize)(this.mOtherUrls)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label mHomePageLabel;
		private System.Windows.Forms.TextBox mHomePage;
		private System.Windows.Forms.Label mOtherUrlsLabel;
		private System.Windows.Forms.DataGridView mOtherUrls;
		private System.Windows.Forms.Button mAddButton;
		private System.Windows.Forms.Button mRemoveButton;
		private System.Windows.Forms.Label mRootUrlLabel;
		private System.Windows.Forms.TextBox mRootPath;
		private System.Windows.Forms.DataGridViewTextBoxColumn Url;
	}
}
