/*
 * Edits the settings of one Word (RTF) output: the file name and whether the Word (RTF) document
 * has a table of contents, an index, links between topics and table cell borders.
 */
namespace Jaltetor.TechWriter.Common
{
	public class RtfGroup : PdfGroup
	{
		public RtfGroup(RtfOutput output)
			: base(output, "Word (RTF) Options", "IncludeLinks", "Include links between topics")
		{
		}
	}
}
