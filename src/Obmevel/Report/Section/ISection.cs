/*
 * A section describes a page layout: page size, orientation, flip, alignment, borders, spacings,
 * paddings and background, plus body content appended in order. Alongside the body, a section can
 * carry header, footer, watermark and decoration layers. These layers take content placed at
 * explicit left and top coordinates, optionally with an angle. Each layer also has its own Shapes
 * collection and Repeat flag. Only the header and footer declare a Height, and only the body has
 * page breaks and removal methods.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Tree;
using Obmevel.Report.Flow;
using Obmevel.Report.Shapes;


namespace Obmevel.Report.Section
{
	/// <summary>
	/// A free-positioned layer of a section. Every Add method needs left and top coordinates and
	/// returns the new element for further setup. Lines and figures go through Shapes rather than
	/// through element methods. Unlike the header and footer it has no Height, and like every layer
	/// it has no page-break or removal methods.
	/// </summary>
	public interface IDecoration
	{
		/// <summary>
		/// Each of the four layer types keeps its own Repeat flag, so a decoration and a watermark
		/// in the same section can be set differently.
		/// </summary>
		Boolean Repeat { get; set;}

		/// <summary>
		/// Shapes is getter-only, so each layer owns one shapes collection that callers add to, not
		/// one they can swap out.
		/// </summary>
		Obmevel.Report.Shapes.IShapes Shapes { get;}

		/// <summary>
		/// Every element kind comes as a pair of overloads; the second takes an extra angle after
		/// left and top, so a text placed at 100, 50 can also be given an angle of 45.
		/// </summary>
		IText AddText(Single left, Single top);
		IText AddText(Single left, Single top, Single angle);
		IImage AddImage(Graphics.Image image, Single left, Single top);
		IImage AddImage(Graphics.Image image, Single left, Single top, Single angle);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top, Single angle);
		/// <summary>
		/// AddFrame names its content by a factory id and an extension id, while AddImage and
		/// AddMetafile take the image or metafile object itself.
		/// </summary>
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top, Single angle);
		IGroup AddGroup(Single left, Single top);
		IGroup AddGroup(Single left, Single top, Single angle);
		IGrid AddGrid(Single left, Single top);
		IGrid AddGrid(Single left, Single top, Single angle);
		IList AddList(Single left, Single top);
		IList AddList(Single left, Single top, Single angle);
		ITree AddTree(Single left, Single top);
		ITree AddTree(Single left, Single top, Single angle);
		IFlow AddFlow(Single left, Single top);
		IFlow AddFlow(Single left, Single top, Single angle);
		ISite AddSite(Single left, Single top);
		ISite AddSite(Single left, Single top, Single angle);
		ICanvas AddCanvas(Single left, Single top);
		ICanvas AddCanvas(Single left, Single top, Single angle);
		IPageNumber AddPageNumber(Single left, Single top);
		IPageNumber AddPageNumber(Single left, Single top, Single angle);
		/// <summary>
		/// In AddPageReference the reference string comes first, before the coordinates, matching
		/// the order of the body-level AddPageReference.
		/// </summary>
		IPageReference AddPageReference(String reference, Single left, Single top);
		IPageReference AddPageReference(String reference, Single left, Single top, Single angle);
	}


	/// <summary>
	/// Offers the same positioned Add contract as the other layers, plus a Height that only the
	/// header and footer declare among the layers.
	/// </summary>
	public interface IFooter
	{
		Boolean Repeat { get; set;}
		Height Height { get; set;}

		Obmevel.Report.Shapes.IShapes Shapes { get;}

		IText AddText(Single left, Single top);
		IText AddText(Single left, Single top, Single angle);
		IImage AddImage(Graphics.Image image, Single left, Single top);
		IImage AddImage(Graphics.Image image, Single left, Single top, Single angle);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top, Single angle);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top, Single angle);
		IGroup AddGroup(Single left, Single top);
		IGroup AddGroup(Single left, Single top, Single angle);
		IGrid AddGrid(Single left, Single top);
		IGrid AddGrid(Single left, Single top, Single angle);
		IList AddList(Single left, Single top);
		IList AddList(Single left, Single top, Single angle);
		ITree AddTree(Single left, Single top);
		ITree AddTree(Single left, Single top, Single angle);
		IFlow AddFlow(Single left, Single top);
		IFlow AddFlow(Single left, Single top, Single angle);
		ISite AddSite(Single left, Single top);
		ISite AddSite(Single left, Single top, Single angle);
		ICanvas AddCanvas(Single left, Single top);
		ICanvas AddCanvas(Single left, Single top, Single angle);
		IPageNumber AddPageNumber(Single left, Single top);
		IPageNumber AddPageNumber(Single left, Single top, Single angle);
		IPageReference AddPageReference(String reference, Single left, Single top);
		IPageReference AddPageReference(String reference, Single left, Single top, Single angle);
	}


	/// <summary>
	/// Mirrors IFooter member for member: Repeat, Height, Shapes and the paired positioned Add
	/// overloads.
	/// </summary>
	public interface IHeader
	{
		Boolean Repeat { get; set;}
		Height Height { get; set;}

		Obmevel.Report.Shapes.IShapes Shapes { get;}

		IText AddText(Single left, Single top);
		IText AddText(Single left, Single top, Single angle);
		IImage AddImage(Graphics.Image image, Single left, Single top);
		IImage AddImage(Graphics.Image image, Single left, Single top, Single angle);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top, Single angle);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top, Single angle);
		IGroup AddGroup(Single left, Single top);
		IGroup AddGroup(Single left, Single top, Single angle);
		IGrid AddGrid(Single left, Single top);
		IGrid AddGrid(Single left, Single top, Single angle);
		IList AddList(Single left, Single top);
		IList AddList(Single left, Single top, Single angle);
		ITree AddTree(Single left, Single top);
		ITree AddTree(Single left, Single top, Single angle);
		IFlow AddFlow(Single left, Single top);
		IFlow AddFlow(Single left, Single top, Single angle);
		ISite AddSite(Single left, Single top);
		ISite AddSite(Single left, Single top, Single angle);
		ICanvas AddCanvas(Single left, Single top);
		ICanvas AddCanvas(Single left, Single top, Single angle);
		IPageNumber AddPageNumber(Single left, Single top);
		IPageNumber AddPageNumber(Single left, Single top, Single angle);
		IPageReference AddPageReference(String reference, Single left, Single top);
		IPageReference AddPageReference(String reference, Single left, Single top, Single angle);
	}


	/// <summary>
	/// The body of a section. Unlike the layers, its Add methods take no coordinates, so content is
	/// appended in sequence and laid out by the section. The four layers are obtained through
	/// AddHeader, AddFooter, AddWatermark and AddDecoration, each returning a layer object for the
	/// caller to fill.
	/// </summary>
	public interface ISection
	{
		Boolean Flip { get; set;}
		PageSize Size { get; set;}
		Orientation Orientation { get; set;}
		Alignment Alignment { get; set;}
		Borders Borders { get; set;}
		Spacings Spacings { get; set;}
		Paddings Paddings { get; set;}
		Background Background { get; set;}

		/// <summary>
		/// Layers are created through methods rather than exposed as properties, so a caller gets a
		/// layer object only by calling these.
		/// </summary>
		IHeader AddHeader();
		IFooter AddFooter();
		IWatermark AddWatermark();
		IDecoration AddDecoration();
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
		/// <summary>
		/// Only page breaks are available at section level; column breaks are declared on IFlow
		/// alone.
		/// </summary>
		void AddPageBreak();
		/// <summary>
		/// RemoveLastElement and RemoveAllElements act on body content; the layer interfaces
		/// declare no removal methods.
		/// </summary>
		void RemoveLastElement();
		void RemoveAllElements();
	}


	/// <summary>
	/// Same positioned contract as the decoration layer, with Repeat and Shapes but no Height.
	/// </summary>
	public interface IWatermark
	{
		Boolean Repeat { get; set;}

		Obmevel.Report.Shapes.IShapes Shapes { get;}

		IText AddText(Single left, Single top);
		IText AddText(Single left, Single top, Single angle);
		IImage AddImage(Graphics.Image image, Single left, Single top);
		IImage AddImage(Graphics.Image image, Single left, Single top, Single angle);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top);
		IMetafile AddMetafile(Graphics.Metafile metafile, Single left, Single top, Single angle);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top);
		IFrame AddFrame(String factoryId, String extensionId, Single left, Single top, Single angle);
		IGroup AddGroup(Single left, Single top);
		IGroup AddGroup(Single left, Single top, Single angle);
		IGrid AddGrid(Single left, Single top);
		IGrid AddGrid(Single left, Single top, Single angle);
		IList AddList(Single left, Single top);
		IList AddList(Single left, Single top, Single angle);
		ITree AddTree(Single left, Single top);
		ITree AddTree(Single left, Single top, Single angle);
		IFlow AddFlow(Single left, Single top);
		IFlow AddFlow(Single left, Single top, Single angle);
		ISite AddSite(Single left, Single top);
		ISite AddSite(Single left, Single top, Single angle);
		ICanvas AddCanvas(Single left, Single top);
		ICanvas AddCanvas(Single left, Single top, Single angle);
		IPageNumber AddPageNumber(Single left, Single top);
		IPageNumber AddPageNumber(Single left, Single top, Single angle);
		IPageReference AddPageReference(String reference, Single left, Single top);
		IPageReference AddPageReference(String reference, Single left, Single top, Single angle);
	}

}; // Obmevel.Report.Section
