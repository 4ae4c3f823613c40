/*
 * A list is built by adding items, and each item is a container that accepts text, images and
 * nested grids, lists, trees and flows. Bullets, Indent and Interval live on the list, not on the
 * items. Measure reports the list's size.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;


namespace Obmevel.Report.List
{
	public interface IItem
	{
		String Id { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		IText AddText();
		IImage AddImage(Graphics.Image image);
		IMetafile AddMetafile(Graphics.Metafile metafile);
		IFrame AddFrame(String factoryId, String extensionId);
		IGroup AddGroup();
		Grid.IGrid AddGrid();
		IList AddList();
		Tree.ITree AddTree();
		Flow.IFlow AddFlow();
		ISite AddSite();
		ICanvas AddCanvas();
		IPageNumber AddPageNumber();
		IPageReference AddPageReference(String reference);
		void AddPageBreak();
		void RemoveLastElement();
		void RemoveAllElements();
	}


	public interface IList
	{
		String Id { get; set;}
		Width Width { get; set;}
		Spacings Spacings { get; set;}
		Bullets Bullets { get; set;}
		Single Indent { get; set;}
		Single Interval { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		/// <summary>
		/// Items can be removed only from the end or all at once; no removal by position is
		/// declared.
		/// </summary>
		IItem AddItem();
		void RemoveLastItem();
		void RemoveAllItems();

		Size Measure();
	}
}; // Obmevel.Report.List
