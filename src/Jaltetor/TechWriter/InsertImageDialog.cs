/*
 * Picks an image of the project's image cache to insert into an annotation. The tree lists every
 * cached image under its group, a group such as "Web Page Screenshots.Site" shown as the node
 * "Site" under "Web Page Screenshots", and the selected image is previewed. Import adds a picture
 * file to the cache under the project's "Imported Images" group and selects it. The caller reads
 * SelectedImage, the image's cache key, after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public class InsertImageDialog : Form
    {
        private ISettings mProject;
        private string mSelectedImage;

        public InsertImageDialog(ISettings project)
        {
            this.InitializeComponent();

            this.mProject = project;
            foreach (string key in project.ImageCache.GetAllImageKeys())
            {
                AddImageNode(key);
            }
            // Sorting once, after every image is added, orders group nodes and image nodes by
            // their text at each level of the tree.
            this.mImageTree.Sort();
            // OK stays disabled until an image node is selected, since a new tree has no selected
            // image yet.
            UpdateUI();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Label mImagesLabel;
        private TreeView mImageTree;
        private PictureBox mPreview;
        private Button mImportButton;
        private Button mOkayButton;
        private Button mCancelButton;
        private OpenFileDialog mOpenFileDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            // Each preview image comes from GetImage for this dialog alone, so it is disposed
            // here, as AfterSelect does before it loads the next one.
            if (disposing && this.mPreview.Image != null)
                this.mPreview.Image.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mHeading = new Label();
            this.mSummary = new Label();
            this.mSeparator2 = new GroupBox();
            this.mHeadingPanel = new Panel();
            this.mImagesLabel = new Label();
            this.mImageTree = new TreeView();
            this.mPreview = new PictureBox();
            this.mImportButton = new Button();
            this.mOkayButton = new Button();
            this.mCancelButton = new Button();
            this.mOpenFileDialog = new OpenFileDialog();
            this.mHeadingPanel.SuspendLayout();
            ((ISupportInitialize) this.mPreview).BeginInit();
            this.SuspendLayout();
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(79, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Insert Image";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(300, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Select an image of the project, or import a picture file.";
            this.mSeparator2.Location = new Point(0, 56);
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new Size(600, 2);
            this.mSeparator2.TabIndex = 9;
            this.mSeparator2.TabStop = false;
            this.mHeadingPanel.BackColor = SystemColors.ControlLightLight;
            this.mHeadingPanel.Controls.Add(this.mSeparator2);
            this.mHeadingPanel.Controls.Add(this.mSummary);
            this.mHeadingPanel.Controls.Add(this.mHeading);
            this.mHeadingPanel.Dock = DockStyle.Top;
            this.mHeadingPanel.Location = new Point(0, 0);
            this.mHeadingPanel.Name = "mHeadingPanel";
            this.mHeadingPanel.Size = new Size(584, 58);
            this.mHeadingPanel.TabIndex = 104;
            this.mImagesLabel.AutoSize = true;
            this.mImagesLabel.Location = new Point(9, 70);
            this.mImagesLabel.Name = "mImagesLabel";
            this.mImagesLabel.Size = new Size(44, 13);
            this.mImagesLabel.TabIndex = 105;
            this.mImagesLabel.Text = "Images:";
            this.mImageTree.HideSelection = false;
            this.mImageTree.Location = new Point(12, 88);
            this.mImageTree.Name = "mImageTree";
            this.mImageTree.Size = new Size(240, 240);
            this.mImageTree.TabIndex = 1;
            this.mImageTree.AfterSelect += new TreeViewEventHandler(this.mImageTree_AfterSelect);
            this.mImageTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.mImageTree_NodeMouseDoubleClick);
            this.mPreview.BorderStyle = BorderStyle.FixedSingle;
            this.mPreview.Location = new Point(264, 88);
            this.mPreview.Name = "mPreview";
            this.mPreview.Size = new Size(308, 240);
            this.mPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.mPreview.TabIndex = 106;
            this.mPreview.TabStop = false;
            this.mImportButton.Location = new Point(12, 342);
            this.mImportButton.Name = "mImportButton";
            this.mImportButton.Size = new Size(77, 23);
            this.mImportButton.TabIndex = 2;
            this.mImportButton.Text = "Import...";
            this.mImportButton.UseVisualStyleBackColor = true;
            this.mImportButton.Click += new EventHandler(this.mImportButton_Click);
            this.mOkayButton.DialogResult = DialogResult.OK;
            this.mOkayButton.Location = new Point(412, 342);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 3;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(495, 342);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 4;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mOpenFileDialog.Filter = "Image files (*.png;*.gif;*.jpg;*.jpeg;*.bmp)|*.png;*.gif;*.jpg;*.jpeg;*.bmp";
            this.mOpenFileDialog.Title = "Import Image";
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(584, 377);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mImportButton);
            this.Controls.Add(this.mPreview);
            this.Controls.Add(this.mImageTree);
            this.Controls.Add(this.mImagesLabel);
            this.Controls.Add(this.mHeadingPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertImageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Insert Image";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            ((ISupportInitialize) this.mPreview).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The cache key of the selected image, or null when a group is selected. It is kept apart
        /// from the tree, which loses its selection when the dialog closes under Mono.
        /// </summary>
        public string SelectedImage
        {
            get
            {
                return this.mSelectedImage;
            }
        }

        /// <summary>
        /// Adds the image under the nodes of its group, creating them as needed, and returns its
        /// node.
        /// </summary>
        private TreeNode AddImageNode(string key)
        {
            ImageFile image = this.mProject.ImageCache.GetImageFile(key);
            TreeNodeCollection nodes = this.mImageTree.Nodes;
            // Splitting into at most two parts gives at most two group levels: "Web Page
            // Screenshots.Site.Old" becomes "Web Page Screenshots" and "Site.Old". A group with no
            // dot gives a single level.
            foreach (string part in image.Group.Split(new char[] { '.' }, 2))
            {
                // Group nodes are keyed by their text, so images of the same group share their
                // nodes. ContainsKey looks only at the current level.
                if (!nodes.ContainsKey(part))
                {
                    nodes.Add(part, part);
                }
                nodes = nodes[part].Nodes;
            }

            // The image node is keyed by its cache key and shows the image's name. Only image
            // nodes get a Tag, which is how AfterSelect tells them from group nodes.
            TreeNode node = nodes.Add(key, image.Name);
            node.Tag = key;
            return node;
        }

        private void mImageTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A group node has no Tag, so selecting one clears the selection and leaves OK
            // disabled.
            this.mSelectedImage = e.Node.Tag as string;
            if (this.mPreview.Image != null)
            {
                this.mPreview.Image.Dispose();
                this.mPreview.Image = null;
            }
            if (this.SelectedImage != null)
            {
                this.mPreview.Image = this.mProject.ImageCache.GetImage(this.SelectedImage);
            }
            UpdateUI();
        }

        /// <summary>
        /// Double-clicking a group node leaves the dialog open. Only an image node accepts the
        /// dialog.
        /// </summary>
        private void mImageTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.SelectedImage != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void mImportButton_Click(object sender, EventArgs e)
        {
            if (this.mOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string path = this.mOpenFileDialog.FileName;
            string key;
            try
            {
                // Bitmap throws ArgumentException for a file it cannot read as an image. The using
                // block disposes the bitmap once PutImage has stored it.
                using (Bitmap bitmap = new Bitmap(path))
                {
                    // The extension is lowercased, so "Photo.PNG" is stored with ".png".
                    key = this.mProject.ImageCache.PutImage(bitmap, Path.GetFileName(path), "Imported Images",
                        Path.GetExtension(path).ToLower());
                }
            }
            catch (ArgumentException)
            {
                MessageBox.Show(path + " is not a picture file TechWriter can read.", "TechWriter",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The project is marked dirty only after the import has succeeded.
            this.mProject.IsDirty = true;

            // Setting SelectedNode raises AfterSelect, which records the key, shows the preview
            // and enables OK.
            this.mImageTree.SelectedNode = AddImageNode(key);
        }

        private void UpdateUI()
        {
            this.mOkayButton.Enabled = this.SelectedImage != null;
        }
    }
}
