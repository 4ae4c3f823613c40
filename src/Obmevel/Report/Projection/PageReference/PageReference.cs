/*
 * Prints the page number of a link target and makes the printed text a hyperlink to that page. The
 * target comes either from a "Page:" reference giving a page number and an optional position, or
 * from an element registered in the report's ids. If neither yields a page, nothing is drawn.
 * Otherwise the number is formatted in the chosen numbering style, aligned, optionally
 * highlighted, and drawn between StartHyperlink and EndHyperlink.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.Report.Projection.PageReference
{
  internal class PageReference : Area
  {
    private Obmevel.Report.PageReference _pr;

    public PageReference(Obmevel.Report.PageReference pr)
    {
      _pr = pr;
    }

    /// <summary>
    /// Возвращает границы текстового блока в заданной системе координат графики.
    /// </summary>
    /// <param name="graphics">Графика</param>
    /// <returns>Границы текстового блока в заданной системе координат графики</returns>
    public override Obmevel.Graphics.Rectangle GetBounds(Obmevel.Graphics.IGraphics graphics)
    {
      // Reports only the top-left corner, with zero size.
      return new Obmevel.Graphics.Rectangle(_left, _top, 0, 0);
    }

    /// <summary>
    /// Выполняет проекцию номера страницы.
    /// </summary>
    /// <param name="graphics">Графика</param>
    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      if (_width <= 0 || _height <= 0)
        return;

      graphics.SaveState();

      // найти начало проекции
      Obmevel.Graphics.Point v = ClientToView(0, 0);
      float x = v.X + _scene.Left;
      float y = v.Y + _scene.Top;

      graphics.Font = _pr.Style.Font;
      graphics.CharSpacing = _pr.Style.CharSpacing;

      // Every path that sets target also starts a hyperlink, so the EndHyperlink below always
      // closes one that was opened.
      Page target = null;
      
      // Получить ссылку на внешнюю страницу
      if (_pr.Reference.StartsWith("Page:"))
      {
        string[] args = Converter.Split(_pr.Reference.Substring(5));
        int page = 1;
        float px = 0;
        float py = 0;
        int n = args.Length;
        // One argument is the page number; two add a vertical position; three give both horizontal
        // and vertical positions. Any other count keeps page 1 at position 0, 0.
        switch (n)
        {
          case 1:
            page = Converter.ToInt(args[0]);
            break;
          case 2:
            page = Converter.ToInt(args[0]);
            py = Converter.ToPoints(args[1]);
            break;
          case 3:
            page = Converter.ToInt(args[0]);
            px = Converter.ToPoints(args[1]);
            py = Converter.ToPoints(args[2]);
            break;
        }

        // Page numbers here are 1-based while AbsoluteIndex is 0-based, which is why 1 is added
        // here and page - 1 is passed to the link.
        foreach (Section section in Page.Section.Projection.Sections)
        {
          foreach (Page pg in section.Pages)
          {
            if (pg.AbsoluteIndex + 1 == page)
            {
              target = pg;
              break;
            }
          }
          if (target != null)
            break;
        }

        if (target != null)
          graphics.StartHyperlink(page - 1, px, py);
      }
      
      // Получить ссылку на цель из внутренних ссылок
      else if (_pr.Report.Ids.ContainsKey(_pr.Reference))
      {
        // The element's destination supplies both the page and the point the link jumps to.
        Element element = _pr.Report.Ids[_pr.Reference];
        Destination dest = element.GetDestination();
        if (dest != null)
        {
          target = dest.Page;
          graphics.StartHyperlink(target.AbsoluteIndex, dest.X, dest.Y);
        }
      }
      
      if (target != null)
      {
        string text = null;

        int absolute = target.AbsoluteIndex + 1;
        int relative = target.RelativeIndex + 1;

        // The template receives the absolute number as {0} and the relative number as {1}, both
        // 1-based. For example, AbsoluteIndex 4 with template "{0}" in decimal prints "5".
        switch (_pr.Format)
        {
          case NumberFormat.Decimal:
            text = string.Format(_pr.Template, absolute.ToString(), relative.ToString());
            break;
          case NumberFormat.SmallLetters:
            text = string.Format(_pr.Template, Converter.ToLetterNumber(absolute), Converter.ToLetterNumber(relative));
            break;
          case NumberFormat.BigLetters:
            text = string.Format(_pr.Template, Converter.ToLetterNumber(absolute).ToUpper(), Converter.ToLetterNumber(relative).ToUpper());
            break;
          case NumberFormat.SmallRoman:
            text = string.Format(_pr.Template, Converter.ToRomanNumber(absolute), Converter.ToRomanNumber(relative));
            break;
          case NumberFormat.BigRoman:
            text = string.Format(_pr.Template, Converter.ToRomanNumber(absolute).ToUpper(), Converter.ToRomanNumber(relative).ToUpper());
            break;
        }

        float tx = x;
        float ty = y;

        // When Location is set, x is an anchor that the text is centered on or ends at. Otherwise
        // the text is aligned within this area's width: for width 100 and a centered text 30 wide,
        // tx = x + 35.
        if (_pr.Location != null)
        {
          switch (_pr.Alignment)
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
          switch (_pr.Alignment)
          {
            case NumberAlignment.Center:
              tx += (_width - graphics.StringWidth(text)) / 2;
              break;
            case NumberAlignment.Right:
              tx += (_width - graphics.StringWidth(text));
              break;
          }
        }

        // The highlight covers the text width and the full height of the area.
        if (_pr.Style.Highlight != null)
        {
          graphics.Brush = _pr.Style.Highlight;
          graphics.FillRectangle(tx, ty, graphics.StringWidth(text), _height);
        }

        graphics.Brush = _pr.Style.Brush;
        graphics.DrawString(tx, ty, text);

        graphics.EndHyperlink();
      }

      // RestoreState also runs when no target was found, matching the SaveState above.
      graphics.RestoreState();
    }
  }
}
