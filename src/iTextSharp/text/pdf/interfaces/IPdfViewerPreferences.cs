/*
 * Viewer preferences for PDF output. A write-only integer sets several preferences at once as a
 * sum of constant values, and AddViewerPreference sets a single entry as a PdfName key with a
 * PdfObject value.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfViewerPreferences
	{
		/** Sets the viewer preferences as the sum of several constant values.
	 * @param preferences the viewer preferences
	 */
		int ViewerPreferences {
			set;
		}
		
		/**
		 * Determine if the action should execute when the user triggers the event.
		 * @param key the type of action.
		 * @param value the sum of the OPEN/CLOSE flags defined in
		 * PdfWriter.DOCUMENT_OPEN and PdfWriter.PAGE_OPEN. PAGE_OPEN is only valid if the action
		 * type is MOUSE_DOWN or MOUSE_UP.
		 */
		void AddViewerPreference(PdfName key, PdfObject value);
	}
}
