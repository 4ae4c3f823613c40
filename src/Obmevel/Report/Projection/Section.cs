/*
 * The pages one report section is laid out on, in order, with a back reference to the projection.
 */
namespace Obmevel.Report.Projection
{
	internal class Section
	{
		#region Variables

		private Projection _projection;
		private PageCollection _pages;

		#endregion
		#region Methods

		public Section(Projection projection)
		{
			_projection = projection;
			_pages = new PageCollection();
		}

		public Page AddPage(float width, float height)
		{
			Page page = new Page(this, width, height);
			_pages.Add(page);
			return page;
		}
		#endregion

		#region Properties

		public Projection Projection
		{
			get { return _projection; }
		}

		public PageCollection Pages
		{
			get { return _pages; }
		}
		#endregion
	}
}
