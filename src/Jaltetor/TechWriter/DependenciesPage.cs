/*
 * Offers the sources that the source being added depends on and that the project lacks, each with
 * a check box, all checked at first. IncludedSources gives the checked ones, in list order, for
 * the wizard to add along with the source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public partial class DependenciesPage : WizardPageBase
    {
        public DependenciesPage()
        {
            InitializeComponent();

            Heading = "Include Dependencies";
            Summary = string.Format("Select the dependent {0}s to add to the project as well.", ProductConfiguration.SourceTypeText);
        }

        public void Bind(List<Source> sources)
        {
            if (sources == null) throw new ArgumentNullException("sources");

            mSourceList.Items.Clear();
            foreach (Source source in sources)
            {
                mSourceList.Items.Add(source, true);
            }
        }

        public List<Source> IncludedSources
        {
            get
            {
                List<Source> included = new List<Source>();
                foreach (Source source in mSourceList.CheckedItems)
                {
                    included.Add(source);
                }
                return included;
            }
        }
    }
}
