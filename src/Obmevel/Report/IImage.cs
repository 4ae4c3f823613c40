/*
 * Placed image element with size and spacings, whose Measure returns a Size.
 */
using Obmevel.Graphics;

namespace Obmevel.Report
{
    public interface IImage
    {
        string Id { get; set; }
        Width Width { get; set; }
        Height Height { get; set; }
        Spacings Spacings { get; set; }

        Size Measure();
    }
}
