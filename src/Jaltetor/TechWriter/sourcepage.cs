/*
 * Shows a source's property controls one at a time inside a wizard page, so the wizard can step
 * forward and back through them before moving to another page. Bind fetches the controls from the
 * source, hooks their TextChanged events and shows the first. NextControl, PreviousControl and
 * LastControl move the cursor mCurrentControl, and ShowCurrentControl swaps in the control at the
 * cursor, binding it to the project and source and copying its heading and summary onto the page.
 * Validation always asks the control at the cursor, and when the cursor would leave the range the
 * page empties itself so the wizard can move on.
 */
using System;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// This Wizard Page class allows us to add new source files and 
    /// edit existing source files.
    /// </summary>
    public partial class SourcePage : WizardPageBase
    {
        /// <summary>
        /// Property controls for our source page.
        /// </summary>
        private Control[] mPropertyControls;

        /// <summary>
        /// The source we are adding or editing.
        /// </summary>
        private Source mSource;

        /// <summary>
        /// Project settings.
        /// </summary>
        private ISettings mProject;

        /// <summary>
        /// Current Property control we are displaying.
        /// </summary>
        private int mCurrentControl;

        /// <summary>
        /// This function binds a source or creates a new source.
        /// </summary>
        /// <param name="project">Project settings.</param>
        /// <param name="source">Source to add or edit.</param>
        public void Bind(ISettings project, Source source)
        {            
            mProject = project;
            mSource = source;

            mPropertyControls = source.GetPropertyControls();
            // A source must supply at least one property control; null or an empty array stops the
            // bind with an exception.
            if(mPropertyControls == null || mPropertyControls.Length < 1)
            {
                throw new InvalidOperationException(
                    "Source is missing property control.");
            }

            foreach(Control c in mPropertyControls)
            {
                // Any edit in a property control reaches propertyControl_TextChanged, which
                // revalidates quietly and re-raises the page's own TextChanged.
                c.TextChanged += new EventHandler(propertyControl_TextChanged);
            }

            // Every bind starts again at the first control, whatever was shown before.
            mCurrentControl = 0;
            ShowCurrentControl();
        }

        /// <summary>
        /// IsValid function required by parent.
        /// </summary>
        /// <param name="suppressMessages">No error messages iff true.</param>
        /// <returns>True iff the page data is correct.</returns>
        public override bool IsValid(bool suppressMessages)
        {
            // Only the control at the cursor is checked; the ones already passed are not checked
            // again here.
            return (mPropertyControls[mCurrentControl] as IPropertyControl).IsValid(suppressMessages);
        }

        /// <summary>
        /// Calls IsValid and raised parent's TextChanged event to update
        /// Write button state.
        /// </summary>
        /// <param name="sender">Control changed.</param>
        /// <param name="e">Event arguments.</param>
        public void propertyControl_TextChanged(object sender, EventArgs e)
        {
            (mPropertyControls[mCurrentControl] as IPropertyControl).IsValid(true);
            // Re-raising TextChanged on the page itself is what lets a listener on the page react
            // to edits inside its child control.
            OnTextChanged(new EventArgs());
        }

        /// <summary>
        /// This function unbinds a source.
        /// </summary>
        /// <param name="source">Ignored.</param>
        public void Unbind(Source source)
        {
            // The argument is not used; unbinding only removes whatever control the page shows.
            Controls.Clear();
        }

        /// <summary>
        /// This function forces the display of the last property control.
        /// </summary>
        public void LastControl()
        {
            // Example: with three controls the cursor goes to index 2, so going back into the page
            // resumes at its end.
            mCurrentControl = mPropertyControls.Length - 1;
            ShowCurrentControl();
        }
        
        /// <summary>
        /// This function can display the next property control, if one exists.
        /// </summary>
        /// <returns>False iff there are no more controls.</returns>
        public bool NextControl()
        {
            // Example with three controls: at index 1, 2 < 3 shows index 2 and returns true; at
            // index 2, 3 < 3 fails, the page is emptied and false tells the caller to leave the
            // page.
            if(mCurrentControl + 1 < mPropertyControls.Length)
            {
                ++mCurrentControl;
                ShowCurrentControl();
                return true;
            }
            // The cursor is left on the last control; only the display is cleared.
            Controls.Clear();
            return false;
        }

        /// <summary>
        /// This function can display the previous property control, if there
        /// is one.
        /// </summary>
        /// <returns>False iff there are no more controls.</returns>
        public bool PreviousControl()
        {
            // At index 0 there is no earlier control, so the page is emptied and false tells the
            // caller to leave the page backwards.
            if(mCurrentControl > 0)
            {
                mCurrentControl--;
                ShowCurrentControl();
                return true;
            }
            Controls.Clear();
            return false;
        }

        /// <summary>
        /// Display the current property control.
        /// </summary>
        private void ShowCurrentControl()
        {
            IPropertyControl control;

            control = mPropertyControls[mCurrentControl] as IPropertyControl;
            // The as-cast yields null for a control lacking the interface, and the message names
            // its index in the array.
            if(control == null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        "Property control {0} did not implement IPropertyControl interface.",
                        mCurrentControl));
            }
            // The control is bound on every display, not only once in Bind, so stepping back and
            // forth binds it again.
            control.Bind(mProject, mSource);
            Heading = control.Heading;
            Summary = control.Summary;

            // Clearing first keeps a single property control on the page; docking it to fill then
            // sizes it to the page.
            Controls.Clear();
            Controls.Add(control as Control);
            mPropertyControls[mCurrentControl].Dock = DockStyle.Fill;
        }
    }
}
