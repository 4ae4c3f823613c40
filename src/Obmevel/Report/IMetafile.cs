/*
 * Placed metafile element; unlike IImage it has a Width but no Height.
 */
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public interface IMetafile
    {
        string Id { get; set; }
        Width Width { get; set; }
        Spacings Spacings { get; set; }

        Size Measure();
    }
}
