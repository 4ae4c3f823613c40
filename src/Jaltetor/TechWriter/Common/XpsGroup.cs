/*
 * Edits the settings of one XPS output, which are those of a PDF output: the file name and whether
 * the XPS document has a table of contents, an index, bookmarks and table cell borders.
 */
namespace Jaltetor.TechWriter.Common
{
	public class XpsGroup : PdfGroup
	{
		public XpsGroup(XpsOutput output)
			: base(output, "XPS Options", "IncludeBookmarks", "Include bookmarks")
		{
		}
	}
}
