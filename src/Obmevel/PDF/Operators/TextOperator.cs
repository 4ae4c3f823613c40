/*
 * Writes PDF text operators inside a BT/ET block. The setters only record font, fill, character
 * spacing and position and flag what changed. OutText then writes the pending changes (fill, Tc,
 * Tm or Td, Tf) followed by the string, so repeated calls with unchanged settings stay short. Text
 * is written only between Open and Close.
 */
using System;
using Obmevel.Utils;

namespace Obmevel.PDF.Operators
{
	internal class TextOperator : Operator
	{
		private Font _font;
		private String _fontName;
		private float _fontSize;
		private int _referenceIndex;
		private float _offsetX;
		private float _offsetY;
		private float _posX;
		private float _posY;
		private float _fillR;
		private float _fillG;
		private float _fillB;
		private Pattern _fillPattern;
		private float _charSpacing;
		
		private bool _applyFont;
		private bool _applyMatrix;
		private bool _applyFillColor;
		private bool _applyFillPattern;
		private bool _applyCharSpacing;

		public TextOperator(Document document) : base(document)
		{
			_referenceIndex = -1;
		}

		public void SetFont(Font font)
		{
			// While _fontName is still null, the first SetFont always flags the font for output.
			if(_fontName == null || _fontName != font.Name)
			{
				_fontName = font.Name;
				_applyFont = true;
			}
			if(_fontSize != font.Size)
			{
				_fontSize = font.Size;
				_applyFont = true;
			}
			if(_referenceIndex != font.ReferenceIndex)
			{
				_referenceIndex = font.ReferenceIndex;
				_applyFont = true;
			}
			_font = font;
		}

		public void SetFillPattern(Pattern pattern)
		{
			// Pattern and color fills exclude each other: setting one cancels a pending write of
			// the other, so only the last one set is written.
			_fillPattern = pattern;
			_applyFillPattern = true;
			_applyFillColor = false;
		}

		public void SetFillColor(float r, float g, float b)
		{
			_fillR = r;
			_fillG = g;
			_fillB = b;
			_applyFillColor = true;
			_applyFillPattern = false;
		}

		public void SetCharSpacing(float value)
		{
			_charSpacing = value;
			_applyCharSpacing = true;
		}
	
		public void SetPosition(float x, float y)
		{
			// Only records the target. OutText decides whether it is written as an absolute Tm or
			// a relative Td.
			_offsetX = x;
			_offsetY = y;
		}

		public void OutText(string text)
		{
			if(_active == true && _font != null)
			{
				int count = text.Length;
				// An empty string, or a single space or control character, is skipped entirely and
				// leaves every pending change, including the position, for the next call.
				if(count == 0 || (count == 1 && text[0] <= ' '))
				{
					return;			
				}

				if(_applyFillPattern == true)
				{
					_writer.Write("/Pattern cs ");
					_writer.Write("/");
					_writer.Write(_fillPattern.ResourceName());
					_writer.Write(" scn ");
					_applyFillPattern = false;
				}
				
				if(_applyFillColor == true)
				{
					ColorSpace colorSpace = _document.ColorSpace;
					switch(colorSpace)
					{
						case ColorSpace.Gray:
							// Gray uses luminance weights: r 1, g 0, b 0 gives 0.3.
							float gray = 0.3f * _fillR + 0.59f * _fillG + 0.11f * _fillB;
							_writer.Write(gray);
							_writer.Write(" g ");
							break;
						case ColorSpace.RGB:
							_writer.Write(_fillR);
							_writer.Write(" ");
							_writer.Write(_fillG);
							_writer.Write(" ");
							_writer.Write(_fillB);
							_writer.Write(" rg ");
							break;
						case ColorSpace.CMYK:
							float c = 1.0f - _fillR;
							float m = 1.0f - _fillG;
							float y = 1.0f - _fillB;
							// k is the smallest of c, m and y, and it is taken from each. For
							// example, r 0.2, g 0.4, b 0.6 gives c 0.8, m 0.6, y 0.4, so k is 0.4
							// and the result is 0.4 0.2 0 0.4 k.
							float k = c;
							if(k > m)
							{
								k = m;
							}
							if(k > y)
							{
								k = y;
							}
							c -= k;
							m -= k;
							y -= k;
							_writer.Write(c);
							_writer.Write(" ");
							_writer.Write(m);
							_writer.Write(" ");
							_writer.Write(y);
							_writer.Write(" ");
							_writer.Write(k);
							_writer.Write(" k ");
							break;
					}
					_applyFillColor = false;
				}

				if(_applyCharSpacing == true)
				{
					_writer.Write(_charSpacing);
					_writer.Write(" Tc ");
					_applyCharSpacing = false;
				}

				if(_applyMatrix == true)
				{
					// The matrix flips the y axis and puts the text origin at the offset.
					_writer.Write("1 0 0 -1 ");
					_writer.Write(_offsetX);
					_writer.Write(" ");
					_writer.Write(_offsetY);
					_writer.Write(" Tm ");
					_applyMatrix = false;
				}
				else
				{
					// Td moves from the last written position, with dy negated for the flipped
					// axis. Moving from (10, 20) to (15, 32) writes 5 -12 Td. The first call
					// without a forced matrix moves from (0, 0).
					float dx = _offsetX - _posX;
					float dy = _posY - _offsetY;
					_writer.Write(dx);
					_writer.Write(" ");
					_writer.Write(dy);
					_writer.Write(" Td ");
				}

				// Recorded after writing, so the next Td is measured from the start of this text.
				_posX = _offsetX;
				_posY = _offsetY;
				bool open = false;

				for(int i = 0; i < count; i++)
				{
					char ch = text[i];
					int code = _font.CharCode(ch);

					// Checked for each character after CharCode. When the font is flagged or its
					// ReferenceIndex changed, any open string is closed with Tj before Tf selects
					// the font, and a new string opens for the rest.
					if(_applyFont == true || _referenceIndex != _font.ReferenceIndex)
					{
						_applyFont = false;
						_referenceIndex = _font.ReferenceIndex;
						if(open == true)
						{
							if(_font.Composite == true)
							{
								_writer.Write("> Tj ");
							}
							else
							{
								_writer.Write(") Tj ");
							}
							open = false;
						}
						_writer.Write("/");
						_writer.Write(_font.ResourceName());
						_writer.Write(" ");
						_writer.Write(_fontSize);
						_writer.Write(" Tf ");
					}

					// open block if not opened
					if(open == false)
					{
						if(_font.Composite == true)
						{
							_writer.Write("<");
						}
						else
						{
							_writer.Write("(");
						}
						open = true;
					}
					
					// write char
					if(_font.Composite == true)
					{
						// Composite fonts write each code as four hex digits: code 0x0123 writes
						// 0123 inside <...>.
						byte high = (byte)(code >> 8);
						byte low = (byte)(code & 0x00FF);
						_writer.Write(Converter.ToHex(high));
						_writer.Write(Converter.ToHex(low));
					}
					else if(_font.Symbolic == true)
					{
						// Symbolic fonts write each code as an octal escape: code 65 writes \101.
						_writer.Write("\\" + Converter.ToOctal(code));
					}
					else
					{
						// Other fonts write the code as a literal character inside (...).
						_writer.Write((char)code);
					}
				}

				// close text block
				if(open == true)
				{
					if(_font.Composite == true)
					{
						_writer.Write("> Tj ");
					}
					else
					{
						_writer.Write(") Tj ");
					}
					open = false;
				}

				// _empty is cleared only when text was actually written.
				_empty = false;
			}
		}

		public override void Open()
		{
			// Open and Close are guarded by _active, so a repeated call writes nothing more.
			if(_active == false)
			{
				_writer.Write((byte)'\n');
				_writer.Write("BT");
				_writer.Write((byte)'\n');
				
				_active = true;
			}
		}

		public override void Close()
		{
			if(_active == true)
			{
				_writer.Write((byte)'\n');
				_writer.Write("ET");
				_writer.Write((byte)'\n');
				
				_active = false;
			}
		}

		public void ForceApplyFont()
		{
			// Makes the next OutText write Tf even if nothing about the font changed.
			_applyFont = true;
		}

		public void ForseApplyMatrix()
		{
			// Makes the next OutText place text with an absolute Tm at the offset instead of a
			// relative Td.
			_applyMatrix = true;
		}
	}
}
