/*
 * Decodes an uncompressed device-independent bitmap record from a vector picture into a
 * Graphics.Image. Load reads the header, checks the claimed pixel size against the bytes left in
 * the stream, fills a Bitmap pixel by pixel for the given bit count, and finally re-encodes it as
 * PNG for GetImage to return. Every branch fills rows from the bottom up and skips the padding
 * that rounds each stored row to a multiple of four bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Obmevel.WMF;

namespace Obmevel.WMF
{
  internal partial class Image : Object
  {
    /// <summary>
    /// Null until Load has run; GetImage returns this value as it stands.
    /// </summary>
    private Graphics.Image _image;

    public override ObjectType Type
    {
      get { return ObjectType.Image; }
    }

    public override void Load(Reader reader)
    {
      Header header = new Header();
      header.Load(reader);

      int width = header.Width;
      int height = header.Height;
      int bpp = header.BitCount;

      // A zero or negative dimension is rejected before any pixel is read, so the Bitmap
      // constructor below never sees it.
      if (width <= 0 || height <= 0)
        throw new InvalidDataException();
      if (bpp == 1 || bpp == 4 || bpp == 8 || bpp == 24)
      {
        // Row size in bytes, rounded up to a whole 32-bit word. For example, width 10 at 1 bit
        // gives (10 + 31) / 32 * 4 = 4 bytes. The long arithmetic keeps width * bpp from
        // overflowing.
        long stride = ((long)width * bpp + 31) / 32 * 4;
        if (stride * height > Remaining(reader))
          throw new InvalidDataException();
      }

      // For bit counts other than 1, 4, 8 and 24, no branch below runs and the bitmap is left
      // unfilled.
      using (Bitmap bitmap = new Bitmap(width, height))
      {
        switch (bpp)
        {
          case 1:
            {
              //описать цветовую схему
              Color col0 = ToNative(reader.ReadBGRColor());
              Color col1 = ToNative(reader.ReadBGRColor());

              //подготовить переменные
              int length = (width + 7) / 8;
              // Padding after the packed row: for width 10, length is 2 bytes and follow is 4 - 2 =
              // 2.
              int follow = (length + 3) / 4 * 4 - length;
              byte mask0 = 0x80;

              // The last line is filled first, so the first stored row becomes the bottom of the
              // image.
              for (int j = height - 1; j >= 0; j--)
              {
                for (int i = 0; i < width;)
                {
                  int k = 0;
                  byte c = (byte)reader.ReadByte();
                  for (; k < 8 && i < width; k++, i++)
                  {
                    // The top bit is the leftmost pixel. A set bit picks the second palette color,
                    // and the shift brings the next bit to the top.
                    if ((c & mask0) == mask0)
                      bitmap.SetPixel(i, j, col1);
                    else
                      bitmap.SetPixel(i, j, col0);
                    c <<= 1;
                  }
                }
                reader.Stream.Position += follow;
              }
            }
            break;
          case 4:
            {
              int length = (width + 1) / 2;
              int follow = (length + 3) / 4 * 4 - length;

              //описание цветов
              int size = header.ClrUsed;
              // A colors-used count of zero means a full 16-entry palette. The size check assumes
              // three bytes per entry.
              if (size == 0) size = 16;
              if (size < 0 || (long)size * 3 > Remaining(reader))
                throw new InvalidDataException();
              Color[] args = new Color[size];
              for (int k = 0; k < size; k++)
                args[k] = ToNative(reader.ReadBGRColor());

              //чтение битов
              for (int j = height - 1; j >= 0; j--)
              {
                for (int i = 0; i < width; )
                {
                  int r = reader.ReadByte();

                  // старший полубайт
                  int l = (byte)(r >> 4);
                  if (l < 0)
                    l = 0;
                  // An index past the palette is clamped to its last entry instead of going out of
                  // range.
                  if (l > size - 1)
                    l = size - 1;
                  bitmap.SetPixel(i, j, args[l]);

                  i++;

                  // With an odd width, the low nibble of the row's last byte is not used.
                  if (i >= width)
                    break;

                  // младший полубайт
                  l = (byte)(r & 0x0F);
                  if (l < 0)
                    l = 0;
                  if (l > size - 1)
                    l = size - 1;
                  bitmap.SetPixel(i, j, args[l]);

                  i++;
                }
                reader.Stream.Position += follow;
              }
            }
            break;
          case 8:
            {
              int length = width;
              int follow = (length + 3) / 4 * 4 - length;

              //описание цветов
              int size = header.ClrUsed;
              // A colors-used count of zero means the full 256 entries.
              if (size == 0) size = 256;
              if (size < 0 || (long)size * 3 > Remaining(reader))
                throw new InvalidDataException();
              Color[] args = new Color[size];
              for (int k = 0; k < size; k++)
                args[k] = ToNative(reader.ReadBGRColor());

              //чтение битов
              for (int j = height - 1; j >= 0; j--)
              {
                for (int i = 0; i < width; i++)
                {
                  int k = reader.ReadByte();
                  if (k < 0)
                    k = 0;
                  if (k > size - 1)
                    k = size - 1;
                  bitmap.SetPixel(i, j, args[k]);
                }
                reader.Stream.Position += follow;
              }
            }
            break;
          case 24:
            {
              int length = width * 3;
              int follow = (length + 3) / 4 * 4 - length;
              for (int j = height - 1; j >= 0; j--)
              {
                for (int i = 0; i < width; i++)
                {
                  // Samples are stored blue, green, red, and the resulting color is opaque.
                  byte b = (byte)reader.ReadByte();
                  byte g = (byte)reader.ReadByte();
                  byte r = (byte)reader.ReadByte();
                  bitmap.SetPixel(i, j, Color.FromArgb(r, g, b));
                }
                reader.Stream.Position += follow;
              }
            }
            break;
        }

        // The decoded pixels are passed on as PNG-encoded bytes.
        MemoryStream stream = new MemoryStream();
        bitmap.Save(stream, ImageFormat.Png);
        _image = new Graphics.Image(stream);
      }
    }

    public Graphics.Image GetImage()
    {
      return _image;
    }

    private Color ToNative(Graphics.Color color)
    {
      return Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    /// <summary>
    /// Bytes left after the current position, used to refuse headers that claim more data than the
    /// stream holds.
    /// </summary>
    private static long Remaining(Reader reader)
    {
      return reader.Stream.Length - reader.Stream.Position;
    }
  }
}
