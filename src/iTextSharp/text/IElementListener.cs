namespace iTextSharp.text
{
	/// <summary>
	/// IElementListener is an interface that can be implemented by classes that
	/// need to be notified when a new IElement is ready.
	/// 
	/// @see		IElement
	/// </summary>
	public interface IElementListener
	{
		/// <summary>
		/// Signals that an Element was added to the Document.
		/// </summary>
		/// <param name="element"> the element that was added</param>
		/// <returns> true if the element was added, false if not.</returns>
		bool Add(IElement element);
	}
}
