/*
 * Reads a font's 'head' table into read-only properties, one field at a time in the table's fixed
 * order. The constructor must run first because it creates the two-element timestamp arrays that
 * Load fills. Every other field is plain storage.
 */
using System;

namespace Obmevel.TTF
{
  internal class Head
  {
    #region Private

    private int _version;
    private int _fontRevision;
    private uint _checkSumAdjustment;
    private uint _magicNumber;
    private ushort _flags;
    private ushort _unitsPerEm;
    /// <summary>
    /// Each 64-bit timestamp is kept as two 32-bit halves.
    /// </summary>
    private uint[] _created;
    private uint[] _modified;
    private short _xMin;
    private short _yMin;
    private short _xMax;
    private short _yMax;
    private ushort _macStyle;
    private ushort _lowestRecPPEM;
    private short _fontDirectionHint;
    private short _indexToLocFormat;
    private short _glyphDataFormat;

    #endregion

    #region Constructors

    public Head()
    {
      _created = new uint[2];
      _modified = new uint[2];
    }

    #endregion

    #region Properties

    public int Version
    {
      get { return _version; }
    }

    public int FontRevision
    {
      get { return _fontRevision; }
    }

    public uint CheckSumAdjustment
    {
      get { return _checkSumAdjustment; }
    }

    public uint MagicNumber
    {
      get { return _magicNumber; }
    }

    public ushort Flags
    {
      get { return _flags; }
    }

    public ushort UnitsPerEm
    {
      get { return _unitsPerEm; }
    }

    public uint[] Created
    {
      get { return _created; }
    }

    public uint[] Modified
    {
      get { return _modified; }
    }

    public short XMin
    {
      get { return _xMin; }
    }

    public short YMin
    {
      get { return _yMin; }
    }

    public short XMax
    {
      get { return _xMax; }
    }

    public short YMax
    {
      get { return _yMax; }
    }

    public ushort MacStyle
    {
      get { return _macStyle; }
    }

    public ushort LowestRecPPEM
    {
      get { return _lowestRecPPEM; }
    }

    public short FontDirectionHint
    {
      get { return _fontDirectionHint; }
    }

    public short IndexToLocFormat
    {
      get { return _indexToLocFormat; }
    }

    public short GlyphDataFormat
    {
      get { return _glyphDataFormat; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reads strictly in sequence with no seeking, so the reader must already be at the start of
    /// the table. The fields add up to 54 bytes.
    /// </summary>
    public void Load(Reader reader)
    {
      // Version and revision are 16.16 fixed-point numbers, kept here as raw ints.
      _version = reader.ReadInt();
      _fontRevision = reader.ReadInt();
      _checkSumAdjustment = reader.ReadUInt();
      _magicNumber = reader.ReadUInt();
      _flags = reader.ReadUShort();
      _unitsPerEm = reader.ReadUShort();
      // The high half comes first in the table, so index 1 holds the high 32 bits and index 0 the
      // low ones.
      _created[1] = reader.ReadUInt();
      _created[0] = reader.ReadUInt();
      _modified[1] = reader.ReadUInt();
      _modified[0] = reader.ReadUInt();
      _xMin = reader.ReadShort();
      _yMin = reader.ReadShort();
      _xMax = reader.ReadShort();
      _yMax = reader.ReadShort();
      _macStyle = reader.ReadUShort();
      _lowestRecPPEM = reader.ReadUShort();
      _fontDirectionHint = reader.ReadShort();
      // In the font standard, 0 selects short glyph offsets in the 'loca' table and 1 selects long
      // ones.
      _indexToLocFormat = reader.ReadShort();
      _glyphDataFormat = reader.ReadShort();
    }

    #endregion
  }
}
