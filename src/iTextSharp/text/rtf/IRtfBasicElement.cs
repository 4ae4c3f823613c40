/*
 * Base contract for RTF elements. An element writes its content to a stream, is bound to the
 * RtfDocument it belongs to, and is told through SetInTable and SetInHeader whether it sits inside
 * a table or a header.
 */
using System.IO;

using iTextSharp.text.rtf.document;


namespace iTextSharp.text.rtf
{
	public interface IRtfBasicElement : IRtfElementInterface
	{
		/**
		* Writes the content of the element
		* 
		* @param outp The Stream to write to.
		*/
		void WriteContent(Stream outp);
		
		/**
		* Sets the RtfDocument that this element belongs to.
		*
		* @param doc The RtfDocument this element belongs to.
		*/
		void SetRtfDocument(RtfDocument doc);
		
		/**
		 * Set if this element is contained in a table
		 * @param inTable
		 */
		void SetInTable(bool inTable);
		
		/**
		 * set if this element is contained in a header
		 * @param inHeader
		 */
		void SetInHeader(bool inHeader);
	}
}
