using System.Collections;


namespace iTextSharp.text.html.simpleparser
{
	/**
	 * Interface for handling IMG-tags while parsing a document with SimpleParser.
	 * Classes implementing this interface are defined in a HashMap, linking them
	 * to their task. Delegating the task of parsing IMG-tags is possible.
	 */
	public interface IImg
	{
		/**
		* Processes the element.
		*
		* @param   img		the element to process
		* @param   h		alignment Hash values
		* @param 	cprops			the current properties
		* @param   doc    the document
		* @return		<CODE>true</CODE> if the element was processed successfully
		*/
		bool Process(Image img, Hashtable h, ChainedProperties cprops, IDocListener doc);
	}
}
