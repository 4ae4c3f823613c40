/*
 * Writes a PDF tiling pattern whose only tile is one image. AddNotify must run before Write,
 * because it gets the document's image object, which Write both lists in the pattern's resources
 * and paints in its content stream. Write emits the object header, then a colored,
 * constant-spacing pattern dictionary. Its box and steps equal the image size and its matrix comes
 * from _matrix. The content stream draws the image at the origin at full size inside a
 * save/restore pair, and the object ends with endobj.
 */
using System;
using System.Collections.Generic;

using Obmevel.Graphics;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class TilingPattern: Pattern
	{
		public TilingPattern(int index, Obmevel.Graphics.Image image)
			: base(index)
		{
			_internalImage = image;
		}

		private Obmevel.Graphics.Image _internalImage;
		private PDF.Image _image;

		public override void AddNotify()
		{
			// Looks the image up in _document. Until this runs, _image is null and Write would
			// fail on ResourceName.
			_image = _document.GetImage(_internalImage);
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write((byte)'\n');

			Dictionary dictionary = new Dictionary();
			dictionary.WrapBound = 1;
			dictionary.Add(new Name("Type"), new Name("Pattern"));
			dictionary.Add(new Name("PatternType"), new Integer(1));
			dictionary.Add(new Name("PaintType"), new Integer(1));
			dictionary.Add(new Name("TilingType"), new Integer(1));
			// XStep and YStep equal the box size, so tiles meet with no gap or overlap. A 64 by 32
			// image repeats every 64 units across and every 32 down.
			dictionary.Add(new Name("BBox"), new Atoms.Rectangle(0, 0, _internalImage.Width, _internalImage.Height));
			dictionary.Add(new Name("XStep"), new Real(_internalImage.Width));
			dictionary.Add(new Name("YStep"), new Real(_internalImage.Height));
			Atoms.Array array = new Atoms.Array();
			array.Add(new Real(_matrix.M11));
			array.Add(new Real(_matrix.M12));
			array.Add(new Real(_matrix.M21));
			array.Add(new Real(_matrix.M22));
			array.Add(new Real(_matrix.OffsetX));
			array.Add(new Real(_matrix.OffsetY));
			dictionary.Add(new Name("Matrix"), array);
			Dictionary resources = new Dictionary();
			resources.WrapBound = 1;
			array = new Atoms.Array();
			array.Add(new Name("PDF"));
			array.Add(new Name("ImageC"));
			resources.Add(new Name("ProcSet"), array);
			Dictionary xObject = new Dictionary();
			// The image is registered under its own resource name, the name the image operator
			// refers to when it paints it.
			xObject.Add(new Name(_image.ResourceName()), new Reference(_image));
			resources.Add(new Name("XObject"), xObject);
			dictionary.Add(new Name("Resources"), resources);

			Stream stream = new Stream();
			stream.Document = _document;

			Obmevel.PDF.Operators.StateOperator savesRestores = new Obmevel.PDF.Operators.StateOperator(_document);
			Obmevel.PDF.Operators.ImageOperator image = new Obmevel.PDF.Operators.ImageOperator(_document);

			// Every operator writes into the stream only while the semaphore has it selected, so
			// each group of calls is preceded by a Select. Null is selected last, after the
			// restore.
			Operators.Semaphore semaphore = new Operators.Semaphore(stream);
			semaphore.Select(savesRestores);
			// Save and Restore bracket the image placement, so the graphics state after the tile's
			// content is the same as before it.
			savesRestores.Save();
			semaphore.Select(image);
			image.SetPosition(0, 0);
			image.SetSize(_internalImage.Width, _internalImage.Height);
			image.OutImage(_image);
			semaphore.Select(savesRestores);
			savesRestores.Restore();
			semaphore.Select(null);

			stream.Write(writer, dictionary);

			writer.Write((byte)'\n');
			writer.Write("endobj");
			writer.Write((byte)'\n');
		}
	}
}
