/*
 * Extends IElement for content supplied in pieces. ElementComplete is a settable flag recording
 * whether all content has been given, and FlushContent prepares the element before further content
 * is added.
 */
namespace iTextSharp.text
{
	/// <summary>
	/// Interface that should be implemented by objects that can be very large
	/// and has a state per chunk.
	/// </summary>
	public interface ILargeElement : IElement
	{
		// properties

		bool ElementComplete {
			get;
			set;
		}

		// methods

		/// <summary>
		/// Prepares the element for a new 'page'.
		/// New content that is added must not overlap with content that
		/// was already added. For instance in the case of a PdfPTable: a new
		/// set of headers will be added and the content flushed (if not all
		/// content is added at once).
		/// </summary>
		void FlushContent();
	}
}
