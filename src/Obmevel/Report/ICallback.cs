/*
 * Hooks the report engine calls to resolve paths, load fonts and images, and supply styles,
 * drawings and merge code. They also fill named injection points with text, groups, sites or
 * canvases.
 */
using Obmevel.Report.Text;
using System.IO;

namespace Obmevel.Report
{
    public interface ICallback
    {
        string ResolvePath(string path);
        Style GetStyle(string name);
        Stream LoadFont(string path);
        Stream LoadImage(string path);
        IDrawing OnDrawing(string name);
        string OnMergeCode(string name);
        void OnInjector(string name, IText text, Style style, Hyperlink hyperlink);
        void OnInjector(string name, IGroup group);
        void OnInjector(string name, ISite site);
        void OnInjector(string name, ICanvas canvas);
    }
}
