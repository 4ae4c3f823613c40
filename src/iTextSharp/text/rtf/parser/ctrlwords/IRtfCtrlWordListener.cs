using iTextSharp.text.rtf.parser.destinations;


namespace iTextSharp.text.rtf.parser.ctrlwords
{
	/**
	* An IRtfCtrlWordListener handles events triggered by
	* RtfCtrlWordData contents.
	* 
	* @since 2.1.6
	*/
	public interface IRtfCtrlWordListener : IEventListener
	{

		/**
		* Receives notification that a Ctrl Word has been
		* processed and called BEFORE any other Ctrl Word
		* Listeners are called.
		*
		* @param ctrlWordData data element created from a control word
		* @see RtfCtrlWordData
		* @return Allows the listener to modify the CtrlWord data before other
		* listeners are called to process the data.
		*/
		RtfCtrlWordData BeforeCtrlWord(RtfCtrlWordData ctrlWordData);

		/**
		* Receives notification that a Ctrl Word has been
		* processed.
		*
		* @param ctrlWordData data element created from a control word
		* @see RtfCtrlWordData
		* @return Allows the listener to modify the CtrlWord data before other
		* listeners are called to process the data.
		*/
		RtfCtrlWordData OnCtrlWord(RtfCtrlWordData ctrlWordData);

		/**
		* Receives notification that a Ctrl Word has been
		* processed and called AFTER any other Ctrl Word
		* Listeners are called.
		*
		* @param ctrlWordData data element created from a control word
		* @see RtfCtrlWordData
		* @return Allows the listener to modify the CtrlWord data before other
		* listeners are called to process the data.
		*/
		RtfCtrlWordData AfterCtrlWord(RtfCtrlWordData ctrlWordData);
	}
}
