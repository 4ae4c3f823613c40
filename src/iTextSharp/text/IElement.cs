/*
 * Core element contract of the PDF toolkit. An element reports its type code and chunks, tells
 * whether it is content or metadata and whether it can nest, and hands itself to an
 * IElementListener through Process. The listener's Add then receives it. ITextElementArray and
 * ILargeElement extend this contract.
 */
using System;
using System.Collections;


namespace iTextSharp.text
{

	/// <summary>
	/// IElement should be implemented by all objects that want to be
	/// added to a Document object.
	/// </summary>
	public interface IElement
	{
		// methods

		/// <summary>
		/// Processes the element by adding it (or the different parts) to an
		/// &lt;CODE&gt;IElementListener&lt;/CODE&gt;.
		/// </summary>
		/// <param name="listener">an &lt;CODE&gt;IElementListener&lt;/CODE&gt;</param>
		/// <returns>&lt;CODE&gt;true&lt;/CODE&gt; if the element was processed successfully</returns>
		bool Process(IElementListener listener);

		/// <summary>
		/// Gets the type of the text element.
		/// </summary>
		/// <returns>a type</returns>
		int Type {
			get;
		}

		/// <summary>
		/// Checks if this element is content or metadata.
		/// </summary>
		/// <returns>true if the element is content or false if it is metadata</returns>
		bool IsContent();

		/// <summary>
		/// Checks whether this element is nestable.
		/// </summary>
		/// <return>
		/// true if the element can be nested inside another element; false if it can't.
		/// </return>
		bool IsNestable();

		/// <summary>
		/// Gets all the chunks in this element.
		/// </summary>
		/// <returns>an &lt;CODE&gt;ArrayList&lt;/CODE&gt;</returns>
		ArrayList Chunks {
			get;
		}
	}
}
