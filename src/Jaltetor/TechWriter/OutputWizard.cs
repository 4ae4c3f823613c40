/*
 * Adds an output to a project in one step: AddOutputPage offers the output types and a name that
 * no output of the project uses yet. When the wizard closes with Finish, Output holds a new output
 * of the chosen type and name, its file named after the project file (or after the output while
 * the project is unsaved). The caller adds it to the project's outputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public class OutputWizard : WizardDialog
    {
        private AddOutputPage mAddOutputPage;
        private ISettings mSettings;

        /// <summary>
        /// Null until the wizard closes with Finish.
        /// </summary>
        private Output mOutput;

        public OutputWizard(ISettings settings)
        {
            InitializeComponent();
            mSettings = settings;

            mAddOutputPage = new AddOutputPage();
            mAddOutputPage.Bind(settings.Outputs);

            Pages = new List<WizardPageBase>();
            Pages.Add(mAddOutputPage);
            CurrentPageIndex = 0;
            LastPage = true;
        }

        /// <summary>
        /// The output created on Finish.
        /// </summary>
        public Output Output
        {
            get { return mOutput; }
        }

        private void OutputWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                string fileName = mSettings.Path != null ? mSettings.Path : mAddOutputPage.ItemName;
                mOutput = mAddOutputPage.OutputType.CreateOutput(mAddOutputPage.ItemName, fileName);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OutputWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 396);
            this.Name = "OutputWizard";
            this.Text = "Add New Output";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OutputWizard_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
