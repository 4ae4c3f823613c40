/*
 * Prints the number of the page the area stands on, formatted in the chosen numbering style and
 * template ({0} the number within the report, {1} the number within the section) and aligned like
 * a page reference.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report.Projection.PageNumber
{
  internal class PageNumber : Area
  {
    private Obmevel.Report.PageNumber _pn;

    public PageNumber(Obmevel.Report.PageNumber pn)
    {
      _pn = pn;
    }

    /// <summary>
    /// The bounds are a zero-size rectangle at the area's left and top; the width of the printed
    /// text is not taken into account.
    /// </summary>
    public override Obmevel.Graphics.Rectangle GetBounds(Obmevel.Graphics.IGraphics graphics)
    {
      return new Obmevel.Graphics.Rectangle(_left, _top, 0, 0);
    }

    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      if (_width <= 0 || _height <= 0)
        return;

      Page page = Page;
      // An area that stands on no page draws nothing, as there is no number to print.
      if (page == null)
        return;

      // The state is saved so that the font, spacing and brush set below do not stay on the
      // graphics after drawing.
      graphics.SaveState();

      Obmevel.Graphics.Point v = ClientToView(0, 0);
      float x = v.X + _scene.Left;
      float y = v.Y + _scene.Top;

      graphics.Font = _pn.Style.Font;
      graphics.CharSpacing = _pn.Style.CharSpacing;

      // Page indexes count from zero, so they are shifted by one: AbsoluteIndex 4 and
      // RelativeIndex 1 fill {0} with 5 and {1} with 2.
      int absolute = page.AbsoluteIndex + 1;
      int relative = page.RelativeIndex + 1;
      string text = null;
      switch (_pn.Format)
      {
        case NumberFormat.Decimal:
          text = string.Format(_pn.Template, absolute.ToString(), relative.ToString());
          break;
        case NumberFormat.SmallLetters:
          text = string.Format(_pn.Template, Converter.ToLetterNumber(absolute), Converter.ToLetterNumber(relative));
          break;
        case NumberFormat.BigLetters:
          text = string.Format(_pn.Template, Converter.ToLetterNumber(absolute).ToUpper(), Converter.ToLetterNumber(relative).ToUpper());
          break;
        case NumberFormat.SmallRoman:
          text = string.Format(_pn.Template, Converter.ToRomanNumber(absolute), Converter.ToRomanNumber(relative));
          break;
        case NumberFormat.BigRoman:
          text = string.Format(_pn.Template, Converter.ToRomanNumber(absolute).ToUpper(), Converter.ToRomanNumber(relative).ToUpper());
          break;
      }

      float tx = x;
      float ty = y;
      // With a Location, x is an anchor point. Left starts the text at it, Center puts the text's
      // middle there, and Right puts its end there. For text 40 points wide, Center moves tx 20 to
      // the left.
      if (_pn.Location != null)
      {
        switch (_pn.Alignment)
        {
          case NumberAlignment.Center:
            tx -= graphics.StringWidth(text) / 2;
            break;
          case NumberAlignment.Right:
            tx -= graphics.StringWidth(text);
            break;
        }
      }
      else
      {
        // Without a Location the text is aligned inside the area's width. With width 100 and text
        // 40 wide, Center adds 30 to tx and Right adds 60.
        switch (_pn.Alignment)
        {
          case NumberAlignment.Center:
            tx += (_width - graphics.StringWidth(text)) / 2;
            break;
          case NumberAlignment.Right:
            tx += (_width - graphics.StringWidth(text));
            break;
        }
      }

      // The highlight is filled before the text brush is set, so it sits behind the text. It is as
      // wide as the text and as tall as the area.
      if (_pn.Style.Highlight != null)
      {
        graphics.Brush = _pn.Style.Highlight;
        graphics.FillRectangle(tx, ty, graphics.StringWidth(text), _height);
      }

      graphics.Brush = _pn.Style.Brush;
      graphics.DrawString(tx, ty, text);

      graphics.RestoreState();
    }
  }
}
