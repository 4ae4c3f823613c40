/*
 * Holds the values of a TrueType horizontal header table, read in one pass by Load from a Reader
 * positioned at the table's start. Load fills the fields strictly in the order the reader returns
 * them, so the order of its calls is the table layout. The properties only expose what Load
 * stored, and every one reads zero until Load has run.
 */
using System;

namespace Obmevel.TTF
{
	internal class HHea
	{
		private int _version;
		private short _ascender;
		private short _descender;
		private short _lineGap;
		private ushort _advanceWidthMax;
		private short _minLeftSideBearing;
		private short _minRightSideBearing;
		private short _xMaxExtent;
		private short _caretSlopeRise;
		private short _caretSlopeRun;
		private short _res1;
		private short _res2;
		private short _res3;
		private short _res4;
		private short _res5;
		private short _metricDataFormat;
		private ushort _numberOfHMetrics;

		public int Version
		{
			get { return _version; }
		}

		public short Ascender
		{
			get { return _ascender; }
		}

		public short Descender
		{
			get { return _descender; }
		}

		public short LineGap
		{
			get { return _lineGap; }
		}

		public ushort AdvanceWidthMax
		{
			get { return _advanceWidthMax; }
		}

		public short MinLeftSideBearing
		{
			get { return _minLeftSideBearing; }
		}

		public short MinRightSideBearing
		{
			get { return _minRightSideBearing; }
		}

		public short XMaxExtent
		{
			get { return _xMaxExtent; }
		}

		public short CaretSlopeRise
		{
			get { return _caretSlopeRise; }
		}

		public short CaretSlopeRun
		{
			get { return _caretSlopeRun; }
		}

		public short Res1
		{
			get { return _res1; }
		}

		public short Res2
		{
			get { return _res2; }
		}

		public short Res3
		{
			get { return _res3; }
		}

		public short Res4
		{
			get { return _res4; }
		}

		public short Res5
		{
			get { return _res5; }
		}

		public short MetricDataFormat
		{
			get { return _metricDataFormat; }
		}

		public ushort NumberOfHMetrics
		{
			get { return _numberOfHMetrics; }
		}

		/// <summary>
		/// Each read advances the reader, so reordering, adding or dropping a call shifts every
		/// later field. Load reads one int and then sixteen 16-bit values. With four-byte ints and
		/// two-byte shorts it consumes 36 bytes and leaves the reader just past them.
		/// </summary>
		public void Load(Reader reader)
		{
			_version = reader.ReadInt();
			_ascender = reader.ReadShort();
			_descender = reader.ReadShort();
			_lineGap = reader.ReadShort();
			_advanceWidthMax = reader.ReadUShort();
			_minLeftSideBearing = reader.ReadShort();
			_minRightSideBearing = reader.ReadShort();
			_xMaxExtent = reader.ReadShort();
			_caretSlopeRise = reader.ReadShort();
			_caretSlopeRun = reader.ReadShort();
			// The five reserved shorts are read and kept so the reader steps past them before
			// MetricDataFormat and NumberOfHMetrics.
			_res1 = reader.ReadShort();
			_res2 = reader.ReadShort();
			_res3 = reader.ReadShort();
			_res4 = reader.ReadShort();
			_res5 = reader.ReadShort();
			_metricDataFormat = reader.ReadShort();
			_numberOfHMetrics = reader.ReadUShort();
		}
	}
}
