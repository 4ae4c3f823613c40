/*
 * How a height is given: default, direct value, or relative.
 */
namespace Obmevel.Report
{
    enum HeightType
    {
        Default,
        Direct,
        Relative
    }
}
