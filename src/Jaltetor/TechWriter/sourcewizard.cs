/*
 * Runs the add-or-edit flow for a source over four pages in a fixed order: type choice, the
 * source's own property controls, a list of dependent sources not yet in the project, and a naming
 * page. OnPageNext and OnPageBack override the base stepping so the property page can step through
 * its controls first. The naming page is reused once for the main source and once per included
 * dependency, tracked by mDependentIndex, while mNewSources holds the sources already named ahead
 * of the one shown. Editing starts on a clone of an existing source at the property page; adding
 * starts on the type page unless only one type exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;
using SourceFactory = Jaltetor.TechWriter.Website.WebsiteSourceFactory;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// Wizard dialog for manipulating source code providers.
    /// Modifying sources and adding new sources are both supported.
    /// </summary>
    public partial class SourceWizard : WizardDialog
    {
        /// <summary>
        /// Pages holds these four in a fixed order (add, source, dependencies, name); the
        /// navigation branches test which instance is current and rely on that order.
        /// </summary>
        private AddSourcePage mAddSourcePage;
        private SourceNamePage mSourceNamePage;
        private SourcePage mSourcePage;
        private DependenciesPage mDependenciesPage;

        /// <summary>
        /// The current source code provider currently being manipulated.
        /// </summary>
        private Source mSource;

        /// <summary>
        /// Sources that are included as dependencies.
        /// </summary>
        List<Source> mIncluded;

        /// <summary>
        /// Indicates we are modifying an existing source.
        /// </summary>
        private bool mEditSource;

        /// <summary>
        /// Project settings.
        /// </summary>
        ISettings mSettings;

        /// <summary>
        /// Current dependent source being interviewed for properties.
        /// </summary>
        private int mDependentIndex;

        /// <summary>
        /// Original name of source code provider.
        /// </summary>
        private string mOriginalName;

        /// <summary>
        /// The new list of sources.
        /// </summary>
        private List<Source> mNewSources;

        #region Display Properties
        /// <summary>
        /// The original name of the source code provider.
        /// </summary>
        public string OriginalName
        {
            get { return mOriginalName; }
            set { mOriginalName = value; }
        }

        /// <summary>
        /// True if we are editing an existing source, false otherwise.
        /// </summary>
        public bool EditSource
        {
            get { return mEditSource; }
            set { mEditSource = value; }
        }

        /// <summary>
        /// The current source code provider.
        /// </summary>
        public Source Source
        {
            get { return mSource; }
            set { mSource = value; }
        }

        /// <summary>
        /// The dependencies/inclusions for the source code provider.
        /// </summary>
        public List<Source> Dependencies
        {
            // Null until the dependencies page has been passed going forward; then it holds the
            // sources ticked there, or an empty list when nothing needed offering.
            get { return mIncluded; }
        }
        #endregion

        /// <summary>
        /// Constructor for an existing source provider.
        /// </summary>
        /// <param name="settings">Various project settings.</param>
        /// <param name="sources">List of sources needed for binding new
        /// source with a source group names drop down.</param>
        /// <param name="index">Index of source code provider we are modifying.</param>
        public SourceWizard(
            ISettings settings, 
            List<Source> sources, 
            int index)
            : this(settings, sources)
        {
            // Works on a clone, so the entry in the caller's list stays unchanged; the edited copy
            // is read back through Source.
            mSource = sources[index].Clone() as Source;
            mOriginalName = mSource.Name;
            mEditSource = true;
            // Rebinds the property page to the clone; if the chained constructor already jumped
            // there for a single source type, this replaces that fresh provider.
            GoToSourcePage();
            Text = string.Format(
                "Modify {0} {1} Source", mSource.Name, "Website");
        }

        /// <summary>
        /// Basic constructor.
        /// </summary>
        public SourceWizard() : this(null, null)
        {
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="settings">Various project settings.</param>
        /// <param name="sources">List of sources needed for binding new
        /// source with a source group names drop down.</param>
        public SourceWizard(ISettings settings, List<Source> sources)
        {
            InitializeComponent();
            mAddSourcePage = new AddSourcePage();
            mSettings = settings;
            if(sources != null)
            {
                // The parameterless constructor passes null here, so its type page gets no bound
                // list.
                mAddSourcePage.Bind(sources);
            }
            mNewSources = new List<Source>();
            mSourceNamePage = new SourceNamePage();
            mSourcePage = new SourcePage();
            mDependenciesPage = new DependenciesPage();

            Pages = new List<WizardPageBase>();
            Pages.Add(mAddSourcePage);
            Pages.Add(mSourcePage);
            Pages.Add(mDependenciesPage);
            Pages.Add(mSourceNamePage);
            
            CurrentPageIndex = 0;
            
            // With just one source type there is nothing to choose, so the provider is created at
            // once and the wizard opens on the property page, with FirstPage false since
            // mEditSource is still false here.
            if(mAddSourcePage.SourceTypes.Count == 1)
            {
                mSource = SourceFactory.CreateSourceProvider(
                    mAddSourcePage.SourceType);
                GoToSourcePage();
            }
            Text = string.Format(
                "Add New {0} Source", "Website");
        }

        /// <summary>
        /// This is our page back code.
        /// </summary>
        public override void OnPageBack()
        {
            // While the property page still has an earlier control, Back only moves within it and
            // the wizard stays on the page.
            if(Pages[CurrentPageIndex] == mSourcePage && 
                mSourcePage.PreviousControl())
            {
                CurrentPageIndex = CurrentPageIndex;
            }
            // Add source name page, depedencies exist so back we can
            // go back to dependencies.
            else if(
                Pages[CurrentPageIndex] == mSourceNamePage && 
                mDependentIndex > 1)
            {
                // Example: naming mIncluded[1] leaves mDependentIndex at 2; Back lowers it to 1,
                // takes mIncluded[0] out of mNewSources, where it went when Next moved past it,
                // and shows mIncluded[0] again.
                mDependentIndex--;
                mNewSources.Remove(mIncluded[mDependentIndex - 1]);
                mSourceNamePage.Bind(
                    mSettings, mIncluded[mDependentIndex - 1], mNewSources);
                LastPage = false;
                CurrentPageIndex = CurrentPageIndex;
            }
            // Add source name page but there are NO dependents, back should
            // take us to source page.
            else if(
                Pages[CurrentPageIndex] == mSourceNamePage &&
                mDependentIndex == 1)
            {
                // Back from the first dependency returns to naming the main source, so
                // mNewSources, which then held only the main source, is emptied.
                mNewSources.Clear();
                mSourceNamePage.Bind(mSettings, mSource, mNewSources);
                mDependentIndex--;
                LastPage = false;
                CurrentPageIndex = CurrentPageIndex;
            }
            // Editing source name page, we only have a single source.
            else if(Pages[CurrentPageIndex] == mSourceNamePage)
            {
                // The offered list is rebuilt as in OnPageNext: a dependency is kept only if no
                // project source has an exactly equal, case-sensitive Location.
                List<Source> included = mSource.GetDependencies();
                List<Source> sources = new List<Source>();
                foreach(Source i in included)
                {
                    bool found = false;
                    foreach(Source s in mSettings.Sources)
                    {
                        if(s.Location == i.Location)
                        {
                            found = true;
                            break;
                        }
                    }
                    if(!found)
                    {
                        sources.Add(i);
                    }
                }
                // Steps to the dependencies page before deciding whether it has anything to show.
                CurrentPageIndex--;
                mDependentIndex = -1;

                if(sources.Count > 0)
                {
                    mDependenciesPage.Bind(sources);
                }
                else
                {
                    // Nothing to show: the property page is rebound on its last control and the
                    // recursive call, now at the dependencies index, takes the branch that hands
                    // the step to base.OnPageBack.
                    mSourcePage.Bind(mSettings, mSource);
                    mSourcePage.LastControl();
                    OnPageBack();
                }
            }
            else if(CurrentPageIndex > Pages.IndexOf(mSourcePage))
            {
                // Leaving the dependencies page backwards resets the dependent cursor to -1, its
                // value before naming starts.
                mDependentIndex = -1;
                base.OnPageBack();
                if(CurrentPageIndex == Pages.IndexOf(mSourceNamePage))
                {
                    mNewSources.Clear();
                    mSourceNamePage.Bind(mSettings, mSource, mNewSources);
                    CurrentPageIndex = CurrentPageIndex;
                }
            }
            else
            {
                // Reached from the type page or from the first property control, where
                // PreviousControl has already emptied the page; either way the wizard returns to
                // the type page.
                CurrentPageIndex = 0;
            }
        }

        /// <summary>
        /// This function binds our source, goes to our source page.
        /// </summary>
        private void GoToSourcePage()
        {
            mSourcePage.Bind(mSettings, mSource);
            CurrentPageIndex = Pages.IndexOf(mSourcePage);
            // FirstPage follows mEditSource: when editing, the property page is the wizard's first
            // page; when adding, it is not.
            FirstPage = mEditSource;
        }

        /// <summary>
        /// This is our cancel code.
        /// </summary>
        public override void OnCancel()
        {
            // Unbind empties the property page, taking the source's property control off it before
            // the wizard closes.
            if(Pages[CurrentPageIndex] == mSourcePage)
            {
                mSourcePage.Unbind(mSource);
            }
            base.OnCancel();
        }

        /// <summary>
        /// This is our next page code.
        /// </summary>
        public override void OnPageNext()
        {
            string val;
            if(Pages[CurrentPageIndex] == mAddSourcePage)
            {
                // A new provider of the selected type replaces any earlier one, so going back to
                // the type page and forward again starts a fresh source.
                mSource = SourceFactory.CreateSourceProvider(
                    mAddSourcePage.SourceType);
                GoToSourcePage();
            }
            else if(
                Pages[CurrentPageIndex] == mSourcePage && 
                mSourcePage.NextControl())
            {
                CurrentPageIndex = CurrentPageIndex;
            }
            else if(Pages[CurrentPageIndex] == mDependenciesPage)
            {
                // The ticked sources become the inclusion list; naming starts with the main source
                // as mDependentIndex rises from -1 to 0, and this is the final step only when
                // nothing was ticked.
                mIncluded = mDependenciesPage.IncludedSources;
                base.OnPageNext();
                mSourceNamePage.Bind(mSettings, mSource, mNewSources);
                mDependentIndex++;
                CurrentPageIndex = CurrentPageIndex;
                LastPage = mIncluded.Count == 0;
            }
            // Go forward to add another dependent source.
            else if(
                Pages[CurrentPageIndex] == mSourceNamePage &&
                mDependentIndex < mIncluded.Count)
            {
                // mDependentIndex tells what the name page shows: 0 is the main source, k is
                // mIncluded[k-1]. Example with two inclusions: 0 to 1 adds the main source to
                // mNewSources and shows mIncluded[0], 1 to 2 adds mIncluded[0] and shows
                // mIncluded[1], and LastPage turns true at 2.
                if(mDependentIndex == 0)
                {
                    mNewSources.Add(mSource);
                }
                else
                {
                    mNewSources.Add(mIncluded[mDependentIndex - 1]);
                }
                mSourceNamePage.Bind(
                    mSettings, mIncluded[mDependentIndex++], mNewSources);
                CurrentPageIndex = CurrentPageIndex;
                LastPage = (mIncluded.Count == mDependentIndex);
            }
            else
            {
                // Covers leaving the property page after its last control and every other case;
                // the base step picks the page and the checks below react to where it landed.
                base.OnPageNext();
                if(Pages[CurrentPageIndex] == mSourceNamePage)
                {
                    // An unnamed source is named from its file: "my-site.v2.aspx" gives
                    // "my-site.v2", then "My site v2" with the first letter upper-cased, the rest
                    // lower-cased and '-' and '.' turned into spaces; a one-letter name is kept as
                    // is.
                    if(
                        mSource.Name == null || 
                        mSource.Name.Length == 0)
                    {
                        val = Path.GetFileNameWithoutExtension(mSource.Location);
                        if(val.Length > 1)
                        {
                            val = val.Substring(0, 1).ToUpper() +
                                val.Substring(1).ToLower().Replace('-', ' ').Replace(
                                    '.', ' ');
                        }
                        // The project is told of the rename from the old, empty name before the
                        // source itself takes the new one.
                        if(mSource.Name != val)
                        {
                            ((mSettings as Project)).RenameSource(
                                mSource.Name, val);
                        }
                        mSource.Name = val;
                    }

                    mSourceNamePage.Bind(mSettings, mSource, mNewSources);
                    CurrentPageIndex = CurrentPageIndex;
                }
                else if(Pages[CurrentPageIndex] == mDependenciesPage)
                {
                    // Arriving on the dependencies page sets the cursor to -1 and offers only
                    // dependencies whose Location matches no project source.
                    mDependentIndex = -1;
                    List<Source> included = mSource.GetDependencies();
                    List<Source> sources = new List<Source>();
                    foreach(Source i in included)
                    {
                        bool found = false;
                        foreach(Source s in mSettings.Sources)
                        {
                            if(s.Location == i.Location)
                            {
                                found = true;
                                break;
                            }
                        }
                        if(!found)
                        {
                            sources.Add(i);
                        }
                    }

                    if(sources.Count > 0)
                    {
                        mDependenciesPage.Bind(sources);
                    }
                    else
                    {
                        // Nothing to offer: the inclusion list is empty, the cursor becomes 0 and
                        // the index moves to the name page, so the recursive call skips the
                        // dependent-source branch (0 < 0 is false) and takes the final branch.
                        mIncluded = new List<Source>();
                        ++mDependentIndex;
                        ++CurrentPageIndex;
                        OnPageNext();
                    }
                }
            }
        }

        /// <summary>
        /// Unbind on form closed.
        /// </summary>
        /// <param name="sender">Form object.</param>
        /// <param name="e">Form closed arguments.</param>
        private void SourceWizard_FormClosed(
            object sender, FormClosedEventArgs e)
        {
            // Closing the form while on the property page empties it the same way cancelling does.
            if(Pages[CurrentPageIndex] == mSourcePage)
            {
                mSourcePage.Unbind(mSource);
            }
        }
    }
}
