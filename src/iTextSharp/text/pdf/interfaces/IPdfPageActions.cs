/*
 * Per-page presentation settings for PDF writing: a duration in seconds, a transition style, and
 * page actions keyed by a PdfName trigger type. Duration and Transition are declared set-only, so
 * implementers need not expose the current value.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfPageActions
	{
		/** Sets the duration that a page is displayed before the presentation
		 * automatically advances to the next page.
		 * @param seconds the number of seconds a page is displayed. 0 is not accepted!
		 */
		int Duration {set;}
		
		/** Sets the transition style for the page.
		 * @param transition the transition object
		 */
		PdfTransition Transition {set;}

		/**
		 * additional-actions defining the actions to be taken in
		 * response to various trigger events affecting the page as
		 * a whole. The actions types allowed are PAGE_OPEN and
		 * PAGE_CLOSE.
		 * @param actionType the action type
		 * @param action the action to execute in response to the trigger
		 */
		void SetPageAction(PdfName actionType, PdfAction action);
	}
}
