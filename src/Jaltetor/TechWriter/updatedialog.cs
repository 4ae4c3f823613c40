/*
 * Shows a heading and message with either a Yes/No pair or a single OK button, and each button
 * sets DialogResult before closing, so a ShowDialog caller gets OK, Yes or No. The
 * check-for-updates box is set and read through CheckForUpdates around showing the dialog.
 */
using System;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// Dialog that reports the result of an update check, either as a
    /// plain message or as a yes/no question.
    /// </summary>
    public partial class UpdateDialog : Form
    {
        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="heading">Heading text.</param>
        /// <param name="message">Message text.</param>
        /// <param name="isQuestion">True to show Yes/No buttons, false to
        /// show only the OK button.</param>
        public UpdateDialog(string heading, string message, bool isQuestion)
        {
            InitializeComponent();
            mHeading.Text = heading;
            mMessage.Text = message;
            // Exactly one button set is visible, so a question can only end in Yes or No and a
            // plain message only in OK; the designer keeps the OK button as AcceptButton in both
            // modes.
            if(isQuestion)
            {
                mYesButton.Visible = true;
                mNoButton.Visible = true;
                mOkayButton.Visible = false;
            }
            else
            {
                mYesButton.Visible = false;
                mNoButton.Visible = false;
                mOkayButton.Visible = true;
            }
        }

        /// <summary>
        /// True if updates should be checked on each start.
        /// </summary>
        public bool CheckForUpdates
        {
            // Reads and writes the checkbox directly, so a value set before showing is what the
            // user sees and the getter returns what they left it at.
            get { return mCheckForUpdates.Checked; }
            set { mCheckForUpdates.Checked = value; }
        }

        /// <summary>
        /// Close with OK result.
        /// </summary>
        /// <param name="sender">Button clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void mOkayButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Close with No result.
        /// </summary>
        /// <param name="sender">Button clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void mNoButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Close with Yes result.
        /// </summary>
        /// <param name="sender">Button clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void mYesButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
