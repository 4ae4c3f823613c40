/*
 * A grid is built in layers. Columns fix widths and horizontal spacings, the optional header and
 * footer each hold their own rows, and body rows hold cells. Cells accept the same content
 * elements as other containers, including nested grids, lists, trees and flows. RemoveLastRow and
 * RemoveAllRows undo body rows, and Measure reports the grid's size.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;


namespace Obmevel.Report.Grid
{
	public interface ICell
	{
		String Id { get; set;}
		Alignment Alignment { get; set;}
		Borders Borders { get; set;}
		Paddings Paddings { get; set;}
		Background Background { get; set;}
		/// <summary>
		/// ICell carries no column or row index of its own, only ColSpan and RowSpan, so a cell
		/// that spans two columns takes a ColSpan of 2 rather than a start and end position.
		/// </summary>
		Int32 ColSpan { get; set;}
		Int32 RowSpan { get; set;}

		IText AddText();
		IImage AddImage(Graphics.Image image);
		IMetafile AddMetafile(Graphics.Metafile metafile);
		IFrame AddFrame(String factoryId, String extensionId);
		IGroup AddGroup();
		IGrid AddGrid();
		List.IList AddList();
		Tree.ITree AddTree();
		Flow.IFlow AddFlow();
		ISite AddSite();
		ICanvas AddCanvas();
		IPageNumber AddPageNumber();
		IPageReference AddPageReference(String reference);
		void AddPageBreak();
		void RemoveLastElement();
		void RemoveAllElements();
	};

	public interface IColumn
	{
		Width Width { get; set;}
		HorizontalSpacings Spacings { get; set;}
	};

	public interface IFooter
	{
		Boolean Repeat { get; set;}

		/// <summary>
		/// Header rows come from this AddRow, separate from the grid's own AddRow for body rows, so
		/// the same IRow type serves header, footer and body.
		/// </summary>
		IRow AddRow();
	};

	public interface IGrid
	{
		String Id { get; set;}
		Width Width { get; set;}
		Height Height { get; set;}
		Borders Borders { get; set;}
		Spacings Spacings { get; set;}
		Paddings Paddings { get; set;}
		Background Background { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}
		Boolean StretchOnBreak { get; set;}
		Single MinHeightOnBreak { get; set;}

		/// <summary>
		/// Columns and rows are added through separate calls, and nothing in this interface ties a
		/// row's cell count to the number of columns.
		/// </summary>
		IColumn AddColumn();
		IHeader AddHeader();
		IFooter AddFooter();
		IRow AddRow();
		void RemoveLastRow();
		void RemoveAllRows();
		Size Measure();
	};

	public interface IHeader
	{
		Boolean Repeat { get; set;}

		IRow AddRow();
	};

	public interface IRow 
	{
		String Id { get; set;}
		Height Height { get; set;}
		VerticalSpacings Spacings { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		ICell AddCell();
	};

}; // Obmevel.Report.Grid
