/*
 * TrueType constants: the table tags as big-endian four-character codes, the entry selector
 * (floor of log2) for a table directory of n entries, and the Adobe glyph names of the WinAnsi
 * characters, which the simple-font encodings name their glyphs by.
 */
using System.Collections.Generic;

namespace Obmevel.TTF
{
	/// <summary>
	/// All members are shared read-only data: Font uses the tags to find and write table records,
	/// the selector table for the subset header and the names for AGLName.
	/// </summary>
	internal static class Defs
	{
		/// <summary>
		/// Each tag packs the table's four characters first-character-high, so comparing the uint
		/// values orders tables the same way as comparing the tags byte by byte; Subset lists its
		/// tables in that ascending order.
		/// </summary>
		public const uint TagCMap = 0x636D6170; // cmap
		/// <summary>
		/// head supplies the units per em, the bounding box and the loca format, so its values feed
		/// most of Font's conversions.
		/// </summary>
		public const uint TagHead = 0x68656164; // head
		/// <summary>
		/// loca is rebuilt by Subset rather than copied, and its entry size depends on the format
		/// read from head.
		/// </summary>
		public const uint TagLoca = 0x6C6F6361; // loca
		/// <summary>
		/// hhea gives the count of horizontal metrics, which bounds the glyph ids that have an
		/// advance width of their own.
		/// </summary>
		public const uint TagHHea = 0x68686561; // hhea
		public const uint TagMaxP = 0x6D617870; // maxp
		public const uint TagHMtx = 0x686D7478; // hmtx
		public const uint TagName = 0x6E616D65; // name
		/// <summary>
		/// The OS/2 tag contains a slash, so its value is not made of letters only; the table is
		/// read for metrics but never copied into a subset.
		/// </summary>
		public const uint TagOS2 = 0x4F532F32; // OS/2
		/// <summary>
		/// post is read for the italic angle and the fixed-pitch flag; Subset leaves it out.
		/// </summary>
		public const uint TagPost = 0x706F7374; // post
		/// <summary>
		/// glyf must be present for a font not to be flagged corrupted, though its data is read
		/// only during Subset.
		/// </summary>
		public const uint TagGlyf = 0x676C7966; // glyf
		/// <summary>
		/// Tags shorter than four characters are padded with a trailing space, which is the final
		/// 0x20 byte here.
		/// </summary>
		public const uint TagCVT = 0x63767420; // cvt
		/// <summary>
		/// cvt, fpgm and prep are never parsed; Subset copies them byte for byte when the source
		/// font has them.
		/// </summary>
		public const uint TagFPGM = 0x6670676D; // fpgm
		public const uint TagPrep = 0x70726570; // prep

		/// <summary>
		/// Index 0 maps to 0, and the table covers counts up to 31; Subset lists at most eleven
		/// tables, so it stays in range. Example: 11 tables give 3, so searchRange is (1 &lt;&lt;
		/// 3) * 16 = 128 and rangeShift is (11 - 8) * 16 = 48.
		/// </summary>
		public static readonly int[] EntrySelector =
		{
			0, 0, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4
		};

		/// <summary>
		/// Keys must be unique, because a duplicate makes the collection initializer throw when the
		/// class is first used. The table covers ASCII from space to tilde, the Latin-1 range from
		/// 0xA0 and a few characters above 0xFF; the no-break space and soft hyphen get uniXXXX
		/// names. Font.AGLName names a character missing here as g plus its glyph id when it is
		/// above 0xFF and mapped, and as bullet otherwise.
		/// </summary>
		public static readonly Dictionary<char, string> AGLNames = new Dictionary<char, string>
		{
			{ (char)0x0020, "space" }, { (char)0x0021, "exclam" }, { (char)0x0022, "quotedbl" }, { (char)0x0023, "numbersign" }, { (char)0x0024, "dollar" }, { (char)0x0025, "percent" },
			{ (char)0x0026, "ampersand" }, { (char)0x0027, "quotesingle" }, { (char)0x0028, "parenleft" }, { (char)0x0029, "parenright" }, { (char)0x002A, "asterisk" }, { (char)0x002B, "plus" },
			{ (char)0x002C, "comma" }, { (char)0x002D, "hyphen" }, { (char)0x002E, "period" }, { (char)0x002F, "slash" }, { (char)0x0030, "zero" }, { (char)0x0031, "one" },
			{ (char)0x0032, "two" }, { (char)0x0033, "three" }, { (char)0x0034, "four" }, { (char)0x0035, "five" }, { (char)0x0036, "six" }, { (char)0x0037, "seven" },
			{ (char)0x0038, "eight" }, { (char)0x0039, "nine" }, { (char)0x003A, "colon" }, { (char)0x003B, "semicolon" }, { (char)0x003C, "less" }, { (char)0x003D, "equal" },
			{ (char)0x003E, "greater" }, { (char)0x003F, "question" }, { (char)0x0040, "at" }, { (char)0x0041, "A" }, { (char)0x0042, "B" }, { (char)0x0043, "C" },
			{ (char)0x0044, "D" }, { (char)0x0045, "E" }, { (char)0x0046, "F" }, { (char)0x0047, "G" }, { (char)0x0048, "H" }, { (char)0x0049, "I" },
			{ (char)0x004A, "J" }, { (char)0x004B, "K" }, { (char)0x004C, "L" }, { (char)0x004D, "M" }, { (char)0x004E, "N" }, { (char)0x004F, "O" },
			{ (char)0x0050, "P" }, { (char)0x0051, "Q" }, { (char)0x0052, "R" }, { (char)0x0053, "S" }, { (char)0x0054, "T" }, { (char)0x0055, "U" },
			{ (char)0x0056, "V" }, { (char)0x0057, "W" }, { (char)0x0058, "X" }, { (char)0x0059, "Y" }, { (char)0x005A, "Z" }, { (char)0x005B, "bracketleft" },
			{ (char)0x005C, "backslash" }, { (char)0x005D, "bracketright" }, { (char)0x005E, "asciicircum" }, { (char)0x005F, "underscore" }, { (char)0x0060, "grave" }, { (char)0x0061, "a" },
			{ (char)0x0062, "b" }, { (char)0x0063, "c" }, { (char)0x0064, "d" }, { (char)0x0065, "e" }, { (char)0x0066, "f" }, { (char)0x0067, "g" },
			{ (char)0x0068, "h" }, { (char)0x0069, "i" }, { (char)0x006A, "j" }, { (char)0x006B, "k" }, { (char)0x006C, "l" }, { (char)0x006D, "m" },
			{ (char)0x006E, "n" }, { (char)0x006F, "o" }, { (char)0x0070, "p" }, { (char)0x0071, "q" }, { (char)0x0072, "r" }, { (char)0x0073, "s" },
			{ (char)0x0074, "t" }, { (char)0x0075, "u" }, { (char)0x0076, "v" }, { (char)0x0077, "w" }, { (char)0x0078, "x" }, { (char)0x0079, "y" },
			{ (char)0x007A, "z" }, { (char)0x007B, "braceleft" }, { (char)0x007C, "bar" }, { (char)0x007D, "braceright" }, { (char)0x007E, "asciitilde" }, { (char)0x00A0, "uni00A0" },
			{ (char)0x00A1, "exclamdown" }, { (char)0x00A2, "cent" }, { (char)0x00A3, "sterling" }, { (char)0x00A4, "currency" }, { (char)0x00A5, "yen" }, { (char)0x00A6, "brokenbar" },
			{ (char)0x00A7, "section" }, { (char)0x00A8, "dieresis" }, { (char)0x00A9, "copyright" }, { (char)0x00AA, "ordfeminine" }, { (char)0x00AB, "guillemotleft" }, { (char)0x00AC, "logicalnot" },
			{ (char)0x00AD, "uni00AD" }, { (char)0x00AE, "registered" }, { (char)0x00AF, "macron" }, { (char)0x00B0, "degree" }, { (char)0x00B1, "plusminus" }, { (char)0x00B2, "twosuperior" },
			{ (char)0x00B3, "threesuperior" }, { (char)0x00B4, "acute" }, { (char)0x00B5, "mu" }, { (char)0x00B6, "paragraph" }, { (char)0x00B7, "periodcentered" }, { (char)0x00B8, "cedilla" },
			{ (char)0x00B9, "onesuperior" }, { (char)0x00BA, "ordmasculine" }, { (char)0x00BB, "guillemotright" }, { (char)0x00BC, "onequarter" }, { (char)0x00BD, "onehalf" }, { (char)0x00BE, "threequarters" },
			{ (char)0x00BF, "questiondown" }, { (char)0x00C0, "Agrave" }, { (char)0x00C1, "Aacute" }, { (char)0x00C2, "Acircumflex" }, { (char)0x00C3, "Atilde" }, { (char)0x00C4, "Adieresis" },
			{ (char)0x00C5, "Aring" }, { (char)0x00C6, "AE" }, { (char)0x00C7, "Ccedilla" }, { (char)0x00C8, "Egrave" }, { (char)0x00C9, "Eacute" }, { (char)0x00CA, "Ecircumflex" },
			{ (char)0x00CB, "Edieresis" }, { (char)0x00CC, "Igrave" }, { (char)0x00CD, "Iacute" }, { (char)0x00CE, "Icircumflex" }, { (char)0x00CF, "Idieresis" }, { (char)0x00D0, "Eth" },
			{ (char)0x00D1, "Ntilde" }, { (char)0x00D2, "Ograve" }, { (char)0x00D3, "Oacute" }, { (char)0x00D4, "Ocircumflex" }, { (char)0x00D5, "Otilde" }, { (char)0x00D6, "Odieresis" },
			{ (char)0x00D7, "multiply" }, { (char)0x00D8, "Oslash" }, { (char)0x00D9, "Ugrave" }, { (char)0x00DA, "Uacute" }, { (char)0x00DB, "Ucircumflex" }, { (char)0x00DC, "Udieresis" },
			{ (char)0x00DD, "Yacute" }, { (char)0x00DE, "Thorn" }, { (char)0x00DF, "germandbls" }, { (char)0x00E0, "agrave" }, { (char)0x00E1, "aacute" }, { (char)0x00E2, "acircumflex" },
			{ (char)0x00E3, "atilde" }, { (char)0x00E4, "adieresis" }, { (char)0x00E5, "aring" }, { (char)0x00E6, "ae" }, { (char)0x00E7, "ccedilla" }, { (char)0x00E8, "egrave" },
			{ (char)0x00E9, "eacute" }, { (char)0x00EA, "ecircumflex" }, { (char)0x00EB, "edieresis" }, { (char)0x00EC, "igrave" }, { (char)0x00ED, "iacute" }, { (char)0x00EE, "icircumflex" },
			{ (char)0x00EF, "idieresis" }, { (char)0x00F0, "eth" }, { (char)0x00F1, "ntilde" }, { (char)0x00F2, "ograve" }, { (char)0x00F3, "oacute" }, { (char)0x00F4, "ocircumflex" },
			{ (char)0x00F5, "otilde" }, { (char)0x00F6, "odieresis" }, { (char)0x00F7, "divide" }, { (char)0x00F8, "oslash" }, { (char)0x00F9, "ugrave" }, { (char)0x00FA, "uacute" },
			{ (char)0x00FB, "ucircumflex" }, { (char)0x00FC, "udieresis" }, { (char)0x00FD, "yacute" }, { (char)0x00FE, "thorn" }, { (char)0x00FF, "ydieresis" }, { (char)0x0152, "OE" },
			{ (char)0x0153, "oe" }, { (char)0x0160, "Scaron" }, { (char)0x0161, "scaron" }, { (char)0x0178, "Ydieresis" }, { (char)0x017D, "Zcaron" }, { (char)0x017E, "zcaron" },
			{ (char)0x0192, "florin" }, { (char)0x02C6, "circumflex" }, { (char)0x02DC, "tilde" }, { (char)0x2013, "endash" }, { (char)0x2014, "emdash" }, { (char)0x2018, "quoteleft" },
			{ (char)0x2019, "quoteright" }, { (char)0x201A, "quotesinglbase" }, { (char)0x201C, "quotedblleft" }, { (char)0x201D, "quotedblright" }, { (char)0x201E, "quotedblbase" }, { (char)0x2020, "dagger" },
			{ (char)0x2021, "daggerdbl" }, { (char)0x2022, "bullet" }, { (char)0x2026, "ellipsis" }, { (char)0x2030, "perthousand" }, { (char)0x2039, "guilsinglleft" }, { (char)0x203A, "guilsinglright" },
			{ (char)0x20AC, "Euro" }, { (char)0x2122, "trademark" },
		};
	}
}
