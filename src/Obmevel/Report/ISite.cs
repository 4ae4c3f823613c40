/*
 * Container that places each element at explicit left and top coordinates, with an overload that
 * also takes an angle. It offers the same element kinds as IGroup, so content is built the same
 * way in either. A site has no Alignment, KeepSolid or break settings, and no Measure, Load or
 * removal methods. Shapes exposes a separate collection.
 */
using Obmevel.Graphics;
using Obmevel.Report.Flow;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Shapes;
using Obmevel.Report.Text;
using Obmevel.Report.Tree;

namespace Obmevel.Report
{
    public interface ISite
    {
        string Id { get; set; }
        Width Width { get; set; }
        Height Height { get; set; }
        Borders Borders { get; set; }
        Spacings Spacings { get; set; }
        Paddings Paddings { get; set; }
        Background Background { get; set; }
        bool KeepWithNext { get; set; }

        IText AddText(float left, float top);
        IText AddText(float left, float top, float angle);
        IImage AddImage(Graphics.Image image, float left, float top);
        IImage AddImage(Graphics.Image image, float left, float top, float angle);
        IMetafile AddMetafile(Graphics.Metafile metafile, float left, float top);
        IMetafile AddMetafile(Graphics.Metafile metafile, float left, float top, float angle);
        IFrame AddFrame(string factoryId, string extensionId, float left, float top);
        IFrame AddFrame(string factoryId, string extensionId, float left, float top, float angle);
        IGroup AddGroup(float left, float top);
        IGroup AddGroup(float left, float top, float angle);
        IGrid AddGrid(float left, float top);
        IGrid AddGrid(float left, float top, float angle);
        IList AddList(float left, float top);
        IList AddList(float left, float top, float angle);
        ITree AddTree(float left, float top);
        ITree AddTree(float left, float top, float angle);
        IFlow AddFlow(float left, float top);
        IFlow AddFlow(float left, float top, float angle);
        ISite AddSite(float left, float top);
        ISite AddSite(float left, float top, float angle);
        ICanvas AddCanvas(float left, float top);
        ICanvas AddCanvas(float left, float top, float angle);
        IPageNumber AddPageNumber(float left, float top);
        IPageNumber AddPageNumber(float left, float top, float angle);
        /// <summary>
        /// Page references take the reference string before the position.
        /// </summary>
        IPageReference AddPageReference(string reference, float left, float top);
        IPageReference AddPageReference(string reference, float left, float top, float angle);

        IShapes Shapes { get; }
    }
}
