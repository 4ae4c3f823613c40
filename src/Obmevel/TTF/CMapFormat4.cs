/*
 * Reads a TrueType cmap format 4 subtable from a Reader into fields and exposes them through
 * properties, all read-only except EncodingId, which callers set. Load reads the seven header
 * values, then the per-segment endCode, startCode, idDelta and idRangeOffset arrays, and finally
 * the rest of the subtable as the glyph ID array. The reads follow the subtable's layout, so the
 * reader must sit at its format field and the order of steps cannot change. Each Load call
 * allocates new arrays, replacing earlier contents.
 */
using System;

namespace Obmevel.TTF
{
    internal class CMapFormat4
    {
        /// <summary>
        /// Load never touches this value; it keeps whatever a caller assigned through EncodingId.
        /// </summary>
        ushort _encodingId;
        ushort _format;
        ushort _length;
        ushort _version;
        ushort _segCountX2;
        ushort _searchRange;
        ushort _entrySelector;
        ushort _rangeShift;
        ushort[] _endCode;
        ushort[] _startCode;
        short[] _idDelta;
        ushort[] _idRangeOffs;
        ushort[] _glyphIdArray;

        /// <summary>
        /// EncodingId
        /// </summary>
        public ushort EncodingId
        {
            get
            {
                return _encodingId;
            }
            set
            {
                _encodingId = value;
            }
        }

        /// <summary>
        /// Format
        /// </summary>
        public ushort Format
        {
            get
            {
                return _format;
            }
        }

        /// <summary>
        /// Length
        /// </summary>
        public ushort Length
        {
            get
            {
                return _length;
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        public ushort Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// SegCountX2
        /// </summary>
        public ushort SegCountX2
        {
            get
            {
                return _segCountX2;
            }
        }

        /// <summary>
        /// SearchRange
        /// </summary>
        public ushort SearchRange
        {
            get
            {
                return _searchRange;
            }
        }

        /// <summary>
        /// EntrySelector
        /// </summary>
        public ushort EntrySelector
        {
            get
            {
                return _entrySelector;
            }
        }

        /// <summary>
        /// RangeShift
        /// </summary>
        public ushort RangeShift
        {
            get
            {
                return _rangeShift;
            }
        }

        /// <summary>
        /// EndCode
        /// </summary>
        public ushort[] EndCode
        {
            get
            {
                return _endCode;
            }
        }

        /// <summary>
        /// StartCode
        /// </summary>
        public ushort[] StartCode
        {
            get
            {
                return _startCode;
            }
        }

        /// <summary>
        /// IdDelta
        /// </summary>
        public short[] IdDelta
        {
            get
            {
                return _idDelta;
            }
        }

        /// <summary>
        /// IdRangeOffs
        /// </summary>
        public ushort[] IdRangeOffs
        {
            get
            {
                return _idRangeOffs;
            }
        }

        /// <summary>
        /// GlyphIdArray
        /// </summary>
        public ushort[] GlyphIdArray
        {
            get
            {
                return _glyphIdArray;
            }
        }

        /// <summary>
        /// Load Binary Buffer
        /// </summary>
        public void Load(Reader reader)
        {
            _format = reader.ReadUShort();
            _length = reader.ReadUShort();
            _version = reader.ReadUShort();
            _segCountX2 = reader.ReadUShort();
            _searchRange = reader.ReadUShort();
            _entrySelector = reader.ReadUShort();
            _rangeShift = reader.ReadUShort();

            // The header stores twice the segment count, i.e. the byte size of each per-segment
            // array of 16-bit values.
            int segCount = _segCountX2 / 2;
            // The subtable's length in bytes minus the 16 bytes of header and reserved pad and the
            // 8 bytes per segment (four 16-bit arrays) leaves the glyph ID bytes, halved into a
            // count; for example length 64 with 4 segments gives (64 - (16 + 32)) / 2 = 8 entries.
            int glyphIdArrayCount = (_length - (16 + 8 * segCount))/2;

            _endCode = new ushort[segCount];
            _startCode = new ushort[segCount];
            _idDelta = new short[segCount];
            _idRangeOffs = new ushort[segCount];
            // When nothing is left for glyph IDs, the array stays null and GlyphIdArray returns
            // null, so callers must check for it.
            if (glyphIdArrayCount > 0)
            {
                _glyphIdArray = new ushort[glyphIdArrayCount];
            }

            for (int i = 0; i < segCount; i++)
            {
                _endCode[i] = reader.ReadUShort();
            }

            // Skips the 16-bit reserved pad between endCode and startCode; without this every
            // following array would be shifted by one value.
            reader.Stream.Position += 2;//ReserVed

            // startCode, idDelta and idRangeOffset follow one another in this order in the
            // subtable, each with one entry per segment.
            for (int i = 0; i < segCount; i++)
            {
                _startCode[i] = reader.ReadUShort();
            }
            for (int i = 0; i < segCount; i++)
            {
                _idDelta[i] = reader.ReadShort();
            }
            for (int i = 0; i < segCount; i++)
            {
                _idRangeOffs[i] = reader.ReadUShort();
            }
            // The loop is bounded by the computed count, so it does not run when the array was
            // left null.
            for (int i = 0; i < glyphIdArrayCount; i++)
            {
                _glyphIdArray[i] = reader.ReadUShort();
            }
        }
    }
}
