using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;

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
            Annotation annotation = new Annotation(WebsiteSource.PageItems, "old.html", AnnotationType.Description);
            site.Annotations.Add(annotation);
            List<Annotation> mismatched = new List<Annotation> { annotation };
            AnnotationGridItem item = new AnnotationGridItem(project, site, annotation, mismatched);

            // The grid's Reassign: the dialog offers the site's pages, the pick comes back as CorrectItem.
            using (RemapAnnotationDialog dialog = new RemapAnnotationDialog(item))
            {
                ListBox list = Get<ListBox>(dialog, "mItemList");
                Assert.Equal(2, list.Items.Count);
                DialogResult result = ShowDriven(dialog, () =>
                {
                    Assert.False(Get<Button>(dialog, "mOkayButton").Enabled);
                    list.SelectedIndex = 1;
                    Get<Button>(dialog, "mOkayButton").PerformClick();
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.True(item.RemapTo(dialog.CorrectItem));
            }

            Assert.Equal("about.html", annotation.ItemName);
            Assert.Same(annotation, Assert.Single(site.Annotations));
            Assert.Empty(mismatched);
        }

        [Fact]
        public void InsertImageDialogReturnsKeyOfImageChosenUnderItsGroup()
        {
            WebsiteProject project = new WebsiteProject();
            string key;
            using (Bitmap bitmap = new Bitmap(4, 4))
            {
                project.ImageCache.PutImage(bitmap, "index.html", "Web Page Screenshots.Example", ".png");
                key = project.ImageCache.PutImage(bitmap, "logo.gif", "Image Thumbnails.Example", ".png");
            }

            using (InsertImageDialog dialog = new InsertImageDialog(project))
            {
                TreeView tree = Get<TreeView>(dialog, "mImageTree");
                DialogResult result = ShowDriven(dialog, () =>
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
            worker.DoWork += delegate { started.Set(); Thread.Sleep(Timeout.Infinite); };
            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e) { completed = e; };

            worker.RunWorkerAsync();
            Assert.True(started.WaitOne(10000));
            worker.StopImmediately();

            // The wait VerifyWebsitePage makes for its worker.
            DateTime limit = DateTime.Now.AddSeconds(10);
            while ((worker.IsBusy || completed == null) && DateTime.Now < limit)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.False(worker.IsBusy);
            Assert.True(completed.Cancelled);
            Assert.Null(completed.Error);
        }

        // Shows the dialog modally and runs the action from its own message loop once it is up.
        private static DialogResult ShowDriven(Form dialog, Action action)
        {
            Exception failure = null;
            dialog.Shown += delegate
            {
                dialog.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        dialog.Close();
                    }
                }));
            };
            DialogResult result = dialog.ShowDialog();
            if (failure != null)
            {
                throw failure;
            }
            return result;
        }

        private static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
