/*
 * Builds small projects in code and drives the remap, insert-image and annotation-grid forms
 * through FormDriver, which reads their private controls and answers their modal dialogs from a
 * timer. The tests check that a remapped annotation takes the chosen page's name and leaves the
 * mismatched list, and that a project-level annotation row can only be removed. They also check
 * that the image dialog returns the key PutImage gave, and that StopImmediately ends blocked work
 * as cancelled. Tests in the WinForms collection do not run in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;
using static TechWriter.Tests.FormDriver;

namespace TechWriter.Tests
{
    // The main window's dialogs where logic lives in them, shown and driven on Xvfb.
    [Collection("WinForms")]
    public class DialogsTests
    {
        [Fact]
        public void ReassignDialogSelectionRemapsMismatchedAnnotation()
        {
            WebsiteProject project = new WebsiteProject();
            GenericSource site = new GenericSource();
            site.Name = "Example";
            foreach (string name in new[] { "index.html", "about.html" })
            {
                WebsitePage page = new WebsitePage();
                page.Name = name;
                site.Pages.Add(page);
            }
            project.Sources.Add(site);
            // The annotation names old.html, which is not one of the source's pages; it goes into
            // the mismatched list given to the grid item.
            Annotation annotation = new Annotation(WebsiteSource.PageItems, "old.html", AnnotationType.Description);
            site.Annotations.Add(annotation);
            List<Annotation> mismatched = new List<Annotation> { annotation };
            AnnotationGridItem item = new AnnotationGridItem(project, site, annotation, mismatched);

            // The grid's Reassign: the dialog offers the site's pages, the pick comes back as CorrectItem.
            using (RemapAnnotationDialog dialog = new RemapAnnotationDialog(item))
            {
                ListBox list = Get<ListBox>(dialog, "mItemList");
                Assert.Equal(2, list.Items.Count);
                DialogResult result = DialogResult.None;
                Answer(() => result = dialog.ShowDialog(), f =>
                {
                    // OK is disabled while nothing in the list is selected.
                    Assert.False(Get<Button>(dialog, "mOkayButton").Enabled);
                    list.SelectedIndex = 1;
                    Get<Button>(dialog, "mOkayButton").PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                // RemapTo returns true and rewrites the annotation in place: the same object stays
                // the source's only annotation, now for about.html, and leaves mismatched.
                Assert.True(item.RemapTo(dialog.CorrectItem));
            }

            Assert.Equal("about.html", annotation.ItemName);
            Assert.Same(annotation, Assert.Single(site.Annotations));
            Assert.Empty(mismatched);
        }

        // The full listing's rows of project-level annotations have no source: nothing to reassign to, Remove takes them from the project.
        [Fact]
        public void RemovingAProjectLevelAnnotationRowTakesItFromTheProject()
        {
            WebsiteProject project = new WebsiteProject();
            project.Annotations.Add(new Annotation("Sources", "", AnnotationType.Description));
            AnnotationGrid grid = new AnnotationGrid();
            grid.Bind(project);
            // The grid's first row is bound to the item for the project's one annotation.
            AnnotationGridItem item = (AnnotationGridItem)Get<DataGridView>(grid, "mGrid").Rows[0].DataBoundItem;
            // A double-click on the row offers no items to reassign it to.
            Assert.Empty(item.GetDescribableItems());
            item.Remove();
            Assert.Empty(project.Annotations);
            grid.Dispose();
        }

        [Fact]
        public void InsertImageDialogReturnsKeyOfImageChosenUnderItsGroup()
        {
            WebsiteProject project = new WebsiteProject();
            string key;
            using (Bitmap bitmap = new Bitmap(4, 4))
            {
                // Two images in different groups; the dot in each group name becomes a level in
                // the dialog's tree, as the node path below shows.
                project.ImageCache.PutImage(bitmap, "index.html", "Web Page Screenshots.Example", ".png");
                key = project.ImageCache.PutImage(bitmap, "logo.gif", "Image Thumbnails.Example", ".png");
            }

            using (InsertImageDialog dialog = new InsertImageDialog(project))
            {
                TreeView tree = Get<TreeView>(dialog, "mImageTree");
                DialogResult result = DialogResult.None;
                Answer(() => result = dialog.ShowDialog(), f =>
                {
                    // A group is no image: OK stays off until an image is chosen.
                    tree.SelectedNode = tree.Nodes["Image Thumbnails"].Nodes["Example"];
                    Assert.Null(dialog.SelectedImage);
                    Assert.False(Get<Button>(dialog, "mOkayButton").Enabled);
                    tree.SelectedNode = tree.Nodes["Image Thumbnails"].Nodes["Example"].Nodes[0];
                    Get<Button>(dialog, "mOkayButton").PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(key, dialog.SelectedImage);
            }
        }

        [Fact]
        public void StopImmediatelyEndsBlockedWorkAsCancelled()
        {
            ExtendedBackgroundWorker worker = new ExtendedBackgroundWorker();
            ManualResetEvent started = new ManualResetEvent(false);
            RunWorkerCompletedEventArgs completed = null;
            // The work blocks forever, so the worker can only end through StopImmediately.
            worker.DoWork += delegate { started.Set(); Thread.Sleep(Timeout.Infinite); };
            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e) { completed = e; };

            worker.RunWorkerAsync();
            // Waiting for the work to start makes the stop hit running work rather than a worker
            // that has not begun.
            Assert.True(started.WaitOne(10000));
            worker.StopImmediately();

            // The wait VerifyWebsitePage makes for its worker.
            DateTime limit = DateTime.Now.AddSeconds(10);
            while ((worker.IsBusy || completed == null) && DateTime.Now < limit)
            {
                Thread.Sleep(50);
                // DoEvents lets the completion event, which may arrive through the message loop,
                // reach its handler.
                Application.DoEvents();
            }
            Assert.False(worker.IsBusy);
            // The stop is reported as a cancellation, with no error from the interrupted work.
            Assert.True(completed.Cancelled);
            Assert.Null(completed.Error);
        }
    }
}
