namespace Jaltetor.TechWriter
{
    partial class SourceTab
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
            this.mSourceGrid = new System.Windows.Forms.DataGridView();
            this.DatabaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DatabaseLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mSourceLabel = new System.Windows.Forms.Label();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mEditButton = new System.Windows.Forms.Button();
            this.mSourcesBox = new System.Windows.Forms.GroupBox();
            this.mUpButton = new System.Windows.Forms.Button();
            this.mDownButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mSourceGrid)).BeginInit();
            this.mSourcesBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSourceGrid
            // 
            this.mSourceGrid.AllowUserToAddRows = false;
            this.mSourceGrid.AllowUserToDeleteRows = false;
            this.mSourceGrid.AllowUserToResizeRows = false;
            this.mSourceGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.mSourceGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mSourceGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.mSourceGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.mSourceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mSourceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DatabaseName,
            this.Type,
            this.DatabaseLocation,
            this.Status});
            this.mSourceGrid.Location = new System.Drawing.Point(11, 52);
            this.mSourceGrid.MultiSelect = false;
            this.mSourceGrid.Name = "mSourceGrid";
            this.mSourceGrid.ReadOnly = true;
            this.mSourceGrid.RowHeadersVisible = false;
            this.mSourceGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mSourceGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mSourceGrid.Size = new System.Drawing.Size(620, 305);
            this.mSourceGrid.TabIndex = 0;
            this.mSourceGrid.DoubleClick += new System.EventHandler(this.mSourceGrid_DoubleClick);
            this.mSourceGrid.CurrentCellChanged += new System.EventHandler(this.mSourceGrid_CurrentCellChanged);
            // 
            // DatabaseName
            // 
            this.DatabaseName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DatabaseName.FillWeight = 50F;
            this.DatabaseName.HeaderText = "Name";
            this.DatabaseName.Name = "DatabaseName";
            this.DatabaseName.ReadOnly = true;
            this.DatabaseName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Type.FillWeight = 50F;
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DatabaseLocation
            // 
            this.DatabaseLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DatabaseLocation.HeaderText = "Location";
            this.DatabaseLocation.Name = "DatabaseLocation";
            this.DatabaseLocation.ReadOnly = true;
            this.DatabaseLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mSourceLabel
            // 
            this.mSourceLabel.AutoSize = true;
            this.mSourceLabel.Location = new System.Drawing.Point(11, 33);
            this.mSourceLabel.Name = "mSourceLabel";
            this.mSourceLabel.Size = new System.Drawing.Size(172, 13);
            this.mSourceLabel.TabIndex = 1;
            this.mSourceLabel.Text = "Select the databases to document:";
            // 
            // mAddButton
            // 
            this.mAddButton.Location = new System.Drawing.Point(11, 367);
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Size = new System.Drawing.Size(89, 22);
            this.mAddButton.TabIndex = 2;
            this.mAddButton.Text = "&Add...";
            this.mAddButton.UseVisualStyleBackColor = true;
            this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Location = new System.Drawing.Point(201, 367);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new System.Drawing.Size(95, 22);
            this.mRemoveButton.TabIndex = 3;
            this.mRemoveButton.Text = "Remove";
            this.mRemoveButton.UseVisualStyleBackColor = true;
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // mEditButton
            // 
            this.mEditButton.Location = new System.Drawing.Point(106, 367);
            this.mEditButton.Name = "mEditButton";
            this.mEditButton.Size = new System.Drawing.Size(89, 22);
            this.mEditButton.TabIndex = 15;
            this.mEditButton.Text = "&Edit...";
            this.mEditButton.UseVisualStyleBackColor = true;
            this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
            // 
            // mSourcesBox
            // 
            this.mSourcesBox.Controls.Add(this.mUpButton);
            this.mSourcesBox.Controls.Add(this.mDownButton);
            this.mSourcesBox.Controls.Add(this.mEditButton);
            this.mSourcesBox.Controls.Add(this.mRemoveButton);
            this.mSourcesBox.Controls.Add(this.mAddButton);
            this.mSourcesBox.Controls.Add(this.mSourceLabel);
            this.mSourcesBox.Controls.Add(this.mSourceGrid);
            this.mSourcesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSourcesBox.Location = new System.Drawing.Point(0, 0);
            this.mSourcesBox.Name = "mSourcesBox";
            this.mSourcesBox.Size = new System.Drawing.Size(640, 400);
            this.mSourcesBox.TabIndex = 1;
            this.mSourcesBox.TabStop = false;
            this.mSourcesBox.Text = "Databases";
            // 
            // mUpButton
            // 
            this.mUpButton.Location = new System.Drawing.Point(447, 367);
            this.mUpButton.Name = "mUpButton";
            this.mUpButton.Size = new System.Drawing.Size(89, 22);
            this.mUpButton.TabIndex = 17;
            this.mUpButton.Text = "Move &Up";
            this.mUpButton.UseVisualStyleBackColor = true;
            this.mUpButton.Click += new System.EventHandler(this.mUpButton_Click);
            // 
            // mDownButton
            // 
            this.mDownButton.Location = new System.Drawing.Point(542, 367);
            this.mDownButton.Name = "mDownButton";
            this.mDownButton.Size = new System.Drawing.Size(89, 22);
            this.mDownButton.TabIndex = 16;
            this.mDownButton.Text = "Move &Down";
            this.mDownButton.UseVisualStyleBackColor = true;
            this.mDownButton.Click += new System.EventHandler(this.mDownButton_Click);
            // 
            // SourceTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSourcesBox);
            this.Name = "SourceTab";
            this.Size = new System.Drawing.Size(640, 400);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SourceTab_Layout);
            this.Resize += new System.EventHandler(this.SourceTab_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mSourceGrid)).EndInit();
            this.mSourcesBox.ResumeLayout(false);
            this.mSourcesBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label mSourceLabel;
        private System.Windows.Forms.Button mAddButton;
        private System.Windows.Forms.Button mRemoveButton;
        private System.Windows.Forms.Button mEditButton;
        private System.Windows.Forms.GroupBox mSourcesBox;
        private System.Windows.Forms.DataGridView mSourceGrid;
        private System.Windows.Forms.Button mUpButton;
        private System.Windows.Forms.Button mDownButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn DatabaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn DatabaseLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
