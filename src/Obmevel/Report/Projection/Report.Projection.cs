/*
 * Keeps an ordered list of report sections and numbers their pages. AddSection links each new
 * section back to this projection, and the page indexes and PageCount change only when Update
 * runs.
 */
namespace Obmevel.Report.Projection
{
    internal class Projection
    {
        private int _pageCount;
        private SectionCollection _sections;

        public Projection()
        {
            _sections = new SectionCollection();
        }

        public SectionCollection Sections
        {
            get { return _sections; }
        }

        public int PageCount
        {
            get { return _pageCount; }
        }

        public Section AddSection()
        {
            Section section = new Section(this);
            _sections.Add(section);
            return section;
        }

        /// <summary>
        /// Example: with sections of 2 and 3 pages, the pages get absolute indexes 0 to 4 and
        /// relative indexes 0,1 then 0,1,2, and PageCount becomes 5.
        /// </summary>
        public void Update()
        {
            _pageCount = 0;
            int absoluteIndex = 0;
            foreach (Section section in _sections)
            {
                int relativeIndex = 0;
                foreach (Page page in section.Pages)
                {
                    page.AbsoluteIndex = absoluteIndex++;
                    page.RelativeIndex = relativeIndex++;
                    _pageCount++;
                }
            }
        }
    }
}
