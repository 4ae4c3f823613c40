/*
 * How a width is given: default, direct value, or relative.
 */
namespace Obmevel.Report
{
    enum WidthType
    {
        Default,
        Direct,
        Relative
    }
}
