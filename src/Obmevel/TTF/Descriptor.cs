/*
 * Carries font-wide metrics as plain settable properties: name, ascent, descent, cap height, flag
 * bits, bounding box, italic angle and stem widths. Nothing is validated or derived here. The
 * constructor presets the vertical metrics, flags and box, so a descriptor nobody filled in still
 * has non-zero values for them.
 */
namespace Obmevel.TTF
{
	internal class Descriptor
	{
		/// <summary>
		/// Defaults: ascent 800, descent -200 (the minus sign puts it below the baseline), cap
		/// height 700, flags 0x28, and a box built from -50, -200, 1050, 1200. The name stays null,
		/// and the italic angle and stem widths stay 0 until set.
		/// </summary>
		public Descriptor()
		{
			_fontAscent = 800;
			_fontDescent = -200;
			_fontCapHeight = 700;
			_fontFlags = 0x28;
			_fontBBox = new Graphics.Rectangle(-50, -200, 1050, 1200);
		}

		private string _fontName;
		public string FontName
		{
			get { return _fontName; }
			set { _fontName = value; }
		}

		private int _fontAscent;
		public int FontAscent
		{
			get { return _fontAscent; }
			set { _fontAscent = value; }
		}

		private int _fontDescent;
		public int FontDescent
		{
			get { return _fontDescent; }
			set { _fontDescent = value; }
		}

		private int _fontCapHeight;
		// Height of M.
		public int FontCapHeight
		{
			get { return _fontCapHeight; }
			set { _fontCapHeight = value; }
		}

		private ulong _fontFlags;
		public ulong FontFlags
		{
			get { return _fontFlags; }
			set { _fontFlags = value; }
		}

		private Graphics.Rectangle _fontBBox;
		public Graphics.Rectangle FontBBox
		{
			get { return _fontBBox; }
			set { _fontBBox = value; }
		}

		private float _fontItalicAngle;
		public float FontItalicAngle
		{
			get { return _fontItalicAngle; }
			set { _fontItalicAngle = value; }
		}

		private int _fontStemVertical;
		public int FontStemVertical
		{
			get { return _fontStemVertical; }
			set { _fontStemVertical = value; }
		}

		private int _fontStemHorizontal;
		public int FontStemHorizontal
		{
			get { return _fontStemHorizontal; }
			set { _fontStemHorizontal = value; }
		}
	}
}
