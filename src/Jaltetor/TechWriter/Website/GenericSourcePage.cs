/*
 * Provides a wizard page that edits a WebsiteSource's root path, home page and list of additional
 * URLs through data binding, and checks them before the wizard moves on. Bind connects the two
 * text boxes directly to the source and wraps the source's OtherUrls in a StringListBinder for the
 * grid. IsValid works on the text shown on screen, and only on success calls Unbind with the
 * source's list. The Layout handler records the starting sizes once, and the Resize handler then
 * stretches the controls by the change from those sizes.
 */
using System;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
	public partial class GenericSourcePage : UserControl, IPropertyControl
	{
		public string Heading
		{
			get { return mHeading; }
			set { mHeading = value; }
		}
		string mHeading;

		public string Summary
		{
			get { return mSummary; }
			set { mSummary = value; }
		}
		string mSummary;

		WebsiteSource mSource;
		int mOriginalHeight;
		int mOriginalWidth;
		int mOriginalHomePageWidth;
		int mOriginalOtherUrlsHeight;
		int mOriginalOtherUrlsWidth;
		int mOriginalButtonLeft;

		public GenericSourcePage(GenericSource source)
		{
			InitializeComponent();

			Heading = "Setup Website source";
			Summary = "Select the URLs and page options for the website.";
			// The direct cast throws InvalidCastException when the source is not a WebsiteSource.
			Bind(source);
		}

		public void Bind(ISettings project, Source source)
		{
			// Because of the "as" cast, a source of another type becomes null and Bind throws
			// ArgumentNullException.
			Bind(source as WebsiteSource);
		}

		public void Bind(WebsiteSource source)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			mSource = source;

			BindField(mHomePage, "Text", mSource, "HomePage");
			BindField(mRootPath, "Text", mSource, "RootPath");

			mOtherUrls.AutoGenerateColumns = false;
			StringListBinder binder = new StringListBinder(mSource.OtherUrls);
			mOtherUrls.DataSource = binder;
		}

		void BindField(Control control, string property, object source, string member)
		{
			// Clearing first lets Bind run again, because adding a second binding to the same
			// property throws.
			control.DataBindings.Clear();
			control.DataBindings.Add(property, source, member, false,
				DataSourceUpdateMode.OnPropertyChanged);
		}

		public bool IsValid(bool suppressMessages)
		{
			// Only the emptiness test trims; the prefix tests below compare the untrimmed root
			// text.
			if (mRootPath.Text.Trim().Length == 0)
			{
				if (!suppressMessages)
					MessageBox.Show("Root Path URL must be selected.", "Missing Root Path",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else if (!mRootPath.Text.StartsWith("http:") &&
				!mRootPath.Text.StartsWith("https:"))
			{
				if (!suppressMessages)
					MessageBox.Show("Root Path URL must start with either http: or https:.",
						"Invalid Root Path URL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			if (mHomePage.Text.Trim().Length == 0)
			{
				if (!suppressMessages)
					MessageBox.Show("Home Page URL must be selected.", "Missing Home Page",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			else if (!mHomePage.Text.StartsWith(mRootPath.Text))
			{
				if (!suppressMessages)
					MessageBox.Show("Home Page URL must start with Root Path.", "Invalid Home Page URL",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			} 

			// Each URL in the grid must begin with the root text. An empty list passes.
			StringListBinder binder = mOtherUrls.DataSource as StringListBinder;

			foreach (StringBinder item in binder)
			{
				if (!item.Text.StartsWith(mRootPath.Text))
				{
					if (!suppressMessages)
						MessageBox.Show("Other URLs must start with Root Path.", "Invalid URL",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}

			// This is reached only when every check passes, so a failed validation never calls
			// Unbind on the source's list.
			binder.Unbind(mSource.OtherUrls);

			return true;
		}

		private void XsdSourcePage_Resize(object sender, EventArgs e)
		{
			// A zero height means the Layout handler has not yet recorded the starting sizes. For
			// example, widening the page from 521 to 621 gives deltaWidth 100: the text boxes grow
			// from 498 to 598, and both buttons move from 427 to 527.
			if (mOriginalHeight != 0)
			{
				int deltaHeight = this.Height - mOriginalHeight;
				mOtherUrls.Height = mOriginalOtherUrlsHeight + deltaHeight;

				int deltaWidth = this.Width - mOriginalWidth;
				mHomePage.Width = mOriginalHomePageWidth + deltaWidth;
				// The root path box shares the home page's starting width of 498.
				mRootPath.Width = mOriginalHomePageWidth + deltaWidth;
				mOtherUrls.Width = mOriginalOtherUrlsWidth + deltaWidth;
				mAddButton.Left = mOriginalButtonLeft + deltaWidth;
				mRemoveButton.Left = mOriginalButtonLeft + deltaWidth;
			}
		}

		private void XsdSourcePage_Load(object sender, EventArgs e)
		{
			// Focusing the home page fires its Enter handler, which may fill in the root path.
			mHomePage.Focus();
		}

		private void mHomePage_TextChanged(object sender, EventArgs e)
		{
			// Notify listeners that the page has changed.
			OnTextChanged(new EventArgs());
		}

		private void WsdlSourcePage_Layout(object sender, LayoutEventArgs e)
		{
			if (mOriginalHeight == 0)
			{
				mOriginalHeight = this.Height;
				mOriginalWidth = this.Width;
				mOriginalHomePageWidth = mHomePage.Width;
				mOriginalOtherUrlsHeight = mOtherUrls.Height;
				mOriginalOtherUrlsWidth = mOtherUrls.Width;
				mOriginalButtonLeft = mAddButton.Left;
			}
		}

		private void mHomePage_Leave(object sender, EventArgs e)
		{
			mHomePage.Text = mHomePage.Text.Trim();
		}

		private void mAddButton_Click(object sender, EventArgs e)
		{
			// Add a new URL item, and start editing it.
			StringListBinder binder = mOtherUrls.DataSource as StringListBinder;
			StringBinder item = binder.AddNew();
			item.Text = mRootPath.Text;

			// The new item is taken to be the last row.
			mOtherUrls.CurrentCell = mOtherUrls.Rows[mOtherUrls.Rows.Count - 1].Cells[0];
			// Passing false starts editing without selecting the whole cell text.
			mOtherUrls.BeginEdit(false);
		}

		private void mRemoveButton_Click(object sender, EventArgs e)
		{
			// CurrentRow is null when the grid has no rows.
			if (mOtherUrls.CurrentRow != null && mOtherUrls.CurrentRow.Index >= 0)
			{
				StringListBinder binder = mOtherUrls.DataSource as StringListBinder;
				binder.RemoveAt(mOtherUrls.CurrentRow.Index);
			}
		}

		private void mHomePage_Enter(object sender, EventArgs e)
		{
			// A blank home page starts with the root path, and the caret is placed after it so the
			// user only types the rest.
			if (mHomePage.Text.Length == 0)
			{
				mHomePage.Text = mRootPath.Text;
				mHomePage.SelectionStart = mHomePage.Text.Length;
				mHomePage.SelectionLength = 0;
			}
		}
	}
}
