/*
 * Base form for the wizards. Pages holds the wizard's pages; setting CurrentPageIndex shows that
 * page inside the page panel (so a page's Parent.Parent is the wizard) with its heading and
 * summary, and assigning the index to itself refreshes both after a page changed them. Back, Next
 * and Finish follow FirstPage and LastPage: Back is off on the first page, Next gives way to
 * Finish on the last. Next and Finish first ask the page to validate with messages on. Derived
 * wizards override OnPageNext, OnPageBack and OnCancel to step through their pages their own way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    public partial class WizardDialog : Form
    {
        private List<WizardPageBase> mPages;
        private int mCurrentPageIndex;
        /// <summary>
        /// True while the first page shows, so Back is disabled. Showing page 0 sets it; a
        /// derived wizard may set it for a later page it starts on.
        /// </summary>
        private bool mFirstPage = true;
        /// <summary>
        /// True while the last page shows, so Finish replaces Next. Only the base stepping and
        /// derived wizards set it; showing a page leaves it alone.
        /// </summary>
        private bool mLastPage;

        public WizardDialog()
        {
            InitializeComponent();
            mPages = new List<WizardPageBase>();
        }

        #region Public Properties

        public List<WizardPageBase> Pages
        {
            get { return mPages; }
            set { mPages = value; }
        }

        /// <summary>
        /// Shows the page at the index. Assigning the current index again re-shows the page with
        /// its present heading and summary.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return mCurrentPageIndex; }
            set
            {
                mCurrentPageIndex = value;
                mFirstPage = (value == 0);
                ShowCurrentPage();
            }
        }

        public bool FirstPage
        {
            get { return mFirstPage; }
            set
            {
                mFirstPage = value;
                UpdateUI();
            }
        }

        public bool LastPage
        {
            get { return mLastPage; }
            set
            {
                mLastPage = value;
                UpdateUI();
            }
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Steps to the next page; on the last page it stays there. LastPage follows the index.
        /// </summary>
        public virtual void OnPageNext()
        {
            if (mCurrentPageIndex < mPages.Count - 1)
            {
                CurrentPageIndex = mCurrentPageIndex + 1;
            }
            LastPage = (mCurrentPageIndex == mPages.Count - 1);
        }

        /// <summary>
        /// Steps to the previous page; on the first page it stays there.
        /// </summary>
        public virtual void OnPageBack()
        {
            if (mCurrentPageIndex > 0)
            {
                CurrentPageIndex = mCurrentPageIndex - 1;
            }
            LastPage = false;
        }

        public virtual void OnCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Enables the buttons for the current FirstPage and LastPage state.
        /// </summary>
        public void UpdateUI()
        {
            mBackButton.Enabled = !mFirstPage;
            mNextButton.Enabled = !mLastPage;
            mFinishButton.Enabled = mLastPage;
            AcceptButton = mLastPage ? mFinishButton : mNextButton;
        }

        private void ShowCurrentPage()
        {
            WizardPageBase page = mPages[mCurrentPageIndex];

            mHeading.Text = page.Heading;
            mSummary.Text = page.Summary;

            if (!mPagePanel.Controls.Contains(page))
            {
                mPagePanel.Controls.Clear();
                page.Dock = DockStyle.Fill;
                mPagePanel.Controls.Add(page);
            }
            UpdateUI();
        }

        #endregion

        #region Control Events

        private void mBackButton_Click(object sender, EventArgs e)
        {
            OnPageBack();
        }

        private void mNextButton_Click(object sender, EventArgs e)
        {
            if (mPages[mCurrentPageIndex].IsValid(false))
            {
                OnPageNext();
            }
        }

        private void mFinishButton_Click(object sender, EventArgs e)
        {
            if (mPages[mCurrentPageIndex].IsValid(false))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        #endregion
    }
}
