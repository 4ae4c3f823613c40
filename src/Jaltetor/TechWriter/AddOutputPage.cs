/*
 * Shows one entry per output type in a list and suggests a name that no bound output already uses.
 * The constructor fills the list and image list from OutputFactory, keying each item and its icon
 * by the type's dictionary key. Selecting an item regenerates the name and description. IsValid
 * then checks that a type is selected, that the name is non-blank and that it is not already used.
 * Call Bind with the existing outputs before the user picks a type, so that suggested names and
 * validation can see them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
	public partial class AddOutputPage : WizardPageBase
	{
		/// <summary>
		/// Control sizes captured right after InitializeComponent. The resize handler adds the
		/// page's growth to them.
		/// </summary>
		private int mOriginalHeight;
		private int mOriginalWidth;
		private int mOriginalItemListHeight;
		private int mOriginalItemListWidth;
		private int mOriginalDescriptionWidth;
		private int mOriginalNameWidth;
		
		/// <summary>
		/// Outputs passed to Bind. Until then this is null, and name checks against existing
		/// outputs are skipped.
		/// </summary>
		private List<Output> mOutputs;
		private Dictionary<string, OutputType> mOutputTypes;

		public AddOutputPage()
		{
			InitializeComponent();

			mOriginalHeight = this.Height;
			mOriginalWidth = this.Width;
			mOriginalItemListHeight = mItemList.Height;
			mOriginalItemListWidth = mItemList.Width;
			mOriginalDescriptionWidth = mDescription.Width;
			mOriginalNameWidth = mName.Width;

			// The dictionary key is used as the list item's key, text-independent, so OutputType
			// can map a selected item back to its type.
			mOutputTypes = OutputFactory.GetOutputTypes();
			foreach (string TypeName in mOutputTypes.Keys)
			{
				mItemList.Items.Add(TypeName, mOutputTypes[TypeName].Name, TypeName);
				mImageList.Images.Add(TypeName, mOutputTypes[TypeName].Icon);
			}

			if (mItemList.Items.Count > 0) mItemList.Items[0].Selected = true;
		}
		
		#region Public Methods/Properties
		
		public string ItemName
		{
			get { return mName.Text; }
		}

		public OutputType OutputType
		{
			get 
			{
				// An empty selection yields null, which IsValid reports as a missing type.
				if (mItemList.SelectedItems.Count == 0) return null;
				else return mOutputTypes[mItemList.SelectedItems[0].Name]; 
			}
		}

		/// <summary>
		/// Keeps a reference to the caller's list, not a copy, so later changes to it are seen by
		/// the name checks.
		/// </summary>
		public void Bind(List<Output> outputs)
		{
			if (outputs == null) throw new ArgumentNullException("outputs");
			mOutputs = outputs;
		}

		public override bool IsValid(bool suppressMessages)
		{
			if (OutputType == null)
			{
				if (!suppressMessages) MessageBox.Show("Output type must be specified.", "Missing Output Type", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// A name of only spaces counts as missing.
			if (ItemName == null || ItemName.Trim().Length == 0)
			{
				if (!suppressMessages) MessageBox.Show("Name must be specified.", "Missing Output Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (mOutputs != null)
			{
				foreach (Output output in mOutputs)
				{
					// Exact, case-sensitive match on the untrimmed text.
					if (output.Name == mName.Text)
					{
						if (!suppressMessages) MessageBox.Show(string.Format("The name '{0}' is already in use by another output definition.", mName.Text), "Duplicate Output Name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}
			
			return true;
		}
		
		#endregion

		#region Control Events
		
		/// <summary>
		/// Stretches the list in both directions and the text boxes in width by how far the page
		/// differs from its designed size. For example, a page 50 pixels taller gives a list 127 +
		/// 50 = 177 high.
		/// </summary>
		private void AddOutputPage_Resize(object sender, EventArgs e)
		{
			int heightDiff = this.Height - mOriginalHeight;
			mItemList.Height = mOriginalItemListHeight + heightDiff;

			int widthDiff = this.Width - mOriginalWidth;
			mItemList.Width = mOriginalItemListWidth + widthDiff;			
			mDescription.Width = mOriginalDescriptionWidth + widthDiff;
			mName.Width = mOriginalNameWidth + widthDiff;
		}

		private void mItemList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mItemList.SelectedItems.Count > 0)
			{
				OutputType outputType = mOutputTypes[mItemList.SelectedItems[0].Name];
				
				// Tries the plain type name first, then "#2", "#3" and so on until no bound output
				// has that name. For example, if "X" and "X #2" exist, the loop yields "X #3".
				// Clearing the text marks a clash and keeps the loop going.
				mName.Text = string.Empty;
				int seqNum = 0;
				while (mName.Text.Length == 0)
				{
					seqNum += 1;
					if (seqNum > 1) mName.Text = string.Format("{0} #{1}", outputType.Name, seqNum);
					else mName.Text = outputType.Name;
					
					if (mOutputs != null)
					{
						foreach (Output output in mOutputs)
						{
							if (output.Name == mName.Text)
							{
								mName.Text = string.Empty;
								break;
							}
						}
					}
				}

				mDescription.Text = outputType.Description;
			}
			else
			{
				mName.Text = string.Empty;
				mDescription.Text = string.Empty;
			}

			UpdateUI();
		}

		private void mName_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
		
		#endregion
	}
}
