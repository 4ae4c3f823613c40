/*
 * Internal contract for elements that carry a KeepWithNext flag.
 */
namespace Obmevel.Report
{
    interface IChain
    {
        bool KeepWithNext { get; set; }
    }
}
