/*
 * Pluggable image source for the simple HTML parser, consulted with an IMG tag's source and
 * attributes along with the current properties and document listener.
 */
using System;
using System.Collections;
using iTextSharp.text;


namespace iTextSharp.text.html.simpleparser
{
	public interface IImageProvider
	{

		/**
		 * Gets an Image
		 * @param src		the src of the Image
		 * @param h		other attributes of the IMG-tag
		 * @param cprops current properties
		 * @param doc		the document
		 * @return		an Image object or null
		 */
		Image GetImage(String src, Hashtable h, ChainedProperties cprops, IDocListener doc);
	}
}
