/*
 * Container contract that collects report elements, with box styling and page-break settings. Each
 * Add method returns the new element's interface for further setup. RemoveLastElement and
 * RemoveAllElements undo additions, Measure returns a Size, and Load fills the group from a file
 * name or a stream.
 */
using Obmevel.Graphics;
using Obmevel.Report.Flow;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Text;
using Obmevel.Report.Tree;
using System.IO;

namespace Obmevel.Report
{
    public interface IGroup
    {
        string Id { get; set; }
        Width Width { get; set; }
        Height Height { get; set; }
        Alignment Alignment { get; set; }
        Borders Borders { get; set; }
        Spacings Spacings { get; set; }
        Paddings Paddings { get; set; }
        Background Background { get; set; }
        bool KeepSolid { get; set; }
        bool KeepWithNext { get; set; }
        bool StretchOnBreak { get; set; }
        float MinHeightOnBreak { get; set; }

        IText AddText();
        IImage AddImage(Graphics.Image image);
        IMetafile AddMetafile(Graphics.Metafile metafile);
        IFrame AddFrame(string factoryId, string extensionId);
        IGroup AddGroup();
        IGrid AddGrid();
        IList AddList();
        ITree AddTree();
        IFlow AddFlow();
        ISite AddSite();
        ICanvas AddCanvas();
        IPageNumber AddPageNumber();
        IPageReference AddPageReference(string reference);
        /// <summary>
        /// Unlike the other Add methods, AddPageBreak returns nothing.
        /// </summary>
        void AddPageBreak();

        void RemoveLastElement();
        void RemoveAllElements();

        Size Measure();

        void Load(string fileName);
        void Load(Stream stream);
    }
}
