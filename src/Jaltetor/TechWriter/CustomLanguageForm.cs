/*
 * Lists every default language text in a grid with ID, Override and Text columns, with rows in key
 * order from the sorted dictionary. Cancel and Save close the dialog with Cancel or OK as the
 * result. The first layout records the button positions and form width, and resizing shifts the
 * buttons by the change in width so they stay anchored to the right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Jaltetor.TechWriter.Common;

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
        private string mFileName;
        private SortedDictionary<string, string> mDefaultText;

        public CustomLanguageForm()
        {
            InitializeComponent();

            SortedDictionary<string, string> textDictionary = ProductConfiguration.GetDefaultLanguageText();
            mDefaultText = textDictionary;
            foreach (string labelID in textDictionary.Keys)
            {
                // Every row starts with Override unchecked.
                mTextGrid.Rows.Add(labelID, false, textDictionary[labelID]);
            }
        }

        /// <summary>
        /// Shows the texts of a custom language file over the default text, its rows checked.
        /// </summary>
        public CustomLanguageForm(string fileName) : this()
        {
            mFileName = fileName;
            if (fileName != null && fileName.Length > 0)
            {
                SortedDictionary<string, string> customText = Content.LoadCustomTextMap(new SortedDictionary<string, string>(), fileName);
                foreach (DataGridViewRow row in mTextGrid.Rows)
                {
                    string labelID = row.Cells[0].Value as string;
                    if (customText.ContainsKey(labelID))
                    {
                        row.Cells[1].Value = true;
                        row.Cells[2].Value = customText[labelID];
                    }
                }
            }
        }

        /// <summary>
        /// The custom language file the texts were saved to.
        /// </summary>
        public string FileName
        {
            get { return mFileName; }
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
            // A text that is no longer overridden goes back to its default.
            if (e.RowIndex >= 0 && e.ColumnIndex == mOverride.Index)
            {
                mTextGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                DataGridViewRow row = mTextGrid.Rows[e.RowIndex];
                if (!(bool)row.Cells[1].Value)
                {
                    row.Cells[2].Value = mDefaultText[row.Cells[0].Value as string];
                }
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void mSaveButton_Click(object sender, EventArgs e)
        {
            if (mFileName == null || mFileName.Length == 0)
            {
                mSaveAsButton_Click(sender, e);
                return;
            }
            SaveFile(mFileName);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mSaveAsButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Language files (*.xml)|*.xml";
            dialog.FileName = mFileName;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                mFileName = dialog.FileName;
                SaveFile(mFileName);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Writes the overridden texts in the form Content.LoadCustomTextMap reads.
        /// </summary>
        private void SaveFile(string fileName)
        {
            mTextGrid.EndEdit();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("LanguageText");
                foreach (DataGridViewRow row in mTextGrid.Rows)
                {
                    if (row.Cells[1].Value is bool && (bool)row.Cells[1].Value)
                    {
                        writer.WriteStartElement("Text");
                        writer.WriteAttributeString("id", row.Cells[0].Value as string);
                        writer.WriteString(row.Cells[2].Value as string);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }
    }
}
