/*
 * Three-way measure outcome: All, Some or None.
 */
namespace Obmevel.Report
{
    enum MeasureResult
    {
        All,
        Some,
        None
    }
}
