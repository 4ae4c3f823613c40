/*
 * Read-only sequence of pages that can be counted, indexed and enumerated.
 */
namespace Obmevel.Report
{
    public interface IPageCollection : System.Collections.Generic.IEnumerable<IPage>
    {
        int Count
        {
            get;
        }

        IPage this[int index]
        {
            get;
        }
    }
}
