/*
 * A tree holds its own content elements like other containers, plus child nodes added with
 * AddNode. Each node again holds content and further nodes, so the interface puts no limit on
 * nesting depth. Lines, Indent and Interval are tree-wide settings. Elements and nodes are removed
 * through separate method pairs.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Text;


namespace Obmevel.Report.Tree
{
	/// <summary>
	/// INode declares KeepSolid but no KeepWithNext, unlike ITree, IItem and IRow.
	/// </summary>
	public interface INode
	{
		String Id { get; set;}
		Boolean KeepSolid { get; set;}

		IText AddText();
		IImage AddImage(Graphics.Image image);
		IMetafile AddMetafile(Graphics.Metafile metafile);
		IFrame AddFrame(String factoryId, String extensionId);
		IGroup AddGroup();
		Grid.IGrid AddGrid();
		List.IList AddList();
		ITree AddTree();
		Flow.IFlow AddFlow();
		ISite AddSite();
		ICanvas AddCanvas();
		IPageNumber AddPageNumber();
		IPageReference AddPageReference(String reference);
		void AddPageBreak();
		/// <summary>
		/// AddNode returns an INode, so a child node supports the same AddNode call and the tree
		/// can be built recursively.
		/// </summary>
		INode AddNode();
		void RemoveLastElement();
		void RemoveAllElements();
		/// <summary>
		/// RemoveLastNode and RemoveAllNodes affect child nodes only; content elements are removed
		/// with RemoveLastElement and RemoveAllElements.
		/// </summary>
		void RemoveLastNode();
		void RemoveAllNodes();
	}


	public interface ITree
	{
		String Id { get; set;}
		Width Width { get; set;}
		Spacings Spacings { get; set;}
		Lines Lines { get; set;}
		Single Indent { get; set;}
		Single Interval { get; set;}
		Boolean KeepSolid { get; set;}
		Boolean KeepWithNext { get; set;}

		IText AddText();
		IImage AddImage(Graphics.Image image);
		IMetafile AddMetafile(Graphics.Metafile metafile);
		IFrame AddFrame(String factoryId, String extensionId);
		IGroup AddGroup();
		Grid.IGrid AddGrid();
		List.IList AddList();
		ITree AddTree();
		Flow.IFlow AddFlow();
		ISite AddSite();
		ICanvas AddCanvas();
		IPageNumber AddPageNumber();
		IPageReference AddPageReference(String reference);
		void AddPageBreak();
		INode AddNode();
		void RemoveLastElement();
		void RemoveAllElements();
		void RemoveLastNode();
		void RemoveAllNodes();

		Size Measure();
	}
}; // Obmevel.Report.Tree.ITree
