namespace iTextSharp.text
{
	/// <summary>
	/// This interface makes it possible to determine where text can be split.
	/// Normally text is split on a space, but some languages (for instance: Chinese and Japanese) don't use spaces.
	/// The method that determines if a character is a split character can be replaced.
	/// </summary>
	public interface ISplitCharacter
	{
		/// <summary>
		/// Checks if a character can be used to split a PdfChunk array.
		/// </summary>
		/// <param name="start">start position in the array</param>
		/// <param name="current">current position in the array; this is the position where a possible split can takes place</param>
		/// <param name="end">end position in the array</param>
		/// <param name="cc">the character array that has to be checked</param>
		/// <param name="ck">the chunk array that has to be checked - SHOULD NOT BE NEEDED</param>
		/// <returns>a boolean</returns>
		bool IsSplitCharacter(int start, int current, int end, char[] cc, iTextSharp.text.pdf.PdfChunk[] ck);
	}
}
