/*
 * Document-level actions for PDF writing. The two SetOpenAction overloads take either a named
 * action or a PdfAction. SetAdditionalAction keys an action by a PdfName trigger type, so each
 * trigger can be given its own action.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfDocumentActions
	{
		/**
		 * When the document opens it can be instructed to act in a particular way.
		 * @param name either FIRSTPAGE, LASTPAGE, NEXTPAGE, PREVPAGE, PRINTDIALOG
		 */
		void SetOpenAction(string name);
		
		/** Sets the open action to a certain action.
		 * @param action the action to be performed when the document is opened
		 */
		void SetOpenAction(PdfAction action);

		/**
		 * additional-actions defining the actions to be taken in
		 * response to various trigger events affecting the document
		 * as a whole. The actions types are
		 * DOCUMENT_CLOSE, WILL_SAVE, DID_SAVE, WILL_PRINT
		 * and DID_PRINT.
		 * @param actionType the action type
		 * @param action the action to execute in response to the trigger
		 */
		void SetAdditionalAction(PdfName actionType, PdfAction action);
	}
}
