/*
 * Reads bits least-significant first from a byte stream for the inflater, keeping unread bits in a
 * buffer that is topped up two bytes at a time. ReadBlock switches to whole bytes once AlignToByte
 * has dropped any partial byte.
 */
using System.IO;

namespace Obmevel.Utils.Inflater
{
  /// <summary>
  /// Предоставляет функции для последовательной реализации оборачиваемого потока.
  /// </summary>
  internal class Reader
  {
    private Stream _stream;
    private uint _bits;
    private int _bitCount;

    public Reader(Stream stream)
    {
      _stream = stream;
    }

    public Stream Stream
    {
      get { return _stream; }
    }

    public int AvailableBits
    {
      get { return _bitCount; }
    }

    public int ReadBlock(byte[] buffer, int offset, int size)
    {
      int n = 0;
      // Buffered whole bytes are handed out first, lowest byte first, so this must follow
      // AlignToByte.
      while (_bitCount > 0 && size > 0)
      {
        buffer[offset] = (byte)(_bits);
        _bits >>= 8;
        _bitCount -= 8;
        size -= 1;
        offset += 1;
        n += 1;
      }
      if (size == 0)
        return n;
      return n + _stream.Read(buffer, offset, size);
    }
    
    public int ReadBits(int count)
    {
      // The buffer is refilled only once, with 16 bits, so count must be at most 16. At end of
      // stream, each missing byte enters as 0xFF. For example, with bits 101 and a count of 3,
      // ReadBits(2) returns 01 and leaves 1.
      if (_bitCount < count)
      {
        byte b0 = (byte)(_stream.ReadByte() & 0xFF);
        byte b1 = (byte)(_stream.ReadByte() & 0xFF);
        _bits |= (uint)(b0 | b1 << 8) << _bitCount;
        _bitCount += 16;
      }

      int result = (int)(_bits & ((1 << count) - 1));
      _bits >>= count;
      _bitCount -= count;
      return result;
    }

    public int PeekBits(int count)
    {
      if (_bitCount < count)
      {
        byte b0 = (byte)(_stream.ReadByte() & 0xFF);
        byte b1 = (byte)(_stream.ReadByte() & 0xFF);
        _bits |= (uint)(b0 | b1 << 8) << _bitCount;
        _bitCount += 16;
      }

      return (int)(_bits & ((1 << count) - 1));
    }

    /// <summary>
    /// Does not refill, so it must follow a PeekBits of at least count bits.
    /// </summary>
    public void DropBits(int count)
    {
      _bits >>= count;
      _bitCount -= count;
    }

    public void AlignToByte()
    {
      _bits >>= (_bitCount & 7);
      _bitCount &= ~7;
    }

    /// <summary>
    /// Only drops the reference; the stream itself is not closed here.
    /// </summary>
    public void Close()
    {
      _stream = null;
    }
  }
}
