/*
 * Replays a recorded drawing onto an IGraphics target, and declares a visitor base with a Process
 * and Exit hook for each report element type. Canvas.Draw skips an area with no size, moves the
 * origin to the area's place in the view, and runs Playback between SaveState and RestoreState.
 * Playback rewinds the canvas stream and reads it as a series of records, each a one-byte tag
 * followed by that tag's operands in a fixed order. Each record becomes one call on the graphics
 * object. Fonts, brushes, pens and images are stored as integer indexes into the report's tables
 * and are looked up as each record is read.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Obmevel.Report
{
  /// <summary>
  /// Every hook has an empty body, so a subclass overrides only the element types it handles and
  /// inherits no-ops for the rest. Types with the same short name in different namespaces, such as
  /// Section.Header and Grid.Header or Flow.Column and Grid.Column, get separate overloads. The
  /// overload that runs is picked from the argument's compile-time type.
  /// </summary>
  internal abstract class Visitor
  {
    //TRF/CODE
    public virtual void Process(Report report)
    {
    }

    public virtual void Exit(Report report)
    {
    }

    public virtual void Process(Section.Section section)
    {
    }

    public virtual void Exit(Section.Section section)
    {
    }

    public virtual void Process(Section.Header header)
    {
    }

    public virtual void Exit(Section.Header header)
    {
    }

    public virtual void Process(Section.Footer footer)
    {
    }

    public virtual void Exit(Section.Footer footer)
    {
    }

    public virtual void Process(Section.Watermark watermark)
    {
    }

    public virtual void Exit(Section.Watermark watermark)
    {
    }

    public virtual void Process(Section.Decoration decoration)
    {
    }

    public virtual void Exit(Section.Decoration decoration)
    {
    }

    public virtual void Process(Text.Text text)
    {
    }

    public virtual void Exit(Text.Text text)
    {
    }

    public virtual void Process(Image image)
    {
    }

    public virtual void Exit(Image image)
    {
    }

    public virtual void Process(Metafile metafile)
    {
    }

    public virtual void Exit(Metafile metafile)
    {
    }

    public virtual void Process(Frame frame)
    {
    }

    public virtual void Exit(Frame frame)
    {
    }

    public virtual void Process(Group group)
    {
    }

    public virtual void Exit(Group group)
    {
    }

    public virtual void Process(Grid.Grid grid)
    {
    }

    public virtual void Exit(Grid.Grid grid)
    {
    }

    public virtual void Process(Grid.Column column)
    {
    }

    public virtual void Exit(Grid.Column column)
    {
    }

    public virtual void Process(Grid.Header header)
    {
    }

    public virtual void Exit(Grid.Header header)
    {
    }

    public virtual void Process(Grid.Footer footer)
    {
    }

    public virtual void Exit(Grid.Footer footer)
    {
    }

    public virtual void Process(Grid.Row row)
    {
    }

    public virtual void Exit(Grid.Row row)
    {
    }

    public virtual void Process(Grid.Cell cell)
    {
    }

    public virtual void Exit(Grid.Cell cell)
    {
    }

    public virtual void Process(List.List list)
    {
    }

    public virtual void Exit(List.List list)
    {
    }

    public virtual void Process(List.Item item)
    {
    }

    public virtual void Exit(List.Item item)
    {
    }

    public virtual void Process(Tree.Tree tree)
    {
    }

    public virtual void Exit(Tree.Tree tree)
    {
    }

    public virtual void Process(Tree.Node node)
    {
    }

    public virtual void Exit(Tree.Node node)
    {
    }

    public virtual void Process(Flow.Flow flow)
    {
    }

    public virtual void Exit(Flow.Flow flow)
    {
    }

    public virtual void Process(Flow.Column column)
    {
    }

    public virtual void Exit(Flow.Column column)
    {
    }

    public virtual void Process(Flow.ColumnBreak columnBreak)
    {
    }

    public virtual void Exit(Flow.ColumnBreak columnBreak)
    {
    }

    public virtual void Process(Site site)
    {
    }

    public virtual void Exit(Site site)
    {
    }

    public virtual void Process(Shapes.Label label)
    {
    }

    public virtual void Exit(Shapes.Label label)
    {
    }

    public virtual void Process(Shapes.Line line)
    {
    }

    public virtual void Exit(Shapes.Line line)
    {
    }

    public virtual void Process(Shapes.Polyline polyline)
    {
    }

    public virtual void Exit(Shapes.Polyline polyline)
    {
    }

    public virtual void Process(Shapes.Polygon polygon)
    {
    }

    public virtual void Exit(Shapes.Polygon polygon)
    {
    }

    public virtual void Process(Shapes.Rectangle rectangle)
    {
    }

    public virtual void Exit(Shapes.Rectangle rectangle)
    {
    }

    public virtual void Process(Shapes.Ellipse ellipse)
    {
    }

    public virtual void Exit(Shapes.Ellipse ellipse)
    {
    }

    public virtual void Process(Shapes.Arc arc)
    {
    }

    public virtual void Exit(Shapes.Arc arc)
    {
    }

    public virtual void Process(Shapes.Pie pie)
    {
    }

    public virtual void Exit(Shapes.Pie pie)
    {
    }

    public virtual void Process(Shapes.Path path)
    {
    }

    public virtual void Exit(Shapes.Path path)
    {
    }

    public virtual void Process(Canvas canvas)
    {
    }

    public virtual void Exit(Canvas canvas)
    {
    }

    public virtual void Process(PageNumber pageNumber)
    {
    }

    public virtual void Exit(PageNumber pageNumber)
    {
    }

    public virtual void Process(PageReference pageReference)
    {
    }

    public virtual void Exit(PageReference pageReference)
    {
    }

    public virtual void Process(PageBreak pageBreak)
    {
    }

    public virtual void Exit(PageBreak pageBreak)
    {
    }
    //TRF/CODE
  }
}

namespace Obmevel.Report.Projection.Canvas
{
  /// <summary>
  /// Draws a report canvas by replaying the command stream the canvas holds. The report's own
  /// Canvas type is fully qualified throughout, because this class has the same name.
  /// </summary>
  internal class Canvas : Area
  {
    //TRF/VARS
    private Obmevel.Report.Canvas _canvas;
    //TRF/VARS

    public Canvas(Obmevel.Report.Canvas canvas)
    {
      //TRF/CODE

      _canvas = canvas;

      //TRF/CODE
    }

    //TRF/METHODS
    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      //TRF/BODY

      if ((_width <= 0) || (_height <= 0))
        return;

      // ClientToView maps the area's own origin to view coordinates, and _scene.Left and
      // _scene.Top add the scene offset. For example, an origin mapped to (10, 20) with a scene
      // offset of (5, 7) gives a translation of (15, 27).
      Obmevel.Graphics.Point point = ClientToView(0, 0);
      float xr = point.X;
      float yr = point.Y;
      float x = xr + _scene.Left;
      float y = yr + _scene.Top;

      // The state is saved before the translation and restored after playback, so the offset does
      // not carry over to drawing that comes after this area.
      graphics.SaveState();
      graphics.Translate(x, y);

      Playback(graphics, _canvas.Stream, _canvas.Report);

      graphics.RestoreState();

      //TRF/BODY
    }

    /// <summary>
    /// The reader must consume exactly the operands that belong to each tag; reading one too few or
    /// one too many makes every later record start at the wrong byte. A tag with no matching case
    /// reads no operands, so the byte after it is taken as the next tag.
    /// </summary>
    private static void Playback(Obmevel.Graphics.IGraphics graphics, System.IO.Stream stream, Report report)
    {
      //TRF/BODY

      Obmevel.Report.Canvas.Reader reader = new Obmevel.Report.Canvas.Reader(stream);
      // Rewinds to the start so that each Draw call replays the whole recording, wherever an
      // earlier write or replay left the position.
      reader.Stream.Position = 0;

      while (true)
      {
        // A value of -1 from ReadByte marks the end of the data and is the only way out of the
        // loop.
        int tag = reader.ReadByte();

        if (tag == -1)
          break;

        switch (tag)
        {
          case (int) Command.SetFont:
            {
              // The stream holds an index, not the font itself, so the value must be a valid
              // position in report.Fonts. Brushes, pens and images are looked up the same way.
              graphics.Font = report.Fonts[reader.ReadInt()];
              break;
            }
          case (int) Command.ResetFont:
            {
              // Setting null clears the font that an earlier SetFont chose.
              graphics.Font = null;
              break;
            }
          case (int) Command.SetBrush:
            {
              graphics.Brush = report.Brushes[reader.ReadInt()];
              break;
            }
          case (int) Command.ResetBrush:
            {
              graphics.Brush = null;
              break;
            }
          case (int) Command.SetPen:
            {
              graphics.Pen = report.Pens[reader.ReadInt()];
              break;
            }
          case (int) Command.ResetPen:
            {
              graphics.Pen = null;
              break;
            }
          case (int) Command.SetCharSpacing:
            {
              graphics.CharSpacing = reader.ReadFloat();
              break;
            }
          case (int) Command.SetAlternateFill:
            {
              graphics.AlternateFill = reader.ReadBoolean();
              break;
            }
          // The clip rectangle is read as x, y, width and height, and is undone by the matching
          // RestoreClip record.
          case (int) Command.SaveClip:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              graphics.SaveClip(x, y, w, h);
              break;
            }
          case (int) Command.RestoreClip:
            {
              graphics.RestoreClip();
              break;
            }
          // These records are nested inside the SaveState/RestoreState pair that Draw places
          // around the whole playback.
          case (int) Command.SaveState:
            {
              graphics.SaveState();
              break;
            }
          case (int) Command.RestoreState:
            {
              graphics.RestoreState();
              break;
            }
          // The six floats are read in the order m11, m12, m21, m22, dx, dy, which must match the
          // order in which they were written, and are passed to Transform as a single matrix.
          case (int) Command.SetTransform:
            {
              float m11 = reader.ReadFloat();
              float m12 = reader.ReadFloat();
              float m21 = reader.ReadFloat();
              float m22 = reader.ReadFloat();
              float dx = reader.ReadFloat();
              float dy = reader.ReadFloat();
              graphics.Transform(new Obmevel.Graphics.Matrix(m11, m12, m21, m22, dx, dy));
              break;
            }
          // A leading boolean picks the operand form. True means a destination string follows;
          // false means a page number and an x, y position follow.
          case (int) Command.BeginLink:
            {
              if (reader.ReadBoolean())
              {
                string destination = reader.ReadString();

                // A destination starting with "Page:" names a page directly, and the five
                // characters of that prefix are cut off before the rest is split.
                if (destination.StartsWith("Page:"))
                {
                  // The number of parts decides what is set. One part gives the page only, two
                  // give the page and y, and three give the page, x and y. With any other count, p
                  // stays 1 and x and y stay 0.
                  string[] vc = Obmevel.Utils.Converter.Split(destination.Substring(5));
                  int p = 1;
                  float x = 0;
                  float y = 0;

                  switch (vc.Length)
                  {
                    case 1:
                      {
                        p = Obmevel.Utils.Converter.ToInt(vc[0]);
                        break;
                      }
                    case 2:
                      {
                        p = Obmevel.Utils.Converter.ToInt(vc[0]);
                        y = Obmevel.Utils.Converter.ToPoints(vc[1]);
                        break;
                      }
                    case 3:
                      {
                        p = Obmevel.Utils.Converter.ToInt(vc[0]);
                        x = Obmevel.Utils.Converter.ToPoints(vc[1]);
                        y = Obmevel.Utils.Converter.ToPoints(vc[2]);
                        break;
                      }
                  }

                  // The page number in the string counts from one, so subtracting one turns it
                  // into the index passed to StartHyperlink. For example, a string whose first
                  // part is "3" links to index 2.
                  graphics.StartHyperlink(p - 1, x, y);
                }
                else
                {
                  // A string that is not a page form is first looked up as an element id, and the
                  // link then goes to that element's page index and coordinates. If the element
                  // returns no destination, no link is started. A string that matches no id is
                  // passed unchanged to the string overload of StartHyperlink.
                  if (report.Ids.ContainsKey(destination))
                  {
                    Obmevel.Report.Element element = report.Ids[destination];
                    Obmevel.Report.Projection.Destination dest = element.GetDestination();

                    if (dest != null)
                      graphics.StartHyperlink(dest.Page.AbsoluteIndex, dest.X, dest.Y);
                  }
                  else
                    graphics.StartHyperlink(destination);
                }
              }
              else
              {
                // This integer goes to StartHyperlink without the minus one used above, so it is
                // already in the form that call takes.
                int p = reader.ReadInt();
                float x = reader.ReadFloat();
                float y = reader.ReadFloat();
                graphics.StartHyperlink(p, x, y);
              }

              break;
            }
          // Closes the link opened by the last BeginLink record.
          case (int) Command.EndLink:
            {
              graphics.EndHyperlink();
              break;
            }
          // Adds a rectangle, read as x, y, width and height, to the active hyperlink.
          case (int) Command.LinkArea:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              graphics.HyperlinkArea(x, y, w, h);
              break;
            }
          // The position comes before the text, and the text is drawn with whatever font and brush
          // earlier records set.
          case (int) Command.DrawString:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              string s = reader.ReadString();
              graphics.DrawString(x, y, s);
              break;
            }
          // Each filled or outlined figure ends with one byte that is cast to PaintMode and tells
          // the call how to paint it.
          case (int) Command.Rectangle:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawRectangle(x, y, w, h, mode);
              break;
            }
          // After the rectangle come rw and rh, which are passed on as the rounding size for the
          // corners.
          case (int) Command.RoundRect:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              float rw = reader.ReadFloat();
              float rh = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawRoundRect(x, y, w, h, rw, rh, mode);
              break;
            }
          case (int) Command.Line:
            {
              float x1 = reader.ReadFloat();
              float y1 = reader.ReadFloat();
              float x2 = reader.ReadFloat();
              float y2 = reader.ReadFloat();
              graphics.DrawLine(x1, y1, x2, y2);
              break;
            }
          // A point collection with no trailing mode byte, so this record only draws the lines and
          // does not fill them.
          case (int) Command.Lines:
            {
              graphics.DrawLines(reader.ReadPoints());
              break;
            }
          case (int) Command.Polygon:
            {
              Obmevel.Graphics.PointCollection points = reader.ReadPoints();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawPolygon(points, mode);
              break;
            }
          case (int) Command.Ellipse:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawEllipse(x, y, w, h, mode);
              break;
            }
          // Arc, Pie and Chord use the same layout: a bounding box, a start angle and an end
          // angle, then the mode byte.
          case (int) Command.Arc:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              float sa = reader.ReadFloat();
              float ea = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawArc(x, y, w, h, sa, ea, mode);
              break;
            }
          case (int) Command.Pie:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              float sa = reader.ReadFloat();
              float ea = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawPie(x, y, w, h, sa, ea, mode);
              break;
            }
          case (int) Command.Chord:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              float sa = reader.ReadFloat();
              float ea = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawChord(x, y, w, h, sa, ea, mode);
              break;
            }
          // An open curve has a tension value but no mode byte. The closed curve below has both,
          // so the two layouts must not be mixed up.
          case (int) Command.Curve:
            {
              Obmevel.Graphics.PointCollection points = reader.ReadPoints();
              float tension = reader.ReadFloat();
              graphics.DrawCurve(points, tension);
              break;
            }
          case (int) Command.ClosedCurve:
            {
              Obmevel.Graphics.PointCollection points = reader.ReadPoints();
              float tension = reader.ReadFloat();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawClosedCurve(points, tension, mode);
              break;
            }
          // Eight floats give four points, passed in order to DrawBezier.
          case (int) Command.Bezier:
            {
              float x1 = reader.ReadFloat();
              float y1 = reader.ReadFloat();
              float x2 = reader.ReadFloat();
              float y2 = reader.ReadFloat();
              float x3 = reader.ReadFloat();
              float y3 = reader.ReadFloat();
              float x4 = reader.ReadFloat();
              float y4 = reader.ReadFloat();
              graphics.DrawBezier(x1, y1, x2, y2, x3, y3, x4, y4);
              break;
            }
          // A point collection followed by a mode byte, passed to DrawBeziers as one call.
          case (int) Command.Beziers:
            {
              Obmevel.Graphics.PointCollection points = reader.ReadPoints();
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.DrawBeziers(points, mode);
              break;
            }
          // The paint mode is fixed when the shape starts. The MoveTo, LineTo, CurveTo and Close
          // records that follow build its outline until EndShape.
          case (int) Command.BeginShape:
            {
              Obmevel.Graphics.PaintMode mode = (Obmevel.Graphics.PaintMode)reader.ReadByte();
              graphics.StartShape(mode);
              break;
            }
          case (int) Command.MoveTo:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              graphics.MoveTo(x, y);
              break;
            }
          case (int) Command.LineTo:
            {
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              graphics.LineTo(x, y);
              break;
            }
          // Six floats give three points: two control points and then the end point of the
          // segment.
          case (int) Command.CurveTo:
            {
              float x1 = reader.ReadFloat();
              float y1 = reader.ReadFloat();
              float x2 = reader.ReadFloat();
              float y2 = reader.ReadFloat();
              float x3 = reader.ReadFloat();
              float y3 = reader.ReadFloat();
              graphics.CurveTo(x1, y1, x2, y2, x3, y3);
              break;
            }
          case (int) Command.Close:
            {
              graphics.ClosePath();
              break;
            }
          case (int) Command.EndShape:
            {
              graphics.EndShape();
              break;
            }
          // The image index comes before the target rectangle, so it is read first.
          case (int) Command.DrawImage:
            {
              int i = reader.ReadInt();
              Obmevel.Graphics.Image image = report.Images[i];
              float x = reader.ReadFloat();
              float y = reader.ReadFloat();
              float w = reader.ReadFloat();
              float h = reader.ReadFloat();
              graphics.DrawImage(image, x, y, w, h);
              break;
            }
        }
      }

      //TRF/BODY
    }
    //TRF/METHODS
  }
}
