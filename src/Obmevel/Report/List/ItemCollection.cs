using System.Collections.Generic;

namespace Obmevel.Report.List
{
    /// <summary>
    /// Represents a collection of items
    /// </summary>
    internal class ItemCollection : List<Item>
    {
    }
}
