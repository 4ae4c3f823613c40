/*
 * The font descriptor of an embedded TrueType font: its metrics and flags, the FontFile2 stream
 * with the (subset) font program, and for composite fonts the CIDSet of the glyphs used.
 */
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	/// <summary>
	/// Holds the metrics a Font copies from its TrueType descriptor and writes them as the
	/// descriptor dictionary; optional entries appear only when set.
	/// </summary>
	internal class FontDescriptor : Object
	{
		private string _fontName;
		private int _fontAscent;
		private int _fontDescent;
		private int _fontCapHeight;
		private int _fontStemVertical;
		private Obmevel.Graphics.Rectangle _fontBBox;
		private float _fontItalicAngle;
		/// <summary>
		/// Flags are kept as a ulong and written through a Flags atom.
		/// </summary>
		private ulong _fontFlags;
		/// <summary>
		/// Set by Font.EmbedData once the subset program is written.
		/// </summary>
		private Stream _fontFile2;
		/// <summary>
		/// Set only on the composite path of Font.CharCode, which marks each used glyph in it.
		/// </summary>
		private CIDSet _cidSet;

		public string FontName
		{
			get { return _fontName; }
			set { _fontName = value; }
		}

		public int FontAscent
		{
			get { return _fontAscent; }
			set { _fontAscent = value; }
		}

		public int FontDescent
		{
			get { return _fontDescent; }
			set { _fontDescent = value; }
		}

		public int FontCapHeight
		{
			get { return _fontCapHeight; }
			set { _fontCapHeight = value; }
		}

		public int FontStemVertical
		{
			get { return _fontStemVertical; }
			set { _fontStemVertical = value; }
		}

		public Obmevel.Graphics.Rectangle FontBBox
		{
			get { return _fontBBox; }
			set { _fontBBox = value; }
		}

		public float FontItalicAngle
		{
			get { return _fontItalicAngle; }
			set { _fontItalicAngle = value; }
		}

		public ulong FontFlags
		{
			get { return _fontFlags; }
			set { _fontFlags = value; }
		}

		public Stream FontFile2
		{
			get { return _fontFile2; }
			set { _fontFile2 = value; }
		}

		public CIDSet CIDSet
		{
			get { return _cidSet; }
			set { _cidSet = value; }
		}

		public override void Write(Writer writer)
		{
			// The generation is always 0, matching the cross-reference entries Document writes.
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write(Strings.NewLine);

			Dictionary dictionary = new Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Name("Type"), new Name("FontDescriptor"));
			dictionary.Add(new Name("FontName"), new Name(_fontName));
			dictionary.Add(new Name("Flags"), new Flags(_fontFlags));
			// FontBBox is left out when no box was copied.
			if (_fontBBox != null)
				dictionary.Add(new Name("FontBBox"), new Atoms.Rectangle(_fontBBox));
			dictionary.Add(new Name("ItalicAngle"), new Real(_fontItalicAngle));
			dictionary.Add(new Name("Ascent"), new Integer(_fontAscent));
			dictionary.Add(new Name("Descent"), new Integer(_fontDescent));
			dictionary.Add(new Name("CapHeight"), new Integer(_fontCapHeight));
			dictionary.Add(new Name("StemV"), new Integer(_fontStemVertical));
			// A descriptor whose font was never embedded has no FontFile2 entry.
			if (_fontFile2 != null)
				dictionary.Add(new Name("FontFile2"), new Reference(_fontFile2));
			if (_cidSet != null)
				dictionary.Add(new Name("CIDSet"), new Reference(_cidSet));
			dictionary.Write(writer);

			writer.Write(Strings.NewLine);
			writer.Write("endobj");
			writer.Write(Strings.NewLine);
		}
	}
}
