/*
 * Exposes the run direction as a readable and writable integer code.
 */
namespace iTextSharp.text.pdf.interfaces
{
	public interface IPdfRunDirection
	{
				/** Getter for the run direction.
		 * @return the run direction, PdfWriter.RUN_DIRECTION_DEFAULT
		 * PdfWriter.RUN_DIRECTION_LTR or PdfWriter.RUN_DIRECTION_RTL
		 */
		/** Setter for the run direction.
		 * @param runDirection the run direction
		 */
		int RunDirection {
			get;
			set;
		}
	}
}
