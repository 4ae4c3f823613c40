/*
 * Base user control for the pages of a WizardDialog. A page carries the heading and summary the
 * wizard shows above it, and answers IsValid before the wizard moves on. UpdateUI asks the wizard
 * that holds the page to refresh its buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// A base class that all wizard pages extend.
    /// </summary>
    public class WizardPageBase : UserControl
    {
        private string mHeading;
        private string mSummary;

        public WizardPageBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Heading shown in the wizard's top panel while this page is current.
        /// </summary>
        public string Heading
        {
            get { return mHeading; }
            set { mHeading = value; }
        }

        /// <summary>
        /// Summary shown under the heading while this page is current.
        /// </summary>
        public string Summary
        {
            get { return mSummary; }
            set { mSummary = value; }
        }

        /// <summary>
        /// True iff the page data is correct; the wizard asks with suppressMessages false before
        /// it leaves the page.
        /// </summary>
        public virtual bool IsValid(bool suppressMessages)
        {
            return true;
        }

        /// <summary>
        /// Refreshes the buttons of the wizard holding this page. A page not yet shown in a
        /// wizard has nothing to refresh.
        /// </summary>
        protected void UpdateUI()
        {
            WizardDialog wizard = FindForm() as WizardDialog;
            if (wizard != null)
            {
                wizard.UpdateUI();
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
