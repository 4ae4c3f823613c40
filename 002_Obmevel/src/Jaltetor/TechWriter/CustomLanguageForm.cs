/*
 * Lists every default language text in a grid with ID, Override and Text columns, with rows in key
 * order from the sorted dictionary. Cancel and Save close the dialog with Cancel or OK as the
 * result. The first layout records the button positions and form width, and resizing shifts the
 * buttons by the change in width so they stay anchored to the right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    public partial class CustomLanguageForm : Form
    {
        private int mOriginalCancelLeft;
        private int mOriginalSaveLeft;
        private int mOriginalSaveAsLeft;
        /// <summary>
        /// Zero means the original positions have not been captured yet.
        /// </summary>
        private int mOriginalFormWidth = 0;

        public CustomLanguageForm()
        {
            InitializeComponent();

            SortedDictionary<string, string> textDictionary = ProductConfiguration.GetDefaultLanguageText();
            foreach (string labelID in textDictionary.Keys)
            {
                // Every row starts with Override unchecked.
                mTextGrid.Rows.Add(labelID, false, textDictionary[labelID]);
            }
        }

        private void CustomLanguageForm_Layout(object sender, LayoutEventArgs e)
        {
            // Runs only once, so later layouts cannot overwrite the baseline.
            if (mOriginalFormWidth == 0)
            {
                mOriginalCancelLeft = mCancelButton.Left;
                mOriginalSaveLeft = mSaveButton.Left;
                mOriginalSaveAsLeft = mSaveAsButton.Left;
                mOriginalFormWidth = this.Width;
            }
        }

        private void CustomLanguageForm_Resize(object sender, EventArgs e)
        {
            // Skips resizes that occur before the baseline exists, which would otherwise shift
            // buttons from uncaptured zero positions.
            if (mOriginalFormWidth != 0)
            {
                int widthDiff = this.Width - mOriginalFormWidth;
                mCancelButton.Left = mOriginalCancelLeft + widthDiff;
                mSaveButton.Left = mOriginalSaveLeft + widthDiff;
                mSaveAsButton.Left = mOriginalSaveAsLeft + widthDiff;
            }
        }

        private void mTextGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void mSaveButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
