namespace Jaltetor.TechWriter
{
    partial class AnnotationGrid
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

        private System.Windows.Forms.DataGridView mGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn mSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn mType;
        private System.Windows.Forms.DataGridViewTextBoxColumn mItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn mOverrides;
        private System.Windows.Forms.DataGridViewTextBoxColumn mText;
        private System.Windows.Forms.Label mGridHeading;
        private System.Windows.Forms.Button mEditButton;
        private System.Windows.Forms.Button mRemoveButton;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGrid = new System.Windows.Forms.DataGridView();
            this.mSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mOverrides = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mGridHeading = new System.Windows.Forms.Label();
            this.mEditButton = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mGrid
            // 
            this.mGrid.AllowUserToAddRows = false;
            this.mGrid.AllowUserToDeleteRows = false;
            this.mGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.mGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.mGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mSource,
            this.mType,
            this.mItem,
            this.mOverrides,
            this.mText});
            this.mGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.mGrid.Location = new System.Drawing.Point(0, 25);
            this.mGrid.Name = "mGrid";
            this.mGrid.RowHeadersVisible = false;
            this.mGrid.Size = new System.Drawing.Size(393, 208);
            this.mGrid.TabIndex = 0;
            this.mGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.mGrid_CellValueChanged);
            this.mGrid.DoubleClick += new System.EventHandler(this.mGrid_DoubleClick);
            // 
            // mSource
            // 
            this.mSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mSource.DataPropertyName = "Source";
            this.mSource.HeaderText = "Source";
            this.mSource.Name = "mSource";
            this.mSource.ReadOnly = true;
            // 
            // mType
            // 
            this.mType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mType.DataPropertyName = "Type";
            this.mType.HeaderText = "Type";
            this.mType.Name = "mType";
            this.mType.ReadOnly = true;
            // 
            // mItem
            // 
            this.mItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mItem.DataPropertyName = "Item";
            this.mItem.HeaderText = "Item";
            this.mItem.Name = "mItem";
            this.mItem.ReadOnly = true;
            // 
            // mOverrides
            // 
            this.mOverrides.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mOverrides.DataPropertyName = "Overrides";
            this.mOverrides.HeaderText = "Overrides";
            this.mOverrides.Name = "mOverrides";
            this.mOverrides.ReadOnly = true;
            // 
            // mText
            // 
            this.mText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mText.DataPropertyName = "Text";
            this.mText.FillWeight = 400F;
            this.mText.HeaderText = "Text";
            this.mText.Name = "mText";
            // 
            // mGridHeading
            // 
            this.mGridHeading.AutoSize = true;
            this.mGridHeading.Location = new System.Drawing.Point(3, 4);
            this.mGridHeading.Name = "mGridHeading";
            this.mGridHeading.Size = new System.Drawing.Size(187, 13);
            this.mGridHeading.TabIndex = 1;
            this.mGridHeading.Text = "The table below contains annotations.";
            // 
            // mEditButton
            // 
            this.mEditButton.Location = new System.Drawing.Point(198, 239);
            this.mEditButton.Name = "mEditButton";
            this.mEditButton.Size = new System.Drawing.Size(93, 23);
            this.mEditButton.TabIndex = 2;
            this.mEditButton.Text = "Reassign";
            this.mEditButton.UseVisualStyleBackColor = true;
            this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Location = new System.Drawing.Point(297, 239);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new System.Drawing.Size(93, 23);
            this.mRemoveButton.TabIndex = 3;
            this.mRemoveButton.Text = "Remove";
            this.mRemoveButton.UseVisualStyleBackColor = true;
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // AnnotationGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mRemoveButton);
            this.Controls.Add(this.mEditButton);
            this.Controls.Add(this.mGridHeading);
            this.Controls.Add(this.mGrid);
            this.Name = "AnnotationGrid";
            this.Size = new System.Drawing.Size(393, 267);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AnnotationGrid_Layout);
            this.Resize += new System.EventHandler(this.AnnotationGrid_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
