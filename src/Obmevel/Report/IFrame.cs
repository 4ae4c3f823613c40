/*
 * Layout element that hosts an extension, with a size and spacings.
 */
namespace Obmevel.Report
{
    public interface IFrame
    {
        string Id { get; set; }
        Width Width { get; set; }
        Height Height { get; set; }
        Spacings Spacings { get; set; }
        IExtension Extension { get; }
    }
}
