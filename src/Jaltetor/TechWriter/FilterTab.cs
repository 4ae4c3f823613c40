/*
 * Edits the include and exclude filters of one site at a time. Bind fills the site list from the
 * bound ISettings and shows the filters of the selected site, so that grid row i always shows
 * Filters[i] of that site. Add asks AddFilterDialog for an item type, a pattern and a filter type
 * and appends a new Filter; Remove drops the current row's filter. Both mark the project dirty and
 * ask the enclosing MainForm to refresh. The site's ApplyFilters reads the list on the next build.
 * Selecting another site raises SourceChanged, as does the end of Bind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class FilterTab : UserControl
    {
        public FilterTab()
        {
            InitializeComponent();
        }

        private ISettings mProject;
        /// <summary>
        /// While false, site selection changes are ignored and SourceChanged is not raised.
        /// </summary>
        private bool mInitialized;

        /// <summary>
        /// Raised once at the end of Bind, and again whenever another site is selected while
        /// mInitialized is true.
        /// </summary>
        public event EventHandler<EventArgs> SourceChanged;

        public void Bind(ISettings project)
        {
            mInitialized = false;

            // A rebind keeps the selected site when the project still holds it.
            Source selected = GetSelectedSource();
            mProject = project;

            mSourceList.Items.Clear();
            foreach (Source source in project.Sources)
            {
                mSourceList.Items.Add(source);
            }
            if (selected != null && mSourceList.Items.Contains(selected))
            {
                mSourceList.SelectedItem = selected;
            }
            else if (mSourceList.Items.Count > 0)
            {
                mSourceList.SelectedIndex = 0;
            }
            FillGrid();

            mInitialized = true;

            OnSourceChanged();
        }

        public void Unbind()
        {
            mInitialized = false;

            mSourceList.Items.Clear();
            mFilterGrid.Rows.Clear();
            mProject = null;
        }

        /// <summary>
        /// The site whose filters are shown, or null when the project has no sites.
        /// </summary>
        public Source GetSelectedSource()
        {
            return mSourceList.SelectedItem as Source;
        }

        private void FillGrid()
        {
            mFilterGrid.Rows.Clear();
            Source source = GetSelectedSource();
            if (source != null)
            {
                foreach (Filter filter in source.Filters)
                {
                    GridAdd(filter);
                }
            }
            UpdateButtons();
        }

        /// <summary>
        /// The values follow the designer's column order: Item Type, Pattern, Filter.
        /// </summary>
        private void GridAdd(Filter filter)
        {
            object[] values = { filter.ItemType, filter.Pattern, filter.FilterType.ToString() };
            mFilterGrid.Rows.Add(values);
            mFilterGrid.CurrentCell = mFilterGrid.Rows[mFilterGrid.Rows.Count - 1].Cells[0];
        }

        private void UpdateButtons()
        {
            mAddButton.Enabled = GetSelectedSource() != null;
            mRemoveButton.Enabled = mFilterGrid.Rows.Count > 0;
        }

        private void UpdateUI()
        {
            // Walks up the parent chain to the first MainForm. If there is none, nothing is
            // refreshed.
            Control control = this.Parent;
            while (control != null && control.GetType() != typeof(MainForm))
            {
                control = control.Parent;
            }

            if (control != null)
            {
                ((MainForm)control).UpdateUI();
            }
        }

        private void mAddButton_Click(object sender, EventArgs e)
        {
            Source source = GetSelectedSource();
            if (source == null)
            {
                return;
            }

            AddFilterDialog dialog = new AddFilterDialog(source);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Filter filter = new Filter(dialog.ItemType, dialog.Pattern, dialog.FilterType);
                source.Filters.Add(filter);
                GridAdd(filter);
                UpdateButtons();

                mProject.IsDirty = true;
                UpdateUI();
            }
        }

        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            // With no current row, nothing is removed.
            Source source = GetSelectedSource();
            if (source != null && mFilterGrid.CurrentRow != null)
            {
                int index = mFilterGrid.CurrentRow.Index;
                mFilterGrid.Rows.RemoveAt(index);
                source.Filters.RemoveAt(index);
                UpdateButtons();

                mProject.IsDirty = true;
                UpdateUI();
            }
        }

        private void mSourceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                FillGrid();
                OnSourceChanged();
            }
        }

        private void OnSourceChanged()
        {
            if (SourceChanged != null)
            {
                SourceChanged(this, new EventArgs());
            }
        }
    }
}
