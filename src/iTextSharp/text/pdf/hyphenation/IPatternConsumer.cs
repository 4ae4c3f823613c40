/*
 * Receives hyphenation data in three forms: character classes, exception words with their
 * hyphenated parts, and patterns with their values.
 */
using System.Collections;


namespace iTextSharp.text.pdf.hyphenation
{
	public interface IPatternConsumer
	{

		void AddClass(string chargroup);
		void AddException(string word, ArrayList hyphenatedword);
		void AddPattern(string pattern, string values);

	}
}
