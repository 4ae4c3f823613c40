/*
 * A PDF stream object: its own dictionary entries and a content buffer. Write deflates the
 * content with the document's compressor, encrypts it when the writer has an encryptor, and adds
 * Length and Filter to the dictionary it writes before the data.
 */
using System.IO;
using Obmevel.PDF.Atoms;

namespace Obmevel.PDF
{
	internal class Stream : Object
	{
		private Dictionary _dictionary;
		private MemoryStream _content;

		public Stream()
		{
			_dictionary = new Dictionary();
			_content = new MemoryStream();
		}

		public Dictionary Dictionary
		{
			get { return _dictionary; }
		}

		public MemoryStream Content
		{
			get { return _content; }
		}

		public override void Write(Writer writer)
		{
			writer.Write(_id);
			writer.Write(" 0 obj");
			writer.Write(Strings.NewLine);
			Write(writer, _dictionary);
			writer.Write(Strings.NewLine);
			writer.Write("endobj");
			writer.Write(Strings.NewLine);
		}

		public void Write(Writer writer, Dictionary dictionary)
		{
			_content.Position = 0;
			MemoryStream data = _document.Compressor.Deflate(_content);

			Encryptor encryptor = writer.Encryptor;
			if (encryptor != null)
			{
				data.Position = 0;
				data = encryptor.Cipher.Encrypt(data, encryptor.Key);
			}

			Dictionary dict = new Dictionary();
			dict.WrapBound = 1;
			foreach (Dictionary.Entry entry in dictionary)
				dict.Add(entry);
			dict.Add(new Name("Length"), new Long(data.Length));
			dict.Add(new Name("Filter"), new Name("FlateDecode"));
			dict.Write(writer);
			writer.Write(Strings.NewLine);

			writer.Write("stream");
			writer.Write(Strings.CR);
			writer.Write(Strings.NewLine);
			writer.WriteUnchecked(data.ToArray());
			writer.Write(Strings.CR);
			writer.Write(Strings.NewLine);
			writer.Write("endstream");
		}
	}
}
