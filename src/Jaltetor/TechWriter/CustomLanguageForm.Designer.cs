namespace Jaltetor.TechWriter
{
    partial class CustomLanguageForm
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
            this.mTextGrid = new System.Windows.Forms.DataGridView();
            this.mID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mOverride = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mMainPanel = new System.Windows.Forms.Panel();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mSaveButton = new System.Windows.Forms.Button();
            this.mSaveAsButton = new System.Windows.Forms.Button();
            this.mHintIcon = new System.Windows.Forms.PictureBox();
            this.mHint = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mSummary = new System.Windows.Forms.Label();
            this.mHeading = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mTextGrid)).BeginInit();
            this.mMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mHintIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTextGrid
            // 
            this.mTextGrid.AllowUserToAddRows = false;
            this.mTextGrid.AllowUserToDeleteRows = false;
            this.mTextGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mTextGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mTextGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mID,
            this.mOverride,
            this.mText});
            this.mTextGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTextGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.mTextGrid.Location = new System.Drawing.Point(0, 44);
            this.mTextGrid.Name = "mTextGrid";
            this.mTextGrid.RowHeadersVisible = false;
            this.mTextGrid.Size = new System.Drawing.Size(570, 397);
            this.mTextGrid.TabIndex = 0;
            this.mTextGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mTextGrid_CellContentClick);
            // 
            // mID
            // 
            this.mID.HeaderText = "ID";
            this.mID.Name = "mID";
            this.mID.ReadOnly = true;
            this.mID.Width = 130;
            // 
            // mOverride
            // 
            this.mOverride.HeaderText = "Override";
            this.mOverride.Name = "mOverride";
            this.mOverride.Width = 60;
            // 
            // mText
            // 
            this.mText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mText.HeaderText = "Text";
            this.mText.Name = "mText";
            // 
            // mMainPanel
            // 
            this.mMainPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mMainPanel.Controls.Add(this.mTextGrid);
            this.mMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mMainPanel.Location = new System.Drawing.Point(0, 0);
            this.mMainPanel.Name = "mMainPanel";
            this.mMainPanel.Padding = new System.Windows.Forms.Padding(0, 44, 0, 44);
            this.mMainPanel.Size = new System.Drawing.Size(570, 485);
            this.mMainPanel.TabIndex = 1;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(482, 10);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 1;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mSaveButton
            // 
            this.mSaveButton.Location = new System.Drawing.Point(401, 10);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mSaveButton.TabIndex = 2;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.UseVisualStyleBackColor = true;
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            // 
            // mSaveAsButton
            // 
            this.mSaveAsButton.Location = new System.Drawing.Point(320, 10);
            this.mSaveAsButton.Name = "mSaveAsButton";
            this.mSaveAsButton.Size = new System.Drawing.Size(75, 23);
            this.mSaveAsButton.TabIndex = 3;
            this.mSaveAsButton.Text = "Save As...";
            this.mSaveAsButton.UseVisualStyleBackColor = true;
            this.mSaveAsButton.Click += new System.EventHandler(this.mSaveAsButton_Click);
            // 
            // mHintIcon
            // 
            this.mHintIcon.Image = global::Jaltetor.TechWriter.Properties.Resources.Hint;
            this.mHintIcon.Location = new System.Drawing.Point(13, 13);
            this.mHintIcon.Name = "mHintIcon";
            this.mHintIcon.Size = new System.Drawing.Size(18, 18);
            this.mHintIcon.TabIndex = 14;
            this.mHintIcon.TabStop = false;
            // 
            // mHint
            // 
            this.mHint.AutoSize = true;
            this.mHint.Location = new System.Drawing.Point(30, 15);
            this.mHint.Name = "mHint";
            this.mHint.Size = new System.Drawing.Size(249, 13);
            this.mHint.TabIndex = 13;
            this.mHint.Text = "Check the Override box to allow editing of the Text.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.mHint);
            this.panel1.Controls.Add(this.mHintIcon);
            this.panel1.Controls.Add(this.mCancelButton);
            this.panel1.Controls.Add(this.mSaveButton);
            this.panel1.Controls.Add(this.mSaveAsButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 440);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 45);
            this.panel1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Controls.Add(this.mSummary);
            this.panel2.Controls.Add(this.mHeading);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(570, 45);
            this.panel2.TabIndex = 16;
            // 
            // mSummary
            // 
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new System.Drawing.Point(27, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new System.Drawing.Size(271, 13);
            this.mSummary.TabIndex = 3;
            this.mSummary.Text = "Customize the values used for output headings and text.";
            // 
            // mHeading
            // 
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mHeading.Location = new System.Drawing.Point(12, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new System.Drawing.Size(153, 13);
            this.mHeading.TabIndex = 2;
            this.mHeading.Text = "Customize Language Text";
            // 
            // CustomLanguageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 485);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mMainPanel);
            this.Name = "CustomLanguageForm";
            this.ShowIcon = false;
            this.Text = "Customize Language Text";
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CustomLanguageForm_Layout);
            this.Resize += new System.EventHandler(this.CustomLanguageForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mTextGrid)).EndInit();
            this.mMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mHintIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView mTextGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn mID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mOverride;
        private System.Windows.Forms.DataGridViewTextBoxColumn mText;
        private System.Windows.Forms.Panel mMainPanel;
        private System.Windows.Forms.Button mSaveAsButton;
        private System.Windows.Forms.Button mSaveButton;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.PictureBox mHintIcon;
        private System.Windows.Forms.Label mHint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label mSummary;
        private System.Windows.Forms.Label mHeading;
    }
}
