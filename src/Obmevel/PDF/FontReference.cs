/*
 * Builds the PDF font dictionary object for one font used in the document, choosing between a
 * composite Type0 layout and a simple TrueType layout from the attached font. The companion
 * objects (descriptor, encoding, widths, Unicode map, CID font) are set through properties before
 * Write runs and are emitted only as indirect references, so each must also be written as an
 * object of its own. The index given at construction becomes the resource name that page content
 * uses to select this font.
 */
using System;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF {
    internal class FontReference : Object {
        private int _index;
        private Font _font;
        private FontDescriptor _fontDescriptor;
        private Encoding _encoding;
        private Widths _widths;
        private UnicodeMap _unicodeMap;
        private CIDSystemInfo _cidSystemInfo;
        private CIDFont _cidFont;

        public FontReference(int index) {
            _index = index;
        }

        public Font Font {
            get { return _font; }
            set { _font = value; }
        }

        public FontDescriptor FontDescriptor {
            get { return _fontDescriptor; }
            set { _fontDescriptor = value; }
        }

        public Encoding Encoding {
            get { return _encoding; }
            set { _encoding = value; }
        }

        public Widths Widths {
            get { return _widths; }
            set { _widths = value; }
        }

        public UnicodeMap UnicodeMap {
            get { return _unicodeMap; }
            set { _unicodeMap = value; }
        }

        public CIDSystemInfo CIDSystemInfo {
            get { return _cidSystemInfo; }
            set { _cidSystemInfo = value; }
        }

        public CIDFont CIDFont {
            get { return _cidFont; }
            set { _cidFont = value; }
        }

        /// <summary>
        /// Name that page resources use for this font; index 3 gives R3.
        /// </summary>
        public string ResourceName() {
            return 
"R" + _index.ToString();
        }

        /// <summary>
        /// Writes the object id with 0 obj, the dictionary, then endobj, each followed by a 0x0A
        /// byte. With no Font set, only Type and an optional ToUnicode entry are written.
        /// </summary>
        public override void Write(Writer writer) {
            writer.Write(_id);
            writer.Write(
" 0 obj");
            writer.Write((byte)0x0A);
            
            Obmevel.PDF.Atoms.Dictionary dictionary = new Obmevel.PDF.Atoms.Dictionary();
            dictionary.WrapBound = 1;
            dictionary.Add(new Name(
"Type"), new Name("Font"));
            if (_font != null) {
                if (_font.Composite) {
                    dictionary.Add(new Name(
"Subtype"), new Name("Type0"));
                    // When the CID system info has an ordering, the base font name joins the font
                    // name, that ordering and a fixed suffix with hyphens; otherwise the bare font
                    // name is used.
                    if (_cidSystemInfo != null && !string.IsNullOrEmpty(_cidSystemInfo.Ordering)) {
                        dictionary.Add(new Name(
"BaseFont"), new Name(_font.Name + '-' + _cidSystemInfo.Ordering + 
"-H2"));
                    } else {
                        dictionary.Add(new Name(
"BaseFont"), new Name(_font.Name));
                    }
                    // Composite fonts always use Identity-H, and glyph data comes from the single
                    // descendant CID font when one is attached.
                    dictionary.Add(new Name(
"Encoding"), new Name("Identity-H"));
                    if (_cidFont != null) {
                        Obmevel.PDF.Atoms.Array array = new Obmevel.PDF.Atoms.Array();
                        array.Add(new Reference(_cidFont));
                        dictionary.Add(new Name(
"DescendantFonts"), array);
                    }
                } else {
                    dictionary.Add(new Name(
"Subtype"), new Name("TrueType"));
                    dictionary.Add(new Name(
"BaseFont"), new Name(_font.Name));
                    // A non-symbolic font with an encoding declares only the code range that
                    // encoding has filled; symbolic fonts, or fonts without an encoding, declare
                    // the full 0 to 255 range. An encoding with nothing added yet gives FirstChar
                    // 65 and LastChar 64.
                    if (!_font.Symbolic && _encoding != null) {
                        dictionary.Add(new Name(
"FirstChar"), new Integer(_encoding.FirstIndex));
                        dictionary.Add(new Name(
"LastChar"), new Integer(_encoding.LastIndex));
                        dictionary.Add(new Name(
"Encoding"), new Reference(_encoding));
                    } else {
                        dictionary.Add(new Name(
"FirstChar"), new Integer(0));
                        dictionary.Add(new Name(
"LastChar"), new Integer(255));
                    }
                    if (_widths != null) {
                        dictionary.Add(new Name(
"Widths"), new Reference(_widths));
                    }
                    if (_fontDescriptor != null) {
                        dictionary.Add(new Name(
"FontDescriptor"), new Reference(_fontDescriptor));
                    }
                }
            }
            // ToUnicode is added for composite and simple fonts alike.
            if (_unicodeMap != null) {
                dictionary.Add(new Name(
"ToUnicode"), new Reference(_unicodeMap));
            }
            dictionary.Write(writer);
            writer.Write((byte)0x0A);
            writer.Write(
"endobj");
            writer.Write((byte)0x0A);
        }
    }
}
