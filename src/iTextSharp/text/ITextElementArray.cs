/*
 * An IElement that also takes added objects through Add and reports the result as a Boolean.
 */
using System;


namespace iTextSharp.text
{
	public interface ITextElementArray : IElement
	{
		// methods

		/// <summary>
		/// Adds an object to the TextElementArray.
		/// This object can be a String, a Chunk or a Phrase.
		/// </summary>
		/// <param name="o">the object to add</param>
		/// <returns>true if adding the object succeeded</returns>
		bool Add(Object o);
	}
}
