/*
 * Shows annotations in a grid in one of two modes and keeps the grid and its buttons sized to the
 * control. Bind(project, annotationsBySource) lists annotations whose items were not found, with
 * full-row selection and Remove and Reassign buttons that act on the selected rows. Bind(project)
 * lists every project and source annotation with an editable Text column and no buttons. Each row
 * is an AnnotationGridItem that does the removal or remapping, after which the control finds its
 * MainForm and calls UpdateProject. The Layout handler records the designer sizes once, and the
 * Resize handler offsets every control from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// A user control that displays a grid view of annotations with action buttons.
    /// </summary>
    public partial class AnnotationGrid : UserControl
    {
        /// <summary>
        /// True while a Bind call fills the grid, so mGrid_CellValueChanged does not save the
        /// project for values set by binding; it starts true, so no edit saves before the first
        /// Bind finishes.
        /// </summary>
        private bool mIsInitializing = true;

        /// <summary>
        /// Base sizes and positions recorded by AnnotationGrid_Layout while mOriginalHeight is
        /// zero; AnnotationGrid_Resize adds the change in control size to each of them. Both Bind
        /// methods overwrite mOriginalGridHeight to match the grid height they choose.
        /// </summary>
        private int mOriginalHeight;
        private int mOriginalWidth;
        private int mOriginalGridHeight;
        private int mOriginalGridWidth;
        private int mOriginalRemoveButtonTop;
        private int mOriginalRemoveButtonLeft;
        private int mOriginalEditButtonTop;
        private int mOriginalEditButtonLeft;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AnnotationGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds an array of annotation lists to the grid.
        /// </summary>
        /// <param name="project">The current TechWriter project.</param>
        /// <param name="annotationsBySource">An array of annotation lists by source.</param>
        public void Bind(ISettings project, List<Annotation>[] annotationsBySource)
        {
            // Set before the data source and columns are replaced, so the cell changes this raises
            // do not trigger UpdateProject.
            mIsInitializing = true;

            // Create the grid item list.
            SortableBindingList<AnnotationGridItem> overrides = new SortableBindingList<AnnotationGridItem>();

            // Iterator on the parameter's collection.
            for (int i = 0; i < annotationsBySource.Length; i++)
            {
                // The array is read in step with project.Sources by index, so entry i must hold
                // the annotations of the i-th source and the array must not be longer than
                // Sources.
                List<Annotation> annotations = annotationsBySource[i];
                Source source = project.Sources[i];

                // Each item also gets the list it came from as its tracking list, so Remove and
                // RemapTo take the annotation out of that list as well as out of the source.
                foreach (Annotation annotation in annotations)
                {
                    // Add a grid item to the list for each annotation and it's parent source.
                    overrides.Add(
                        new AnnotationGridItem(project, source, annotation, annotations)
                    );
                }
            }

            // Bind the list to the grid.
            mGrid.DataSource = overrides;

            // Hide the Source column if the project has 0 or 1 source.
            mGrid.Columns["mSource"].Visible = project.Sources.Count > 1;

            // Make the Item text box read-only.
            mGrid.Columns["mText"].ReadOnly = true;

            // Change the state of the row selection since we display buttons at the bottom right.
            mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Preselects the first row so the buttons, which act on SelectedRows, have a target at
            // once; this needs at least one annotation in the lists.
            mGrid.Rows[0].Selected = true;

            // Show the controls used to manipulate annotations.
            mRemoveButton.Visible = true;
            mEditButton.Visible = true;

            // Resize and reposition the form controls.
            mGrid.Height = this.Height - 60;
            // Makes later resizes keep the grid 60 pixels shorter than the control, leaving room
            // for the heading above and the buttons below. With the designer height of 267 the
            // base becomes 207, and a control grown to 300 gets a 240-pixel grid.
            mOriginalGridHeight = mOriginalHeight - 60;
            mGridHeading.Text = "Items for the annotations listed below could not be found.";

            // The initialization is finished.
            mIsInitializing = false;
        }

        /// <summary>
        /// Binds all project annotations to the grid.
        /// </summary>
        /// <param name="project">The current TechWriter project.</param>
        public void Bind(ISettings project)
        {
            mIsInitializing = true;

            // Create a list that the grid can display.
            SortableBindingList<AnnotationGridItem> overrides =
                new SortableBindingList<AnnotationGridItem>();

            // Add project level annotations first.
            foreach (Annotation annotation in project.Annotations)
            {
                // A null source makes the grid item show an empty Source and an Item of Document.
                overrides.Add(
                    new AnnotationGridItem(project, null, annotation)
                );
            }

            // Add source level annotations second.
            foreach (Source source in project.Sources)
            {
                foreach (Annotation annotation in source.Annotations)
                {
                    // With no tracking list, Remove and RemapTo touch only the source's own
                    // annotation list.
                    overrides.Add(
                        new AnnotationGridItem(project, source, annotation)
                    );
                }
            }

            // Bind the list to the grid.
            mGrid.DataSource = overrides;

            // Hide the Source column if the project has one source.
            mGrid.Columns["mSource"].Visible = project.Sources.Count > 1;

            // Make the Item text box editable.
            mGrid.Columns["mText"].ReadOnly = false;

            // Change the state of the row selection back to default.
            mGrid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            // Hide the controls used to manipulate annotations.
            mRemoveButton.Visible = false;
            mEditButton.Visible = false;

            // Resize and reposition form controls.
            mGrid.Height = this.Height - 25;
            // Only the heading sits above the grid in this mode, so the grid is kept 25 pixels
            // shorter than the control, matching its designer top of 25.
            mOriginalGridHeight = mOriginalHeight - 25;
            mGridHeading.Text = "The table below contains a complete listing of all annotation overrides.";

            // The initialization is finished.
            mIsInitializing = false;
        }

        /// <summary>
        /// Removes the selected annotation from the grid and bound collections.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            // Iterate over the selected rows.
            foreach (DataGridViewRow row in mGrid.SelectedRows)
            {
                // Get the grid item from the row.
                AnnotationGridItem item = row.DataBoundItem as AnnotationGridItem;

                // Rows not bound to a grid item are skipped. For each bound row the annotation
                // leaves its lists, the row leaves the grid and the project is saved, so three
                // selected rows mean three saves.
                if (item != null)
                {
                    // Remove the annotation from its parent collections.
                    item.Remove();

                    // Remove the grid item from the grid.
                    mGrid.Rows.Remove(row);

                    // Update the project.
                    UpdateProject();
                }
            }
        }

        /// <summary>
        /// Repositions and resizes the control's contents when the control is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnnotationGrid_Resize(object sender, EventArgs e)
        {
            // Only perform resizing functions after the original height has been set.
            if (mOriginalHeight != 0)
            {
                // Calcuate the height displacement.
                int heightDisplacement = this.Height - mOriginalHeight;

                // Set the grid's new height.
                mGrid.Height = mOriginalGridHeight + heightDisplacement;

                // Calculate the control's new height.
                mRemoveButton.Top = mOriginalRemoveButtonTop + heightDisplacement;
                // Buttons move down by the same amount the grid grows; a control grown from 267 to
                // 300 pixels moves both buttons from top 239 to 272.
                mEditButton.Top = mOriginalEditButtonTop + heightDisplacement;

                // Calcuate the width displacement.
                int widthDisplacement = this.Width - mOriginalWidth;

                // Set the grid's new width.
                mGrid.Width = mOriginalGridWidth + widthDisplacement;

                // Calculate the control's new width.
                mRemoveButton.Left = mOriginalRemoveButtonLeft + widthDisplacement;
                // Buttons shift right by the width change, staying at the right edge while the
                // grid widens by the same amount.
                mEditButton.Left = mOriginalEditButtonLeft + widthDisplacement;
            }
        }

        /// <summary>
        /// Runs the same reassignment as the Reassign button on the selected rows, even after
        /// Bind(project) has hidden that button.
        /// </summary>
        private void mGrid_DoubleClick(object sender, EventArgs e)
        {
            mEditButton_Click(sender, e);
        }

        /// <summary>
        /// Offers the remap dialog only when GetDescribableItems finds candidates, otherwise shows
        /// a message. The row is removed and the project saved only if the dialog returns OK and
        /// RemapTo succeeds, so cancelling or declining a replacement leaves the row.
        /// </summary>
        private void mEditButton_Click(object sender, EventArgs e)
        {
            // Iterate over the selected rows.
            foreach (DataGridViewRow row in mGrid.SelectedRows)
            {
                // Cast the row bound object as a grid item.
                AnnotationGridItem item = row.DataBoundItem as AnnotationGridItem;

                // Make sure the cast was successful.
                if (item != null)
                {
                    //
                    // Check for valid list.
                    //

                    List<DescribablePair> items = item.GetDescribableItems();

                    if (items.Count > 0)
                    {
                        // Create a new instance of the dialog bound to the grid item.
                        using (RemapAnnotationDialog dlg = new RemapAnnotationDialog(item))
                        {
                            // Show the dialog and check for a positive result.
                            DialogResult result = dlg.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                // Remap the grid item to the selection the user made.
                                // Check that the remap was successful.
                                if (item.RemapTo(dlg.CorrectItem))
                                {
                                    // Remove the selected row from the grid.
                                    mGrid.Rows.Remove(row);

                                    // Update the project file.
                                    UpdateProject();
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Annotation can not be reassigned.  No items could be found that match the item type of the annotation.", "TechWriter",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Climbs the Parent chain to the first ancestor whose type is exactly MainForm, not a
        /// subclass; the control must be hosted inside a MainForm.
        /// </summary>
        private void UpdateProject()
        {
            Control c = this.Parent;
            while (c.GetType() != typeof(MainForm))
                c = c.Parent;

            MainForm frm = (MainForm)c;
            frm.UpdateProject();
        }

        private void mGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits made after binding save the project.
            if (!mIsInitializing)
            {
                UpdateProject();
            }
        }

        private void AnnotationGrid_Layout(object sender, LayoutEventArgs e)
        {
            // Layout fires more than once; the zero check limits the capture to the first pass,
            // while the controls still have their designer sizes.
            if (mOriginalHeight == 0)
            {
                mOriginalHeight = this.Height;
                mOriginalWidth = this.Width;

                mOriginalGridHeight = mGrid.Height;
                mOriginalGridWidth = mGrid.Width;

                mOriginalRemoveButtonTop = mRemoveButton.Top;
                mOriginalRemoveButtonLeft = mRemoveButton.Left;

                mOriginalEditButtonTop = mEditButton.Top;
                mOriginalEditButtonLeft = mEditButton.Left;
            }
        }
    }
}
