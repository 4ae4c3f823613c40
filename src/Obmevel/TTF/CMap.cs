/*
 * Reads a TrueType character map table: a version, then a count of encoding records, each with a
 * platform, an encoding and an offset to a subtable. Load keeps the first Macintosh subtable as
 * format 0 and the first Windows subtable as format 4, and ignores the rest.
 */
using System;

namespace Obmevel.TTF
{
    internal class CMap
    {
        // Version. 0
        private ushort _version;
        // Number of encoding tables that follow.
        private ushort _numEncTabs;
        // Macintosh encoding
        private CMapFormat0 _mac;
        // Windows encoding
        private CMapFormat4 _win;
        
        /// <summary>
        /// Table version
        /// </summary>
        public ushort Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// Number of encoding tables that follow.
        /// </summary>
        public ushort NumEncTabs
        {
            get
            {
                return _numEncTabs;
            }
        }

        public CMapFormat0 Mac
        {
            get
            {
                return _mac;
            }
        }

        public CMapFormat4 Win
        {
            get
            {
                return _win;
            }
        }

        public void Load(Reader reader)
        {
            // Save position
            long pos = reader.Stream.Position;

            // The reader must sit at the table start on entry, because pos, taken above, is the
            // base for every subtable offset.
            _version = reader.ReadUShort();
            _numEncTabs = reader.ReadUShort();

            for (int index = 0; index < _numEncTabs; ++index)
            {
                ushort platformId = reader.ReadUShort();
                ushort encodingId = reader.ReadUShort();
                // The offset counts from the table start, so offset 12 is read from pos + 12.
                uint offset = reader.ReadUInt();

                // Saving the position after this record lets the loop return to read the next
                // record once the subtable is loaded.
                long curPos = reader.Stream.Position;
                reader.Stream.Position = pos + offset;
                switch ((Constants.Platform)platformId)
                {
                    case Constants.Platform.Mac:
                        // Later Macintosh records are skipped once _mac is set.
                        if (_mac == null)
                        {
                            _mac = new CMapFormat0();
                            _mac.Load(reader);
                        }
                        // Skip another time
                        break;

                    case Constants.Platform.Windows:
                        // Likewise only the first Windows record is loaded, with its encoding id
                        // stored on the subtable.
                        if (_win == null)
                        {
                            _win = new CMapFormat4();
                            _win.EncodingId = encodingId;
                            _win.Load(reader);
                        }
                        // Skip another time
                        break;

                    default:
                        break;
                }

                reader.Stream.Position = curPos;
            }
        }
    }
}
