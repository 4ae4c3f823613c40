/*
 * Base user control for the option tabs. A derived tab overrides Bind to fill its controls from an
 * ISettings object and Unbind to release that binding. Both methods are empty here, so a tab that
 * overrides neither shows no settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// A base class that all configuration tab controls will extend.
    /// </summary>
    public class OptionsTab : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the OptionsTab class.
        /// </summary>
        public OptionsTab()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds a settings object to this tab of configuration options.
        /// </summary>
        public virtual void Bind(ISettings project)
        {
        }

        /// <summary>
        /// Removes any binding from a settings object to this tab of configuration options.
        /// </summary>
        public virtual void Unbind()
        {
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose and not when finalizing, and
            // base.Dispose always runs last.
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
