/*
 * Writes bytes to an underlying stream and counts every byte it emits. Format decides how each
 * byte of the checked Write methods goes out. Hex writes it as two hex digits, Escape puts a
 * backslash before parentheses and backslashes, and any other format writes it as is. With Unicode
 * set, characters are written as two bytes, high byte first; otherwise only the low byte is kept.
 * Numbers and booleans are written as their text through the same path. WriteUnchecked skips
 * Format entirely.
 */
using System;
using System.IO;
using Obmevel.Utils;

namespace Obmevel.PDF
{
	internal class Writer
	{
		#region Variables

		private System.IO.Stream _stream;
		/// <summary>
		/// Counts output bytes, not input bytes: escape backslashes and both hex digits are
		/// included.
		/// </summary>
		private int _counter;
		private Encryptor _encryptor;
		private StreamFormat _format;
		private bool _unicode;

		#endregion
		#region Methods

		public Writer(System.IO.Stream stream)
		{
			_stream = stream;
			_format = StreamFormat.Default;
		}

		#region Buffer methods

		public void Write(byte b)
		{
			switch (_format)
			{
				case StreamFormat.Hex:
				{
					// High nibble, then low nibble, each looked up in Defs.HexDigits, so one input
					// byte adds two to Counter.
					byte h1 = (byte)Defs.HexDigits[b >> 4];
					byte h2 = (byte)Defs.HexDigits[b & 0x0F];
					_stream.WriteByte(h1);
					_counter++;
					_stream.WriteByte(h2);
					_counter++;
					break;
				}
				case StreamFormat.Escape:
				{
					// An input "(" goes out as "\(", adding two to Counter.
					if (b == '(' || b == ')' || b == '\\')
					{
						_stream.WriteByte((byte)'\\');
						_counter++;
					}
					_stream.WriteByte(b);
					_counter++;
					break;
				}
				default:
				{
					_stream.WriteByte(b);
					_counter++;
					break;
				}
			}
		}

		public void Write(byte[] buffer)
		{
			foreach (byte b in buffer)
			{
				Write(b);
			}
		}

		public void Write(System.IO.Stream stream)
		{
			while (true)
			{
				int read = stream.ReadByte();
				if (read == -1)
				{
					break;
				}
				Write((byte)read);
			}
		}

		#endregion
		#region Write methods

		public void Write(char ch)
		{
			// write char
			if (_unicode)
			{
				// generate high and low bytes
				byte b1 = (byte)(ch >> 8);
				// The character 0x0416 is written as 0x04 then 0x16, and each byte still passes
				// through the Format handling.
				byte b2 = (byte)ch;
				Write(b1);
				Write(b2);
			}
			else
			{
				// Without Unicode the cast keeps only the low 8 bits, so a character above 0xFF
				// loses its high byte.
				Write((byte)ch);
			}
		}

		public void Write(char[] text)
		{
			// write array of chars
			if (_unicode)
			{
				foreach (char ch in text)
				{
					// generate high and low bytes
					byte b1 = (byte)(ch >> 8);
					byte b2 = (byte)ch;
					Write(b1);
					Write(b2);
				}
			}
			else
			{
				foreach (char ch in text)
				{
					Write((byte)ch);
				}
			}
		}

		public void Write(string text)
		{
			if (_unicode)
			{
				// generate unicode
				foreach (char ch in text)
				{
					// generate high and low bytes
					byte b1 = (byte)(ch >> 8);
					byte b2 = (byte)ch;
					Write(b1);
					Write(b2);
				}
			}
			else
			{
				foreach (char ch in text)
				{
					Write((byte)ch);
				}
			}
		}
		#endregion
		#region Special methods

		public void Write(int value)
		{
			Write(value.ToString());
		}

		public void Write(long value)
		{
			Write(value.ToString());
		}

		public void Write(ulong value)
		{
			Write(value.ToString());
		}

		public void Write(float value)
		{
			// Formats the number through Converter.ToString with 3 as its second argument, then
			// writes that text.
			Write(Converter.ToString(value, 3));
		}

		public void Write(bool value)
		{
			if (value)
			{
				Write("true");
			}
			else
			{
				Write("false");
			}
		}

		#endregion
		#region Unchecked methods

		/// <summary>
		/// Writes the array directly to the stream with no hex or escape handling. An empty array
		/// writes nothing.
		/// </summary>
		public void WriteUnchecked(byte[] buffer)
		{
			if (buffer.Length > 0)
			{
				_stream.Write(buffer, 0, buffer.Length);
				_counter += buffer.Length;
			}
		}

		/// <summary>
		/// Copies from the stream's current position to its end, one byte at a time, without the
		/// Format handling.
		/// </summary>
		public void WriteUnchecked(System.IO.Stream stream)
		{
			int b = stream.ReadByte();
			while (b != -1)
			{
				_stream.WriteByte((byte)b);
				_counter++;
				b = stream.ReadByte();
			}
		}
		#endregion
		#endregion
		#region Properties

		public System.IO.Stream Stream
		{
			get { return _stream; }
		}

		public int Counter
		{
			get { return _counter; }
		}

		public Encryptor Encryptor
		{
			get { return _encryptor; }
			set { _encryptor = value; }
		}

		public StreamFormat Format
		{
			get { return _format; }
			set { _format = value; }
		}

		public bool Unicode
		{
			get { return _unicode; }
			set { _unicode = value; }
		}
		#endregion
	}
}
