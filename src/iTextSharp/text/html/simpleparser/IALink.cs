/*
 * Pluggable link handler for the simple HTML parser, working with the paragraph being built and
 * the current chained properties.
 */
using iTextSharp.text;


namespace iTextSharp.text.html.simpleparser
{
	public interface IALink
	{
		/**
		* Processes the link.
		* @param current			the paragraph to which this link has to be added
		* @param cprops			properties for the current link
		* @return					true if the text of the link has to be underlined
		*/
		bool Process(Paragraph current, ChainedProperties cprops);
	}
}
