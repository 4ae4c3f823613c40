/*
 * Hosts the Filtering and Output tabs in a plain shown form, binds them to projects built in
 * memory, presses their buttons by private field name and answers the dialogs they open, then
 * checks the project model: its filters, outputs, dirty flag and what a save and reopen keeps. The
 * wizards are shown themselves and stepped through their Back, Next and Finish buttons, and two
 * tests use the main window's menus for the Insert menu and for closing a changed project. Each
 * test makes its own project, so no state is carried between tests beyond what FormDriver, Host
 * and Click do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;
using static TechWriter.Tests.FormDriver;

namespace TechWriter.Tests
{
    // The Filtering and Output tabs and the wizards, driven through their own buttons on shown forms (Xvfb).
    [Collection("WinForms")]
    public class TabsTests
    {
        [Fact]
        public void FilterAddedInFilteringTabReachesSourceAndIsApplied()
        {
            WebsiteProject project = new WebsiteProject();
            GenericSource site = new GenericSource();
            site.Name = "Example";
            // Page order matters for the asserts below: index.html is page 0 and about.html is
            // page 1.
            foreach (string name in new[] { "index.html", "about.html" })
            {
                WebsitePage page = new WebsitePage();
                page.Name = name;
                site.Pages.Add(page);
            }
            project.Sources.Add(site);
            FilterTab tab = new FilterTab();
            using (Form form = Host(tab))
            {
                tab.Bind(project);
                // After Bind the only source is the one selected, so the filter added below goes
                // to it.
                Assert.Same(site, tab.GetSelectedSource());

                // The filter dialog is filled with page items, pattern "about*" and the exclude
                // type, then confirmed with OK.
                Answer(() => Click(tab, "mAddButton"), f =>
                {
                    Get<ComboBox>(f, "mItemType").SelectedItem = WebsiteSource.PageItems;
                    Get<TextBox>(f, "mPattern").Text = "about*";
                    Get<RadioButton>(f, "mFilterTypeExclude").Checked = true;
                    Click(f, "mOkayButton");
                });

                Filter filter = Assert.Single(site.Filters);
                Assert.Equal(FilterType.Exclude, filter.FilterType);
                Assert.True(project.IsDirty);
                // What the next build does with the site's filters.
                site.ApplyFilters();
                // "index.html" does not match "about*" and stays in; "about.html" does and is
                // marked excluded.
                Assert.False(site.Pages[0].Exclude);
                Assert.True(site.Pages[1].Exclude);

                // With one filter in the list, Remove leaves it empty.
                Click(tab, "mRemoveButton");
                Assert.Empty(site.Filters);
            }
        }

        [Fact]
        public void OutputTabAddsThroughWizardAndRemoves()
        {
            WebsiteProject project = new WebsiteProject();
            OutputTab tab = new OutputTab();
            using (Form form = Host(tab))
            {
                tab.Bind(project);
                // Finishing the wizard at once, with its default values, is enough to add one
                // output.
                Answer(() => Click(tab, "mAddButton"), f => Click(f, "mFinishButton"));

                Assert.Single(project.Outputs);
                Assert.True(project.IsDirty);
                // The new output's own settings are shown.
                Assert.Single(Get<Panel>(tab, "mPropertyPanel").Controls);

                // Removing the output also empties the property panel, since no output is left to
                // show.
                Click(tab, "mRemoveButton");
                Assert.Empty(project.Outputs);
                Assert.Empty(Get<Panel>(tab, "mPropertyPanel").Controls);
            }
        }

        [Fact]
        public void OutputTabEditsAreSavedInProjectFile()
        {
            WebsiteProject project = new WebsiteProject();
            // The output is added before Bind, so the clean state checked next shows that binding
            // alone does not mark the project dirty.
            project.Outputs.Add(new HtmlOutput("HTML", "doc"));
            OutputTab tab = new OutputTab();
            using (Form form = Host(tab))
            {
                tab.Bind(project);
                Assert.False(project.IsDirty);
                Get<TextBox>(tab, "mFooter").Text = "Example footer";
                Get<CheckBox>(tab, "mOmitDocumentSummary").Checked = true;
                // The output's own settings group is the panel's first control, and its fields are
                // looked up inside that group.
                Control group = Get<Panel>(tab, "mPropertyPanel").Controls[0];
                Get<CheckBox>(group, "mIncludeLinks").Checked = false;
                Get<NumericUpDown>(group, "mTocLevels").Value = 3;
                Assert.True(project.IsDirty);
            }

            // A unique temp file, so tests never share a project file.
            string path = Path.Combine(Path.GetTempPath(), "twtabs" + Guid.NewGuid().ToString("N") + ".wbwriter");
            project.Save(path);
            // Reopening from the file makes the asserts read what was written, not the objects
            // still in memory.
            WebsiteProject saved = WebsiteProject.Open(path);
            Assert.Equal("Example footer", saved.Footer);
            Assert.True(saved.OmitDocumentSummary);
            HtmlOutput html = Assert.IsType<HtmlOutput>(Assert.Single(saved.Outputs));
            Assert.False(html.IncludeLinks);
            Assert.Equal(3, html.TocLevels);
            File.Delete(path);
        }

        [Fact]
        public void WizardFinishesOnlyWithValidPage()
        {
            WebsiteProject project = new WebsiteProject();
            // An output named "Taken" already exists, so that name must be refused.
            project.Outputs.Add(new HtmlOutput("Taken", "doc"));
            OutputWizard wizard = new OutputWizard(project);
            // The name box is taken from the first wizard page before it is shown, so the handlers
            // can set it directly.
            TextBox name = Get<TextBox>(wizard.Pages[0], "mName");
            bool refused = false;
            // The handlers go in order: the wizard with the duplicate name and Finish, the message
            // that refusal opens, then the wizard again with a free name.
            Answer(() => wizard.ShowDialog(), f =>
            {
                name.Text = "Taken";
                Click(wizard, "mFinishButton");
            }, f =>
            {
                // The duplicate name is refused with a message while the wizard stays open.
                refused = f != wizard && wizard.Visible;
                f.Close();
            }, f =>
            {
                name.Text = "Mine";
                Click(wizard, "mFinishButton");
            });

            Assert.True(refused);
            // OK plus the wizard's output carrying "Mine" shows that only the second Finish closed
            // it.
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Equal("Mine", wizard.Output.Name);
        }

        [Fact]
        public void SourceWizardStepsBackToTypePageAndOn()
        {
            WebsiteProject project = new WebsiteProject();
            SourceWizard wizard = new SourceWizard(project, project.Sources);
            // Shown modeless, so the test goes on and steps the wizard itself.
            wizard.Show();
            // With one source type the wizard opens on the property page, with Back on.
            Assert.Equal(1, wizard.CurrentPageIndex);
            // Kept so the test can check that going back and on again makes a different source
            // object.
            Source first = wizard.Source;
            Assert.True(Get<Button>(wizard, "mBackButton").Enabled);

            Click(wizard, "mBackButton");
            Assert.Equal(0, wizard.CurrentPageIndex);
            Assert.False(Get<Button>(wizard, "mBackButton").Enabled);

            // Next from the type page builds a new source; its property page has Next on and
            // Finish off.
            Click(wizard, "mNextButton");
            Assert.Equal(1, wizard.CurrentPageIndex);
            Assert.NotSame(first, wizard.Source);
            Assert.True(Get<Button>(wizard, "mNextButton").Enabled);
            Assert.False(Get<Button>(wizard, "mFinishButton").Enabled);
            wizard.Close();
        }

        [Fact]
        public void InsertMenuShowsOnAnnotationsTab()
        {
            using (MainForm form = new MainForm())
            {
                Get<Form>(form, "mSplash").Close();
                // UpdateUI runs once before and once after the tab change, so the menu state
                // checked reflects the Annotations tab.
                form.UpdateUI();
                Get<TabControl>(form, "mMainTabs").SelectedTab = Get<TabPage>(form, "mAnnotatePage");
                form.UpdateUI();
                Assert.True(Get<ToolStripMenuItem>(form, "mInsertMenu").Available);
            }
        }

        // File > Close Project on a changed, untitled project: Yes to saving, then Cancel in the save dialog.
        [Fact]
        public void ClosingAChangedProjectWhoseSaveIsCancelledKeepsItOpen()
        {
            using (MainForm form = new MainForm())
            {
                Get<Form>(form, "mSplash").Close();
                Get<ToolStripMenuItem>(form, "mNewProjectItem").PerformClick();
                // The project is read through ISettings only, to set its dirty flag and compare it
                // by reference.
                ISettings project = Get<ISettings>(form, "mProject");
                // Marked changed by hand, so closing asks whether to save.
                project.IsDirty = true;
                List<string> shown = Answer(() => Get<ToolStripMenuItem>(form, "mCloseProjectItem").PerformClick(),
                    f => f.DialogResult = DialogResult.Yes, f => f.DialogResult = DialogResult.Cancel);
                Assert.Contains("Do you want to save the changes to (Untitled)?", shown[0]);
                // Cancelling the save dialog leaves the same project object in the window.
                Assert.Same(project, Get<ISettings>(form, "mProject"));
            }
        }

        /// <summary>
        /// The form is shown so the control is created and visible for its buttons to be clicked;
        /// the caller disposes the form, which also disposes the hosted control.
        /// </summary>
        private static Form Host(Control control)
        {
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        private static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }
    }
}
