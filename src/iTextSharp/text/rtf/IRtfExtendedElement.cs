using System.IO;

using iTextSharp.text.rtf.document;


namespace iTextSharp.text.rtf
{
	/**
	 * The IRtfExtendedElement provides a way to extend the functionality of
	 * document elements.
	 *
	 * This allows for font swithes to take place in the document and paragraph
	 * part.
	 */
	public interface IRtfExtendedElement : IRtfBasicElement
	{
		/**
		 * Write's the definition part of this element. This allows for the special
		 * handling of font switches in the document and paragraphs.
		 * 
		 * @param outp The stream to write to.
		 */
		void WriteDefinition(Stream outp);
	}
}
