/*
 * Turns a TrueType font into PDF font objects and maps each character drawn to the code written in
 * the content stream. The constructor reads the font's metrics and fills a font descriptor;
 * CharCode then takes one of three paths: composite fonts use glyph ids through one CID font,
 * symbolic fonts use the character itself through one 256-entry reference, and other fonts spread
 * characters over references whose encodings fill up. Objects are added to the document only when
 * the first character that needs them arrives. On the last path CharCode also sets ReferenceIndex,
 * which ResourceName uses to name the reference just used. Glyphs recorded by CharCode are in
 * ActiveGlyphs before EmbedData subsets the font and writes it as the FontFile2 stream.
 */
using System;
using System.IO;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
    internal class Font : Object
    {
        /// <summary>
        /// The parsed TrueType font; it supplies metrics, glyph ids and widths, and at embed time
        /// the subset program.
        /// </summary>
        private Obmevel.TTF.Font _ttFont;

        private FontDescriptor _fontDescriptor;

        private string _name;
        private float _size;

        private float _ascent;
        private float _descent;
        private float _height;

        private int _index;

        /// <summary>
        /// One reference per PDF font object made from this font; _referenceIndex is the one the
        /// last simple-font CharCode used, and -1 before any.
        /// </summary>
        private FontReferenceCollection _references;
        private int _referenceIndex;

        private bool _symbolic;
        private bool _composite;

        public Font(int index, System.IO.Stream stream)
        {
            _index = index;
            
            _references = new FontReferenceCollection();
            _referenceIndex = -1;

            _ttFont = new Obmevel.TTF.Font(stream);

            if(_ttFont.Name != null)
            {
                _name = _ttFont.Name;
            }
            else
            {
                // A font with no name gets PDF_ and its index, e.g. PDF_2 for the second font.
                _name = "PDF_" + _index.ToString();
            }

            // A corrupted font keeps only its name: metrics stay zero, no descriptor is made,
            // CharCode returns 0 and EmbedData does nothing.
            if(_ttFont.Corrupted)
                return;

            _ascent = _ttFont.Ascent;
            _descent = _ttFont.Descent;
            _height = _ttFont.Height;

            _symbolic = _ttFont.Symbolic;
            _composite = _ttFont.Composite;

            if(_composite)
            {
                // Composite fonts get six random capital letters and a plus sign before the name,
                // the tag form PDF uses for subset fonts.
                string random = "";

                Random gen = new Random();
                
                for(int i = 0; i < 6; i++)
                {
                    random = random + (char)gen.Next(65, 90);
                }

                _name = random + "+" + _name;
            }

            _fontDescriptor = new FontDescriptor();

            _fontDescriptor.FontName = _name;

            _fontDescriptor.FontAscent = _ttFont.Descriptor.FontAscent;
            _fontDescriptor.FontDescent = _ttFont.Descriptor.FontDescent;
            _fontDescriptor.FontCapHeight = _ttFont.Descriptor.FontCapHeight;
            _fontDescriptor.FontStemVertical = _ttFont.Descriptor.FontStemVertical;
            _fontDescriptor.FontBBox = _ttFont.Descriptor.FontBBox;
            _fontDescriptor.FontItalicAngle = _ttFont.Descriptor.FontItalicAngle;

            _fontDescriptor.FontFlags = _ttFont.Descriptor.FontFlags;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public float Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }

        public float Ascent
        {
            get
            {
                return _ascent;
            }
        }

        public float Descent
        {
            get
            {
                return _descent;
            }
        }

        public float Height
        {
            get
            {
                return _height;
            }
        }

        public FontReferenceCollection References
        {
            get
            {
                return _references;
            }

        }

        public int ReferenceIndex
        {
            get
            {
                return _referenceIndex;
            }

            set
            {
                _referenceIndex = value;
            }
        }

        public bool Symbolic
        {
            get
            {
                return _symbolic;
            }
        }

        public bool Composite
        {
            get
            {
                return _composite;
            }
        }

        public int GlyphWidth(char ch)
        {
            return _ttFont.GlyphWidth(ch);
        }

        public ushort GlyphId(char ch)
        {
            return _ttFont.GlyphId(ch);
        }

        public int CharCode(char ch)
        {
            if(_ttFont.Corrupted)
                return 0;

            // Every glyph asked for is recorded, on all three paths, before the subset is made in
            // EmbedData.
            _ttFont.ActiveGlyphs.Add(_ttFont.GlyphId(ch));

            int count = _references.Count;

            FontReference reference;

            CIDSystemInfo systemInfo;
            CIDFont cidFont;
            CIDSet cidSet;

            UnicodeMap unicodeMap;

            int glyph;

            if(_composite)
            {
                // The CID font, its system info, descriptor, reference, Unicode map and CIDSet are
                // made and numbered once, on the first character; later calls reuse that single
                // reference.
                if(count == 0)
                {
                    // _referenceIndex stays -1 on this path, so the reference is built with 0 and
                    // ResourceName stays F plus the font index.
                    reference = new FontReference(_referenceIndex + 1);

                    systemInfo = new CIDSystemInfo();

                    systemInfo.Registry = "Adobe";
                    systemInfo.Ordering = "WideCharSet";
                    systemInfo.Supplement = 0;

                    cidFont = new CIDFont(this, _fontDescriptor, systemInfo);

                    cidSet = new CIDSet();
                    _fontDescriptor.CIDSet = cidSet;

                    unicodeMap = new UnicodeMap(reference);

                    reference.Font = this;
                    reference.FontDescriptor = _fontDescriptor;
                    reference.UnicodeMap = unicodeMap;
                    reference.CIDSystemInfo = systemInfo;
                    reference.CIDFont = cidFont;

                    _references.Add(reference);

                    _document.Add(systemInfo);
                    _document.Add(_fontDescriptor);
                    _document.Add(cidFont);
                    _document.Add(reference);
                    _document.Add(unicodeMap);
                    _document.Add(cidSet);
                }
                else
                {
                    reference = _references[count - 1];
                    unicodeMap = reference.UnicodeMap;
                }

                glyph = _ttFont.GlyphId(ch);

                // Only a glyph's first use adds its width, CIDSet flag and Unicode mapping, so
                // repeated characters add nothing.
                if(! reference.CIDFont.Widths.ContainsKey(glyph))
                {
                    reference.CIDFont.Widths.Add(glyph, GlyphWidth(ch));
                    reference.FontDescriptor.CIDSet.SetFlag(glyph);
                    unicodeMap.Add(ch, glyph);
                }

                // Composite codes are glyph ids.
                return glyph;
            }

            if(_symbolic)
            {
                if(count == 0)
                {
                    reference = new FontReference(_referenceIndex + 1);

                    reference.Font = this;
                    reference.FontDescriptor = _fontDescriptor;

                    // Symbolic fonts get widths for all codes 0 to 255 up front, so any
                    // single-byte code can be drawn without a new reference.
                    Widths widths = new Widths(true);

                    for(int i = 0; i < 256; i++)
                    {
                        widths.Add(GlyphWidth((char)i));
                    }

                    reference.Widths = widths;

                    // One-to-one CharCode->CID mapping 

                    unicodeMap = new UnicodeMap(reference);

                    for(int i = 0; i < 256; i++)
                    {
                        unicodeMap.Add((char)i, i);
                    }

                    reference.UnicodeMap = unicodeMap;

                    _references.Add(reference);

                    _document.Add(_fontDescriptor);
                    _document.Add(reference);
                    _document.Add(widths);
                    _document.Add(unicodeMap);
                }

                // The symbolic code is the character value itself.
                return ch;
            }

            int code;
            Encoding encoding;

            // References are searched in order; the first encoding that already holds the
            // character wins, and _referenceIndex is set so ResourceName names that reference.
            for(int i = 0; i < count; i++)
            {
                reference = _references[i];
                encoding = reference.Encoding;
                
                code = encoding.CharCode(ch);
                
                if(code >= 0)
                {
                    _referenceIndex = i;
                    return code;
                }
            }

            if(count > 0)
            {
                reference = _references[count - 1];
                encoding = reference.Encoding;

                // A new character goes into the last reference while its encoding has room, and
                // that reference's Unicode map and widths grow with it.
                if(! encoding.Full)
                {
                    code = encoding.Add(ch, _ttFont.AGLName(ch));

                    reference.UnicodeMap.Add(ch, code);
                    reference.Widths.Add(GlyphWidth(ch));

                    _referenceIndex = count - 1;

                    return code;
                }
            }
            else
            {
                // The shared descriptor is numbered only with the first reference; later
                // references point to the same one.
                _document.Add(_fontDescriptor);
            }

            // A new reference takes the next position: with two full references, index 2 and
            // number 3.
            _referenceIndex = count;

            reference = new FontReference(_referenceIndex + 1);

            reference.Font = this;
            reference.FontDescriptor = _fontDescriptor;

            encoding = new Encoding();
            code = encoding.Add(ch, _ttFont.AGLName(ch));

            reference.Encoding = encoding;

            // ved starts with the new character's width; later characters in this reference append
            // to it.
            Widths ved = new Widths(false);
            ved.Add(GlyphWidth(ch));
            reference.Widths = ved;

            unicodeMap = new UnicodeMap(reference);
            unicodeMap.Add(ch, code);
            reference.UnicodeMap = unicodeMap;

            _references.Add(reference);

            _document.Add(reference);
            _document.Add(encoding);
            _document.Add(ved);
            _document.Add(unicodeMap);

            return code;
        }

        public string ResourceName()
        {
            return ResourceName(_referenceIndex);
        }

        /// <summary>
        /// Index 0 and -1 both give plain F plus the font index, e.g. F1; a higher index appends
        /// that reference's own name, so each reference is a separate resource.
        /// </summary>
        public string ResourceName(int index)
        {
            if(index > 0)
            {
                return "F" + _index.ToString() + _references[index].ResourceName();
            }
            else
            {
                return "F" + _index.ToString();
            }
        }

        public void EmbedData()
        {
            if(_ttFont.Corrupted)
                return;

            // Subsetting runs at generation time, after all CharCode calls have recorded their
            // glyphs.
            _ttFont.Subset(false);

            Stream stream = new Stream();

            _fontDescriptor.FontFile2 = stream;

            Writer writer = new Writer(stream.Content);

            // The stream is rewound so the copy starts at its first byte.
            _ttFont.Stream.Position = 0;

            if(_ttFont.Stream is MemoryStream)
            {
                // ToArray copies the whole content of a MemoryStream regardless of its position.
                writer.WriteUnchecked(((MemoryStream)_ttFont.Stream).ToArray());
            }
            else
            {
                writer.WriteUnchecked(_ttFont.Stream);
            }

            // Length1, the byte length of the font program, is an indirect integer object read
            // from the stream after subsetting.
            Object length = new Object(new Integer((int)(_ttFont.Stream.Length)));

            _document.Add(length);

            stream.Dictionary.Add(new Name("Length1"), new Reference(length));

            // The font file stream is numbered after its length object and is reached through the
            // descriptor's FontFile2.
            _document.Add(stream);
        }
    }
}
