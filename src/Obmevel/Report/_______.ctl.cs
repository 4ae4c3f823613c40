/*
 * Canvas holds three nested helpers. State keeps the current drawing context: font, brush, pen,
 * matrix, character spacing and fill-mode flag. Reader and Writer move values through a caller's
 * stream in matching layouts. Integers go high byte first, and a float goes as its four
 * BitConverter bytes in the machine's own byte order. A string goes as an Int count followed by
 * two bytes per char, and points go as an Int count followed by X,Y floats. Values must be read
 * back in the same order and with the same types as they were written, because nothing in the
 * stream marks their types.
 */
using System;

namespace Obmevel.Report
{
	//============================================================================

	/// <summary>
	/// Елемент звіту
	/// </summary>
	internal partial class Canvas : Element, ICanvas, IChain
	{
		//----------------------------------------------------------------------------
		
		/// <summary>
		/// Внутрішній стан графічного контексту
		/// </summary>
		private partial class State
		{ 
			/// <summary>
			/// Шрифт для написів
			/// </summary>
			public Obmevel.Graphics.Font Font
			{
				get { return _font; }
				set { _font = value; }
			}

			/// <summary>
			/// Пензель для заповнення фігур
			/// </summary>
			public Obmevel.Graphics.Brush Brush
			{
				get { return _brush; }
				set { _brush = value; }
			}

			/// <summary>
			/// Перо для контуру фігур
			/// </summary>
			public Obmevel.Graphics.Pen Pen
			{
				get { return _pen; }
				set { _pen = value; }
			}

			/// <summary>
			/// Система координат
			/// </summary>
			public Obmevel.Graphics.Matrix Matrix
			{
				get { return _matrix; }
				set { _matrix = value; }
			}

			/// <summary>
			/// Величина розрядки для написів
			/// </summary>
			public float CharSpacing
			{
				get { return _charSpacing; }
				set { _charSpacing = value; }
				
			}

			/// <summary>
			/// Режим заповнення контурів фігур для непарного перетинання променя
			/// та ненульового циклічного зв'язку
			/// </summary>
			public bool AlternateFill
			{
				get { return _alternateFill; }
				set { _alternateFill = value; }
				
			}
			
			#region Constructors

			public State()
			{
			}


			#endregion Constructors
		}

		//============================================================================

		/// <summary>
		/// Читач даних з потоку
		/// </summary>
		public partial class Reader
		{
			/// Конструктор
			public Reader(System.IO.Stream stream) 
			{ 
				// Reader keeps the caller's stream and reads from its current position; it neither
				// opens nor closes it.
				_stream = stream; 
			}
			
			/// Потік
			public System.IO.Stream Stream { get { return _stream; } }

			/// Читає Byte
			public int ReadByte()
			{
				// This returns Stream.ReadByte unchanged, so the end of the stream shows up as -1.
				return _stream.ReadByte();
			}

			/// Читає UShort
			public ushort ReadUShort()
			{
				int v1 = _stream.ReadByte();
				int v2 = _stream.ReadByte();
				// The first byte becomes the high one: bytes 0x12, 0x34 give 0x1234. At the end of
				// the stream both reads give -1, and the result becomes 0xFFFF.
				v1 <<= 8;
				return (ushort)(v1 | v2);
			}
			
			/// Читає Short
			public short ReadShort()
			{
				int v1 = _stream.ReadByte();
				int v2 = _stream.ReadByte();
				v1 <<= 8;
				// The cast to short makes a set top bit negative: bytes 0xFF, 0xFE give 0xFFFE,
				// which is -2.
				return (short)(v1 | v2);
			}

			/// Читає UInt
			public uint ReadUInt()
			{
				int v1 = _stream.ReadByte();
				int v2 = _stream.ReadByte();
				int v3 = _stream.ReadByte();
				int v4 = _stream.ReadByte();
				// The bytes go most significant first: 0x00, 0x00, 0x01, 0x00 gives 256.
				v1 <<= 24;
				v2 <<= 16;
				v3 <<= 8;
				return (uint)(v1 | v2 | v3 | v4);
			}
			
			/// Читає Int
			public int ReadInt()
			{
				int v1 = _stream.ReadByte();
				int v2 = _stream.ReadByte();
				int v3 = _stream.ReadByte();
				int v4 = _stream.ReadByte();
				v1 <<= 24;
				v2 <<= 16;
				v3 <<= 8;
				return v1 | v2 | v3 | v4;
			}

			/// Читає Float
			public float ReadFloat()
			{
				// BitConverter reads the bytes in the machine's byte order, unlike the integers,
				// and this matches Writer.Write(float) only between machines with the same
				// endianness.
				return BitConverter.ToSingle(new byte[]
					{
						(byte)_stream.ReadByte(),
						(byte)_stream.ReadByte(),
						(byte)_stream.ReadByte(),
						(byte)_stream.ReadByte()
					}, 0);
			}
			
			/// Читає Boolean
			public bool ReadBoolean()
			{
				// Any nonzero byte is true, and that includes -1 at the end of the stream.
				return _stream.ReadByte() != 0;
			}
			
			/// Читає Color
			public Graphics.Color ReadColor()
			{
				// The byte order A, R, G, B matches Writer.Write(Color).
				byte a = (byte)_stream.ReadByte();
				byte r = (byte)_stream.ReadByte();
				byte g = (byte)_stream.ReadByte();
				byte b = (byte)_stream.ReadByte();
				return new Graphics.Color(a, r, g, b);
			}

			/// Читає Matrix
			public Graphics.Matrix ReadMatrix()
			{
				// The six floats are read in the same order that Writer.Write(Matrix) writes them.
				float m11 = ReadFloat();
				float m12 = ReadFloat();
				float m21 = ReadFloat();
				float m22 = ReadFloat();
				float offsetX = ReadFloat();
				float offsetY = ReadFloat();
				return new Graphics.Matrix(m11, m12, m21, m22, offsetX, offsetY);
			}
			
			/// Читає рядок
			public string ReadString()
			{
				int i;
				// The count is the number of chars, not bytes; each char takes two bytes, high
				// byte first. A count of zero or less reads no characters.
				int count = ReadInt();
				Utils.CharBuffer s = new Utils.CharBuffer();
				for (i = 0; i < count; ++i)
				{
					int v1 = _stream.ReadByte();
					int v2 = _stream.ReadByte();
					s.Add((char)((v1 << 8) | v2));
				}
				return s.ToString();
			}

			/// Читає точки
			public Graphics.PointCollection ReadPoints()
			{
				int i;
				// The count is the number of X,Y pairs, so a count of n reads 2n floats.
				int count = ReadInt();
				Graphics.PointCollection pc = new Graphics.PointCollection();
				for (i = 0; i < count; ++i)
				{
					float x = ReadFloat();
					float y = ReadFloat();
					pc.Add(x, y);
				}
				return pc;
			}
		}

		//============================================================================

		/// <summary>
		/// Писач даних в потік
		/// </summary>
		public partial class Writer
		{
			/// Конструктор
			public Writer(System.IO.Stream stream) 
			{ 
				// Writer writes to the caller's stream at its current position and leaves it open.
				_stream = stream; 
			}
			
			/// Потік
			public System.IO.Stream Stream { get { return _stream; } }

			/// Пише Byte
			public void Write(byte b)
			{
				_stream.WriteByte(b);
			}

			/// Пише UShort
			public void Write(ushort value)
			{
				// The high byte is written first: 0x1234 goes out as 0x12, 0x34, which is the
				// order ReadUShort expects.
				byte v1 = (byte)(value >> 8);
				byte v2 = (byte)value; 
				_stream.WriteByte(v1);
				_stream.WriteByte(v2);
			}

			/// Пише Short
			public void Write(short value)
			{
				// The shift keeps the sign and the byte cast cuts it down: -2 goes out as 0xFF,
				// 0xFE.
				byte v1 = (byte)(value >> 8);
				byte v2 = (byte)value; 
				_stream.WriteByte(v1);
				_stream.WriteByte(v2);
			}
			
			/// Пише UInt
			public void Write(uint value)
			{
				byte v1 = (byte)(value >> 24);
				byte v2 = (byte)(value >> 16);
				byte v3 = (byte)(value >> 8);
				byte v4 = (byte)value; 
				_stream.WriteByte(v1);
				_stream.WriteByte(v2);
				_stream.WriteByte(v3);
				_stream.WriteByte(v4);
			}
			
			/// Пише Int
			public void Write(int value)
			{
				byte v1 = (byte)(value >> 24);
				byte v2 = (byte)(value >> 16);
				byte v3 = (byte)(value >> 8);
				byte v4 = (byte)value; 
				_stream.WriteByte(v1);
				_stream.WriteByte(v2);
				_stream.WriteByte(v3);
				_stream.WriteByte(v4);
			}

			/// Пише Float
			public void Write(float value)
			{
				// GetBytes returns the bytes in the machine's order, and they are written as they
				// come.
				byte[] b = BitConverter.GetBytes(value);
				_stream.WriteByte(b[0]);
				_stream.WriteByte(b[1]);
				_stream.WriteByte(b[2]);
				_stream.WriteByte(b[3]);
			}

			/// Пише Boolean
			public void Write(bool value)
			{
				// true is written as 1 and false as 0, while ReadBoolean accepts any nonzero byte
				// as true.
				if (value) _stream.WriteByte(1);
				else _stream.WriteByte(0);
			}
			
			/// Пише Color
			public void Write(Graphics.Color color)
			{
				// The channel order A, R, G, B matches ReadColor.
				_stream.WriteByte(color.A);
				_stream.WriteByte(color.R);
				_stream.WriteByte(color.G);
				_stream.WriteByte(color.B);
			}
			
			/// Пише Matrix
			public void Write(Graphics.Matrix matrix)
			{
				Write(matrix.M11);
				Write(matrix.M12);
				Write(matrix.M21);
				Write(matrix.M22);
				Write(matrix.OffsetX);
				Write(matrix.OffsetY);
			}

			/// Пише рядок
			public void Write(string text)
			{
				// The length is written as a 4-byte Int, then two bytes per char: "AB" becomes 00
				// 00 00 02 00 41 00 42. A null string throws at text.Length.
				Write(text.Length);
				foreach (char ch in text)
				{
					byte v1 = (byte)(ch >> 8);
					byte v2 = (byte)ch;
					// v1 and v2 are bytes, so these calls go to Write(byte) and write one byte
					// each.
					Write(v1);
					Write(v2);
				}
			}

			/// Пише точки
			public void Write(Graphics.PointCollection points)
			{
				// The count of points comes first, then each point as two floats, matching
				// ReadPoints.
				Write(points.Count);
				foreach (Graphics.Point point in points)
				{
					Write(point.X);
					Write(point.Y);
				}
			}
		}
		//============================================================================
	}
}
