/*
 * Shows a project's documented sources as a tree and edits the annotation of the selected node in
 * an XML rich-text editor. Bind builds the tree, and every later selection runs through
 * mContentsTree_AfterSelect. That handler first saves the editor's XML into the current Template
 * and unbinds it from the previous item. It then picks a template by the kind of object in the
 * node's Tag, binds it and imports its XML. mIsInitializing keeps tree rebuilding from triggering
 * that save-and-load cycle. The menu-command methods only forward to mXmlEditor or open a dialog
 * and insert its result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.XmlEditor;

namespace Jaltetor.TechWriter
{
    public class AnnotateTab : UserControl
    {
        /// <summary>
        /// True while the tree is being rebuilt or torn down, so AfterSelect and TextChanged do
        /// nothing; it starts true because the tree is empty until Bind.
        /// </summary>
        private bool mIsInitializing = true;
        /// <summary>
        /// Sizes captured on the first Layout; zero means they have not been captured yet, and
        /// Resize does nothing until then.
        /// </summary>
        private int mOriginalTabHeight;
        private int mOriginalTabWidth;
        private int mOriginalContentOptionsBoxHeight;
        private int mOriginalContentOptionsBoxWidth;
        private int mOriginalContentsTreeHeight;
        private int mOriginalContentsBoxHeight;
        private ISettings mProject;
        private IDescribable mItem;
        /// <summary>
        /// "Sources" when the root or a source node is selected; otherwise the item type string
        /// passed back to the template on Unbind.
        /// </summary>
        private string mItemType;
        /// <summary>
        /// Null while the root node is selected; otherwise the source owning the selected node.
        /// </summary>
        private Source mSource;
        private AnnotationGrid mListingGrid;
        /// <summary>
        /// One list per source, in the same order as project.Sources; the array reference also
        /// serves as the Tag that identifies the mismatches node.
        /// </summary>
        private List<Annotation>[] mMismatchedAnnotations;
        /// <summary>
        /// The template bound to mItem; the editor's exported XML is written into it before every
        /// Unbind.
        /// </summary>
        private Template mTemplate;

        public AnnotateTab()
        {
            InitializeComponent();

            // Created here but only placed in mAnnotationsBox when the mismatches node is
            // selected.
            mListingGrid = new AnnotationGrid();
            mListingGrid.Dock = DockStyle.Fill;
 
            mXmlEditor.InsertLinkEvent += new EventHandler(mXmlEditor_InsertLink);
            mXmlEditor.SaveFileEvent += new EventHandler(mXmlEditor_SaveFileEvent);
            mXmlEditor.BeforeNavigate += new BeforeNavigateEventHandler(mXmlEditor_BeforeNavigate);

        }

        void mXmlEditor_BeforeNavigate(object s, BeforeNavigateEventArgs e)
        {
            // Every navigation is cancelled, so clicking a link never replaces the annotation
            // being edited.
            e.Cancel = true;
        }

        void mXmlEditor_SaveFileEvent(object sender, EventArgs e)
        {
            

            // Traverse the parents of the source tabs until you find the main form
            Control parent = this.Parent;
            // Walks up the parent chain until it reaches the main form, which owns project saving.
            while (parent.GetType() != typeof(MainForm))
            {
                parent = parent.Parent;
            }

            ((MainForm)parent).SaveProject();

        }

        void mXmlEditor_InsertLink(object sender, EventArgs e)
        {
            Link();
        }
 

        public event EventHandler<EventArgs> SourceChanged;

        private void AnnotateTab_Resize(object sender, EventArgs e)
        {
            // Only the tree grows or shrinks with the control. For example, if the tab was 400
            // high with a 347 tree and becomes 500, the tree becomes 447.
            if (this.mOriginalTabHeight != 0)
            {
                int heightDelta = this.Height - this.mOriginalTabHeight;
                this.mContentsTree.Height = this.mOriginalContentsTreeHeight + heightDelta;
            }
        }


        #region Menu command delegation

        /// <summary>
        /// Cuts the selected text.
        /// </summary>
        public void Cut()
        {
            mXmlEditor.Cut();
        }

        public void Print()
        {
            mXmlEditor.Print(false);
        }
        public void Copy()
        {
            mXmlEditor.Copy();
        }

        public void Paste()
        {
            mXmlEditor.Paste();
        }

        public void Delete()
        {
            mXmlEditor.DeleteSelection();
        }

        public void InsertImage()
        {
            // The dialog lists images from the project, and the chosen name is turned into a cache
            // path before it is inserted.
            InsertImageDialog dialog = new InsertImageDialog(mProject);
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string imageName = dialog.SelectedImage;
                if (imageName != null)
                {
                    
                    // Get the full path of the image
                    string imagePath = mProject.ImageCache.GetImagePath(imageName);
                    
                    // Insert image path into the document
                    this.mXmlEditor.InsertImage(imagePath);
                }
            }
        }

        /// <summary>
        /// Clears the selected entry's annotation by running the same export-then-Unbind sequence
        /// that saves an edit, after the editor has been reset. It then rebinds the template and
        /// reloads the editor from it. Nothing happens when no item or template is bound.
        /// </summary>
        public void RemoveAnnotation()
        {
            // Remove the node that is represented
            if (mItem != null && mTemplate != null)
            {
                // Get the XML from the editor
                this.mXmlEditor.Reset();
                // Exporting after Reset means Unbind stores the reset editor content in place of
                // the old annotation.
                mTemplate.Xml = this.mXmlEditor.ExportXml(this.mProject.ImageCache);

                // Remove the items annotation
                mTemplate.Unbind(mItem, mItemType,this.mSource);

                mTemplate.Bind(mItem, mItemType,this.mSource);
                this.mXmlEditor.ImportXml(mTemplate.Xml, mProject.ImageCache);
            }
        }

        public void Bold()
        {
            mXmlEditor.SetSelectionBold();
        }
        public void Italics()
        {
            mXmlEditor.SetSelectionItalic();
        }
        public void ClearFormatting()
        {
            mXmlEditor.ClearSelectionFormatting();
        }
        public void BulletedList()
        {
            // Toggles, so a second call on the same selection turns bullets off again.
            mXmlEditor.SelectionBullets = !mXmlEditor.SelectionBullets;
        }
        public void NumberedList()
        {
            mXmlEditor.SelectionNumbering = !mXmlEditor.SelectionNumbering;
        }

        public void Link()
        {
            // Nothing happens for read-only selections; the dialog is bound to the project so it
            // can offer project targets.
            if (mXmlEditor.IsSelectionEditable())
            {
                HyperlinkDialog dialog = new HyperlinkDialog();
                dialog.Bind(mProject);
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.mXmlEditor.InsertLink(dialog.HyperLink);
                }
            }
        }

        public void Indent()
        {
            mXmlEditor.Indent();
        }
        public void Outdent()
        {
            mXmlEditor.Outdent();
        }

        public void InsertTable()
        {
            InsertTableDialog dialog = new InsertTableDialog();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The third argument is passed as true for every table inserted from this dialog.
                this.mXmlEditor.InsertTable(dialog.Rows, dialog.Columns, true);
            }
        }

        public void InsertColumnsLeft()
        {
            mXmlEditor.InsertColumnsLeft();
        }

        public void InsertColumnsRight()
        {
            mXmlEditor.InsertColumnsRight();
        }

        public void InsertRowsAbove()
        {
            mXmlEditor.InsertRowsAbove();
        }

        public void InsertRowsBelow()
        {
            mXmlEditor.InsertRowsBelow();
        }

        public void DeleteTable()
        {
            mXmlEditor.DeleteTable();
        }
        public void DeleteColumns()
        {
            mXmlEditor.DeleteColumns();
        }
        public void DeleteRows()
        {
            mXmlEditor.DeleteRows();
        }

        #endregion
        private static string GetItemName(IDescribable item)
        {
            return item.Name;
        }
        /// <summary>
        /// Rebuilds the tree from scratch: root, then sources, then item types, then non-excluded
        /// items. It returns true when any source has mismatched annotations, so the caller can
        /// decide to call ShowMismatches.
        /// </summary>
        public bool Bind(ISettings project)
        {
            // Set first so the Clear and Add calls below cannot reach AfterSelect with a
            // half-built tree.
            this.mIsInitializing = true;
            this.mProject = project;

            // Load the tree
            TreeNodeCollection nodes = this.mContentsTree.Nodes;
            nodes.Clear();
            TreeNode node = nodes.Add("Document Annotations");
            node.Tag = this.mProject;
            // Image indices refer to mImageList: 0 root, 8 source, 1 item type, 4 item, 3
            // mismatches.
            node.ImageIndex = node.SelectedImageIndex = 0;

            nodes = node.Nodes;
            TreeNode defaultNode = node;
            foreach (Source source in project.Sources)
            {
                // Filters are applied before reading items, so the lists below reflect the
                // source's current filters.
                source.ApplyFilters();

                node = nodes.Add(source.Name);
                node.Tag = source;
                node.ImageIndex = node.SelectedImageIndex = 8;

                TreeNode sourceTypeNode = node;
                // node always points back at the source node after each pass, so every type node
                // is added as a child of the source.
                foreach (string itemType in source.GetTopLevelItemTypes())
                {
                    List<IDescribable> items = source.GetTopLevelItems(itemType);
                    if (items.Count > 0)
                    {
                        node = node.Nodes.Add(itemType);
                        node.Tag = itemType;
                        node.ImageIndex = node.SelectedImageIndex = 1;

                        foreach (IDescribable item in items)
                        {
                            // Excluded items get no node, which can leave a type node with no
                            // children.
                            if (item.Exclude == false)
                            {
                                TreeNode itemNode = new TreeNode(item.Name);
                                itemNode.ToolTipText = AnnotateTab.GetItemName(item);
                                itemNode.Tag = item;
                                itemNode.ImageIndex = itemNode.SelectedImageIndex = 4;
                                node.Nodes.Add(itemNode);
                            }
                        }

                        // A type whose items are all excluded is removed again, and node returns
                        // to the source node just as it does in the else branch.
                        if (node.Nodes.Count == 0)
                        {
                            // This is so we don't generate a tab for an item that we 
                            // don't have an annotation
                            TreeNode parent = node.Parent;
                            parent.Nodes.Remove(node);
                            node = parent;
                        }
                        else
                        {
                            node = node.Parent;
                        }

                    }
                }

                sourceTypeNode.Expand();
            }

            // Expand all the items under the documents node
            defaultNode.Expand();

            // Add mismatched annotations
            this.mMismatchedAnnotations = new List<Annotation>[project.Sources.Count];
            // Totals the mismatches over all sources; one non-empty source is enough to add the
            // node.
            int mismatches = 0;
            for (int src = 0; src < project.Sources.Count; src++)
            {
                this.mMismatchedAnnotations[src] = project.Sources[src].GetMismatchedAnnotations();
                mismatches += this.mMismatchedAnnotations[src].Count;
            }


            if (mismatches > 0)
            {
                // Added at tree root level, beside the document node, so ShowMismatches and
                // AfterSelect find it among the top-level nodes.
                node = this.mContentsTree.Nodes.Add("Mismatched Annotations");

                // Assign image
                node.ImageIndex = node.SelectedImageIndex = 3;

                // Store the mismatches in the tag object
                node.Tag = mMismatchedAnnotations;
            }


            // Stop initializing
            this.mIsInitializing = false;

            // Updates so we select the item
            if (this.mContentsTree.Nodes.Count > 0)
            {
                // Runs after mIsInitializing is cleared, so this selection goes through
                // AfterSelect and loads the root annotation into the editor.
                this.mContentsTree.SelectedNode = this.mContentsTree.Nodes[0];
            }

            return mismatches > 0;
        }

        public void ShowMismatches()
        {
            // Show the mismatches node
            foreach (TreeNode node in this.mContentsTree.Nodes)
            {
                // Matched by reference to the current array, so it only finds the node that was
                // built by the latest Bind.
                if (node.Tag == this.mMismatchedAnnotations)
                {
                    this.mContentsTree.SelectedNode = node;
                    break;
                }
            }
            
        }

        /// <summary>
        /// Order matters here: the previous item is saved before mItem, mSource and mTemplate are
        /// replaced. Tag types are then tried in turn (settings, source, item, type string), and
        /// the first match binds and returns. The mismatches node matches none of them, so it only
        /// shows the grid.
        /// </summary>
        private void mContentsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!this.mIsInitializing)
            {
                // Save last edited item if any
                Unbind(mProject);

                // Remove the mismatches node if we have no more mismatches
                int mismatches = 0;
                // Counts are taken again on each selection, so the mismatches node is removed once
                // every list has been emptied.
                for (int src = 0; src < this.mMismatchedAnnotations.Length; src++)
                {
                    mismatches += this.mMismatchedAnnotations[src].Count;
                }

                if (mismatches == 0)
                {
                    // Remove the mismatches node
                    foreach (TreeNode node in mContentsTree.Nodes)
                    {
                        if (node.Tag == this.mMismatchedAnnotations)
                        {
                            // Breaks at once, because removing from the collection while the
                            // foreach goes on would invalidate the enumerator.
                            this.mContentsTree.Nodes.Remove(node);
                            break;
                        }
                    }
                }


                // Bind the item to the listing grid  
                if (e.Node.Tag == this.mMismatchedAnnotations)
                {
                    mXmlEditor.Visible = false;
                    // Display the annotation grid
                    this.mAnnotationsBox.Text = "Mismatched Annotations";
                    // A remove followed by an add leaves the grid in the box exactly once, however
                    // often this node is selected.
                    if(this.mAnnotationsBox.Controls.Contains(this.mListingGrid))
                    {
                        this.mAnnotationsBox.Controls.Remove(this.mListingGrid);
                    }
                    this.mAnnotationsBox.Controls.Add(this.mListingGrid);
                    this.mListingGrid.Bind(this.mProject, this.mMismatchedAnnotations);

                }
                else
                {
                    mXmlEditor.Visible = true;
                    this.mAnnotationsBox.Text = "Annotations";
                }

                // Set the item
                this.mItem = e.Node.Tag as IDescribable;
                ISettings settings = e.Node.Tag as ISettings;
                if (settings != null)
                {
                    // Get the handler for this item
                    this.mSource = null;
                    // The root uses the project's own annotations with the "Overview" template key
                    // and no source.
                    this.mTemplate = Template.GetTemplate(settings, settings.Annotations, "Overview", "Item");
                    this.mTemplate.Bind(settings, "Sources", this.mSource);
                    this.mXmlEditor.ImportXml(this.mTemplate.Xml, this.mProject.ImageCache);
                    this.mItemType = "Sources";
                    OnSourceChanged();
                    return;
                }
                this.mSource = e.Node.Tag as Source;
                if (this.mSource != null)
                {
                    // A source node's template key is the source's SourceFamily.
                    this.mTemplate = Template.GetTemplate(this.mSource, this.mSource.Annotations, this.mSource.SourceFamily, "Item");
                    this.mTemplate.Bind(this.mSource, "Sources", this.mSource);
                    this.mXmlEditor.ImportXml(this.mTemplate.Xml, this.mProject.ImageCache);
                    this.mItemType = "Sources";
                    OnSourceChanged();
                    return;
                }

                IDescribable item = e.Node.Tag as IDescribable;
                if (item != null)
                {
                    // Item nodes sit two levels below their source (source, then type, then item),
                    // so the grandparent's Tag is the Source.
                    this.mSource = e.Node.Parent.Parent.Tag as Source;
                    string itemType = mSource.GetTypeOfItem(item);
                    this.mTemplate = Template.GetTemplate(this.mSource, this.mSource.Annotations, item.GetType().Name, "Item");
                    this.mTemplate.Bind(item, itemType, this.mSource);
                    this.mXmlEditor.ImportXml(this.mTemplate.Xml, this.mProject.ImageCache);
                    this.mItemType = itemType;
                    OnSourceChanged();
                    return;
                }

                string type = e.Node.Tag as string;
                if (type != null)
                {
                    this.mSource = e.Node.Parent.Tag as Source;
                    // A type node is edited as a Summary of all that type's top-level items,
                    // titled "type: source name". For example, type "Public Types" in source
                    // "Orders" gives "Public Types: Orders".
                    Summary summary = new Summary(
                        null,
                        type + ": " + this.mSource.Name,
                        string.Empty,
                        this.mSource.GetTopLevelItems(type));

                    // Spaces are stripped from the type when building the key, so SourceFamily
                    // "Api" with type "Public Types" gives "ApiPublicTypes".
                    this.mTemplate = Template.GetTemplate(this.mSource, this.mSource.Annotations, this.mSource.SourceFamily + type.Replace(" ", ""), "List");
                    this.mTemplate.Bind(summary, type, this.mSource);
                    this.mXmlEditor.ImportXml(this.mTemplate.Xml, this.mProject.ImageCache);
                    this.mItemType = type;
                    // The summary becomes mItem, so leaving this node saves the list annotation
                    // through the same Unbind path.
                    this.mItem = summary;
                    OnSourceChanged();
                    return;
                }
            }
        }
        private void OnSourceChanged()
        {
            // Raised after every successful bind so listeners can read GetSelectedSource.
            this.SourceChanged(this, new EventArgs());
        }

        /// <summary>
        /// Saves the editor into the template and detaches the item; clearing mItem makes a second
        /// call a no-op until another node is selected.
        /// </summary>
        public void Unbind(ISettings settings)
        {
            if (this.mItem != null && this.mTemplate != null)
            {
                this.mTemplate.Xml = this.mXmlEditor.ExportXml(settings.ImageCache);
                mTemplate.Unbind(mItem, mItemType,this.mSource);
                this.mItem = null;
            }
        }

        /// <summary>
        /// Tears the tab down when the project closes; the flag is raised first so clearing nodes
        /// does not try to save into a project that is going away.
        /// </summary>
        public void Unbind()
        {
            this.mIsInitializing = true;
            this.mContentsTree.Nodes.Clear();
            this.mProject = null;
        }

        /// <summary>
        /// Like Unbind(ISettings), but mItem is kept, so the same entry stays bound and can be
        /// saved again later.
        /// </summary>
        public void UnbindAndContinue(ISettings settings)
        {
            if (this.mItem != null && this.mTemplate != null)
            {
                this.mTemplate.Xml = this.mXmlEditor.ExportXml(settings.ImageCache);
                mTemplate.Unbind(mItem, mItemType,this.mSource);
            }
        }
 

        private void BindField(Control control, string property, object source, string member)
        {
            // Existing bindings are cleared first because DataBindings.Add throws when the
            // property is already bound; OnPropertyChanged pushes each change at once.
            control.DataBindings.Clear();
            control.DataBindings.Add(property, source, member, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UpdateProject()
        {
            // Traverse the parents of the source tabs until you find the main form
            Control parent = this.Parent;
            while (parent.GetType() != typeof(MainForm))
            {
                parent = parent.Parent;
            }

            ((MainForm)parent).UpdateProject();
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Text loaded by ImportXml during initialization does not reach
            // MainForm.UpdateProject.
            if (!this.mIsInitializing)
            {
                this.UpdateProject();
            }
        }

        private void AnnotateTab_Layout(object sender, LayoutEventArgs e)
        {
            // Save the control size for resizing
            if (mOriginalTabHeight == 0)
            {
                mOriginalTabHeight = this.Height;
                mOriginalTabWidth = this.Width;
                mOriginalContentOptionsBoxHeight = mAnnotationsBox.Height;
                mOriginalContentOptionsBoxWidth = mAnnotationsBox.Width;
                mOriginalContentsTreeHeight = mContentsTree.Height;
                mOriginalContentsBoxHeight = mContextBox.Height;
            }
        }

        private void mXmlEditor_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(sender, e);
        }

        public Source GetSelectedSource()
        {
            return this.mSource;
        }

        #region Editor Context Menu event handlers
        private void mEditorContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The menu is suppressed entirely on read-only selections, and the table commands and
            // their separators appear only inside a table.
            if (this.mXmlEditor.IsSelectionEditable())
            {
                if (this.mXmlEditor.IsInsideTable())
                {
                    this.insertToolStripMenuItem.Visible = true;
                    this.deleteToolStripMenuItem.Visible = true;
                    this.tablePropertiesToolStripMenuItem.Visible = true;
                    this.toolStripMenuItem1.Visible = true;
                    this.toolStripMenuItem2.Visible = true;
                }
                else
                {
                    this.insertToolStripMenuItem.Visible = false;
                    this.deleteToolStripMenuItem.Visible = false;
                    this.tablePropertiesToolStripMenuItem.Visible = false;
                    this.toolStripMenuItem1.Visible = false;
                    this.toolStripMenuItem2.Visible = false;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Paste();
        }

        private void insertColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertColumnsLeft();
        }

        private void insertColumnsToTheRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertColumnsRight();
        }

        private void insertRowsAboveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertRowsAbove();
        }

        private void insertRowsBelowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertRowsBelow();
        }

        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteTable();
        }

        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteColumns();
        }

        private void rowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteRows();
        }

        private void tablePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TableProperties();
         
        }

        public void TableProperties()
        {
            mXmlEditor.TableProperties();
        }

        #endregion

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the context menu and image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree sits docked at the bottom of the left panel and the editor
        /// fills the right panel's group box, with the split at 240 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnotateTab));
            this.mAnnotationsBox = new System.Windows.Forms.GroupBox();
            this.mXmlEditor = new Jaltetor.TechWriter.XmlEditor.XmlEditorControl();
            this.mEditorContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertColumnsToTheRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertRowsAboveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertRowsBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tablePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mContextBox = new System.Windows.Forms.GroupBox();
            this.mContentsTree = new System.Windows.Forms.TreeView();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mContentsLabel = new System.Windows.Forms.Label();
            this.mAnnotationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mAnnotationsBox.SuspendLayout();
            this.mEditorContextMenu.SuspendLayout();
            this.mContextBox.SuspendLayout();
            this.mAnnotationSplitContainer.Panel1.SuspendLayout();
            this.mAnnotationSplitContainer.Panel2.SuspendLayout();
            this.mAnnotationSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mAnnotationsBox
            // 
            this.mAnnotationsBox.Controls.Add(this.mXmlEditor);
            this.mAnnotationsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAnnotationsBox.Location = new System.Drawing.Point(0, 0);
            this.mAnnotationsBox.Name = "mAnnotationsBox";
            this.mAnnotationsBox.Size = new System.Drawing.Size(396, 400);
            this.mAnnotationsBox.TabIndex = 24;
            this.mAnnotationsBox.TabStop = false;
            this.mAnnotationsBox.Text = "Annotations";
            // 
            // mXmlEditor
            // 
            this.mXmlEditor.ContextMenuStrip = this.mEditorContextMenu;
            this.mXmlEditor.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
            this.mXmlEditor.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
            this.mXmlEditor.DefaultComposeSettings.Enabled = false;
            this.mXmlEditor.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
            this.mXmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mXmlEditor.DocumentEncoding = Jaltetor.TechWriter.XmlEditor.EncodingType.WindowsCurrent;
            this.mXmlEditor.IsContextMenuEnabled = false;
            this.mXmlEditor.Location = new System.Drawing.Point(3, 16);
            this.mXmlEditor.Name = "mXmlEditor";
            this.mXmlEditor.OpenLinksInNewWindow = true;
            this.mXmlEditor.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.mXmlEditor.SelectionBackColor = System.Drawing.Color.Empty;
            this.mXmlEditor.SelectionBullets = false;
            this.mXmlEditor.SelectionFont = null;
            this.mXmlEditor.SelectionForeColor = System.Drawing.Color.Empty;
            this.mXmlEditor.SelectionNumbering = false;
            this.mXmlEditor.Size = new System.Drawing.Size(390, 381);
            this.mXmlEditor.TabIndex = 15;
            this.mXmlEditor.Text = "xmlEditorControl1";
            this.mXmlEditor.TextChanged += new System.EventHandler(this.mXmlEditor_TextChanged);
            // 
            // mEditorContextMenu
            // 
            this.mEditorContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.insertToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tablePropertiesToolStripMenuItem});
            this.mEditorContextMenu.Name = "mEditorContextMenu";
            this.mEditorContextMenu.Size = new System.Drawing.Size(169, 170);
            this.mEditorContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.mEditorContextMenu_Opening);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.cut;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.paste;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertColumnsToolStripMenuItem,
            this.insertColumnsToTheRightToolStripMenuItem,
            this.insertRowsAboveToolStripMenuItem,
            this.insertRowsBelowToolStripMenuItem});
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.insertToolStripMenuItem.Text = "Insert";
            // 
            // insertColumnsToolStripMenuItem
            // 
            this.insertColumnsToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.column_add_before;
            this.insertColumnsToolStripMenuItem.Name = "insertColumnsToolStripMenuItem";
            this.insertColumnsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.insertColumnsToolStripMenuItem.Text = "Insert Columns to the Left";
            this.insertColumnsToolStripMenuItem.Click += new System.EventHandler(this.insertColumnsToolStripMenuItem_Click);
            // 
            // insertColumnsToTheRightToolStripMenuItem
            // 
            this.insertColumnsToTheRightToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.column_add_after;
            this.insertColumnsToTheRightToolStripMenuItem.Name = "insertColumnsToTheRightToolStripMenuItem";
            this.insertColumnsToTheRightToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.insertColumnsToTheRightToolStripMenuItem.Text = "Insert Columns to the Right";
            this.insertColumnsToTheRightToolStripMenuItem.Click += new System.EventHandler(this.insertColumnsToTheRightToolStripMenuItem_Click);
            // 
            // insertRowsAboveToolStripMenuItem
            // 
            this.insertRowsAboveToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.row_add_before;
            this.insertRowsAboveToolStripMenuItem.Name = "insertRowsAboveToolStripMenuItem";
            this.insertRowsAboveToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.insertRowsAboveToolStripMenuItem.Text = "Insert Rows Above";
            this.insertRowsAboveToolStripMenuItem.Click += new System.EventHandler(this.insertRowsAboveToolStripMenuItem_Click);
            // 
            // insertRowsBelowToolStripMenuItem
            // 
            this.insertRowsBelowToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.row_add_after;
            this.insertRowsBelowToolStripMenuItem.Name = "insertRowsBelowToolStripMenuItem";
            this.insertRowsBelowToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.insertRowsBelowToolStripMenuItem.Text = "Insert Rows Below";
            this.insertRowsBelowToolStripMenuItem.Click += new System.EventHandler(this.insertRowsBelowToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tableToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.rowsToolStripMenuItem});
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // tableToolStripMenuItem
            // 
            this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
            this.tableToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.tableToolStripMenuItem.Text = "Table";
            this.tableToolStripMenuItem.Click += new System.EventHandler(this.tableToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.column_delete;
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.columnToolStripMenuItem.Text = "Column";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // rowsToolStripMenuItem
            // 
            this.rowsToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.row_delete;
            this.rowsToolStripMenuItem.Name = "rowsToolStripMenuItem";
            this.rowsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.rowsToolStripMenuItem.Text = "Rows";
            this.rowsToolStripMenuItem.Click += new System.EventHandler(this.rowsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(165, 6);
            // 
            // tablePropertiesToolStripMenuItem
            // 
            this.tablePropertiesToolStripMenuItem.Image = global::Jaltetor.TechWriter.Properties.Resources.table_edit;
            this.tablePropertiesToolStripMenuItem.Name = "tablePropertiesToolStripMenuItem";
            this.tablePropertiesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.tablePropertiesToolStripMenuItem.Text = "Table Properties...";
            this.tablePropertiesToolStripMenuItem.Click += new System.EventHandler(this.tablePropertiesToolStripMenuItem_Click);
            // 
            // mContextBox
            // 
            this.mContextBox.Controls.Add(this.mContentsTree);
            this.mContextBox.Controls.Add(this.mContentsLabel);
            this.mContextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContextBox.Location = new System.Drawing.Point(0, 0);
            this.mContextBox.Name = "mContextBox";
            this.mContextBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.mContextBox.Size = new System.Drawing.Size(240, 400);
            this.mContextBox.TabIndex = 23;
            this.mContextBox.TabStop = false;
            this.mContextBox.Text = "Annotation View";
            // 
            // mContentsTree
            // 
            this.mContentsTree.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mContentsTree.HideSelection = false;
            this.mContentsTree.ImageIndex = 0;
            this.mContentsTree.ImageList = this.mImageList;
            this.mContentsTree.Location = new System.Drawing.Point(6, 47);
            this.mContentsTree.Name = "mContentsTree";
            this.mContentsTree.SelectedImageIndex = 0;
            this.mContentsTree.Size = new System.Drawing.Size(228, 347);
            this.mContentsTree.TabIndex = 1;
            this.mContentsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mContentsTree_AfterSelect);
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
            // mContentsLabel
            // 
            this.mContentsLabel.AutoSize = true;
            this.mContentsLabel.Location = new System.Drawing.Point(5, 20);
            this.mContentsLabel.Name = "mContentsLabel";
            this.mContentsLabel.Size = new System.Drawing.Size(167, 13);
            this.mContentsLabel.TabIndex = 0;
            this.mContentsLabel.Text = "Select the annotation view below:";
            // 
            // mAnnotationSplitContainer
            // 
            this.mAnnotationSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mAnnotationSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mAnnotationSplitContainer.Name = "mAnnotationSplitContainer";
            // 
            // mAnnotationSplitContainer.Panel1
            // 
            this.mAnnotationSplitContainer.Panel1.Controls.Add(this.mContextBox);
            // 
            // mAnnotationSplitContainer.Panel2
            // 
            this.mAnnotationSplitContainer.Panel2.Controls.Add(this.mAnnotationsBox);
            this.mAnnotationSplitContainer.Size = new System.Drawing.Size(640, 400);
            this.mAnnotationSplitContainer.SplitterDistance = 240;
            this.mAnnotationSplitContainer.TabIndex = 25;
            // 
            // AnnotateTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAnnotationSplitContainer);
            this.Name = "AnnotateTab";
            this.Size = new System.Drawing.Size(640, 400);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AnnotateTab_Layout);
            this.Resize += new System.EventHandler(this.AnnotateTab_Resize);
            this.mAnnotationsBox.ResumeLayout(false);
            this.mEditorContextMenu.ResumeLayout(false);
            this.mContextBox.ResumeLayout(false);
            this.mContextBox.PerformLayout();
            this.mAnnotationSplitContainer.Panel1.ResumeLayout(false);
            this.mAnnotationSplitContainer.Panel2.ResumeLayout(false);
            this.mAnnotationSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox mAnnotationsBox;
        private System.Windows.Forms.GroupBox mContextBox;
        /// <summary>
        /// Docked at the bottom of its group box, so its height is the only dimension
        /// AnnotateTab_Resize has to adjust.
        /// </summary>
        private System.Windows.Forms.TreeView mContentsTree;
        private System.Windows.Forms.Label mContentsLabel;
        /// <summary>
        /// Images are selected by the numeric indices used in Bind, not by key names.
        /// </summary>
        private System.Windows.Forms.ImageList mImageList;
        private Jaltetor.TechWriter.XmlEditor.XmlEditorControl mXmlEditor;
        private System.Windows.Forms.SplitContainer mAnnotationSplitContainer;
        private System.Windows.Forms.ContextMenuStrip mEditorContextMenu;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem insertColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertColumnsToTheRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertRowsAboveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertRowsBelowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tablePropertiesToolStripMenuItem;

    }
}
