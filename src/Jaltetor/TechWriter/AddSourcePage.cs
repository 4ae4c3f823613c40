/*
 * Shows one entry per source type in a list, with the type's icon and description, so the wizard
 * can create a source of the chosen type. The constructor fills the list from ProductConfiguration,
 * keying each item and its icon by the type's dictionary key, and selects the first type. IsValid
 * checks that a type is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class AddSourcePage : WizardPageBase
    {
        /// <summary>
        /// Sources passed to Bind: the project's sources when the wizard adds to a project.
        /// </summary>
        private List<Source> mSources;
        private Dictionary<string, SourceType> mSourceTypes;

        public AddSourcePage()
        {
            InitializeComponent();

            Heading = ProductConfiguration.AddSourceHeading;
            Summary = ProductConfiguration.AddSourceSummary;
            mItemListLabel.Text = string.Format("{0} Types", ProductConfiguration.SourceTypeLabel);

            mSourceTypes = ProductConfiguration.GetSourceItems();
            foreach (string typeName in mSourceTypes.Keys)
            {
                mItemList.Items.Add(typeName, mSourceTypes[typeName].Name, typeName);
                mImageList.Images.Add(typeName, mSourceTypes[typeName].Icon);
            }

            if (mItemList.Items.Count > 0) mItemList.Items[0].Selected = true;
        }

        public Dictionary<string, SourceType> SourceTypes
        {
            get { return mSourceTypes; }
        }

        /// <summary>
        /// The selected type; with nothing selected, null. The items are asked one by one, since
        /// the wizard reads the selection before the list is shown, when SelectedItems is still
        /// empty under Mono.
        /// </summary>
        public SourceType SourceType
        {
            get
            {
                foreach (ListViewItem item in mItemList.Items)
                {
                    if (item.Selected) return mSourceTypes[item.Name];
                }
                return null;
            }
        }

        public void Bind(List<Source> sources)
        {
            if (sources == null) throw new ArgumentNullException("sources");
            mSources = sources;
        }

        public override bool IsValid(bool suppressMessages)
        {
            if (SourceType == null)
            {
                if (!suppressMessages) MessageBox.Show(string.Format("{0} type must be specified.", ProductConfiguration.SourceTypeLabel), "Missing Type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void mItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SourceType sourceType = SourceType;
            mDescription.Text = sourceType != null ? sourceType.Description : string.Empty;
            UpdateUI();
        }
    }
}
