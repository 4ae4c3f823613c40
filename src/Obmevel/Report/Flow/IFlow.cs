/*
 * Declares the contract for a flow block. The caller defines its columns with AddColumn, then
 * appends content elements in sequence, and can insert page or column breaks between them. Measure
 * reports the resulting size. Each Add method returns the new child so the caller can configure it
 * further.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Tree;


namespace Obmevel.Report.Flow
{
	/// <summary>
	/// Per-column settings for a flow; each AddColumn call returns one of these to configure, with
	/// width, alignment, borders, spacings, paddings and background kept per column.
	/// </summary>
	public interface IColumn
	{
		Width Width { get; set;}
		Alignment Alignment { get; set;}
		Borders Borders { get; set;}
		HorizontalSpacings Spacings { get; set;}
		Paddings Paddings { get; set;}
		Background Background { get; set;}
	}


	public interface IFlow
	{
		String Id { get; set;}
		Width Width { get; set;}
		Height Height { get; set;}
		Spacings Spacings { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		IColumn AddColumn();
		IText AddText();
		IImage AddImage(Graphics.Image image);
		IMetafile AddMetafile(Graphics.Metafile metafile);
		IFrame AddFrame(String factoryId, String extensionId);
		IGroup AddGroup();
		IGrid AddGrid();
		IList AddList();
		ITree AddTree();
		IFlow AddFlow();
		ISite AddSite();
		ICanvas AddCanvas();
		IPageNumber AddPageNumber();
		IPageReference AddPageReference(String reference);
		void AddPageBreak();
		/// <summary>
		/// Among the containers declared here, only the flow offers a column break; sections,
		/// cells, items, nodes and trees offer page breaks only.
		/// </summary>
		void AddColumnBreak();
		void RemoveLastElement();

		Size Measure();
	};
};
