/*
 * Edits the project's outputs and the project-wide settings of the generated documents. The list
 * shows the outputs of the bound ISettings, so that list item i is Outputs[i]; Add runs the
 * OutputWizard and appends its output, Remove drops the selected one, and the selected output's
 * own settings control (Output.PropertyControl) is shown beside the list. Below sit the output
 * folder, footer, author, custom language file and the two document options. Every edit writes
 * straight into the project, marks it dirty and asks the enclosing MainForm to refresh; filling
 * the controls in Bind does not count as an edit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class OutputTab : UserControl
    {
        public OutputTab()
        {
            InitializeComponent();
        }

        private ISettings mProject;
        /// <summary>
        /// While false, control changes are not edits of the project.
        /// </summary>
        private bool mInitialized;

        public void Bind(ISettings project)
        {
            mInitialized = false;

            // A rebind keeps the selected row when the project still has that many outputs.
            int selected = mOutputList.SelectedIndex;
            mProject = project;

            mOutputList.Items.Clear();
            foreach (Output output in project.Outputs)
            {
                mOutputList.Items.Add(output.Name);
            }
            if (selected >= 0 && selected < mOutputList.Items.Count)
            {
                mOutputList.SelectedIndex = selected;
            }
            else if (mOutputList.Items.Count > 0)
            {
                mOutputList.SelectedIndex = 0;
            }
            ShowPropertyControl();

            mOutputPath.Text = project.OutputPath;
            mFooter.Text = project.Footer;
            mAuthor.Text = project.Author;
            mLanguage.Text = project.Language;
            mOmitDocumentSummary.Checked = project.OmitDocumentSummary;
            mMarkMissingDescriptions.Checked = project.MarkMissingDescriptions;

            mInitialized = true;
        }

        public void Unbind()
        {
            mInitialized = false;

            mOutputList.Items.Clear();
            ShowPropertyControl();
            mOutputPath.Text = string.Empty;
            mFooter.Text = string.Empty;
            mAuthor.Text = string.Empty;
            mLanguage.Text = string.Empty;
            mOmitDocumentSummary.Checked = false;
            mMarkMissingDescriptions.Checked = false;
            mProject = null;
        }

        /// <summary>
        /// Replaces the settings control beside the list with the selected output's own one.
        /// </summary>
        private void ShowPropertyControl()
        {
            // Disposing a control also takes it off the panel.
            while (mPropertyPanel.Controls.Count > 0)
            {
                mPropertyPanel.Controls[0].Dispose();
            }

            int index = mOutputList.SelectedIndex;
            if (mProject != null && index >= 0)
            {
                Control control = mProject.Outputs[index].PropertyControl;
                control.Dock = DockStyle.Fill;
                control.TextChanged += new EventHandler(mPropertyControl_TextChanged);
                mPropertyPanel.Controls.Add(control);
            }
            mRemoveButton.Enabled = index >= 0;
        }

        private void UpdateProject()
        {
            mProject.IsDirty = true;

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
            OutputWizard wizard = new OutputWizard(mProject);
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                mProject.Outputs.Add(wizard.Output);
                mOutputList.Items.Add(wizard.Output.Name);
                mOutputList.SelectedIndex = mOutputList.Items.Count - 1;

                UpdateProject();
            }
        }

        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            int index = mOutputList.SelectedIndex;
            if (index >= 0)
            {
                mProject.Outputs.RemoveAt(index);
                mOutputList.Items.RemoveAt(index);
                if (mOutputList.Items.Count > 0)
                {
                    mOutputList.SelectedIndex = Math.Min(index, mOutputList.Items.Count - 1);
                }
                ShowPropertyControl();

                UpdateProject();
            }
        }

        private void mOutputList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                ShowPropertyControl();
            }
        }

        private void mPropertyControl_TextChanged(object sender, EventArgs e)
        {
            UpdateProject();
        }

        private void mOutputPath_TextChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                mProject.OutputPath = mOutputPath.Text;
                UpdateProject();
            }
        }

        private void mFooter_TextChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                mProject.Footer = mFooter.Text;
                UpdateProject();
            }
        }

        private void mAuthor_TextChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                mProject.Author = mAuthor.Text;
                UpdateProject();
            }
        }

        private void mLanguage_TextChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                // An empty box means the default language text.
                mProject.Language = mLanguage.Text.Length == 0 ? null : mLanguage.Text;
                UpdateProject();
            }
        }

        private void mOmitDocumentSummary_CheckedChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                mProject.OmitDocumentSummary = mOmitDocumentSummary.Checked;
                UpdateProject();
            }
        }

        private void mMarkMissingDescriptions_CheckedChanged(object sender, EventArgs e)
        {
            if (mInitialized)
            {
                mProject.MarkMissingDescriptions = mMarkMissingDescriptions.Checked;
                UpdateProject();
            }
        }

        private void mOutputPathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = mOutputPath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                mOutputPath.Text = dialog.SelectedPath;
            }
        }

        private void mLanguageButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Language files (*.xml)|*.xml|All files (*.*)|*.*";
            dialog.FileName = mLanguage.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                mLanguage.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Opens the language text editor on the project's language file (the default text when
        /// there is none); the file it saves becomes the project's language file.
        /// </summary>
        private void mEditLanguageButton_Click(object sender, EventArgs e)
        {
            CustomLanguageForm form;
            try
            {
                form = new CustomLanguageForm(mProject.Language);
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("The following custom language file could not be loaded:\n\n" + mProject.Language,
                    "Important Notice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The box's TextChanged handler stores the file in the project.
                mLanguage.Text = form.FileName;
            }
        }
    }
}
