using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Website;
using Xunit;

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
                Assert.Same(site, tab.GetSelectedSource());

                Drive(() => Click(tab, "mAddButton"), f => f is AddFilterDialog ? (Action)(() =>
                {
                    Get<ComboBox>(f, "mItemType").SelectedItem = WebsiteSource.PageItems;
                    Get<TextBox>(f, "mPattern").Text = "about*";
                    Get<RadioButton>(f, "mFilterTypeExclude").Checked = true;
                    Click(f, "mOkayButton");
                }) : null);

                Filter filter = Assert.Single(site.Filters);
                Assert.Equal(FilterType.Exclude, filter.FilterType);
                Assert.True(project.IsDirty);
                // What the next build does with the site's filters.
                site.ApplyFilters();
                Assert.False(site.Pages[0].Exclude);
                Assert.True(site.Pages[1].Exclude);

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
                Drive(() => Click(tab, "mAddButton"), f => f is OutputWizard ? (Action)(() => Click(f, "mFinishButton")) : null);

                Assert.Single(project.Outputs);
                Assert.True(project.IsDirty);
                // The new output's own settings are shown.
                Assert.Single(Get<Panel>(tab, "mPropertyPanel").Controls);

                Click(tab, "mRemoveButton");
                Assert.Empty(project.Outputs);
                Assert.Empty(Get<Panel>(tab, "mPropertyPanel").Controls);
            }
        }

        [Fact]
        public void OutputTabEditsAreSavedInProjectFile()
        {
            WebsiteProject project = new WebsiteProject();
            project.Outputs.Add(new HtmlOutput("HTML", "doc"));
            OutputTab tab = new OutputTab();
            using (Form form = Host(tab))
            {
                tab.Bind(project);
                Assert.False(project.IsDirty);
                Get<TextBox>(tab, "mFooter").Text = "Example footer";
                Get<CheckBox>(tab, "mOmitDocumentSummary").Checked = true;
                Control group = Get<Panel>(tab, "mPropertyPanel").Controls[0];
                Get<CheckBox>(group, "mIncludeLinks").Checked = false;
                Get<NumericUpDown>(group, "mTocLevels").Value = 3;
                Assert.True(project.IsDirty);
            }

            string path = Path.Combine(Path.GetTempPath(), "twtabs" + Guid.NewGuid().ToString("N") + ".wbwriter");
            project.Save(path);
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
            project.Outputs.Add(new HtmlOutput("Taken", "doc"));
            OutputWizard wizard = new OutputWizard(project);
            TextBox name = Get<TextBox>(wizard.Pages[0], "mName");
            bool refused = false;
            Drive(() => wizard.ShowDialog(), f => f == wizard ? (Action)(() =>
            {
                name.Text = "Taken";
                Click(wizard, "mFinishButton");
            }) : null, f => f.GetType().Name.Contains("MessageBox") ? (Action)(() =>
            {
                // The duplicate name is refused with a message while the wizard stays open.
                refused = wizard.Visible;
                f.Close();
            }) : null, f => f == wizard ? (Action)(() =>
            {
                name.Text = "Mine";
                Click(wizard, "mFinishButton");
            }) : null);

            Assert.True(refused);
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Equal("Mine", wizard.Output.Name);
        }

        [Fact]
        public void SourceWizardStepsBackToTypePageAndOn()
        {
            WebsiteProject project = new WebsiteProject();
            SourceWizard wizard = new SourceWizard(project, project.Sources);
            wizard.Show();
            // With one source type the wizard opens on the property page, with Back on.
            Assert.Equal(1, wizard.CurrentPageIndex);
            Source first = wizard.Source;
            Assert.True(Get<Button>(wizard, "mBackButton").Enabled);

            Click(wizard, "mBackButton");
            Assert.Equal(0, wizard.CurrentPageIndex);
            Assert.False(Get<Button>(wizard, "mBackButton").Enabled);

            Click(wizard, "mNextButton");
            Assert.Equal(1, wizard.CurrentPageIndex);
            Assert.NotSame(first, wizard.Source);
            Assert.True(Get<Button>(wizard, "mNextButton").Enabled);
            Assert.False(Get<Button>(wizard, "mFinishButton").Enabled);
            wizard.Close();
        }

        private static Form Host(Control control)
        {
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        private static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        private static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        // Runs start, which opens a modal dialog, and meanwhile offers the visible open forms to the steps in turn;
        // a step gives the action to take on the form it waits for, or null.
        private static void Drive(Action start, params Func<Form, Action>[] steps)
        {
            int next = 0;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    Action act = next < steps.Length && form.Visible ? steps[next](form) : null;
                    if (act != null)
                    {
                        // Run from the form's message loop, not inside Tick: an action that opens a modal form
                        // would otherwise stop the timer until that form closes.
                        next++;
                        form.BeginInvoke(act);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal(steps.Length, next);
        }
    }
}
