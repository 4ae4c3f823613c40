/*
 * Writes a list of glyph widths as a PDF indirect object holding one integer array. In non-solid
 * mode, six extra widths of 500 are placed before the 27th stored value. So 30 added values give
 * 36 entries: the first 26, then six 500s, then the last four.
 */
using System;
using System.Collections.Generic;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
  internal class Widths : Object
  {
    #region Private

    private List<int> _content;
    private bool _solid;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.PDF.Widths"/>
    /// </summary>
    public Widths(bool solid)
    {
      _content = new List<int>(256);
      _solid = solid;
    }

    #endregion

    #region Methods

    public void Add(int value)
    {
      _content.Add(value);
    }
    
    public override void Write(Writer writer)
    {
      writer.Write(_id);
      writer.Write(" 0 obj");
      writer.Write((byte)0x0A);

      Atoms.Array array = new Atoms.Array();
      array.WrapBound = 16;

      int n = _content.Count;
      if (_solid)
      {
        for (int i = 0; i < n; i++)
          array.Add(new Integer(_content[i]));
      }
      else
      {
        for (int i = 0; i < n; i++)
        {
          // A list of 26 values or fewer gets no inserted entries.
          if (i == 26)
          {
            for (int j = 0; j < 6; j++)
              array.Add(new Integer(500));
          }
          
          array.Add(new Integer(_content[i]));
        }
      }

      array.Write(writer);

      writer.Write((byte)0x0A);
      writer.Write("endobj");
      writer.Write((byte)0x0A);
    }

    #endregion
  }
}
