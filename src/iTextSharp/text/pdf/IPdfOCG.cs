/*
 * Contract for optional content groups in PDF output. An implementer exposes both the indirect
 * reference it is written under and the PdfObject it wraps, so the same object can be referred to
 * by reference rather than copied.
 */
using System;


namespace iTextSharp.text.pdf
{
	public interface IPdfOCG
	{
		/// <summary>
		/// Ref is read-only here; how it is assigned is left to the implementer.
		/// </summary>
		PdfIndirectReference Ref {
			get;
		}

		/**
		 * Gets the PdfOCG object.
		 * This object can be any item that can be referenced from the /Page dictionary
		 * and that is not of Type/XObject.These items include page thumbnails, images, and page
		 * contents, plus their associated resources (such as fonts). For the Page dictionaries and
		 * its /Contents and /Thumb values, the optional content group determines whether those
		 * objects should be visible when the document is displayed.
		 * @return the PdfObject this object wrapts
		 */
		PdfObject PdfObject {
			get;
		}
	}
}
