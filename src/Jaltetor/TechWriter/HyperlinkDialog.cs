/*
 * Lets the user pick a link target that is either a generated topic reference or a typed web
 * address, and hands it back through HyperLink. Bind must run before the dialog is shown. It fills
 * the tree with one node per source, a group node per non-empty item type, and a node per item
 * that is not excluded. Selecting a node stores a topic reference in mReference and writes a
 * readable label into mUrl. Focusing the address box clears that reference, so typed text becomes
 * the result. FormClosing then insists that a typed address accepted with OK starts with http: or
 * https:.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// A dialog to use to enter information about a hyperlink.
    /// </summary>
    public class HyperlinkDialog : Form
    {
        /// <summary>
        /// Initializes a new instance of the HyperlinkDialog class.
        /// </summary>
        public HyperlinkDialog()
        {
            this.InitializeComponent();
            // OK stays disabled until a tree node is selected or non-blank text is typed.
            this.mOK.Enabled = false;
        }

        /// <summary>
        /// Gets the hyperlink address that the user has entered.
        /// </summary>
        /// <value>A text string where an empty string corresponds to an invalid address.</value>
        public string HyperLink
        {
            get
            {
                // A picked topic wins over the label text. For example, selecting an item shows
                // "Source Title" in the box, but the result is
                // source.GenerateTopicReference(item).
                if (this.mReference != null)
                {
                    return this.mReference;
                }
                return this.mUrl.Text;
            }
        }

        /// <summary>
        /// Binds all of the available information to the dialog.
        /// </summary>
        /// <param name="project">The project to get the other information from.</param>
        public void Bind(ISettings project)
        {
            // Any AfterSelect raised while the tree is rebuilt is ignored, so it cannot overwrite
            // mUrl or mReference.
            this.mIsInitializing = true;
            this.mProject = project;

            TreeNodeCollection nodes = this.mContentsTree.Nodes;
            nodes.Clear();

            ////
            //// Iterate through every top level item of each source.
            ////
            foreach (Source source in project.Sources)
            {
                // Filters are applied before the items are read, and the loop below skips every
                // item whose Exclude is set.
                source.ApplyFilters();
                TreeNode sourceNode = nodes.Add(source.Name);
                sourceNode.Tag = source;
                // ImageIndex and SelectedImageIndex are given the same value so the icon does not
                // change when the node is selected.
                sourceNode.ImageIndex = sourceNode.SelectedImageIndex = 8;

                // parent steps down into a new group node and back up to sourceNode after each
                // item type, so every group hangs directly under its source.
                TreeNode parent = sourceNode;
                {
                    List<string> topLevelItemTypes = source.GetTopLevelItemTypes();
                    foreach (string itemType in topLevelItemTypes)
                    {
                        List<IDescribable> topLevelItems = source.GetTopLevelItems(itemType);
                        // An item type with no items gets no group node at all.
                        if (topLevelItems.Count > 0)
                        {
                            parent = parent.Nodes.Add(itemType);
                            parent.Tag = itemType;
                            parent.ImageIndex = parent.SelectedImageIndex = 1;
                            foreach (IDescribable item in topLevelItems)
                            {
                                if (!item.Exclude)
                                {
                                    TreeNode node = new TreeNode(item.Name);
                                    node.Tag = item;
                                    node.ImageIndex = node.SelectedImageIndex = 4;
                                    parent.Nodes.Add(node);
                                }
                            }

                            // A group whose items were all excluded is removed again; for example,
                            // a Views group with three excluded views leaves only the source node.
                            // In both branches parent returns to sourceNode.
                            if (parent.Nodes.Count == 0)
                            {
                                TreeNode temp = parent.Parent;
                                temp.Nodes.Remove(parent);
                                parent = temp;
                            }
                            else
                            {
                                parent = parent.Parent;
                            }
                        }
                    }

                    sourceNode.Expand();
                }
            }
            this.mIsInitializing = false;
        }

        /// <summary>
        /// Gets called when the selection state in the topics tree control changes.
        /// </summary>
        private void mContentsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!this.mIsInitializing)
            {
                // The Tag type tells the node kind: Source for a top node, IDescribable for an
                // item, and string for a group. For nodes built by Bind exactly one of these casts
                // succeeds.
                Source source = e.Node.Tag as Source;
                IDescribable item = e.Node.Tag as IDescribable;
                string itemType = e.Node.Tag as string;
                if (source != null)
                {
                    ////
                    //// We have clicked on a source item.
                    ////
                    this.mUrl.Text = source.Name;
                    this.mReference = source.GenerateTopicReference();
                }
                else if (item != null)
                {
                    ////
                    //// We have clicked on a single item of a source.
                    ////
                    source = FindSource(e.Node);
                    // The text is only a readable label; the link itself is the reference stored
                    // on the next line.
                    this.mUrl.Text = source.Name + " " + item.Title;
                    this.mReference = source.GenerateTopicReference(item);
                }
                else
                {
                    ////
                    //// We have clicked on an item type group.
                    ////
                    source = FindSource(e.Node);
                    this.mUrl.Text = source.Name + " " + itemType;
                    this.mReference = source.GenerateTopicReference(itemType);
                }
                // OK is enabled for any selection, whatever the label text is.
                this.mOK.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the source object associated with any node in the tree.
        /// </summary>
        /// <param name="node">The Node to find the Source of.</param>
        /// <returns>The source requested, or null if this node is the root node.</returns>
        private Source FindSource(TreeNode node)
        {
            // Only ancestors are searched, starting at the parent, so a source node itself yields
            // null. AfterSelect calls this only for item and group nodes, and their ancestors
            // always include the source.
            while (node.Parent != null)
            {
                node = node.Parent;
                Source source = node.Tag as Source;
                if (source != null)
                {
                    return source;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets called when the user clicks into the address field.
        /// </summary>
        private void mUrl_Enter(object sender, EventArgs e)
        {
            // The first focus after a topic was chosen wipes the label and the reference, so what
            // is typed next counts as a web address. Clearing Text also raises TextChanged, which
            // disables OK.
            if (this.mReference != null)
            {
                this.mUrl.Text = string.Empty;
                this.mReference = null;
            }
        }

        /// <summary>
        /// Gets called when the text in the URL text box changes.
        /// </summary>
        private void mUrl_TextChanged(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty.
            if (this.mUrl.Text.Trim().Length > 0)
            {
                this.mOK.Enabled = true;
            }
            else
            {
                this.mOK.Enabled = false;
            }
        }

        /// <summary>
        /// Gets called when the user double clicks in the topics tree control.
        /// </summary>
        private void mContentsTree_DoubleClick(object sender, EventArgs e)
        {
            // A double-click closes with OK even when nothing is selected. In that case mReference
            // is null and the box may be empty, so FormClosing shows the address message and keeps
            // the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HyperlinkDialog));
            this.mUrlLabel = new System.Windows.Forms.Label();
            this.mUrl = new System.Windows.Forms.TextBox();
            this.mOK = new System.Windows.Forms.Button();
            this.mCancel = new System.Windows.Forms.Button();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mContentsTree = new System.Windows.Forms.TreeView();
            this.mTopicsLabel = new System.Windows.Forms.Label();
            this.mHeadingPanel = new System.Windows.Forms.Panel();
            this.mSeparator2 = new System.Windows.Forms.GroupBox();
            this.mSummary = new System.Windows.Forms.Label();
            this.mHeading = new System.Windows.Forms.Label();
            this.mHeadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mUrlLabel
            // 
            this.mUrlLabel.AutoSize = true;
            this.mUrlLabel.Location = new System.Drawing.Point(15, 268);
            this.mUrlLabel.Name = "mUrlLabel";
            this.mUrlLabel.Size = new System.Drawing.Size(48, 13);
            this.mUrlLabel.TabIndex = 2;
            this.mUrlLabel.Text = "Address:";
            // 
            // mUrl
            // 
            this.mUrl.Location = new System.Drawing.Point(18, 285);
            this.mUrl.Name = "mUrl";
            this.mUrl.Size = new System.Drawing.Size(428, 20);
            this.mUrl.TabIndex = 3;
            this.mUrl.TextChanged += new System.EventHandler(this.mUrl_TextChanged);
            this.mUrl.Enter += new System.EventHandler(this.mUrl_Enter);
            // 
            // mOK
            // 
            this.mOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOK.Location = new System.Drawing.Point(286, 321);
            this.mOK.Name = "mOK";
            this.mOK.Size = new System.Drawing.Size(75, 23);
            this.mOK.TabIndex = 103;
            this.mOK.Text = "OK";
            this.mOK.UseVisualStyleBackColor = true;
            // 
            // mCancel
            // 
            this.mCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancel.Location = new System.Drawing.Point(369, 321);
            this.mCancel.Name = "mCancel";
            this.mCancel.Size = new System.Drawing.Size(77, 23);
            this.mCancel.TabIndex = 104;
            this.mCancel.Text = "Cancel";
            this.mCancel.UseVisualStyleBackColor = true;
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mImageList.Images.SetKeyName(0, "");
            this.mImageList.Images.SetKeyName(1, "");
            this.mImageList.Images.SetKeyName(2, "");
            this.mImageList.Images.SetKeyName(3, "");
            this.mImageList.Images.SetKeyName(4, "");
            this.mImageList.Images.SetKeyName(5, "");
            this.mImageList.Images.SetKeyName(6, "");
            this.mImageList.Images.SetKeyName(7, "WebServiceSource.png");
            this.mImageList.Images.SetKeyName(8, "WebsiteSources.png");
            // 
            // mContentsTree
            // 
            this.mContentsTree.ImageIndex = 0;
            this.mContentsTree.ImageList = this.mImageList;
            this.mContentsTree.Location = new System.Drawing.Point(18, 79);
            this.mContentsTree.Name = "mContentsTree";
            this.mContentsTree.SelectedImageIndex = 0;
            this.mContentsTree.Size = new System.Drawing.Size(428, 177);
            this.mContentsTree.TabIndex = 105;
            this.mContentsTree.DoubleClick += new System.EventHandler(this.mContentsTree_DoubleClick);
            this.mContentsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mContentsTree_AfterSelect);
            // 
            // mTopicsLabel
            // 
            this.mTopicsLabel.AutoSize = true;
            this.mTopicsLabel.Location = new System.Drawing.Point(15, 63);
            this.mTopicsLabel.Name = "mTopicsLabel";
            this.mTopicsLabel.Size = new System.Drawing.Size(42, 13);
            this.mTopicsLabel.TabIndex = 106;
            this.mTopicsLabel.Text = "Topics:";
            // 
            // mHeadingPanel
            // 
            this.mHeadingPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.mHeadingPanel.Controls.Add(this.mSeparator2);
            this.mHeadingPanel.Controls.Add(this.mSummary);
            this.mHeadingPanel.Controls.Add(this.mHeading);
            this.mHeadingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHeadingPanel.Location = new System.Drawing.Point(0, 0);
            this.mHeadingPanel.Name = "mHeadingPanel";
            this.mHeadingPanel.Size = new System.Drawing.Size(458, 58);
            this.mHeadingPanel.TabIndex = 107;
            // 
            // mSeparator2
            // 
            this.mSeparator2.Location = new System.Drawing.Point(0, 56);
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new System.Drawing.Size(458, 2);
            this.mSeparator2.TabIndex = 9;
            this.mSeparator2.TabStop = false;
            // 
            // mSummary
            // 
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new System.Drawing.Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new System.Drawing.Size(343, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Select a topic to link to or specify the URL address to an external page.";
            // 
            // mHeading
            // 
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mHeading.Location = new System.Drawing.Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new System.Drawing.Size(107, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Insert a Hyperlink";
            // 
            // HyperlinkDialog
            // 
            this.AcceptButton = this.mOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancel;
            this.ClientSize = new System.Drawing.Size(458, 352);
            this.Controls.Add(this.mHeadingPanel);
            this.Controls.Add(this.mTopicsLabel);
            this.Controls.Add(this.mContentsTree);
            this.Controls.Add(this.mOK);
            this.Controls.Add(this.mCancel);
            this.Controls.Add(this.mUrl);
            this.Controls.Add(this.mUrlLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "HyperlinkDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Hyperlink";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HyperlinkDialog_FormClosing);
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The project to obtain the topics, tables, views, and procedures from.
        /// </summary>
        private ISettings mProject;

        /// <summary>
        /// The reference to the selected topic, or null if the user has entered an address.
        /// </summary>
        private string mReference;

        /// <summary>
        /// It starts true so selection events before Bind are ignored.
        /// </summary>
        private bool mIsInitializing = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mUrlLabel;
        private System.Windows.Forms.TextBox mUrl;
        private System.Windows.Forms.Button mOK;
        private System.Windows.Forms.Button mCancel;
        private System.Windows.Forms.ImageList mImageList;
        private System.Windows.Forms.TreeView mContentsTree;
        private System.Windows.Forms.Label mTopicsLabel;
        private System.Windows.Forms.Panel mHeadingPanel;
        private System.Windows.Forms.GroupBox mSeparator2;
        private System.Windows.Forms.Label mSummary;
        private System.Windows.Forms.Label mHeading;

        private void HyperlinkDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.mReference == null && this.DialogResult == DialogResult.OK && !this.mUrl.Text.StartsWith("http:") && !this.mUrl.Text.StartsWith("https:"))
            {
                MessageBox.Show("URL address must start with http: or https:", "Invalid Address", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
