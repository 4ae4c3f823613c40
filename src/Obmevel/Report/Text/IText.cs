/*
 * A text block gathers content runs, each optionally with its own style or hyperlink, plus
 * explicit line breaks. Block-level style, alignment, indent, interval and leader apply to the
 * whole block, and Measure returns its size.
 */
using System;
using Obmevel.Graphics;


namespace Obmevel.Report.Text
{
	public interface IText
	{
		String Id { get; set;}
		Style Style { get; set;}
		Width Width { get; set;}
		Spacings Spacings { get; set;}
		TextAlignment Alignment { get; set;}
		Single Indent { get; set;}
		Single Interval { get; set;}
		String Leader { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		void AddLineBreak();
		void AddContent(String text);
		void AddContent(String text, Style style);
		void AddContent(String text, Hyperlink hyperlink);
		void AddContent(String text, Style style, Hyperlink hyperlink);

		Size Measure();
	}


	/// <summary>
	/// Internal kinds of text unit, kept out of the public text contract.
	/// </summary>
	internal enum UnitType
	{
		Word,
		Space,
		EOL,
	}
}
