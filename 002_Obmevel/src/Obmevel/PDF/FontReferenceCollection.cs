using System.Collections.Generic;
using Obmevel.Graphics;
using Obmevel.PDF.FileStructure;
using Obmevel.PDF.ContentStream;

namespace Obmevel.PDF
{
  internal class FontReferenceCollection : List< FontReference >
  {
  }
}
