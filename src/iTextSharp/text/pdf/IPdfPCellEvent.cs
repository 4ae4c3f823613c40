namespace iTextSharp.text.pdf
{
/// <summary>
	/// A class that implements <code>PdfPCellEvent</code> will perform some extra manipulations after the cell layout has been done.
	/// </summary>
	public interface IPdfPCellEvent
	{
		/// <summary>
		/// Called when the cell has been layed out.
		/// </summary>
		/// <param name="cell">the <code>PdfPCell</code> that is triggering this event</param>
		/// <param name="position">a <code>Rectangle</code> representing the position and dimensions the cell occupies</param>
		/// <param name="canvases">an array of <code>PdfContentByte</code> to draw content on. They are ordered in the following sequence:
		/// <p/>
		/// 0 - PdfPtable.BACKGROUNDCANVAS - Layer for background color, drawn behind other sandard elements
		/// 1 - PdfPtable.BORDERCANVAS - Layer for borders, drawn behind other standard elements
		/// 2 - PdfPtable.TEXTCANVAS - Layer for text
		/// 3 - PdfPtable.LINECANVAS - Layer for lines, drawn in front of other standard canvases
		/// </param>
		void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases);
	}
}
