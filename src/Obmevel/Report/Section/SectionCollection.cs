using System.Collections.Generic;

namespace Obmevel.Report.Section
{
    /// <summary>
    /// Defines a collection of Sections
    /// </summary>
    internal class SectionCollection : List<Section>
    {
    }
}
