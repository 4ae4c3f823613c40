/*
 * Constants and enums for metafile handling: a placeable key, a bold threshold, object kinds and
 * font style flags.
 */
using System;
using Obmevel.Graphics;


// Windows Metafile Support Library
namespace Obmevel.WMF
{
	static class Defs
	{ 
		public const UInt32 PlaceableKey = 0x9AC6CDD7;
		public const Int16 BoldThreshold = 600;
	};


	enum ObjectType
	{
		Default = 0,
		Font = 1,
		Brush = 2,
		Pen = 3,
		Image = 4,
	};


	/// <summary>
	/// FontStyle values are single bits, so styles combine with bitwise OR; Bold with Italic gives
	/// 0x3, and Regular is zero, the empty set.
	/// </summary>
	[FlagsAttribute]
	internal enum FontStyle : int 
	{
		Regular			= 0x0,
		Bold			= 0x1,
		Italic			= 0x2,
		Strikeout		= 0x4,
		Underline		= 0x8,
	};
}; // Obmevel.WMF
