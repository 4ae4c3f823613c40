/*
 * Declares an empty nested GifFrame type inside GifImage.
 */
using System;

namespace iTextSharp.text.pdf.codec {
	public class GifImage
	{
	    internal class GifFrame {
	        ///<summary>Constructs a new GifFrame Object.</summary>
	        public GifFrame() {
	        }
	    }
	}
}
