/*
 * Ordered list of Section objects with no members of its own.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Projection {
    internal class SectionCollection : List<Section> {
    }
}
