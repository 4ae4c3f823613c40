/*
 * Writes a text value as a PDF string. If no character is above 255, each is written as one byte.
 * If any is above, the whole value is rewritten as an FE FF marker plus two bytes per character,
 * high byte first. The bytes then go out either through the writer's cipher and key as hex inside
 * angle brackets, or unencrypted and escaped inside parentheses.
 */
using System;
using System.IO;
using Obmevel.Utils;

namespace Obmevel.PDF.Atoms
{
	internal class String : IAtom
	{
		#region Variables

		private string _value;

		#endregion
		#region Methods

		public String(string value)
		{
			_value = value;
		}

		#region Events

		public void Write(Writer writer)
		{
			Encryptor encryptor = writer.Encryptor;
			MemoryStream text = new MemoryStream();
			bool unicode = false;

			// try single-byte characters first
			foreach (char ch in _value)
			{
				// One character above 255 restarts the encoding for the entire value, so "a€"
				// (0x61, 0x20AC) becomes FE FF 00 61 20 AC, never a mix of widths.
				if (ch > 255)
				{
					unicode = true;
					break;
				}
				text.WriteByte((byte)ch);
			}

			if (unicode)
			{
				// byte order mark followed by high and low bytes
				text = new MemoryStream();
				text.WriteByte(0xFE);
				text.WriteByte(0xFF);
				foreach (char ch in _value)
				{
					byte b1 = (byte)(ch >> 8);
					byte b2 = (byte)ch;
					text.WriteByte(b1);
					text.WriteByte(b2);
				}
			}

			if (encryptor != null)
			{
				// Rewind before encrypting, because writing left the stream at its end.
				text.Position = 0;
				text = encryptor.Cipher.Encrypt(text, encryptor.Key);
				writer.Write("<");
				// Ciphertext bytes can take any value, so they are written as hex; the escape path
				// below only handles plain bytes.
				writer.Format = StreamFormat.Hex;
				writer.Unicode = unicode;
				text.Position = 0;
				writer.Write(text);
				// Restore the writer's defaults so atoms written afterward are not hex-encoded or
				// flagged as Unicode.
				writer.Unicode = false;
				writer.Format = StreamFormat.Default;
				writer.Write(">");
			}
			else
			{
				writer.Write("(");
				writer.Format = StreamFormat.Escape;
				writer.Unicode = unicode;
				text.Position = 0;
				writer.Write(text);
				writer.Unicode = false;
				writer.Format = StreamFormat.Default;
				writer.Write(")");
			}
		}
		#endregion
		#endregion
	}
}
