/*
 * Plays back a Windows metafile whose data starts with a fixed 32-bit key, turning each supported
 * record into calls on an IGraphics target; it can also report the picture size in points from the
 * same header. Playback reads the header into a fresh State to set the coordinate scaling, then
 * walks the records one by one. Each record's own size fixes where the next record starts, so a
 * case may read less than its record holds, or stop early, without losing its place. Create
 * records fill a handle table that select and delete records index into. SAVEDC and RESTOREDC keep
 * a stack of states in step with the target's own save and restore, and drawing records map their
 * coordinates through the current State before drawing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Obmevel.Graphics;
using Obmevel.Utils;

namespace Obmevel.WMF
{
    internal class Metafile
    {
        /// <summary>
        /// Source metafile. It is read only by GetSize and Playback, which both rewind it to
        /// position 0 first, so either may be called more than once and in any order.
        /// </summary>
        private Stream _stream;
        /// <summary>
        /// Current drawing state for Playback: selected font, brush and pen, colors, text settings,
        /// current position, and the window origin, extent and scale used to map coordinates.
        /// </summary>
        private State _state;
        /// <summary>
        /// States pushed by SAVEDC and popped by RESTOREDC; each entry matches one SaveState on the
        /// graphics target.
        /// </summary>
        private Stack<State> _states;
        /// <summary>
        /// Handle table: a record's object index is its position in this list. Deleted entries
        /// become null and are reused by the next create record.
        /// </summary>
        private List<Object> _objects;

        /// <summary>
        /// Keeps the stream without reading it. The stream must support seeking, because both
        /// public methods set Position and Playback bounds its loop by Length.
        /// </summary>
        public Metafile(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// Reads the header bounds and units per inch and converts them to points, or returns 0 by
        /// 0 when the key does not match. Example: bounds 0 to 2880 wide at 1440 units per inch
        /// give 2880 / 1440 * 72 = 144 points.
        /// </summary>
        public Obmevel.Graphics.Size GetSize()
        {
            Reader r = new Reader(_stream);
            _stream.Position = 0;

            float width = 0, height = 0;

            if (r.ReadUInt() == 0x9AC6CDD7)
            {
                // Skips the 2-byte field between the key and the bounding box, as Playback does.
                _stream.Position += 2;
                float offsetX = r.ReadShort();
                float offsetY = r.ReadShort();
                float extentX = r.ReadShort();
                float extentY = r.ReadShort();
                float dpi = r.ReadShort();
                // A units value of 0 would divide by zero, so the size stays 0 by 0.
                if (dpi != 0)
                {
                    width = (extentX - offsetX) / dpi * 72;
                    height = (extentY - offsetY) / dpi * 72;
                }
            }
            return new Obmevel.Graphics.Size(width, height);
        }

        /// <summary>
        /// Plays back without a font manager; null is passed through to DrawText and from there to
        /// Font.GetFont.
        /// </summary>
        public void Playback(IGraphics graphics, float x, float y, float scale)
        {
            Playback(graphics, x, y, scale, null);
        }

        /// <summary>
        /// Draws the metafile at x, y with the given scale. It returns without drawing when the key
        /// is wrong or when either extent or the units value is 0, and stops when a record reports
        /// a size of 0 or less. Records with codes not handled below are skipped.
        /// </summary>
        public void Playback(IGraphics graphics, float x, float y, float scale, FontManager fm)
        {
            Reader r = new Reader(_stream);
            _stream.Position = 0;

            // check header
            if (r.ReadUInt() != 0x9AC6CDD7)
                return;

            // initialize state
            _state = new State();
            // Defaults that stay in use until the metafile's own SELECTOBJECT records replace
            // them.
            _state.Font = new Font();
            _state.Brush = new Brush();
            _state.Pen = new Pen();
            // The origin is now held in the state, so from here on x and y are reused as scratch
            // coordinates by the record cases.
            _state.X = x;
            _state.Y = y;

            _states = new Stack<State>();

            // Rebuilt on every playback so handles from an earlier run never carry over into this
            // one.
            _objects = new List<Object>(100);

            // read metafile settings
            _stream.Position += 2;
            float offsetX = r.ReadShort();
            float offsetY = r.ReadShort();
            float extentX = r.ReadShort();
            float extentY = r.ReadShort();
            // Bounding box size in metafile units. These become the extents that later size
            // conversions divide by, hence the zero check below.
            float deviceX = extentX - offsetX;
            float deviceY = extentY - offsetY;
            float dpi = r.ReadShort();
            if (deviceX == 0 || deviceY == 0 || dpi == 0)
                return;
            _state.OffsetX = offsetX;
            _state.OffsetY = offsetY;
            _state.ExtentX = deviceX;
            _state.ExtentY = deviceY;
            // Output size of the whole extent. Example: a box 1440 units wide at 1440 units per
            // inch with scale 100 gives 1440 / 1440 * 72 / 100 * 100 = 72, so scale works as a
            // percentage.
            _state.ScaleX = deviceX / dpi * 72 / 100 * scale;
            _state.ScaleY = deviceY / dpi * 72 / 100 * scale;
            // Skips the rest of the header so the stream stands on the first record.
            _stream.Position += 24;

            // playback metafile records
            while (_stream.Position < _stream.Length)
            {
                // Start of the record. The size read next counts 16-bit words from this point,
                // including the size and code fields themselves.
                long pos = _stream.Position;
                int size = r.ReadInt();

                // A size of 0 or less would put next at or before pos and the loop would never
                // move forward, so playback stops instead.
                if (size <= 0)
                    return;

                short record = r.ReadShort();
                // Example: size 7 at pos 100 gives next = 114, where the following record begins.
                long next = pos + size * 2;

                // Each case reads its parameters in the order the record stores them; any
                // parameters left unread are skipped when Position is set to next after the
                // switch.
                switch (record)
                {
                    case 0x0106:        //SETPOLYFILLMODE
                        {
                            // Mode 1 turns alternate filling on; any other value turns it off.
                            short mode = r.ReadShort();
                            if (mode == 1)
                                graphics.AlternateFill = true;
                            else
                                graphics.AlternateFill = false;
                            break;
                        }
                    case 0x02FC:        //CREATEBRUSHINDIRECT
                        {
                            // The brush is loaded from the record's parameters and placed in the
                            // lowest free handle slot.
                            Brush brush = new Brush();
                            brush.Load(r);
                            Add(brush);
                            break;
                        }
                    case 0x0142:        //DIBCREATEPATTERNBRUSH
                        {
                            Brush brush = new Brush();
                            brush.Load(r);
                            Add(brush);
                            break;
                        }
                    case 0x01F9:        //CREATEPATTERNBRUSH
                        {
                            // Object kinds that are not drawn still take a handle slot as a plain
                            // Object, so the handle numbers of later objects line up with the
                            // metafile's.
                            Add(new Object());
                            break;
                        }
                    case 0x00F7:        //CREATEPALETTE
                        {
                            Add(new Object());
                            break;
                        }
                    case 0x02FD:        //CREATEBITMAPINDIRECT
                        {
                            Add(new Object());
                            break;
                        }
                    case 0x06FE:        //CREATEBITMAP
                        {
                            Add(new Object());
                            break;
                        }
                    case 0x06FF:        //CREATEREGION
                        {
                            Add(new Object());
                            break;
                        }
                    case 0x02FA:        //CREATEPENINDIRECT
                        {
                            Pen pen = new Pen();
                            pen.Load(r);
                            Add(pen);
                            break;
                        }
                    case 0x012D:        //SELECTOBJECT
                        {
                            // Makes the font, brush or pen at this handle current; out-of-range or
                            // empty handles change nothing.
                            Select(r.ReadShort());
                            break;
                        }
                    case 0x0201:        //SETBKCOLOR
                        {
                            // Used only by DrawText, where background mode 2 fills a box behind
                            // the text.
                            _state.BackColor = r.ReadRGBColor();
                            break;
                        }
                    case 0x0102:        //SETBKMODE
                        {
                            _state.BackMode = r.ReadShort();
                            break;
                        }
                    case 0x0209:        //SETTEXTCOLOR
                        {
                            _state.TextColor = r.ReadRGBColor();
                            break;
                        }
                    case 0x020C:        //SETWINDOWEXT
                        {
                            // The record stores Y before X, so Y is read first. These extents
                            // replace the header ones and are the divisors for sizes in ROUNDRECT,
                            // stretched bitmaps and character spacing.
                            _state.ExtentY = r.ReadShort();
                            _state.ExtentX = r.ReadShort();
                            break;
                        }
                    case 0x020B:        //SETWINDOWORG
                        {
                            // Same reversed order as SETWINDOWEXT; the origin is replaced
                            // outright.
                            _state.OffsetY = r.ReadShort();
                            _state.OffsetX = r.ReadShort();
                            break;
                        }
                    case 0x020F:        //OFFSETWINDOWORG
                        {
                            // Moves the window origin by the given amounts instead of replacing
                            // it.
                            _state.OffsetY += r.ReadShort();
                            _state.OffsetX += r.ReadShort();
                            break;
                        }
                    case 0x012E:        //SETTEXTALIGN
                        {
                            // Bit flags read by TEXTOUT, EXTTEXTOUT and DrawText.
                            _state.TextAlignment = r.ReadShort();
                            break;
                        }
                    case 0x0108:        //SETTEXTCHAREXTRA
                        {
                            _state.CharacterExtra = r.ReadShort();
                            break;
                        }
                    case 0x0127:        //RESTOREDC
                        {
                            // A negative value counts back from the newest saved state, and a
                            // positive one names the depth to return to. With 3 saved states, -1
                            // pops 1, 1 pops 2, -5 pops all 3 and 4 pops none.
                            short relative = r.ReadShort();
                            int count = 0;

                            if (relative < 0)
                                count = Math.Min(-relative, (short)(_states.Count));
                            else
                                count = Math.Max(_states.Count - relative, 0);

                            if (count == 0)
                                break;

                            for (int j = 0; j < count; j++)
                            {
                                // Each pop is paired with RestoreState so the target's saved
                                // states stay in step with _states.
                                graphics.RestoreState();
                                _state = _states.Pop();
                            }
                            break;
                        }
                    case 0x02FB:        //CREATEFONTINDIRECT
                        {
                            Font font = new Font();
                            // The font is loaded from the record and stored in a handle slot like
                            // the other created objects.
                            font.Load(r);
                            Add(font);
                            break;
                        }
                    case 0x01F0:        //DELETEOBJECT
                        {
                            // Frees the slot so the next create record can reuse this handle
                            // number.
                            Remove(r.ReadShort());
                            break;
                        }
                    case 0x0214:        //MOVETO
                        {
                            // Y comes before X. The point is kept untranslated and is translated
                            // only when something is drawn from it.
                            y = r.ReadShort();
                            x = r.ReadShort();
                            _state.Position = new Point(x, y);
                            break;
                        }
                    case 0x0213:        //LINETO
                        {
                            y = r.ReadShort();
                            x = r.ReadShort();
                            // The start point is translated from the stored position before the
                            // position moves to the end point, which the next LINETO then starts
                            // from.
                            float fromY = _state.TranslateY(_state.Position.Y);
                            float fromX = _state.TranslateX(_state.Position.X);
                            _state.Position = new Point(x, y);
                            float toY = _state.TranslateY(y);
                            float toX = _state.TranslateX(x);
                            // Converts the selected pen for the target using the current state.
                            graphics.Pen = _state.Pen.GetPen(_state);
                            graphics.DrawLine(fromX, fromY, toX, toY);
                            break;
                        }
                    case 0x041F:        //SETPIXEL
                        {
                            // Sets the brush to the pixel color and fills a 0.5 by 0.5 square at
                            // the translated point; the untranslated point becomes the current
                            // position.
                            Color color = r.ReadRGBColor();
                            y = r.ReadShort();
                            x = r.ReadShort();
                            _state.Position = new Point(x, y);
                            y = _state.TranslateY(y);
                            x = _state.TranslateX(x);
                            graphics.Brush = new SolidColorBrush(color);
                            graphics.DrawRectangle(x, y, 0.5f, 0.5f, PaintMode.Fill);
                            break;
                        }
                    case 0x061C:        //ROUNDRECT
                        {
                            // Corner width and height are lengths, so they are scaled by ScaleY /
                            // ExtentY and ScaleX / ExtentX without the origin shift. Example: 100
                            // units with ScaleX 72 and ExtentX 1440 give 5.
                            float height = r.ReadShort() * _state.ScaleY / _state.ExtentY;
                            float width = r.ReadShort() * _state.ScaleX / _state.ExtentX;

                            // Bounds come in the order bottom, right, top, left; width and height
                            // are the differences of the translated values.
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);
                            graphics.DrawRoundRect(x, y, right - x, bottom - y,
                                width, height, PaintMode.FillStroke);
                            break;
                        }
                    case 0x0418:        //ELLIPSE
                        {
                            // Same reversed bounds as ROUNDRECT; the ellipse is filled with the
                            // brush and outlined with the pen.
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);
                            graphics.DrawEllipse(x, y, right - x, bottom - y, PaintMode.FillStroke);
                            break;
                        }
                    case 0x0817:        //ARC
                        {
                            // The end point and start point come first, then the bounding box,
                            // each pair with Y before X.
                            float yEnd = _state.TranslateY(r.ReadShort());
                            float xEnd = _state.TranslateX(r.ReadShort());
                            float yStart = _state.TranslateY(r.ReadShort());
                            float xStart = _state.TranslateX(r.ReadShort());
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());
                            // Angles are measured around the center of the translated box.
                            float centerX = (x + right) / 2;
                            float centerY = (y + bottom) / 2;
                            // The Y difference is taken as centerY minus the point's Y, so a point
                            // with a smaller translated Y than the center gives an angle between 0
                            // and 180. Example: a point straight right of the center gives 0.
                            float startAngle = CalculateAngle(0, 0, xStart - centerX, centerY - yStart);
                            float endAngle = CalculateAngle(0, 0, xEnd - centerX, centerY - yEnd);

                            graphics.Pen = _state.Pen.GetPen(_state);
                            graphics.DrawArc(x, y, right - x, bottom - y, startAngle, endAngle, PaintMode.Stroke);
                            break;
                        }
                    case 0x081A:        //PIE
                        {
                            float yEnd = _state.TranslateY(r.ReadShort());
                            float xEnd = _state.TranslateX(r.ReadShort());
                            float yStart = _state.TranslateY(r.ReadShort());
                            float xStart = _state.TranslateX(r.ReadShort());
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());
                            float centerX = (x + right) / 2;
                            float centerY = (y + bottom) / 2;
                            float startAngle = CalculateAngle(0, 0, xStart - centerX, centerY - yStart);
                            float endAngle = CalculateAngle(0, 0, xEnd - centerX, centerY - yEnd);

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);
                            // Same geometry as ARC, but drawn with the current brush and pen in
                            // fill-and-stroke mode.
                            graphics.DrawArc(x, y, right - x, bottom - y, startAngle, endAngle, PaintMode.FillStroke);
                            break;
                        }
                    case 0x0830:        //CHORD
                        {
                            float yEnd = _state.TranslateY(r.ReadShort());
                            float xEnd = _state.TranslateX(r.ReadShort());
                            float yStart = _state.TranslateY(r.ReadShort());
                            float xStart = _state.TranslateX(r.ReadShort());
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());
                            float centerX = (x + right) / 2;
                            float centerY = (y + bottom) / 2;
                            float startAngle = CalculateAngle(0, 0, xStart - centerX, centerY - yStart);
                            float endAngle = CalculateAngle(0, 0, xEnd - centerX, centerY - yEnd);

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);
                            // Uses the same start and end angles as ARC and PIE, but draws them
                            // with DrawChord.
                            graphics.DrawChord(x, y, right - x, bottom - y, startAngle, endAngle, PaintMode.FillStroke);
                            break;
                        }
                    case 0x0538:        //POLYPOLYGON
                        {
                            // Number of rings. HasRoom checks that the per-ring point counts, 2
                            // bytes each, fit within this record and the stream before the array
                            // is allocated.
                            short n = r.ReadShort();
                            if (!HasRoom(n, 2, next))
                                break;
                            short[] p = new short[n];

                            bool valid = true;
                            long total = 0;
                            // Counts are summed in a long so that many large counts cannot
                            // overflow; a negative count marks the record invalid.
                            for (short i = 0; i < n; i++)
                            {
                                p[i] = r.ReadShort();
                                if (p[i] < 0)
                                    valid = false;
                                else
                                    total += p[i];
                            }

                            // Each point takes 4 bytes, so all points must fit before anything is
                            // drawn; an invalid record draws nothing.
                            if (!valid || !HasRoom(total, 4, next))
                                break;

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);

                            // All rings are drawn between StartShape and EndShape, which carry the
                            // fill-and-stroke mode, while each ring is passed to DrawPolygon as a
                            // stroke.
                            graphics.StartShape(PaintMode.FillStroke);

                            for (short i = 0; i < n; i++)
                            {
                                short count = p[i];
                                PointCollection poly = new PointCollection();
                                for (short j = 0; j < count; j++)
                                {
                                    // Here each point is read X first, then Y.
                                    x = r.ReadShort();
                                    y = r.ReadShort();
                                    // The first point of each ring becomes the current position,
                                    // so after the loop the position is the first point of the
                                    // last ring.
                                    if (j == 0)
                                        _state.Position = new Point(x, y);
                                    poly.Add(new Point(_state.TranslateX(x), _state.TranslateY(y)));
                                }
                                graphics.DrawPolygon(poly, PaintMode.Stroke);
                            }
                            graphics.EndShape();
                            break;
                        }
                    case 0x0324:        //POLYGON
                        {
                            // Point count, checked at 4 bytes per point against the record end and
                            // the stream length.
                            short n = r.ReadShort();
                            if (!HasRoom(n, 4, next))
                                break;
                            PointCollection poly = new PointCollection();

                            for (short i = 0; i < n; i++)
                            {
                                x = r.ReadShort();
                                y = r.ReadShort();

                                // The first vertex becomes the current position.
                                if (i == 0)
                                    _state.Position = new Point(x, y);

                                poly.Add(new Point(_state.TranslateX(x), _state.TranslateY(y)));
                            }

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);

                            graphics.DrawPolygon(poly, PaintMode.FillStroke);
                            break;
                        }
                    case 0x0325:        //POLYLINE
                        {
                            short n = r.ReadShort();
                            if (!HasRoom(n, 4, next))
                                break;
                            PointCollection poly = new PointCollection();

                            for (short i = 0; i < n; i++)
                            {
                                x = r.ReadShort();
                                y = r.ReadShort();

                                // Unlike POLYGON, the last point becomes the current position.
                                if (i == n - 1)
                                    _state.Position = new Point(x, y);

                                poly.Add(new Point(_state.TranslateX(x), _state.TranslateY(y)));
                            }

                            graphics.Pen = _state.Pen.GetPen(_state);

                            // Polylines are only stroked, so no brush is set.
                            graphics.DrawLines(poly);
                            break;
                        }
                    case 0x041B:        //RECTANGLE
                        {
                            // Bounds come in reverse order, as in ELLIPSE; the rectangle is filled
                            // and stroked.
                            float bottom = _state.TranslateY(r.ReadShort());
                            float right = _state.TranslateX(r.ReadShort());
                            y = _state.TranslateY(r.ReadShort());
                            x = _state.TranslateX(r.ReadShort());

                            graphics.Brush = _state.Brush.GetBrush(_state);
                            graphics.Pen = _state.Pen.GetPen(_state);
                            graphics.DrawRectangle(x, y, right - x, bottom - y, PaintMode.FillStroke);
                            break;
                        }
                    case 0x001E:        //SAVEDC
                        {
                            // Saves the target's state and pushes a new State filled by Assign
                            // from the current one. RESTOREDC undoes both together.
                            graphics.SaveState();
                            State state = new State();
                            state.Assign(_state);
                            _states.Push(state);
                            break;
                        }
                    case 0x0521:        //TEXTOUT
                        {
                            // Byte count of the string, which must fit within the record before
                            // the buffer is allocated.
                            short length = r.ReadShort();
                            if (!HasRoom(length, 1, next))
                                break;
                            byte[] buffer = new byte[length];

                            for (short i = 0; i < length; i++)
                                buffer[i] = (byte)r.ReadByte();

                            // An empty string, or a single byte with a value of 32 or less, draws
                            // nothing.
                            if (length == 0 || (length == 1 && buffer[0] <= 32))
                                break;

                            // The string is padded to an even byte count. Example: length 5 rounds
                            // up to 6, so one pad byte is skipped before the Y and X that follow.
                            int padded = (length + 1) & 0xFFFE;
                            _stream.Position += padded - length;
                            y = r.ReadShort();
                            x = r.ReadShort();
                            // When bit 1 of the alignment is set, the current position replaces
                            // the point given in the record.
                            if ((_state.TextAlignment & 1) == 1)
                            {
                                y = _state.Position.Y;
                                x = _state.Position.X;
                            }
                            y = _state.TranslateY(y);
                            x = _state.TranslateX(x);
                            DrawText(graphics, x, y, buffer, fm);
                            break;
                        }
                    case 0x0A32:        //EXTTEXTOUT
                        {
                            // Unlike TEXTOUT, the point comes before the string here.
                            y = r.ReadShort();
                            x = r.ReadShort();
                            if ((_state.TextAlignment & 1) == 1)
                            {
                                y = _state.Position.Y;
                                x = _state.Position.X;
                            }
                            y = _state.TranslateY(y);
                            x = _state.TranslateX(x);

                            short length = r.ReadShort();
                            short options = r.ReadShort();
                            // When either bit of 6 is set in the options, eight more bytes sit
                            // before the string and are skipped.
                            if ((options & 6) != 0)
                                _stream.Position += 8;

                            if (!HasRoom(length, 1, next))
                                break;
                            byte[] buffer = new byte[length];
                            for (short i = 0; i < length; i++)
                                buffer[i] = (byte)r.ReadByte();

                            if (length == 0 || (length == 1 && buffer[0] <= 32))
                                break;

                            DrawText(graphics, x, y, buffer, fm);
                            break;
                        }
                    case 0x0B41:        //DIBSTRETCHBLT
                    case 0x0F43:        //STRETCHDIB
                        {
                            // Skips the leading parameters to reach the destination height, width,
                            // y and x. STRETCHDIB has two bytes more of them than DIBSTRETCHBLT.
                            _stream.Position += 12;
                            if (record == 0x0F43)
                                _stream.Position += 2;
                            float height = r.ReadShort();
                            float width = r.ReadShort();
                            y = r.ReadShort();
                            x = r.ReadShort();

                            // The size is scaled as a length and the origin translated as a point,
                            // as in ROUNDRECT.
                            height = height * _state.ScaleY / _state.ExtentY;
                            width = width * _state.ScaleX / _state.ExtentX;
                            y = _state.TranslateY(y);
                            x = _state.TranslateX(x);

                            // The bitmap follows the destination fields and is loaded by the
                            // reader from the current position.
                            Image image = new Image();
                            image.Load(r);
                            graphics.DrawImage(image.GetImage(), x, y, width, height);
                            break;
                        }
                    default:
                        break;
                }

                // Always jumps to the end of the record computed from its size, whether the case
                // read all of it, part of it or none of it.
                _stream.Position = next;
            }
        }

        /// <summary>
        /// True when count items of unitSize bytes from the current position end no later than both
        /// the record end and the stream end; a negative count fails. Example: Position 100, count
        /// 3, unitSize 4 and end 110 need 112, so the check fails.
        /// </summary>
        private bool HasRoom(long count, int unitSize, long end)
        {
            if (count < 0)
                return false;
            long limit = Math.Min(end, _stream.Length);
            return _stream.Position + count * unitSize <= limit;
        }

        /// <summary>
        /// Angle in degrees of the vector from (x1, y1) to (x2, y2), counterclockwise from the
        /// positive X axis with Y growing upward. It takes the arctangent of the absolute slope and
        /// places it in its quadrant. Examples: (-1, 1) gives 180 - 45 = 135 and (1, -1) gives 360
        /// - 45 = 315.
        /// </summary>
        private static float CalculateAngle(float x1, float y1, float x2, float y2)
        {
            float d1 = x2 - x1;
            float d2 = y2 - y1;

            // Vertical vectors are answered directly so that d2 / d1 never divides by zero: 90 for
            // upward and -90 for downward.
            if (d1 == 0 && d2 > 0)
                return 90;

            if (d1 == 0 && d2 < 0)
                return -90;

            double rad = Math.Atan(Math.Abs(d2 / d1));

            if (d2 > 0 && d1 < 0)
                rad = Math.PI - rad;

            if (d2 < 0 && d1 < 0)
                rad = Math.PI + rad;

            if (d2 < 0 && d1 > 0)
                rad = 2 * Math.PI - rad;

            return (float)(rad * 180 / Math.PI);
        }

        /// <summary>
        /// Stores obj in the lowest free slot, or appends it if there is none, so handle numbers
        /// freed by DELETEOBJECT are reused. Example: slots [A, null, C] put the new object at
        /// index 1.
        /// </summary>
        private void Add(Object obj)
        {
            int count = _objects.Count;
            for (int i = 0; i < count; i++)
            {
                if (_objects[i] == null)
                {
                    _objects[i] = obj;
                    return;
                }
            }
            _objects.Add(obj);
        }

        /// <summary>
        /// Out-of-range handles are ignored. The slot stays in the list as null so later indices do
        /// not shift.
        /// </summary>
        private void Remove(int index)
        {
            if (index >= 0 && index < _objects.Count)
                _objects[index] = null;
        }

        /// <summary>
        /// Only fonts, brushes and pens change the state; any other object type is ignored.
        /// </summary>
        private void Select(int index)
        {
            if (index >= 0 && index < _objects.Count)
            {
                Object obj = _objects[index];
                if (obj == null)
                    return;
                switch (obj.Type)
                {
                    case ObjectType.Font:
                        _state.Font = (Font)obj;
                        break;
                    case ObjectType.Brush:
                        _state.Brush = (Brush)obj;
                        break;
                    case ObjectType.Pen:
                        _state.Pen = (Pen)obj;
                        break;
                }
            }
        }

        /// <summary>
        /// Draws decoded text at an anchor point moved by the alignment flags, optionally over a
        /// background box, and rotated by the font angle.
        /// </summary>
        private void DrawText(IGraphics graphics, float x, float y, byte[] buffer, FontManager fontMapper)
        {
            graphics.Font = _state.Font.GetFont(_state, fontMapper);
            // The bytes are decoded with the encoding that matches the selected font's charset.
            string s = TextEncoding.GetEncoding(_state.Font.Charset).Encode(buffer);
            // Extra character spacing is a length, so it is scaled like the ROUNDRECT corner
            // sizes.
            graphics.CharSpacing = _state.CharacterExtra * _state.ScaleX / _state.ExtentX;

            short align = _state.TextAlignment;
            float textWidth = graphics.StringWidth(s);
            FontMetrics fm = graphics.FontMetrics;
            float textHeight = fm.Height;
            float textAscent = fm.Ascent;
            float dx = 0;
            // Horizontal alignment: when both bits of 6 are set the text is centered, bit 2 alone
            // right-aligns it, and otherwise x is the left edge. Example: text 40 wide centered at
            // x 100 starts at 80.
            if ((align & 6) == 6)
                dx = textWidth / 2;
            else if ((align & 2) == 2)
                dx = textWidth;
            x -= dx;
            float dy = 0;
            // Vertical alignment: when both bits of 24 are set the ascent is subtracted from y,
            // bit 8 alone subtracts the full height, and otherwise y is used as given.
            if ((align & 24) == 24)
                dy = textAscent;
            else if ((align & 8) == 8)
                dy = textHeight;
            y -= dy;

            float angle = _state.Font.Angle;
            // Background mode 2 fills a BackColor box the size of the text behind it, rotated the
            // same way as the text.
            if (_state.BackMode == 2)
            {
                graphics.Brush = new SolidColorBrush(_state.BackColor);
                if (angle == 0)
                    graphics.DrawRectangle(x, y, textWidth, textHeight, PaintMode.Fill);
                else
                {
                    // Rotation is about the original anchor (x + dx, y + dy) using the negated
                    // font angle, inside SaveState and RestoreState so it does not carry over to
                    // later drawing.
                    graphics.SaveState();
                    graphics.Rotate(x + dx, y + dy, -angle);
                    graphics.DrawRectangle(x, y, textWidth, textHeight, PaintMode.Fill);
                    graphics.RestoreState();
                }
            }
            // The text color goes into the brush, which the target then uses to draw the string.
            graphics.Brush = new SolidColorBrush(_state.TextColor);
            if (angle == 0)
                graphics.DrawString(x, y, s);
            else
            {
                graphics.SaveState();
                graphics.Rotate(x + dx, y + dy, -angle);
                graphics.DrawString(x, y, s);
                graphics.RestoreState();
            }
        }
    }
}
