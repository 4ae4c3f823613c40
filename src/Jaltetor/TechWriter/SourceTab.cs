/*
 * Keeps a grid of the project's sites in step with the bound ISettings list, so that grid row i
 * always shows mProject.Sources[i]. Bind fills the grid from that list and Unbind empties it. The
 * add, edit, remove and reorder handlers change the list, mark the project dirty and then ask the
 * enclosing MainForm to rebind and refresh. New or edited sites come from a modal SourceWizard and
 * are also passed to MainForm to load. Every grid change shares the mInitialized flag, so that
 * filling or trimming rows in code does not raise SourceChanged once per row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class SourceTab : UserControl
    {
        public SourceTab()
        {
            InitializeComponent();

            // Replaces the designer's database captions with website wording at run time.
            mSourcesBox.Text = "Websites";
            mSourceLabel.Text = "Select the sites to document:";
        }

        /// <summary>
        /// Sizes and positions captured on the first Layout. Resize offsets controls from these
        /// values, and a tab height of zero means they have not been captured yet.
        /// </summary>
        int mOriginalTabHeight;
        int mOriginalTabWidth;
        int mOriginalGridHeight;
        int mOriginalGridWidth;
        int mOriginalButtonTop;
        int mOriginalUpButtonLeft;
        int mOriginalDownButtonLeft;

        private ISettings mProject;
        /// <summary>
        /// While false, current-cell changes are ignored and SourceChanged is not raised.
        /// </summary>
        private bool mInitialized;

        /// <summary>
        /// Raised once at the end of Bind, and again whenever the grid's current cell changes while
        /// mInitialized is true.
        /// </summary>
        public event EventHandler<EventArgs> SourceChanged;

        public void Bind(ISettings project)
        {
            // Held false while rows are cleared and refilled, so each current-cell move made by
            // GridAdd stays silent.
            mInitialized = false;

            mProject = project;

            mSourceGrid.Rows.Clear();
            foreach (Source database in project.Sources)
            {
                GridAdd(database);
            }

            mInitialized = true;

            // Raised even when the project has no sources, so listeners always see the freshly
            // bound state.
            OnSourceChanged();
        }

        public void Unbind()
        {
            // Left false after unbinding, so cell changes are ignored until the next Bind.
            mInitialized = false;

            mSourceGrid.Rows.Clear();
            mProject = null;
        }


        /// <summary>
        /// Returns the list entry at the current row's index, which relies on grid order matching
        /// Sources order. When there is no current row but exactly one row, it falls back to that
        /// single source. Otherwise it returns null.
        /// </summary>
        public Source GetSelectedSource()
        {
            if (mSourceGrid.CurrentRow != null)
            {
                int rowIndex = mSourceGrid.CurrentRow.Index;
                if (rowIndex >= 0)
                {
                    return mProject.Sources[rowIndex];
                }
            }
            else if (mSourceGrid.Rows.Count == 1)
            {
                return mProject.Sources[0];
            }

            return null;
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
                ((MainForm)control).Rebind();
                ((MainForm)control).UpdateUI();
            }
        }

        private void LoadSource(Source source)
        {
            Control control = this.Parent;
            // Same walk as UpdateUI, but this one expects a MainForm ancestor to exist.
            while (control.GetType() != typeof(MainForm))
            {
                control = control.Parent;
            }

            ((MainForm)control).LoadSource(source);
        }

        /// <summary>
        /// Grows or shrinks the grid and moves the buttons by the tab's change in size. For
        /// example, with the designer sizes, growing from 640x400 to 800x500 gives the grid
        /// 780x405, moves the buttons' top from 367 to 467, and moves Move Up from 447 to 607 and
        /// Move Down from 542 to 702.
        /// </summary>
        private void SourceTab_Resize(object sender, EventArgs e)
        {
            if (mOriginalTabHeight != 0)
            {
                int delta = (this.Height - mOriginalTabHeight);
                mSourceGrid.Height = mOriginalGridHeight + delta;
                mAddButton.Top = mOriginalButtonTop + delta;
                mRemoveButton.Top = mOriginalButtonTop + delta;
                mEditButton.Top = mOriginalButtonTop + delta;
                mUpButton.Top = mOriginalButtonTop + delta;
                mDownButton.Top = mOriginalButtonTop + delta;

                int width = (this.Width - mOriginalTabWidth);
                mSourceGrid.Width = mOriginalGridWidth + width;
                mUpButton.Left = mOriginalUpButtonLeft + width;
                mDownButton.Left = mOriginalDownButtonLeft + width;
            }
        }

        private void mAddButton_Click(object sender, EventArgs e)
        {
            AddSource();
        }

        private void AddSource()
        {
            // Duplicates are judged by Location with ordinal string equality, so a location that
            // differs only in letter case counts as new.
            SourceWizard form = new SourceWizard(mProject, mProject.Sources);
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                bool exists = false;
                foreach (Source existingSource in mProject.Sources)
                {
                    if (existingSource.Location == form.Source.Location)
                    {
                        exists = true;
                        break;
                    }
                }

                if (exists)
                {
                    string message = string.Format("{0} from same location already exists in the project:\n\n {1}\n\nThe {2} may only appear once in the project.", "Website", form.Source.Location, "website");
                    MessageBox.Show(message, string.Format("Unable to add a new {0} to the project", "Website"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    form.Dispose();
                    return;
                }
                else
                {
                    // Add the new source
                    mProject.Sources.Add(form.Source);

                    // Update the table
                    GridAdd(form.Source);
                    // The main source is appended to both the list and the grid before it is
                    // loaded. Each dependency is loaded, then appended to both. GridAdd leaves the
                    // last appended row current.
                    LoadSource(form.Source);

                    // Add any dependent datasources
                    List<Source> dependencies = form.Dependencies;
                    if (dependencies != null)
                    {
                        foreach (Source source in dependencies)
                        {
                            LoadSource(source);
                            mProject.Sources.Add(source);
                            GridAdd(source);
                        }
                    }

                    // Marks the project dirty before MainForm rebinds, so the refreshed UI
                    // reflects the unsaved change.
                    mProject.IsDirty = true;
                    UpdateUI();
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// The values follow the designer's column order: Name, Type, Location, Status. The flag is
        /// cleared so that moving the current cell to the new row does not raise SourceChanged, and
        /// it is always set true afterwards.
        /// </summary>
        private void GridAdd(Source source)
        {
            mInitialized = false;

            object[] values = { source.Name, source.SourceType, source.Location, source.Status };
            this.mSourceGrid.Rows.Add(values);
            this.mSourceGrid.CurrentCell = mSourceGrid.Rows[this.mSourceGrid.Rows.Count - 1].Cells[0];

            mInitialized = true;
        }

        /// <summary>
        /// Rewrites the row's cells in place, in the same column order GridAdd uses.
        /// </summary>
        private void GridUpdate(Source source, int index)
        {
            mSourceGrid.Rows[index].Cells[0].Value = source.Name;
            mSourceGrid.Rows[index].Cells[1].Value = source.SourceType;
            mSourceGrid.Rows[index].Cells[2].Value = source.Location;
            mSourceGrid.Rows[index].Cells[3].Value = source.Status;
        }

        private void EditSource(int index)
        {
            // Passing the index lets the wizard treat this as an edit of that entry.
            SourceWizard form = new SourceWizard(mProject, mProject.Sources, index);
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Replaces the entry at the same index, so grid row and list entry stay aligned.
                mProject.Sources[index] = form.Source;
                GridUpdate(form.Source, index);
                LoadSource(form.Source);
                Source.ListToDictionary(mProject.Sources);
                List<Source> dependencies = form.Dependencies;
                // A dependency is appended only if no existing source has the same Location. Every
                // dependency is still loaded, including ones already present.
                if (dependencies != null)
                {
                    foreach (Source source in dependencies)
                    {
                        bool exists = false;
                        foreach (Source existingSource in mProject.Sources)
                        {
                            if (existingSource.Location == source.Location)
                            {
                                exists = true;
                                break;
                            }
                        }

                        if (!exists)
                        {
                            // Add the new source
                            mProject.Sources.Add(source);
                            GridAdd(source);
                        }

                        LoadSource(source);
                    }
                }

                mProject.IsDirty = true;
                UpdateUI();
            }
            form.Dispose();
        }

        private void RemoveSource(int index)
        {
            // The row is removed before its list entry. The flag stops the resulting current-cell
            // move from raising SourceChanged while the list still holds the old entry.
            mInitialized = false;

            mSourceGrid.Rows.RemoveAt(index);
            mProject.Sources.RemoveAt(index);

            mProject.IsDirty = true;
            UpdateUI();

            mInitialized = true;
        }

        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            // With no current row, nothing is removed.
            if (mSourceGrid.CurrentRow != null)
            {
                RemoveSource(mSourceGrid.CurrentRow.Index);
            }
        }

        private void mEditButton_Click(object sender, EventArgs e)
        {
            if (mSourceGrid.CurrentRow != null)
            {
                EditSource(mSourceGrid.CurrentRow.Index);
            }
        }

        private void mSourceGrid_DoubleClick(object sender, EventArgs e)
        {
            if (mSourceGrid.CurrentRow != null)
            {
                EditSource(mSourceGrid.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Moves the list entry one place up. For example, index 2 is removed and reinserted at 1.
        /// The top row is left alone. Only the list is reordered here; the selection then moves to
        /// the new index after UpdateUI.
        /// </summary>
        private void mUpButton_Click(object sender, EventArgs e)
        {
            if (mSourceGrid.CurrentRow != null)
            {
                int index = mSourceGrid.CurrentRow.Index;
                if (index > 0)
                {
                    Source c = mProject.Sources[index];
                    mProject.Sources.RemoveAt(index);
                    index--;
                    mProject.Sources.Insert(index, c);

                    mProject.IsDirty = true;
                    UpdateUI();

                    mSourceGrid.ClearSelection();
                    mSourceGrid.Rows[index].Selected = true;
                    mSourceGrid.CurrentCell = mSourceGrid[0, index];
                }
            }
        }

        /// <summary>
        /// Mirror of the up handler. With three rows, index 2 is the last row and is ignored.
        /// </summary>
        private void mDownButton_Click(object sender, EventArgs e)
        {
            if (mSourceGrid.CurrentRow != null)
            {
                int index = mSourceGrid.CurrentRow.Index;
                if (index < mSourceGrid.Rows.Count - 1)
                {
                    Source c = mProject.Sources[index];
                    mProject.Sources.RemoveAt(index);
                    index++;
                    mProject.Sources.Insert(index, c);

                    mProject.IsDirty = true;
                    UpdateUI();

                    mSourceGrid.ClearSelection();
                    mSourceGrid.Rows[index].Selected = true;
                    mSourceGrid.CurrentCell = mSourceGrid[0, index];
                }
            }
        }

        /// <summary>
        /// Captures the original layout once, on the first Layout event.
        /// </summary>
        private void SourceTab_Layout(object sender, LayoutEventArgs e)
        {
            if (mOriginalTabHeight == 0)
            {
                mOriginalTabHeight = this.Height;
                mOriginalTabWidth = this.Width;
                mOriginalGridHeight = mSourceGrid.Height;
                mOriginalGridWidth = mSourceGrid.Width;
                mOriginalButtonTop = mAddButton.Top;
                mOriginalUpButtonLeft = mUpButton.Left;
                mOriginalDownButtonLeft = mDownButton.Left;
            }
        }


        private void mSourceGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                OnSourceChanged();
            }
        }


        /// <summary>
        /// Uses a fresh EventArgs on every call; listeners read the selection through
        /// GetSelectedSource.
        /// </summary>
        private void OnSourceChanged()
        {
            SourceChanged(this, new EventArgs());
        }
    }
}
