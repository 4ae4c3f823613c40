/*
 * Controls the PDF version written, either set directly or raised to at least a given version.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfVersion
	{
		char PdfVersion {
			set;
		}
		
		void SetPdfVersion(PdfName version);
		void SetAtLeastPdfVersion(char version);
	}
}
