/*
 * A wizard page that edits one Source's friendly name and comment model through two-way data
 * binding, and checks the name before the wizard moves on. Bind must run first. It builds name
 * lookups of the project's sources and of sources added during this wizard, binds the text box and
 * combo box straight to the Source, and only then sets mInitialized. IsValid's duplicate-name
 * checks apply only once that flag is set. IsValid reads the enclosing SourceWizard's EditSource
 * and OriginalName so that a site being edited may keep its own name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class SourceNamePage : WizardPageBase
    {
        public SourceNamePage()
        {
            InitializeComponent();

            // Replaces the designer's database captions with website wording.
            mFriendlyNameLabel.Text = string.Format("Friendly {0} Name:", "Website");
            mFormatLabel.Text = string.Format("{0} Comment Model:", "Website");
            mHint.Text = string.Format("Choose a name up to 50 characters in length that will be more familiar to your target audience.  TechWriter will use this name to refer to the {0} in the documentation that it generates.", "website");
            mHint2.Text = string.Format("TechWriter supports different comment models that can include tags such as XML or HTML for formatting the comments in your {0}.  Select Plain Text if your comments do not contain any tags.", "website");
            Summary = string.Format("Specify a friendly name and comment format for the {0}.", "website");
        }

        /// <summary>
        /// Sizes captured on the first Layout. A height of zero means they have not been captured
        /// yet.
        /// </summary>
        int mOriginalHeight;
        int mOriginalWidth;
        int mOriginalFriendlyNameWidth;
        int mOriginalHintWidth;

        Source mSource;
        /// <summary>
        /// Names of sources already in the project, captured when Bind runs.
        /// </summary>
        Dictionary<string, Source> mSourceMap;
        /// <summary>
        /// Names of sources added during this wizard run.
        /// </summary>
        Dictionary<string, Source> mNewSourceMap;
        bool mInitialized;

        /// <summary>
        /// Keys each source by Name. Dictionary.Add throws on a duplicate name or a null name, so
        /// the input names must be distinct and non-null.
        /// </summary>
        public static Dictionary<string, Source> ListByName(List<Source> sources)
        {
            Dictionary<string, Source> result = new Dictionary<string, Source>();

            foreach (Source source in sources)
            {
                result.Add(source.Name, source);
            }

            return result;
        }

        /// <summary>
        /// Only widths follow the page. For example, widening the page from 532 to 632 takes the
        /// name box from 518 to 618 and both hints from 491 to 591.
        /// </summary>
        private void DatabaseNamePage_Resize(object sender, EventArgs e)
        {
            if (mOriginalHeight != 0)
            {
                int width = (this.Width - mOriginalWidth);
                mFriendlyName.Width = mOriginalFriendlyNameWidth + width;
                mHint.Width = mOriginalHintWidth + width;
                mHint2.Width = mOriginalHintWidth + width;
            }
        }

        public void Bind(ISettings settings, Source source, List<Source> newSources)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (newSources == null)
            {
                throw new ArgumentNullException("newSources");
            }

            // Kept false until binding finishes, so validation during setup skips the duplicate
            // checks.
            mInitialized = false;

            mSource = source;

            mSourceMap = ListByName(settings.Sources);
            mNewSourceMap = ListByName(newSources);

            // OnPropertyChanged binding writes each keystroke straight into mSource.Name.
            BindField(mFriendlyName, "Text", mSource, "Name");

            // Each pair holds the enum value as Key and the label shown to the user as Value.
            KeyValuePair<CommentModel, string>[] comments = new KeyValuePair<CommentModel, string>[5];
            comments[0] = new KeyValuePair<CommentModel, string>(CommentModel.PlainText, "Plain Text");
            comments[1] = new KeyValuePair<CommentModel, string>(CommentModel.Html, "HTML/XHTML");
            comments[2] = new KeyValuePair<CommentModel, string>(CommentModel.HtmlEncoded, "HTML/XHTML (encoded)");
            comments[3] = new KeyValuePair<CommentModel, string>(CommentModel.JavaDoc, "JavaDoc");
            comments[4] = new KeyValuePair<CommentModel, string>(CommentModel.XmlComments, ".NET XML Comments");
            mCommentFormat.DisplayMember = "Value";
            mCommentFormat.ValueMember = "Key";
            // DataSource is set before SelectedValue is bound, so the source's CommentModel can
            // match an item.
            mCommentFormat.DataSource = comments;
            BindField(mCommentFormat, "SelectedValue", mSource, "CommentModel");

            Summary = string.Format("Choose the {0} settings for the {0} located at {1}.", "website", source.Location);
            Heading = string.Format("Choose {0} Settings", "Website");

            UpdateUI();

            mInitialized = true;
        }

        private void BindField(Control control, string property, object source, string member)
        {
            // Clearing first lets Bind run again, because adding a second binding to the same
            // property throws.
            control.DataBindings.Clear();
            control.DataBindings.Add(property, source, member, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Checks run in this order: empty, then bad characters, then duplicates. The duplicate
        /// checks are case-sensitive and untrimmed, so "Shop", "shop" and " Shop" count as three
        /// different names.
        /// </summary>
        public override bool IsValid(bool suppressMessages)
        {
            if (mFriendlyName.Text == null || mFriendlyName.Text.Trim().Length == 0)
            {
                if (!suppressMessages)
                {
                    MessageBox.Show("Friendly name must be specified.", "Missing Friendly Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }

            // Rejects any name containing a dot or a plus sign.
            if (mFriendlyName.Text.Contains(".") || mFriendlyName.Text.Contains("+"))
            {
                if (!suppressMessages)
                {
                    MessageBox.Show(string.Format("Friendly name must not contain any of the following characters:  {0}", @"+ ."), "Invalid Friendly Name", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }

            // A name already in the project is refused unless the wizard is editing and the name
            // equals the original name. The cast requires this page to sit two levels below a
            // SourceWizard.
            if (mInitialized && mSourceMap.ContainsKey(mFriendlyName.Text))
            {
                // Check to see if it is a rename operation
                if (!((SourceWizard)this.Parent.Parent).EditSource ||
                    mFriendlyName.Text != ((SourceWizard)this.Parent.Parent).OriginalName)
                {
                    string message = string.Format("{0} with the same name already exists in the project:\n\n {1}\n\nEach {2} in the project must have a different name.", "Website", mFriendlyName.Text, "website");
                    MessageBox.Show(message, string.Format("Unable to add a new {0} to the project", "Website"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // The same rule applies to names of sources added earlier in this wizard run.
            if (mInitialized && mNewSourceMap.ContainsKey(mFriendlyName.Text))
            {
                // Check to see if it is a rename operation
                if (!((SourceWizard)this.Parent.Parent).EditSource ||
                    mFriendlyName.Text != ((SourceWizard)this.Parent.Parent).OriginalName)
                {
                    string message = string.Format("{0} with the same name already exists in the project:\n\n {1}\n\nEach {2} in the project must have a different name.", "Website", mFriendlyName.Text, "website");
                    MessageBox.Show(message, string.Format("Unable to add a new {0} to the project", "Website"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }
        private void mFriendlyName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the first laid-out sizes that the Resize handler offsets from.
        /// </summary>
        private void SourceNamePage_Layout(object sender, LayoutEventArgs e)
        {
            if (mOriginalHeight == 0)
            {
                mOriginalHeight = this.Height;
                mOriginalWidth = this.Width;
                mOriginalFriendlyNameWidth = mFriendlyName.Width;
                mOriginalHintWidth = mHint.Width;
            }
        }
    }
}
