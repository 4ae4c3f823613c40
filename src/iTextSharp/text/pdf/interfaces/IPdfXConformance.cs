/*
 * Gets or sets the PDF/X conformance level as an integer, with IsPdfX as a Boolean check.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfXConformance
	{
		int PDFXConformance {
			get;
			set;
		}
		bool IsPdfX();
	}
}
