/*
 * Culture-fixed number helpers. They parse integers written in decimal, octal or hex, write
 * integers in several radixes and format floats. They also build letter and Roman list numbers,
 * convert lengths between points, pixels, twips and millimeters, and split comma lists. All float
 * parsing and formatting goes through one en-US NumberFormatInfo built in the static constructor,
 * so output does not depend on the machine's locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Obmevel.Utils
{
	internal static class Converter
	{
		private static NumberFormatInfo _nfi;
		private static DateTimeFormatInfo _dtfi;

		static Converter()
		{
			// With useUserOverride set to false, user-changed regional settings are ignored; the
			// separators are then pinned explicitly.
			_nfi=new CultureInfo("en-US",false).NumberFormat;
			_nfi.NumberDecimalSeparator=".";

			_dtfi=new CultureInfo("en-US",false).DateTimeFormat;
			_dtfi.DateSeparator="/";
			_dtfi.TimeSeparator=":";

		}

		public static NumberFormatInfo NumberFormatInfo
		{
			get
			{
				return _nfi;
			}
		}
		
		public static DateTimeFormatInfo DateTimeFormatInfo
		{
			get
			{
				return _dtfi;
			}
		}
		
		/// <summary>
		/// Radix 8 and 10 subtract '0' unchecked; radix 16 accepts either letter case and maps any
		/// other character to 0, as does any other radix.
		/// </summary>
		public static int ToDigit(char ch,int radix)
		{
			int res=0;

			switch (radix)
			{
				case 8:
					res=ch-'0';
					break;

				case 10:
					res=ch-'0';
					break;

				case 16:
					if (ch>='0' && ch<='9')
						res=ch-'0';
					else if (ch>='a' && ch<='f')
						res=ch-'a'+10;
					else if (ch>='A' && ch<='F')
						res=ch-'A'+10;
					break;
			}

			return res;
		}

		/// <summary>
		/// C-style prefixes choose the radix: "0x1F" is hex, giving 1*16+15=31; "017" is octal,
		/// giving 15; "-12" gives -12. Empty input gives 0.
		/// </summary>
		public static int ToInt(string s)
		{
			int length=s.Length;

			if (length==0)
				return 0;

			// A lone character is always read as a decimal digit, so "0" never enters the octal
			// path.
			if (length==1)
				return ToDigit(s[0],10);

			int i=0;
			int sign=0;

			if (s[i]=='-')
			{
				if (length==2)
					return -ToDigit(s[1],10);

				sign=-1;
				i++;
			}

			int radix=10;

			if (s[i]=='0')
			{
				radix=8;
				i++;

				if (s[i]=='x')
				{
					radix=16;
					i++;
				}
			}
					
			int number=0;

			while (i<length)
			{
				char ch=s[i];

				number*=radix;
				number+=ToDigit(ch,radix);

				i++;
			}

			if (sign<0)
				number=-number;

			return number;
		}

		public static string ToHex(byte b)
		{
			return new string(new char[] { Defs.HexDigits[b>>4],Defs.HexDigits[b&15]},0,2);
		}

		public static string ToHex(int value)
		{
			if (value==0)
				return "0";

			const int length=8;
			char[] chars=new char[length];

			int i=length-1;
			// Casting to UInt32 makes negative values print their two's-complement bits, e.g. -1
			// fills all eight places; the shift always reaches zero.
			System.UInt32 value32=(System.UInt32)value;
			const int mask=0x0000000f;

			while (value32!=0)
			{
				int digit=(int)(value32&mask);

				chars[i]=Defs.HexDigits[digit];

				i--;
				value32>>=4;
			}

			i++;

			return new string(chars,i,length-i);
		}

		public static string ToOctal(int value)
		{
			if (value==0)
				return "0";

			// Twelve places hold the at most eleven octal digits of 32 bits; indexes 0 to 7 of
			// Defs.HexDigits serve as the octal digits.
			const int length=12;
			char[] chars=new char[length];

			int i=length-1;
			System.UInt32 value32=(System.UInt32)value;
			const int mask=0x00000007;

			while (value32!=0)
			{
				int digit=(int)(value32&mask);

				chars[i]=Defs.HexDigits[digit];

				i--;
				value32>>=3;
			}

			i++;

			return new string(chars,i,length-i);
		}

		public static string ToBin(int value)
		{
			if (value==0)
				return "0";

			const int length=32;
			char[] chars=new char[length];

			int i=length-1;
			System.UInt32 value32=(System.UInt32)value;
			const int mask=0x00000001;

			while (value32!=0)
			{
				int digit=(int)(value32&mask);

				chars[i]=Defs.HexDigits[digit];

				i--;
				value32>>=1;
			}

			i++;

			return new string(chars,i,length-i);
		}

		public static string ToString(int value)
		{
			// MinValue is returned literally because negating it below would overflow; MaxValue is
			// also returned directly.
			if (value==Int32.MinValue)
				return "-2147483648";

			if (value==Int32.MaxValue)
				return "2147483647";

			if (value==0)
				return "0";

			const int length=12;
			char[] s=new char[length];

			bool isNegative=false;

			if (value<0)
			{
				isNegative=true;
				value=-value;
			}

			int i=length-1;

			while (value!=0) //value>0
			{
				int digit=value%10;

				s[i--]=Defs.Digits[digit];
				value=value/10;
			}

			if (isNegative)
				s[i]='-';
			else
				i++;

			return new string(s,i,length-i);
		}

		public static string ToString(float value,int precision)
		{
			// Builds a format such as "0.###" for precision 3: at least one integer digit and up
			// to precision decimals with trailing zeros dropped, e.g. 1.5 gives "1.5".
			int length=precision+2;

			char[] chars=new char[length];
			
			chars[0]='0';
			chars[1]='.';

			for (int i=2;i<length;i++)
				chars[i]='#';

			return value.ToString(new string(chars),_nfi);
		}

		public static string ToLetterNumber(int number)
		{
			string text="";

			// The letter repeats once for each full 26, e.g. 28 gives 'b' twice, "bb", and 27
			// gives "aa".
			char letter=(char)('a'+(number-1)%26);

			text+=letter;

			while (number>26)
			{
				number-=26;

				text+=letter;
			}

			return text;
		}

		public static string ToRomanNumber(int number)
		{
			string text="";

			// Input is clamped to 1..5999, then split into thousands, hundreds, tens and units,
			// e.g. 1984 gives indexes 1, 9, 8 and 4 into the Defs tables.
			if (number<1)
				number=1;

			if (number>5999)
				number=5999;

			int a=(number-(number%1000))/1000;

			number=number%1000;

			int b=(number-(number%100))/100;

			number=number%100;

			int c=(number-(number%10))/10;
			int d=number%10;

			text+=Defs.RomanThousands[a];
			text+=Defs.RomanHundreds[b];
			text+=Defs.RomanTens[c];
			text+=Defs.RomanUnits[d];			

			return text;
		}

		public static float ToPoints(string s) //без ошибок разбираемая строка
		{
			// Suffix checks are case-sensitive, and a value with no known suffix is taken as
			// points, e.g. "10 mm" gives about 28.35 and "15px" gives 11.25.
			if (s.EndsWith("pt"))
			{
				s=s.Substring(0,s.Length-2);
				s=s.Trim();

				return Convert.ToSingle(s,_nfi);
			}

			if (s.EndsWith("px"))
			{
				s=s.Substring(0,s.Length-2);
				s=s.Trim();

				return Converter.PixelsToPoints(Convert.ToSingle(s,_nfi));
			}

			if (s.EndsWith("tw"))
			{
				s=s.Substring(0,s.Length-2);
				s=s.Trim();

				return Converter.TwipsToPoints(Convert.ToSingle(s,_nfi));
			}

			if (s.EndsWith("mm"))
			{
				s=s.Substring(0,s.Length-2);
				s=s.Trim();

				return Converter.MillimetersToPoints(Convert.ToSingle(s,_nfi));
			}

			return Convert.ToSingle(s,_nfi);
		}


		public static float TwipsToPoints(float twips)
		{
			return twips/20.0f;
		}

		public static float PointsToTwips(float points)
		{
			return points*20.0f;
		}

		public static float PixelsToPoints(float pixels) //96 pixels per inch
		{
			return (pixels/96.0f)*72.0f;
		}
	
		public static float PointsToPixels(float points)
		{
			return (points/72.0f)*96.0f;
		}

		/// <summary>
		/// There are 72 points and 25.4 mm per inch, so 25.4 mm is 72 points.
		/// </summary>
		public static float MillimetersToPoints(float mm)
		{
			return (mm/25.4f)*72.0f;
		}

		public static float PointsToMillimeters(float points)
		{
			return (points/72.0f)*25.4f;
		}

		public static string[] Split(string data)
		{
			return Split(data,',');
		}

		/// <summary>
		/// Items are trimmed and empty fields are kept, but a trailing separator adds none: "a,
		/// b,,c," gives a, b, empty, c. Null input returns null.
		/// </summary>
		public static string[] Split(string data,char separator)
		{
			if (data==null)
				return null;

			List<string> items=new List<string>();

			CharBuffer cb=new CharBuffer();

			foreach (char ch in data)
			{
				if (ch==separator)
				{
					items.Add(cb.ToString().Trim());
					cb.Clear();
				}
				else
				{
					cb.Add(ch);
				}
			}

			if (cb.Count>0)
				items.Add(cb.ToString().Trim());

			return items.ToArray();
		}
	}
}
