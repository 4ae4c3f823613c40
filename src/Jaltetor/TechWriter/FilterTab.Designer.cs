namespace Jaltetor.TechWriter
{
    partial class FilterTab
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
            this.mFiltersBox = new System.Windows.Forms.GroupBox();
            this.mSourceLabel = new System.Windows.Forms.Label();
            this.mSourceList = new System.Windows.Forms.ComboBox();
            this.mFilterLabel = new System.Windows.Forms.Label();
            this.mFilterGrid = new System.Windows.Forms.DataGridView();
            this.ItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilterType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mFiltersBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFilterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // mFiltersBox
            // 
            this.mFiltersBox.Controls.Add(this.mSourceLabel);
            this.mFiltersBox.Controls.Add(this.mSourceList);
            this.mFiltersBox.Controls.Add(this.mFilterLabel);
            this.mFiltersBox.Controls.Add(this.mFilterGrid);
            this.mFiltersBox.Controls.Add(this.mAddButton);
            this.mFiltersBox.Controls.Add(this.mRemoveButton);
            this.mFiltersBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFiltersBox.Location = new System.Drawing.Point(0, 0);
            this.mFiltersBox.Name = "mFiltersBox";
            this.mFiltersBox.Size = new System.Drawing.Size(640, 400);
            this.mFiltersBox.TabIndex = 0;
            this.mFiltersBox.TabStop = false;
            this.mFiltersBox.Text = "Filters";
            // 
            // mSourceLabel
            // 
            this.mSourceLabel.AutoSize = true;
            this.mSourceLabel.Location = new System.Drawing.Point(11, 27);
            this.mSourceLabel.Name = "mSourceLabel";
            this.mSourceLabel.Size = new System.Drawing.Size(49, 13);
            this.mSourceLabel.TabIndex = 0;
            this.mSourceLabel.Text = "Website:";
            // 
            // mSourceList
            // 
            this.mSourceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSourceList.FormattingEnabled = true;
            this.mSourceList.Location = new System.Drawing.Point(80, 24);
            this.mSourceList.Name = "mSourceList";
            this.mSourceList.Size = new System.Drawing.Size(260, 21);
            this.mSourceList.TabIndex = 1;
            this.mSourceList.SelectedIndexChanged += new System.EventHandler(this.mSourceList_SelectedIndexChanged);
            // 
            // mFilterLabel
            // 
            this.mFilterLabel.AutoSize = true;
            this.mFilterLabel.Location = new System.Drawing.Point(11, 56);
            this.mFilterLabel.Name = "mFilterLabel";
            this.mFilterLabel.Size = new System.Drawing.Size(330, 13);
            this.mFilterLabel.TabIndex = 2;
            this.mFilterLabel.Text = "Include or exclude the items whose names match these patterns:";
            // 
            // mFilterGrid
            // 
            this.mFilterGrid.AllowUserToAddRows = false;
            this.mFilterGrid.AllowUserToDeleteRows = false;
            this.mFilterGrid.AllowUserToResizeRows = false;
            this.mFilterGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFilterGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.mFilterGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mFilterGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.mFilterGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.mFilterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mFilterGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemType,
            this.Pattern,
            this.FilterType});
            this.mFilterGrid.Location = new System.Drawing.Point(11, 75);
            this.mFilterGrid.MultiSelect = false;
            this.mFilterGrid.Name = "mFilterGrid";
            this.mFilterGrid.ReadOnly = true;
            this.mFilterGrid.RowHeadersVisible = false;
            this.mFilterGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mFilterGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mFilterGrid.Size = new System.Drawing.Size(620, 282);
            this.mFilterGrid.TabIndex = 3;
            // 
            // ItemType
            // 
            this.ItemType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemType.FillWeight = 30F;
            this.ItemType.HeaderText = "Item Type";
            this.ItemType.Name = "ItemType";
            this.ItemType.ReadOnly = true;
            this.ItemType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pattern
            // 
            this.Pattern.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Pattern.FillWeight = 50F;
            this.Pattern.HeaderText = "Pattern";
            this.Pattern.Name = "Pattern";
            this.Pattern.ReadOnly = true;
            this.Pattern.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FilterType
            // 
            this.FilterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FilterType.FillWeight = 20F;
            this.FilterType.HeaderText = "Filter";
            this.FilterType.Name = "FilterType";
            this.FilterType.ReadOnly = true;
            this.FilterType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mAddButton
            // 
            this.mAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mAddButton.Location = new System.Drawing.Point(11, 367);
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Size = new System.Drawing.Size(89, 22);
            this.mAddButton.TabIndex = 4;
            this.mAddButton.Text = "&Add...";
            this.mAddButton.UseVisualStyleBackColor = true;
            this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mRemoveButton.Location = new System.Drawing.Point(106, 367);
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.Size = new System.Drawing.Size(95, 22);
            this.mRemoveButton.TabIndex = 5;
            this.mRemoveButton.Text = "Remove";
            this.mRemoveButton.UseVisualStyleBackColor = true;
            this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
            // 
            // FilterTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mFiltersBox);
            this.Name = "FilterTab";
            this.Size = new System.Drawing.Size(640, 400);
            ((System.ComponentModel.ISupportInitialize)(this.mFilterGrid)).EndInit();
            this.mFiltersBox.ResumeLayout(false);
            this.mFiltersBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox mFiltersBox;
        private System.Windows.Forms.Label mSourceLabel;
        private System.Windows.Forms.ComboBox mSourceList;
        private System.Windows.Forms.Label mFilterLabel;
        private System.Windows.Forms.DataGridView mFilterGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilterType;
        private System.Windows.Forms.Button mAddButton;
        private System.Windows.Forms.Button mRemoveButton;
    }
}
