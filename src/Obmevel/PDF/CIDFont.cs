/*
 * Writes a CIDFontType2 font object to PDF: an indirect object whose dictionary names the base
 * font, links the descriptor and system-info objects, and lists glyph widths. Callers fill Widths
 * before calling Write, keyed by CID, with widths in thousandths of text space.
 */
using System.Collections.Generic;

using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class CIDFont:Object
	{
		private Font _font;
		private FontDescriptor _fontDescriptor;
		private CIDSystemInfo _cidSystemInfo;
		private Dictionary<int,int> _widths; //используется для горизонтального варианта CMap

		public CIDFont(Font font,FontDescriptor fontDescriptor,CIDSystemInfo cidSystemInfo)
		{
			_font=font;
			_fontDescriptor=fontDescriptor;
			_cidSystemInfo=cidSystemInfo;
			_widths=new Dictionary<int,int>(100);
		}

		public Dictionary<int,int> Widths
		{
			get
			{
				return _widths;
			}
		}

//override
		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)10);

			Atoms.Dictionary d=new Atoms.Dictionary();
			d.WrapBound=1;
			d.Add(new Name("Type"),new Name("Font"));
			d.Add(new Name("Subtype"),new Name("CIDFontType2"));

			// Font, descriptor and system info are each optional; a null one just leaves its key
			// out.
			if (_font!=null)
				d.Add(new Name("BaseFont"),new Name(_font.Name)); 

			if (_fontDescriptor!=null)
				d.Add(new Name("FontDescriptor"),new Reference(_fontDescriptor));

			if (_cidSystemInfo!=null)
				d.Add(new Name("CIDSystemInfo"),new Reference(_cidSystemInfo));

			d.Add(new Name("DW"),new Integer(1000)); //по умолчанию в тысячах

//горизонтальный вариант
			if (_widths.Count>0)
			{
				// W pairs each listed CID with a one-element width array, e.g. {3:600, 4:1000}
				// yields W [3 [600]]; widths equal to DW are skipped because DW already covers
				// them.
				Array w=new Array();
				w.WrapBound=16;

				foreach (KeyValuePair<int,int> p in _widths)
				{
					if (p.Value!=1000) //mssql не корректно обрабатывает df w отлич 1000
					{
						Array ww=new Array(); //[value]
						ww.Add(new Integer(p.Value));

						w.Add(new Integer(p.Key));
						w.Add(ww);
					}
				}

				d.Add(new Name("W"),w);
			}

			d.Write(writer);
			writer.Write((byte)10);
			writer.Write("endobj");
			writer.Write((byte)10);
		}
	}
}
