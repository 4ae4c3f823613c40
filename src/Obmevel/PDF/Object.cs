/*
 * Writes PDF indirect objects. Object emits its number, generation 0 and its value between obj and
 * endobj, while Page builds a page dictionary from its size, the resources it used, its content
 * stream and its annotations. A page obtains fonts, images, graphics states and patterns from the
 * shared document and records each in its own set, so the document holds one copy and each page
 * lists only what it used.
 */
using System;
using System.Collections.Generic;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
internal class Object : IObject, IAtom
{
	protected Document _document;
	protected int _id;
	protected IAtom _value;

	public Object() {}

	public Object(IAtom value)
	{
		_value = value;
	}

	public Document Document
	{
		get { return _document; }
		set { _document = value; }
	}

	public int Id
	{
		get { return _id; }
		set { _id = value; }
	}

	public IAtom Value
	{
		get { return _value; }
		set { _value = value; }
	}

	/// <summary>
	/// The base version does nothing; Page overrides it to add its content stream to the document.
	/// </summary>
	public virtual void AddNotify()
	{
	}

	public virtual void Write(Writer writer)
	{
		writer.Write(_id);
		writer.Write(" 0 obj");
		// 0x0A is a line feed written as one byte, separating the header, the value and endobj.
		writer.Write((byte)0x0A);
		if(_value != null)
			_value.Write(writer);
		writer.Write((byte)0x0A);
		writer.Write("endobj");
		writer.Write((byte)0x0A);
	}
}

internal partial class Page : Object
{
	private PageCollection _parent;
	private float _width;
	private float _height;
	private Stream _stream;
	private AnnotCollection _annots;
	private Graphics _graphics;
	private Obmevel.Utils.HashSet<Font> _fonts;
	private Obmevel.Utils.HashSet<Image> _images;
	private Obmevel.Utils.HashSet<ExtGState> _egStates;
	private Obmevel.Utils.HashSet<Pattern> _patterns;
	private Annot _annot;
	private Procset _procset;
	
	public Page(Document document, PageCollection parent, float width, float height)
	{
		_document = document;
		_parent = parent;
		_width = width;
		_height = height;
		_stream = new Stream();
		_procset = new Procset();
		_annots = new AnnotCollection();
		_fonts = new Obmevel.Utils.HashSet<Font>();
		_images = new Obmevel.Utils.HashSet<Image>();
		_egStates = new Obmevel.Utils.HashSet<ExtGState>();
		_patterns = new Obmevel.Utils.HashSet<Pattern>();
		_graphics = new Graphics(this);
	}

	public float Width
	{
		get { return _width; }
	}

	public float Height
	{
		get { return _height; }
	}

	public Stream Stream
	{
		get { return _stream; }
	}

	public IGraphics Graphics
	{
		get { return _graphics; }
	}

	public override void AddNotify()
	{
		_document.Add(_stream);
	}

	/// <summary>
	/// Only the most recently created annotation is offered the new rectangle; if it cannot merge,
	/// a new annotation is added to both this page and the document.
	/// </summary>
	public void AddAnnot(Obmevel.Graphics.Rectangle rectangle, Action action)
	{
		if(_annot == null
		|| !_annot.TryMerge(rectangle, action))
		{
			_annot = new Annot(rectangle, action);
			_annots.Add(_annot);
			_document.Add(_annot);
		}
	}

	public Font GetFont(Obmevel.Graphics.Font font)
	{
		Font tfont = _document.GetFont(font);
		// The first use of a font on this page turns on the Text procedure set; later uses find it
		// in the set and change nothing.
		if(!_fonts.Contains(tfont))
		{
			_fonts.Add(tfont);
			_procset.Text = true;
		}
		return tfont;
	}

	public Image GetImage(Obmevel.Graphics.Image image)
	{
		Image timage = _document.GetImage(image);
		// Images turn on ImageC the same way; graphics states and patterns below only record their
		// use.
		if(!_images.Contains(timage))
		{
			_images.Add(timage);
			_procset.ImageC = true;
		}
		return timage;
	}

	public ExtGState GetExtGState(float strokeOpacity, float fillOpacity)
	{
		ExtGState extGState = _document.GetExtGState(strokeOpacity, fillOpacity);
		if(!_egStates.Contains(extGState))
		{
			_egStates.Add(extGState);
		}
		return extGState;
	}

	public Pattern GetPattern(Obmevel.Graphics.Brush brush)
	{
		Pattern pattern = _document.GetPattern(brush, this);
		if(!_patterns.Contains(pattern))
		{
			_patterns.Add(pattern);
		}
		return pattern;
	}

	public override void Write(Writer writer)
	{
		writer.Write(_id);
		writer.Write(" 0 obj");
		writer.Write((byte)0x0A);
		Dictionary dictionary = new Dictionary();
		dictionary.WrapBound = 1;
		dictionary.Add(new Name("Type"), new Name("Page"));
		dictionary.Add(new Name("Parent"), new Reference(_parent));
		dictionary.Add(new Name("MediaBox"), new Rectangle(0.0f, 0.0f, _width, _height));
		// The Resources dictionary, ProcSet included, is written only when the page used at least
		// one font, image, graphics state or pattern.
		if(_fonts.Count > 0 || _images.Count > 0 || _egStates.Count > 0 || _patterns.Count > 0)
		{
			Dictionary resource = new Dictionary();
			resource.WrapBound = 1;
			Atoms.Array array = new Atoms.Array();
			if(_procset.Text)
				array.Add(new Name("Text"));
			if(_procset.ImageC)
				array.Add(new Name("ImageC"));
			resource.Add(new Name("ProcSet"), array);
			if(_fonts.Count > 0)
			{
				Dictionary dict = new Dictionary();
				dict.WrapBound = 16;
				foreach(Font font in _fonts.Items)
				{
					// The index restarts for each font, so a font with several references names
					// them through ResourceName(0), ResourceName(1) and so on.
					int index = 0;
					foreach(FontReference reference in font.References)
					{
						dict.Add(new Name(font.ResourceName(index)), new Reference(reference));
						index++;
					}
				}
				resource.Add(new Name("Font"), dict);
			}
			if(_images.Count > 0)
			{
				Dictionary dict = new Dictionary();
				dict.WrapBound = 16;
				foreach(Image image in _images.Items)
					dict.Add(new Name(image.ResourceName()), new Reference(image));
				resource.Add(new Name("XObject"), dict);
			}
			if(_egStates.Count > 0)
			{
				Dictionary dict = new Dictionary();
				dict.WrapBound = 16;
				foreach(ExtGState extGState in _egStates.Items)
					dict.Add(new Name(extGState.ResourceName()), new Reference(extGState));
				resource.Add(new Name("ExtGState"), dict);
			}
			if(_patterns.Count > 0)
			{
				Dictionary dict = new Dictionary();
				dict.WrapBound = 16;
				foreach(Pattern pattern in _patterns.Items)
					dict.Add(new Name(pattern.ResourceName()), new Reference(pattern));
				resource.Add(new Name("Pattern"), dict);
			}
			dictionary.Add(new Name("Resources"), resource);
		}
		dictionary.Add(new Name("Contents"), new Reference(_stream));
		// The field is cleared once its reference is taken, so Stream returns null after the page
		// is written.
		_stream = null;
		// Annots appears only when the page has annotations.
		if(_annots.Count > 0)
		{
			Atoms.Array array = new Atoms.Array();
			foreach(Annot annot in _annots)
				array.Add(new Reference(annot));
			dictionary.Add(new Name("Annots"), array);
		}
		dictionary.Write(writer);
		writer.Write((byte)0x0A);
		writer.Write("endobj");
		writer.Write((byte)0x0A);
	}
}

internal class AnnotCollection : List<Annot>
{
	public AnnotCollection() {}
}
}
