/*
 * Ordered list of a font's references; CharCode searches them by position.
 */
using System.Collections.Generic;
using Obmevel.Graphics;

namespace Obmevel.PDF
{
  internal class FontReferenceCollection : List< FontReference >
  {
  }
}
