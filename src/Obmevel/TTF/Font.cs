/*
 * Reads a TrueType font from a seekable stream and can cut it down to the glyphs in use. The
 * constructor walks the table directory and loads each table it needs; it sets Corrupted when any
 * of them, or glyf, has no record. Only an intact font then gets its descriptor metrics and its
 * per-character widths and glyph ids, taken first from the Windows cmap subtable and then from the
 * Mac one. Glyph ids added to ActiveGlyphs before Subset are the ones it keeps: it rebuilds glyf
 * and loca for them and writes a new font into memory, which Stream returns from then on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Obmevel.Utils;
using Obmevel.Graphics;

namespace Obmevel.TTF
{
    /// <summary>
    /// Font File
    /// </summary>
    internal class Font
    {
        /// <summary>
        /// Starts as the caller's font file and is replaced by the in-memory subset when Subset
        /// finishes; the constructor and Subset both seek it freely.
        /// </summary>
        private Stream _stream;
        /// <summary>
        /// Table records keyed by tag; when a tag repeats in the directory, the first record is
        /// kept.
        /// </summary>
        private DirectoryCollection _directories;
        private CMap _tableCMap;
        private Head _tableHead;
        private Loca _tableLoca;
        private HHea _tableHHea;
        private MaxP _tableMaxP;
        private HMtx _tableHMtx;
        private Name _tableName;
        private OS2 _tableOS2;
        private Post _tablePost;
        private string _name;
        private float _ascent;
        private float _descent;
        private float _height;
        /// <summary>
        /// Advance widths in thousandths of an em, keyed by character; filled only when the font is
        /// not corrupted.
        /// </summary>
        private Dictionary<char, int> _glyphWidths;
        private Dictionary<char, ushort> _glyphIds;
        /// <summary>
        /// Glyph ids to keep when subsetting; Subset adds glyph 0 and the components of composite
        /// glyphs to it.
        /// </summary>
        private Obmevel.Utils.HashSet<ushort> _activeGlyphs;
        private Descriptor _descriptor;
        private bool _symbolic;
        /// <summary>
        /// Set for fonts with more than 2500 glyphs; Subset then drops cmap unless it is asked for
        /// a regular subset.
        /// </summary>
        private bool _composite;
        /// <summary>
        /// True when any of cmap, head, loca, hhea, maxp, hmtx, name, OS/2, post or glyf has no
        /// directory record; it skips the metric setup and makes Subset do nothing.
        /// </summary>
        private bool _corrupted;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stream">Binary Stream</param>
        public Font(Stream stream)
        {
            _stream = stream;

            _glyphWidths = new Dictionary<char,int>(256);
            _glyphIds = new Dictionary<char,ushort>(256);
            _activeGlyphs = new Obmevel.Utils.HashSet<ushort>(256);
            _descriptor = new Descriptor();

            Reader reader = new Reader(_stream);

            // The offset table starts with a 4-byte version and then the table count; the 6
            // skipped bytes are searchRange, entrySelector and rangeShift, which the records that
            // follow make unnecessary here.
            _stream.Position = 4;
            _directories = new DirectoryCollection();
            int count = reader.ReadUShort();
            _stream.Position += 6;

            for (int i = 0; i < count; i++)
            {
                Directory directory = new Directory();

                directory.Load(reader);

                if (_directories.ContainsKey(directory.Tag) == false)
                {
                    _directories.Add(directory.Tag, directory);
                }
            }

            if (_directories.ContainsKey(Defs.TagCMap) == true)
            {
                _stream.Position = _directories[Defs.TagCMap].Offset;
                _tableCMap = new CMap();
                _tableCMap.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagHead) == true)
            {
                _stream.Position = _directories[Defs.TagHead].Offset;
                _tableHead = new Head();
                _tableHead.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagLoca) == true)
            {
                Directory directory = _directories[Defs.TagLoca];
                _stream.Position = directory.Offset;
                _tableLoca = new Loca();

                // Format 0 stores 2-byte offsets and any other value 4-byte ones, so the entry
                // count is the table length over that size; a 1002-byte short table holds 501
                // offsets, one more than its glyph count.
                if (_tableHead.IndexToLocFormat == 0)
                {
                    _tableLoca.Short = true;
                    _tableLoca.Length = (ushort)(directory.Length / 2);
                }
                else
                {
                    _tableLoca.Short = false;
                    _tableLoca.Length = (ushort)(directory.Length / 4);
                }

                _tableLoca.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagHHea) == true)
            {
                _stream.Position = _directories[Defs.TagHHea].Offset;
                _tableHHea = new HHea();
                _tableHHea.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagMaxP) == true)
            {
                _stream.Position = _directories[Defs.TagMaxP].Offset;
                _tableMaxP = new MaxP();
                _tableMaxP.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagHMtx) == true)
            {
                _stream.Position = _directories[Defs.TagHMtx].Offset;
                _tableHMtx = new HMtx();
                // The hmtx table is handed the hhea and maxp tables before it loads, so those two
                // must already have been read at this point.
                _tableHMtx.HHea = _tableHHea;
                _tableHMtx.MaxP = _tableMaxP;
                _tableHMtx.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagName) == true)
            {
                _stream.Position = _directories[Defs.TagName].Offset;
                _tableName = new Name();
                _tableName.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagOS2) == true)
            {
                _stream.Position = _directories[Defs.TagOS2].Offset;
                _tableOS2 = new OS2();
                _tableOS2.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagPost) == true)
            {
                _stream.Position = _directories[Defs.TagPost].Offset;
                _tablePost = new Post();
                _tablePost.Load(reader);
            }
            else
            {
                _corrupted = true;
            }

            if (_directories.ContainsKey(Defs.TagGlyf) == false)
            {
                _corrupted = true;
            }

            if (_corrupted == false)
            {
                // Name ID 6 is the PostScript name; when it is empty, Name stays null and the
                // descriptor's FontName is not set.
                if (_tableName.Names[6].Length > 0)
                {
                    _name = _tableName.Names[6];
                    _descriptor.FontName = _name;
                }

                // Ascent, descent and height are fractions of the em taken from the Windows
                // metrics: with 2048 units per em, winAscent 1854 and winDescent 434 give about
                // 0.905, 0.212 and 1.117. A zero UnitsPerEm leaves all three at 0.
                if (_tableHead.UnitsPerEm != 0)
                {
                    _ascent = (float)_tableOS2.USWinAscent / _tableHead.UnitsPerEm;
                    _descent = (float)_tableOS2.USWinDescent / _tableHead.UnitsPerEm;
                    _height = (float)(_tableOS2.USWinAscent + _tableOS2.USWinDescent) / _tableHead.UnitsPerEm;
                }

                // The descriptor uses the typographic ascender and descender instead, rounded to
                // thousandths of an em.
                _descriptor.FontAscent = this.EmToMP(_tableOS2.STypoAscender, true);

                _descriptor.FontDescent = this.EmToMP(_tableOS2.STypoDescender, true);

                // A cap height of zero or less is left unset rather than written out.
                if (_tableOS2.SCapHeight > 0)
                {
                    _descriptor.FontCapHeight = this.EmToMP(_tableOS2.SCapHeight, true);
                }

                // The stem width is estimated from the weight class alone, as the square of weight
                // over 65 plus 50, rounded by adding 0.5 before truncating; weight 650 gives 150.
                float realWeight = _tableOS2.USWeightClass / 65;

                _descriptor.FontStemVertical = (int)(50f + realWeight * realWeight + 0.5f);

                // The bounding box is stored as origin plus size: with 1000 units per em, xMin
                // -100 and xMax 900 give x -100 and width 1000.
                int mpXMin = this.EmToMP(_tableHead.XMin, true);
                int mpYMin = this.EmToMP(_tableHead.YMin, true);
                int mpWidth = this.EmToMP(_tableHead.XMax, true) - mpXMin;
                int mpHeight = this.EmToMP(_tableHead.YMax, true) - mpYMin;
                _descriptor.FontBBox = new Rectangle(mpXMin, mpYMin, mpWidth, mpHeight);

                // The italic angle is 16.16 fixed point, so -819200 becomes -12.5 degrees.
                _descriptor.FontItalicAngle = _tablePost.ItalicAngle / 65536f;

                bool fixedPitch = _tablePost.IsFixedPitch != 0;

                // Flag bits follow the font descriptor layout named in the comments below; 0x20
                // marks a nonsymbolic font and is the starting value.
                uint flags = 0x20;

                // A Windows subtable with encoding 0 marks a symbol font: the symbolic bit
                // replaces the nonsymbolic one, which the mask clears without touching other bits.
                if (_tableCMap.Win != null && _tableCMap.Win.EncodingId == 0)
                {
                    flags |= 0x4; // Symbolic
                    flags &= 0xFFFFFFDF;
                    _symbolic = true;
                }

                if (_tableMaxP.NumGlyphs > 2500)
                {
                    _composite = true;
                }

                if (fixedPitch == true)
                {
                    flags |= 0x1; // FixedPitch
                }

                if ((_tableOS2.FSSelection & 0x1) == 0x1)
                {
                    flags |= 0x40; // Italic
                }

                if ((_tableOS2.FSSelection & 0x20) == 0x20)
                {
                    // fsSelection bit 0 is italic and bit 5 is bold; bold is reported through the
                    // force-bold flag.
                    flags |= 0x40000; // ForceBold
                }

                _descriptor.FontFlags = flags;

                // Glyph ids at or above this count have no advance of their own in hmtx, so the
                // width lookups below fall back.
                ushort totalMetrics = _tableHHea.NumberOfHMetrics;

                if (_tableCMap.Win != null)
                {
                    // SegCountX2 holds twice the segment count. The format 4 header and its four
                    // per-segment arrays take 16 + 8 * segCount bytes and the rest of the subtable
                    // is glyphIdArray, so a 1000-byte subtable with 50 segments leaves (1000 -
                    // 416) / 2 = 292 entries.
                    int segCount = _tableCMap.Win.SegCountX2 / 2;
                    int glyphIdArrayUbound = (_tableCMap.Win.Length - (16 + 8 * segCount)) / 2;

                    // For symbol fonts, meaning OS/2 version 0 or code page bit 31 set, characters
                    // 0xF000 to 0xF0FF are stored under 0x00 to 0xFF instead, so plain byte codes
                    // find them.
                    bool shortSymbolic = false;

                    if (_tableOS2.Version == 0)
                    {
                        shortSymbolic = true;
                    }
                    else if (_tableOS2.Version > 0 && (_tableOS2.ULCodePageRange[0] & 0x80000000) == 0x80000000)
                    {
                        shortSymbolic = true;
                    }

                    for (int i = 0; i < segCount; i++)
                    {
                        ushort startCode = _tableCMap.Win.StartCode[i];
                        ushort endCode = _tableCMap.Win.EndCode[i];

                        // code is an int, so an end code of 0xFFFF ends the loop instead of
                        // wrapping around.
                        for (int code = startCode; code <= endCode; code++)
                        {
                            ushort glyphId = 0;

                            if (_tableCMap.Win.IdRangeOffs[i] == 0)
                            {
                                // With no range offset the glyph id is code plus idDelta, wrapping
                                // modulo 65536 in the ushort cast; code 0x41 with idDelta -29
                                // gives 36.
                                glyphId = (ushort)(code + _tableCMap.Win.IdDelta[i]);
                            }
                            else
                            {
                                // idRangeOffset counts bytes from its own slot, and glyphIdArray
                                // starts right after the idRangeOffset array. Halving the offset
                                // and subtracting the segCount - i slots left in that array
                                // therefore gives an index into glyphIdArray. Example: segCount 4,
                                // i 2, offset 8 and a code one past startCode give 4 + 1 - 2 = 3.
                                int index = (_tableCMap.Win.IdRangeOffs[i] / 2) + (code - startCode) - (segCount - i);

                                // An index outside the array or a zero entry leaves glyph id 0,
                                // the missing glyph; a nonzero entry is shifted by idDelta.
                                if (index >= 0 && index < glyphIdArrayUbound)
                                {
                                    if (_tableCMap.Win.GlyphIdArray[index] != 0)
                                    {
                                        glyphId = (ushort)(_tableCMap.Win.GlyphIdArray[index] + _tableCMap.Win.IdDelta[i]);
                                    }
                                }
                            }

                            char ch = (char)code;

                            if (shortSymbolic == true && code >= 0xF000 && code <= 0xF0FF)
                            {
                                ch = (char)(code - 0xF000);
                            }

                            // The first mapping of a character wins. A glyph without its own
                            // metric takes the last advance only in fixed-pitch fonts; otherwise
                            // its width falls back to 1000, one full em.
                            if (_glyphWidths.ContainsKey(ch) == false)
                            {
                                if (glyphId < totalMetrics)
                                {
                                    _glyphWidths.Add(ch, this.EmToMP(_tableHMtx.Metrics[glyphId].AdvanceWidth, false));
                                }
                                else if (fixedPitch == true && totalMetrics > 0)
                                {
                                    _glyphWidths.Add(ch, this.EmToMP(_tableHMtx.Metrics[totalMetrics - 1].AdvanceWidth, false));
                                }
                                else
                                {
                                    _glyphWidths.Add(ch, 1000);
                                }
                            }

                            if (_glyphIds.ContainsKey(ch) == false)
                            {
                                _glyphIds.Add(ch, glyphId);
                            }
                        }
                    }
                }

                // The Mac byte-encoding subtable covers codes 0 to 255 and only fills characters
                // the Windows subtable left unset, so Windows mappings take precedence.
                if (_tableCMap.Mac != null)
                {
                    for (int i = 0; i < 256; i++)
                    {
                        char ch = (char)i;
                        ushort glyphId = _tableCMap.Mac.GlyphIdArray[i];

                        if (_glyphWidths.ContainsKey(ch) == false)
                        {
                            if (glyphId < totalMetrics)
                            {
                                _glyphWidths.Add(ch, this.EmToMP(_tableHMtx.Metrics[glyphId].AdvanceWidth, false));
                            }
                            else if (fixedPitch == true && totalMetrics > 0)
                            {
                                _glyphWidths.Add(ch, this.EmToMP(_tableHMtx.Metrics[totalMetrics - 1].AdvanceWidth, false));
                            }
                            else
                            {
                                _glyphWidths.Add(ch, 1000);
                            }
                        }

                        if (_glyphIds.ContainsKey(ch) == false)
                        {
                            _glyphIds.Add(ch, glyphId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Buffer of Font File
        /// </summary>
        public System.IO.Stream Stream
        {
            get
            {
                return _stream;
            }
        }

        /// <summary>
        /// PS Font Name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Ascent Info
        /// </summary>
        public float Ascent
        {
            get
            {
                return _ascent;
            }
        }

        /// <summary>
        /// Descent Info
        /// </summary>
        public float Descent
        {
            get
            {
                return _descent;
            }
        }

        /// <summary>
        /// Height Info
        /// </summary>
        public float Height
        {
            get
            {
                return _height;
            }
        }

        /// <summary>
        /// Unicode=>Width
        /// </summary>
        public Dictionary<char, int> GlyphWidths
        {
            get
            {
                return _glyphWidths;
            }
        }

        /// <summary>
        /// Unicode=>GlyphId
        /// </summary>
        public Dictionary<char, ushort> GlyphIds
        {
            get
            {
                return _glyphIds;
            }
        }

        /// <summary>
        /// Active GlyphIds
        /// </summary>
        public Obmevel.Utils.HashSet<ushort> ActiveGlyphs
        {
            get
            {
                return _activeGlyphs;
            }
        }

        /// <summary>
        /// Descriptor Info
        /// </summary>
        public Descriptor Descriptor
        {
            get
            {
                return _descriptor;
            }
        }

        /// <summary>
        /// Symbolic Flag
        /// </summary>
        public bool Symbolic
        {
            get
            {
                return _symbolic;
            }
        }

        /// <summary>
        /// Composite Flag
        /// </summary>
        public bool Composite
        {
            get
            {
                return _composite;
            }
        }

        /// <summary>
        /// Corrupted Flag
        /// </summary>
        public bool Corrupted
        {
            get
            {
                return _corrupted;
            }
        }

        /// <summary>
        /// Converts Ems to Size
        /// </summary>
        /// <returns>milli point</returns>
        public int EmToMP(int value, bool round)
        {
            // Scales by 1000 / UnitsPerEm. Rounding goes half away from zero, since the cast
            // truncates toward zero: with 2048 units per em, 1229 gives 600.1 and so 600, and
            // -1229 gives -600. Without rounding the fraction is cut off, and a zero UnitsPerEm
            // returns 0.
            int ret = 0;

            if (_tableHead.UnitsPerEm != 0)
            {
                float d = (float)(value * 1000) / _tableHead.UnitsPerEm;

                if (round == true)
                {
                    if (d < 0)
                    {
                        d -= 0.5f;
                    }
                    else
                    {
                        d += 0.5f;
                    }
                }

                ret = (int)d;
            }

            return ret;
        }

        /// <summary>
        /// Subset previous loaded TTF in Stream
        /// </summary>
        public void Subset(bool regular)
        {
            // A corrupted font is left as it was, and Stream keeps returning the source.
            if(_corrupted==true)
            {
                return;
            }

            uint glyfOffset = _directories[Defs.TagGlyf].Offset;
            uint glyfLength = _directories[Defs.TagGlyf].Length;

            List<ushort> glyfList=_activeGlyphs.Items;

            ushort glyf=0;

            // Glyph 0, which GlyphId returns for unmapped characters, is kept in every subset.
            if(_activeGlyphs.Contains(glyf)==false)
            {
                _activeGlyphs.Add(glyf);
                glyfList.Add(glyf);
            }

            Reader reader = new Reader(_stream);

            _stream.Position = glyfOffset;

            // Count is read on each pass, so component ids appended inside the loop are scanned
            // too, which follows nested composites to any depth; each id is appended once, so the
            // loop ends.
            for (int i = 0; i < glyfList.Count; i++ )
            {
                glyf = glyfList[i];

                uint start, end;

                // Empty glyphs, whose start equals their end, have no header to read and are
                // skipped.
                if (GlyphRange(glyf, glyfLength, out start, out end) && start != end)
                {
                    _stream.Position = glyfOffset + start;
                    int numberOfContours = reader.ReadShort();

                    // A negative contour count marks a composite glyph; the 8 skipped bytes are
                    // its bounding box, four 2-byte values, which come before the first component
                    // record.
                    if (numberOfContours < 0)
                    {
                        _stream.Position += 8;

                        bool moreComponents = true;

                        while (moreComponents == true)
                        {
                            uint flags = reader.ReadUShort();
                            ushort glyphIndex = reader.ReadUShort();

                            if (_activeGlyphs.Contains(glyphIndex) == false)
                            {
                                _activeGlyphs.Add(glyphIndex);
                                glyfList.Add(glyphIndex);
                            }

                            // Each component holds flags, a glyph index and two arguments, which
                            // take 2 bytes each when flag 0x1 is set and 1 byte each otherwise.
                            if ((flags & 0x1) != 0)
                            {
                                _stream.Position += 4;
                            }
                            else
                            {
                                _stream.Position += 2;
                            }

                            // The transform that follows is one 2-byte scale (0x8), separate x and
                            // y scales (0x40), a 2 by 2 matrix (0x80), or nothing when none of
                            // these is set.
                            if ((flags & 0x8) != 0)
                            {
                                _stream.Position += 2;
                            }
                            else if ((flags & 0x40) != 0)
                            {
                                _stream.Position += 4;
                            }
                            else if ((flags & 0x80) != 0)
                            {
                                _stream.Position += 8;
                            }

                            // Flag 0x20 says another component follows.
                            if ((flags & 0x20) == 0)
                            {
                                moreComponents = false;
                            }
                        }
                    }
                }
            }

            // Sorting lets the copy loop below walk loca indexes and the kept ids together with
            // one cursor.
            glyfList.Sort();

            uint glyfLen = 0;

            for (int i = 0, j = glyfList.Count; i < j; i++)
            {
                glyf = glyfList[i];

                uint start, end;

                if (GlyphRange(glyf, glyfLength, out start, out end))
                {
                    glyfLen += end - start;
                }
            }
            uint totalGlyfLen = glyfLen;
            // Padded up to a multiple of 4, e.g. 1001 to 1004; the unpadded sum stays in
            // totalGlyfLen for the directory record.
            glyfLen = (glyfLen + 3) & 0xFFFFFFFC;
            byte[] glyfBuffer = new byte[glyfLen];
            // The new loca keeps the source's entry count, so glyph ids do not change; dropped
            // glyphs get zero-length entries.
            uint[] newLocaOffsets = new uint[_tableLoca.Length];
            uint bufOffset = 0;

            glyf = 0;

            // Every entry gets the buffer offset before anything is copied for that index, so a
            // kept glyph starts there and the next entry marks its end. Keeping glyphs 0 and 3
            // with lengths 20 and 40 gives offsets 0, 20, 20, 20, 60, 60 and so on.
            for (int i = 0, j = newLocaOffsets.Length; i < j; i++)
            {
                newLocaOffsets[i] = bufOffset;

                // glyf is reused here as a cursor into the sorted id list.
                if (glyf < glyfList.Count && glyfList[glyf] == i)
                {
                    glyf += 1;

                    uint start, end;

                    if (GlyphRange(i, glyfLength, out start, out end) && end > start)
                    {
                        uint len = end - start;

                        _stream.Position = glyfOffset + start;

                        reader.ReadBlock(glyfBuffer, (int)bufOffset, (int)len);
                        bufOffset += len;
                    }
                }
            }

            glyfLen = 0;

            // Short entries hold the offset halved, matching the 2-byte format read from head.
            if (_tableLoca.Short)
            {
                glyfLen = (uint)(newLocaOffsets.Length * 2);
            }
            else
            {
                glyfLen = (uint)(newLocaOffsets.Length * 4);
            }

            // The directory gets the unpadded size, while the buffer is padded with zeros to a
            // multiple of 4 bytes.
            uint totalLocaLen = glyfLen;
            glyfLen = (glyfLen + 3) & 0xFFFFFFFC;
            byte[] locaBuffer = new byte[glyfLen];
            MemoryStream locaStream = new MemoryStream(locaBuffer);
            Writer locaWriter = new Writer(locaStream);

            for (int i = 0, j = newLocaOffsets.Length; i < j; i++)
            {
                if (_tableLoca.Short == true)
                {
                    locaWriter.WriteUShort((ushort)(newLocaOffsets[i] / 2));
                }
                else
                {
                    locaWriter.WriteUInt(newLocaOffsets[i]);
                }
            }

            // Tags are listed in ascending order, as a table directory requires. OS/2 and post are
            // never copied and name only for a regular subset; cmap is dropped when the font is
            // composite and the subset is not regular.
            List<uint> directories = new List<uint>(25);

            if (regular == true || _composite == false)
            {
                directories.Add(Defs.TagCMap);
            }

            directories.Add(Defs.TagCVT);
            directories.Add(Defs.TagFPGM);
            directories.Add(Defs.TagGlyf);
            directories.Add(Defs.TagHead);
            directories.Add(Defs.TagHHea);
            directories.Add(Defs.TagHMtx);
            directories.Add(Defs.TagLoca);
            directories.Add(Defs.TagMaxP);

            if (regular == true)
            {
                directories.Add(Defs.TagName);
            }

            directories.Add(Defs.TagPrep);

            // Only tags that the source font has are counted and written.
            ushort count=0;

            for (int i = 0, j = directories.Count; i < j; i++)
            {
                if (_directories.ContainsKey(directories[i]))
                {
                    count++;
                }
            }

            locaStream = new MemoryStream();
            locaWriter = new Writer(locaStream);

            // Version 0x10000 and the binary-search fields form the 12-byte header; with 9 tables
            // the selector is 3, searchRange 128 and rangeShift 16.
            locaWriter.WriteUInt(0x10000);
            locaWriter.WriteUShort(count);
            int search = Defs.EntrySelector[count];
            locaWriter.WriteUShort((ushort)((1 << search) * 16));
            locaWriter.WriteUShort((ushort)search);
            locaWriter.WriteUShort((ushort)((count - (1 << search)) * 16));

            // Table data starts after the header and one 16-byte record per table, at 156 for 9
            // tables.
            uint offset=((uint)count*16)+12;

            for (int i = 0, j = directories.Count; i < j; i++)
            {
                uint directoryTag = directories[i];

                if (_directories.ContainsKey(directoryTag))
                {
                    Directory directory = _directories[directoryTag];

                    locaWriter.WriteUInt(directoryTag);

                    // glyf and loca get fresh checksums over their padded buffers, where the zero
                    // padding adds nothing; other tables keep the source record's checksum and
                    // length.
                    if (directoryTag == Defs.TagGlyf)
                    {
                        locaWriter.WriteUInt(Checksum(glyfBuffer));
                        glyfLen = totalGlyfLen;
                    }
                    else if (directoryTag == Defs.TagLoca)
                    {
                        locaWriter.WriteUInt(Checksum(locaBuffer));
                        glyfLen = totalLocaLen;
                    }
                    else
                    {
                        locaWriter.WriteUInt(directory.Checksum);
                        glyfLen = directory.Length;
                    }

                    locaWriter.WriteUInt(offset);
                    locaWriter.WriteUInt(glyfLen);

                    // The record holds the true length, but the next offset moves by the padded
                    // length, keeping each table on a 4-byte boundary.
                    glyfLen = (glyfLen + 3) & 0xFFFFFFFC;
                    offset += glyfLen;
                }
            }

            // Data is written in the same order as the records, so each table lands at the offset
            // computed above.
            for (int i = 0, j = directories.Count; i < j; i++)
            {
                uint directoryTag = directories[i];

                if (_directories.ContainsKey(directoryTag))
                {
                    Directory directory = _directories[directoryTag];

                    if (directoryTag == Defs.TagGlyf)
                    {
                        locaWriter.WriteBlock(glyfBuffer);
                        glyfBuffer = null;
                    }
                    else if (directoryTag == Defs.TagLoca)
                    {
                        locaWriter.WriteBlock(locaBuffer);
                        locaBuffer = null;
                    }
                    else
                    {
                        // Copied tables are read at their source length into a zero-filled buffer
                        // rounded up to 4 bytes.
                        totalLocaLen = directory.Length;
                        totalLocaLen = (totalLocaLen + 3) & 0xFFFFFFFC;
                        byte[] buff = new byte[totalLocaLen];

                        _stream.Position=directory.Offset;
                        reader.ReadBlock(buff, (int)directory.Length);

                        locaWriter.WriteBlock(buff);
                    }
                }
            }

            // From here on Stream returns the subset, and this object no longer holds the input
            // stream.
            _stream = locaStream;
        }

        private bool GlyphRange(int glyf, uint glyfLength, out uint start, out uint end)
        {
            start = 0;
            end = 0;

            // A glyph needs entries at glyf and glyf + 1, so with 501 entries glyph 499 is the
            // last that passes; ranges that run backwards or past the end of glyf are rejected.
            if (glyf < 0 || glyf + 1 >= _tableLoca.Length)
            {
                return false;
            }

            uint s = _tableLoca.Offsets[glyf];
            uint e = _tableLoca.Offsets[glyf + 1];

            if (e < s || e > glyfLength)
            {
                return false;
            }

            start = s;
            end = e;
            return true;
        }

        /// <summary>
        /// Unicode=>AGLName
        /// </summary>
        public string AGLName(char ch)
        {
            // Names come from the AGL table first, then g plus the glyph id for characters above
            // 0xFF that the cmap mapped, and bullet otherwise; so 0x00E9 gives eacute and a mapped
            // character with glyph id 312 gives g312.
            if (Defs.AGLNames.ContainsKey(ch))
            {
                return Defs.AGLNames[ch];
            }

            if (ch > 0xFF && _glyphIds.ContainsKey(ch))
            {
                int id = _glyphIds[ch];

                return "g" + id.ToString();
            }

            return "bullet";
        }

        /// <summary>
        /// Unicode=>Width
        /// </summary>
        public int GlyphWidth(char ch)
        {
            if (_glyphWidths.ContainsKey(ch))
            {
                return _glyphWidths[ch];
            }

            // Unmapped characters count as one full em.
            return 1000;
        }

        /// <summary>
        /// Unicode=>GlyphId
        /// </summary>
        public ushort GlyphId(char ch)
        {
            if (_glyphIds.ContainsKey(ch))
            {
                return _glyphIds[ch];
            }

            return 0;
        }

        /// <summary>
        /// Returns Checksum of Buffer
        /// </summary>
        public static uint Checksum(byte[] buffer)
        {
            // Bytes are summed by their position within each 4-byte word and then shifted into
            // place, which gives the same result modulo 2^32 as adding big-endian words. Bytes
            // past the last whole word are ignored, so callers pass padded buffers.
            uint b0 = 0, b1 = 0, b2 = 0, b3 = 0;

            int len = buffer.Length / 4;

            uint Ptr = 0;

            for (int i = 0; i < len; i++)
            {
                b3 += buffer[Ptr++] & 0xFFu;
                b2 += buffer[Ptr++] & 0xFFu;
                b1 += buffer[Ptr++] & 0xFFu;
                b0 += buffer[Ptr++] & 0xFFu;
            }

            return b0 + (b1 << 8) + (b2 << 16) + (b3 << 24);
        }
    }
}
