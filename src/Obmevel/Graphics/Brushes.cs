/*
 * Provides a fixed set of named solid-colour brushes that are built once and then handed out in
 * two ways: through one get-only static property per colour, or by string lookup through GetBrush.
 * The static constructor wraps each member of Colors in a new SolidColorBrush and keeps it in a
 * private field. It then registers that same object in a name-keyed dictionary, so both routes
 * return the identical instance for a given colour. Nothing in this class writes to the fields or
 * the dictionary after type initialisation, so all later calls only read shared state. Because the
 * instances are shared, every caller asking for the same colour gets the same object back.
 */
namespace Obmevel.Graphics
{
	/// <summary>
	/// Being static, this class is never instantiated and all its state lives in static fields.
	/// Each of the 140 colours appears in four places that follow the same alphabetical order: the
	/// field list, the constructor assignments, the dictionary registrations and the properties. A
	/// colour added or renamed must therefore be changed in all four places together.
	/// </summary>
	public static class Brushes
	{
		/// <summary>
		/// Maps each colour name to its brush for GetBrush. It uses the default string comparer, so
		/// keys must match exactly, including case: "Red" is found but "red" or "RED" is not. The
		/// initial capacity of 250 is above the 140 entries added below, so the table does not grow
		/// while the constructor fills it. As a static field initializer, this runs before the
		/// static constructor body, which is what lets the Add calls there use the dictionary.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, Brush> _brushes = new System.Collections.Generic.Dictionary<string, Brush>(250);

		/// <summary>
		/// These are the backing fields for the named properties, one per colour, all assigned in
		/// the static constructor. The first access to any static member of this class triggers
		/// that constructor, so a getter does not return one of these fields before it has been
		/// assigned, as long as initialisation succeeded.
		/// </summary>
		private static Brush _brushAliceBlue;
		private static Brush _brushAntiqueWhite;
		private static Brush _brushAqua;
		private static Brush _brushAquamarine;
		private static Brush _brushAzure;
		private static Brush _brushBeige;
		private static Brush _brushBisque;
		private static Brush _brushBlack;
		private static Brush _brushBlanchedAlmond;
		private static Brush _brushBlue;
		private static Brush _brushBlueViolet;
		private static Brush _brushBrown;
		private static Brush _brushBurlyWood;
		private static Brush _brushCadetBlue;
		private static Brush _brushChartreuse;
		private static Brush _brushChocolate;
		private static Brush _brushCoral;
		private static Brush _brushCornflowerBlue;
		private static Brush _brushCornsilk;
		private static Brush _brushCrimson;
		private static Brush _brushCyan;
		private static Brush _brushDarkBlue;
		private static Brush _brushDarkCyan;
		private static Brush _brushDarkGoldenrod;
		private static Brush _brushDarkGray;
		private static Brush _brushDarkGreen;
		private static Brush _brushDarkKhaki;
		private static Brush _brushDarkMagenta;
		private static Brush _brushDarkOliveGreen;
		private static Brush _brushDarkOrange;
		private static Brush _brushDarkOrchid;
		private static Brush _brushDarkRed;
		private static Brush _brushDarkSalmon;
		private static Brush _brushDarkSeaGreen;
		private static Brush _brushDarkSlateBlue;
		private static Brush _brushDarkSlateGray;
		private static Brush _brushDarkTurquoise;
		private static Brush _brushDarkViolet;
		private static Brush _brushDeepPink;
		private static Brush _brushDeepSkyBlue;
		private static Brush _brushDimGray;
		private static Brush _brushDodgerBlue;
		private static Brush _brushFirebrick;
		private static Brush _brushFloralWhite;
		private static Brush _brushForestGreen;
		private static Brush _brushFuchsia;
		private static Brush _brushGainsboro;
		private static Brush _brushGhostWhite;
		private static Brush _brushGold;
		private static Brush _brushGoldenrod;
		/// <summary>
		/// Only the "Gray" spelling exists, both here and in compound names such as DarkGray,
		/// DimGray and SlateGray. There is no "Grey" field, property or dictionary key, so
		/// GetBrush("Grey") returns null.
		/// </summary>
		private static Brush _brushGray;
		private static Brush _brushGreen;
		private static Brush _brushGreenYellow;
		private static Brush _brushHoneydew;
		private static Brush _brushHotPink;
		private static Brush _brushIndianRed;
		private static Brush _brushIndigo;
		private static Brush _brushIvory;
		private static Brush _brushKhaki;
		private static Brush _brushLavender;
		private static Brush _brushLavenderBlush;
		private static Brush _brushLawnGreen;
		private static Brush _brushLemonChiffon;
		private static Brush _brushLightBlue;
		private static Brush _brushLightCoral;
		private static Brush _brushLightCyan;
		private static Brush _brushLightGoldenrodYellow;
		private static Brush _brushLightGray;
		private static Brush _brushLightGreen;
		private static Brush _brushLightPink;
		private static Brush _brushLightSalmon;
		private static Brush _brushLightSeaGreen;
		private static Brush _brushLightSkyBlue;
		private static Brush _brushLightSlateGray;
		private static Brush _brushLightSteelBlue;
		private static Brush _brushLightYellow;
		/// <summary>
		/// Lime and LimeGreen are separate fields, objects and keys. The dictionary compares whole
		/// strings, so GetBrush("Lime") never returns the LimeGreen brush, and the reverse also
		/// holds.
		/// </summary>
		private static Brush _brushLime;
		private static Brush _brushLimeGreen;
		private static Brush _brushLinen;
		private static Brush _brushMagenta;
		private static Brush _brushMaroon;
		private static Brush _brushMediumAquamarine;
		private static Brush _brushMediumBlue;
		private static Brush _brushMediumOrchid;
		private static Brush _brushMediumPurple;
		private static Brush _brushMediumSeaGreen;
		private static Brush _brushMediumSlateBlue;
		private static Brush _brushMediumSpringGreen;
		private static Brush _brushMediumTurquoise;
		private static Brush _brushMediumVioletRed;
		private static Brush _brushMidnightBlue;
		private static Brush _brushMintCream;
		private static Brush _brushMistyRose;
		private static Brush _brushMoccasin;
		private static Brush _brushNavajoWhite;
		private static Brush _brushNavy;
		private static Brush _brushOldLace;
		private static Brush _brushOlive;
		private static Brush _brushOliveDrab;
		private static Brush _brushOrange;
		private static Brush _brushOrangeRed;
		private static Brush _brushOrchid;
		private static Brush _brushPaleGoldenrod;
		private static Brush _brushPaleGreen;
		private static Brush _brushPaleTurquoise;
		private static Brush _brushPaleVioletRed;
		private static Brush _brushPapayaWhip;
		private static Brush _brushPeachPuff;
		private static Brush _brushPeru;
		private static Brush _brushPink;
		private static Brush _brushPlum;
		private static Brush _brushPowderBlue;
		private static Brush _brushPurple;
		private static Brush _brushRed;
		private static Brush _brushRosyBrown;
		private static Brush _brushRoyalBlue;
		private static Brush _brushSaddleBrown;
		private static Brush _brushSalmon;
		private static Brush _brushSandyBrown;
		private static Brush _brushSeaGreen;
		private static Brush _brushSeaShell;
		private static Brush _brushSienna;
		private static Brush _brushSilver;
		private static Brush _brushSkyBlue;
		private static Brush _brushSlateBlue;
		private static Brush _brushSlateGray;
		private static Brush _brushSnow;
		private static Brush _brushSpringGreen;
		private static Brush _brushSteelBlue;
		private static Brush _brushTan;
		private static Brush _brushTeal;
		private static Brush _brushThistle;
		private static Brush _brushTomato;
		private static Brush _brushTurquoise;
		private static Brush _brushViolet;
		private static Brush _brushWheat;
		private static Brush _brushWhite;
		private static Brush _brushWhiteSmoke;
		private static Brush _brushYellow;
		/// <summary>
		/// This is the last field in the alphabetical run. A new colour's field belongs in this
		/// sequence and needs a matching assignment, dictionary Add and property further down.
		/// </summary>
		private static Brush _brushYellowGreen;

		/// <summary>
		/// Runs once, before the first use of any static member, and the runtime makes other
		/// threads wait until it finishes. If any statement here throws, such as an Add with a key
		/// already present, the whole type fails to initialise. After that, every use of Brushes
		/// throws TypeInitializationException, not just the use of the one colour involved.
		/// </summary>
		static Brushes()
		{
			// In the first phase, one brush is created per colour and stored in its field. This
			// has to happen before the Add calls below because Dictionary accepts null values.
			// Registering a field that had not yet been assigned would quietly store null, and
			// GetBrush would then return null for a valid name.
			_brushAliceBlue = new SolidColorBrush( Colors.AliceBlue );
			_brushAntiqueWhite = new SolidColorBrush( Colors.AntiqueWhite );
			_brushAqua = new SolidColorBrush( Colors.Aqua );
			_brushAquamarine = new SolidColorBrush( Colors.Aquamarine );
			_brushAzure = new SolidColorBrush( Colors.Azure );
			_brushBeige = new SolidColorBrush( Colors.Beige );
			_brushBisque = new SolidColorBrush( Colors.Bisque );
			_brushBlack = new SolidColorBrush( Colors.Black );
			_brushBlanchedAlmond = new SolidColorBrush( Colors.BlanchedAlmond );
			_brushBlue = new SolidColorBrush( Colors.Blue );
			_brushBlueViolet = new SolidColorBrush( Colors.BlueViolet );
			_brushBrown = new SolidColorBrush( Colors.Brown );
			_brushBurlyWood = new SolidColorBrush( Colors.BurlyWood );
			_brushCadetBlue = new SolidColorBrush( Colors.CadetBlue );
			_brushChartreuse = new SolidColorBrush( Colors.Chartreuse );
			_brushChocolate = new SolidColorBrush( Colors.Chocolate );
			_brushCoral = new SolidColorBrush( Colors.Coral );
			_brushCornflowerBlue = new SolidColorBrush( Colors.CornflowerBlue );
			_brushCornsilk = new SolidColorBrush( Colors.Cornsilk );
			_brushCrimson = new SolidColorBrush( Colors.Crimson );
			// Each assignment constructs its own new SolidColorBrush, so no two colour names ever
			// share a brush object, even where their Colors values happen to be equal.
			_brushCyan = new SolidColorBrush( Colors.Cyan );
			_brushDarkBlue = new SolidColorBrush( Colors.DarkBlue );
			_brushDarkCyan = new SolidColorBrush( Colors.DarkCyan );
			_brushDarkGoldenrod = new SolidColorBrush( Colors.DarkGoldenrod );
			_brushDarkGray = new SolidColorBrush( Colors.DarkGray );
			_brushDarkGreen = new SolidColorBrush( Colors.DarkGreen );
			_brushDarkKhaki = new SolidColorBrush( Colors.DarkKhaki );
			_brushDarkMagenta = new SolidColorBrush( Colors.DarkMagenta );
			_brushDarkOliveGreen = new SolidColorBrush( Colors.DarkOliveGreen );
			_brushDarkOrange = new SolidColorBrush( Colors.DarkOrange );
			_brushDarkOrchid = new SolidColorBrush( Colors.DarkOrchid );
			_brushDarkRed = new SolidColorBrush( Colors.DarkRed );
			_brushDarkSalmon = new SolidColorBrush( Colors.DarkSalmon );
			_brushDarkSeaGreen = new SolidColorBrush( Colors.DarkSeaGreen );
			_brushDarkSlateBlue = new SolidColorBrush( Colors.DarkSlateBlue );
			_brushDarkSlateGray = new SolidColorBrush( Colors.DarkSlateGray );
			_brushDarkTurquoise = new SolidColorBrush( Colors.DarkTurquoise );
			_brushDarkViolet = new SolidColorBrush( Colors.DarkViolet );
			_brushDeepPink = new SolidColorBrush( Colors.DeepPink );
			_brushDeepSkyBlue = new SolidColorBrush( Colors.DeepSkyBlue );
			_brushDimGray = new SolidColorBrush( Colors.DimGray );
			_brushDodgerBlue = new SolidColorBrush( Colors.DodgerBlue );
			_brushFirebrick = new SolidColorBrush( Colors.Firebrick );
			_brushFloralWhite = new SolidColorBrush( Colors.FloralWhite );
			_brushForestGreen = new SolidColorBrush( Colors.ForestGreen );
			_brushFuchsia = new SolidColorBrush( Colors.Fuchsia );
			_brushGainsboro = new SolidColorBrush( Colors.Gainsboro );
			_brushGhostWhite = new SolidColorBrush( Colors.GhostWhite );
			_brushGold = new SolidColorBrush( Colors.Gold );
			_brushGoldenrod = new SolidColorBrush( Colors.Goldenrod );
			_brushGray = new SolidColorBrush( Colors.Gray );
			_brushGreen = new SolidColorBrush( Colors.Green );
			_brushGreenYellow = new SolidColorBrush( Colors.GreenYellow );
			_brushHoneydew = new SolidColorBrush( Colors.Honeydew );
			_brushHotPink = new SolidColorBrush( Colors.HotPink );
			_brushIndianRed = new SolidColorBrush( Colors.IndianRed );
			_brushIndigo = new SolidColorBrush( Colors.Indigo );
			_brushIvory = new SolidColorBrush( Colors.Ivory );
			_brushKhaki = new SolidColorBrush( Colors.Khaki );
			_brushLavender = new SolidColorBrush( Colors.Lavender );
			_brushLavenderBlush = new SolidColorBrush( Colors.LavenderBlush );
			_brushLawnGreen = new SolidColorBrush( Colors.LawnGreen );
			_brushLemonChiffon = new SolidColorBrush( Colors.LemonChiffon );
			_brushLightBlue = new SolidColorBrush( Colors.LightBlue );
			_brushLightCoral = new SolidColorBrush( Colors.LightCoral );
			_brushLightCyan = new SolidColorBrush( Colors.LightCyan );
			_brushLightGoldenrodYellow = new SolidColorBrush( Colors.LightGoldenrodYellow );
			_brushLightGray = new SolidColorBrush( Colors.LightGray );
			_brushLightGreen = new SolidColorBrush( Colors.LightGreen );
			_brushLightPink = new SolidColorBrush( Colors.LightPink );
			_brushLightSalmon = new SolidColorBrush( Colors.LightSalmon );
			_brushLightSeaGreen = new SolidColorBrush( Colors.LightSeaGreen );
			_brushLightSkyBlue = new SolidColorBrush( Colors.LightSkyBlue );
			_brushLightSlateGray = new SolidColorBrush( Colors.LightSlateGray );
			_brushLightSteelBlue = new SolidColorBrush( Colors.LightSteelBlue );
			_brushLightYellow = new SolidColorBrush( Colors.LightYellow );
			_brushLime = new SolidColorBrush( Colors.Lime );
			_brushLimeGreen = new SolidColorBrush( Colors.LimeGreen );
			_brushLinen = new SolidColorBrush( Colors.Linen );
			_brushMagenta = new SolidColorBrush( Colors.Magenta );
			_brushMaroon = new SolidColorBrush( Colors.Maroon );
			_brushMediumAquamarine = new SolidColorBrush( Colors.MediumAquamarine );
			_brushMediumBlue = new SolidColorBrush( Colors.MediumBlue );
			_brushMediumOrchid = new SolidColorBrush( Colors.MediumOrchid );
			_brushMediumPurple = new SolidColorBrush( Colors.MediumPurple );
			_brushMediumSeaGreen = new SolidColorBrush( Colors.MediumSeaGreen );
			_brushMediumSlateBlue = new SolidColorBrush( Colors.MediumSlateBlue );
			_brushMediumSpringGreen = new SolidColorBrush( Colors.MediumSpringGreen );
			_brushMediumTurquoise = new SolidColorBrush( Colors.MediumTurquoise );
			_brushMediumVioletRed = new SolidColorBrush( Colors.MediumVioletRed );
			_brushMidnightBlue = new SolidColorBrush( Colors.MidnightBlue );
			_brushMintCream = new SolidColorBrush( Colors.MintCream );
			_brushMistyRose = new SolidColorBrush( Colors.MistyRose );
			_brushMoccasin = new SolidColorBrush( Colors.Moccasin );
			_brushNavajoWhite = new SolidColorBrush( Colors.NavajoWhite );
			_brushNavy = new SolidColorBrush( Colors.Navy );
			_brushOldLace = new SolidColorBrush( Colors.OldLace );
			_brushOlive = new SolidColorBrush( Colors.Olive );
			_brushOliveDrab = new SolidColorBrush( Colors.OliveDrab );
			_brushOrange = new SolidColorBrush( Colors.Orange );
			_brushOrangeRed = new SolidColorBrush( Colors.OrangeRed );
			_brushOrchid = new SolidColorBrush( Colors.Orchid );
			_brushPaleGoldenrod = new SolidColorBrush( Colors.PaleGoldenrod );
			_brushPaleGreen = new SolidColorBrush( Colors.PaleGreen );
			_brushPaleTurquoise = new SolidColorBrush( Colors.PaleTurquoise );
			_brushPaleVioletRed = new SolidColorBrush( Colors.PaleVioletRed );
			_brushPapayaWhip = new SolidColorBrush( Colors.PapayaWhip );
			_brushPeachPuff = new SolidColorBrush( Colors.PeachPuff );
			_brushPeru = new SolidColorBrush( Colors.Peru );
			_brushPink = new SolidColorBrush( Colors.Pink );
			_brushPlum = new SolidColorBrush( Colors.Plum );
			_brushPowderBlue = new SolidColorBrush( Colors.PowderBlue );
			_brushPurple = new SolidColorBrush( Colors.Purple );
			_brushRed = new SolidColorBrush( Colors.Red );
			_brushRosyBrown = new SolidColorBrush( Colors.RosyBrown );
			_brushRoyalBlue = new SolidColorBrush( Colors.RoyalBlue );
			_brushSaddleBrown = new SolidColorBrush( Colors.SaddleBrown );
			_brushSalmon = new SolidColorBrush( Colors.Salmon );
			_brushSandyBrown = new SolidColorBrush( Colors.SandyBrown );
			_brushSeaGreen = new SolidColorBrush( Colors.SeaGreen );
			_brushSeaShell = new SolidColorBrush( Colors.SeaShell );
			_brushSienna = new SolidColorBrush( Colors.Sienna );
			_brushSilver = new SolidColorBrush( Colors.Silver );
			_brushSkyBlue = new SolidColorBrush( Colors.SkyBlue );
			_brushSlateBlue = new SolidColorBrush( Colors.SlateBlue );
			_brushSlateGray = new SolidColorBrush( Colors.SlateGray );
			_brushSnow = new SolidColorBrush( Colors.Snow );
			_brushSpringGreen = new SolidColorBrush( Colors.SpringGreen );
			_brushSteelBlue = new SolidColorBrush( Colors.SteelBlue );
			_brushTan = new SolidColorBrush( Colors.Tan );
			_brushTeal = new SolidColorBrush( Colors.Teal );
			_brushThistle = new SolidColorBrush( Colors.Thistle );
			_brushTomato = new SolidColorBrush( Colors.Tomato );
			_brushTurquoise = new SolidColorBrush( Colors.Turquoise );
			_brushViolet = new SolidColorBrush( Colors.Violet );
			_brushWheat = new SolidColorBrush( Colors.Wheat );
			_brushWhite = new SolidColorBrush( Colors.White );
			_brushWhiteSmoke = new SolidColorBrush( Colors.WhiteSmoke );
			_brushYellow = new SolidColorBrush( Colors.Yellow );
			// This is the last assignment. Every field must be non-null at this point, because the
			// next phase hands each one to the dictionary.
			_brushYellowGreen = new SolidColorBrush( Colors.YellowGreen );

			// In the second phase, each brush built above is registered under its name. The key
			// strings are written to match the property names exactly, including capitalisation,
			// so GetBrush("AliceBlue") returns the same object as the AliceBlue property. Add
			// throws ArgumentException on a repeated key, so a duplicate name here would break
			// type initialisation as described on the constructor.
			_brushes.Add( "AliceBlue", _brushAliceBlue );
			_brushes.Add( "AntiqueWhite", _brushAntiqueWhite );
			_brushes.Add( "Aqua", _brushAqua );
			_brushes.Add( "Aquamarine", _brushAquamarine );
			_brushes.Add( "Azure", _brushAzure );
			_brushes.Add( "Beige", _brushBeige );
			_brushes.Add( "Bisque", _brushBisque );
			_brushes.Add( "Black", _brushBlack );
			_brushes.Add( "BlanchedAlmond", _brushBlanchedAlmond );
			_brushes.Add( "Blue", _brushBlue );
			_brushes.Add( "BlueViolet", _brushBlueViolet );
			_brushes.Add( "Brown", _brushBrown );
			_brushes.Add( "BurlyWood", _brushBurlyWood );
			_brushes.Add( "CadetBlue", _brushCadetBlue );
			_brushes.Add( "Chartreuse", _brushChartreuse );
			_brushes.Add( "Chocolate", _brushChocolate );
			_brushes.Add( "Coral", _brushCoral );
			_brushes.Add( "CornflowerBlue", _brushCornflowerBlue );
			_brushes.Add( "Cornsilk", _brushCornsilk );
			_brushes.Add( "Crimson", _brushCrimson );
			// Lookup by key does not depend on the order of these Add calls. The alphabetical
			// order only keeps this list easy to check line by line against the fields and
			// assignments above.
			_brushes.Add( "Cyan", _brushCyan );
			_brushes.Add( "DarkBlue", _brushDarkBlue );
			_brushes.Add( "DarkCyan", _brushDarkCyan );
			_brushes.Add( "DarkGoldenrod", _brushDarkGoldenrod );
			_brushes.Add( "DarkGray", _brushDarkGray );
			_brushes.Add( "DarkGreen", _brushDarkGreen );
			_brushes.Add( "DarkKhaki", _brushDarkKhaki );
			_brushes.Add( "DarkMagenta", _brushDarkMagenta );
			_brushes.Add( "DarkOliveGreen", _brushDarkOliveGreen );
			_brushes.Add( "DarkOrange", _brushDarkOrange );
			_brushes.Add( "DarkOrchid", _brushDarkOrchid );
			_brushes.Add( "DarkRed", _brushDarkRed );
			_brushes.Add( "DarkSalmon", _brushDarkSalmon );
			_brushes.Add( "DarkSeaGreen", _brushDarkSeaGreen );
			_brushes.Add( "DarkSlateBlue", _brushDarkSlateBlue );
			_brushes.Add( "DarkSlateGray", _brushDarkSlateGray );
			_brushes.Add( "DarkTurquoise", _brushDarkTurquoise );
			_brushes.Add( "DarkViolet", _brushDarkViolet );
			_brushes.Add( "DeepPink", _brushDeepPink );
			_brushes.Add( "DeepSkyBlue", _brushDeepSkyBlue );
			_brushes.Add( "DimGray", _brushDimGray );
			_brushes.Add( "DodgerBlue", _brushDodgerBlue );
			_brushes.Add( "Firebrick", _brushFirebrick );
			_brushes.Add( "FloralWhite", _brushFloralWhite );
			_brushes.Add( "ForestGreen", _brushForestGreen );
			_brushes.Add( "Fuchsia", _brushFuchsia );
			_brushes.Add( "Gainsboro", _brushGainsboro );
			_brushes.Add( "GhostWhite", _brushGhostWhite );
			_brushes.Add( "Gold", _brushGold );
			_brushes.Add( "Goldenrod", _brushGoldenrod );
			_brushes.Add( "Gray", _brushGray );
			_brushes.Add( "Green", _brushGreen );
			_brushes.Add( "GreenYellow", _brushGreenYellow );
			_brushes.Add( "Honeydew", _brushHoneydew );
			_brushes.Add( "HotPink", _brushHotPink );
			_brushes.Add( "IndianRed", _brushIndianRed );
			_brushes.Add( "Indigo", _brushIndigo );
			_brushes.Add( "Ivory", _brushIvory );
			_brushes.Add( "Khaki", _brushKhaki );
			_brushes.Add( "Lavender", _brushLavender );
			_brushes.Add( "LavenderBlush", _brushLavenderBlush );
			_brushes.Add( "LawnGreen", _brushLawnGreen );
			_brushes.Add( "LemonChiffon", _brushLemonChiffon );
			_brushes.Add( "LightBlue", _brushLightBlue );
			_brushes.Add( "LightCoral", _brushLightCoral );
			_brushes.Add( "LightCyan", _brushLightCyan );
			// The keys are plain string literals with no link to the field names, so a misspelt
			// key would only affect string lookup. The property would still work, while GetBrush
			// with the correct name would return null.
			_brushes.Add( "LightGoldenrodYellow", _brushLightGoldenrodYellow );
			_brushes.Add( "LightGray", _brushLightGray );
			_brushes.Add( "LightGreen", _brushLightGreen );
			_brushes.Add( "LightPink", _brushLightPink );
			_brushes.Add( "LightSalmon", _brushLightSalmon );
			_brushes.Add( "LightSeaGreen", _brushLightSeaGreen );
			_brushes.Add( "LightSkyBlue", _brushLightSkyBlue );
			_brushes.Add( "LightSlateGray", _brushLightSlateGray );
			_brushes.Add( "LightSteelBlue", _brushLightSteelBlue );
			_brushes.Add( "LightYellow", _brushLightYellow );
			_brushes.Add( "Lime", _brushLime );
			_brushes.Add( "LimeGreen", _brushLimeGreen );
			_brushes.Add( "Linen", _brushLinen );
			_brushes.Add( "Magenta", _brushMagenta );
			_brushes.Add( "Maroon", _brushMaroon );
			_brushes.Add( "MediumAquamarine", _brushMediumAquamarine );
			_brushes.Add( "MediumBlue", _brushMediumBlue );
			_brushes.Add( "MediumOrchid", _brushMediumOrchid );
			_brushes.Add( "MediumPurple", _brushMediumPurple );
			_brushes.Add( "MediumSeaGreen", _brushMediumSeaGreen );
			_brushes.Add( "MediumSlateBlue", _brushMediumSlateBlue );
			_brushes.Add( "MediumSpringGreen", _brushMediumSpringGreen );
			_brushes.Add( "MediumTurquoise", _brushMediumTurquoise );
			_brushes.Add( "MediumVioletRed", _brushMediumVioletRed );
			_brushes.Add( "MidnightBlue", _brushMidnightBlue );
			_brushes.Add( "MintCream", _brushMintCream );
			_brushes.Add( "MistyRose", _brushMistyRose );
			_brushes.Add( "Moccasin", _brushMoccasin );
			_brushes.Add( "NavajoWhite", _brushNavajoWhite );
			_brushes.Add( "Navy", _brushNavy );
			_brushes.Add( "OldLace", _brushOldLace );
			_brushes.Add( "Olive", _brushOlive );
			_brushes.Add( "OliveDrab", _brushOliveDrab );
			_brushes.Add( "Orange", _brushOrange );
			_brushes.Add( "OrangeRed", _brushOrangeRed );
			_brushes.Add( "Orchid", _brushOrchid );
			_brushes.Add( "PaleGoldenrod", _brushPaleGoldenrod );
			_brushes.Add( "PaleGreen", _brushPaleGreen );
			_brushes.Add( "PaleTurquoise", _brushPaleTurquoise );
			_brushes.Add( "PaleVioletRed", _brushPaleVioletRed );
			_brushes.Add( "PapayaWhip", _brushPapayaWhip );
			_brushes.Add( "PeachPuff", _brushPeachPuff );
			_brushes.Add( "Peru", _brushPeru );
			_brushes.Add( "Pink", _brushPink );
			_brushes.Add( "Plum", _brushPlum );
			_brushes.Add( "PowderBlue", _brushPowderBlue );
			_brushes.Add( "Purple", _brushPurple );
			_brushes.Add( "Red", _brushRed );
			_brushes.Add( "RosyBrown", _brushRosyBrown );
			_brushes.Add( "RoyalBlue", _brushRoyalBlue );
			_brushes.Add( "SaddleBrown", _brushSaddleBrown );
			_brushes.Add( "Salmon", _brushSalmon );
			_brushes.Add( "SandyBrown", _brushSandyBrown );
			_brushes.Add( "SeaGreen", _brushSeaGreen );
			_brushes.Add( "SeaShell", _brushSeaShell );
			_brushes.Add( "Sienna", _brushSienna );
			_brushes.Add( "Silver", _brushSilver );
			_brushes.Add( "SkyBlue", _brushSkyBlue );
			_brushes.Add( "SlateBlue", _brushSlateBlue );
			_brushes.Add( "SlateGray", _brushSlateGray );
			_brushes.Add( "Snow", _brushSnow );
			_brushes.Add( "SpringGreen", _brushSpringGreen );
			_brushes.Add( "SteelBlue", _brushSteelBlue );
			_brushes.Add( "Tan", _brushTan );
			_brushes.Add( "Teal", _brushTeal );
			_brushes.Add( "Thistle", _brushThistle );
			_brushes.Add( "Tomato", _brushTomato );
			_brushes.Add( "Turquoise", _brushTurquoise );
			_brushes.Add( "Violet", _brushViolet );
			_brushes.Add( "Wheat", _brushWheat );
			_brushes.Add( "White", _brushWhite );
			_brushes.Add( "WhiteSmoke", _brushWhiteSmoke );
			_brushes.Add( "Yellow", _brushYellow );
			// After this final Add the dictionary holds 140 entries and is not written again. From
			// then on, GetBrush calls on any thread only read it.
			_brushes.Add( "YellowGreen", _brushYellowGreen );
		}

		/// <summary>
		/// Looks up a brush by its exact, case-sensitive colour name and returns the shared
		/// instance. It returns null when the name is null or not registered. For example,
		/// GetBrush("SteelBlue") returns the same object as the SteelBlue property, while
		/// GetBrush("steelblue") and GetBrush("Steel Blue") both return null. Callers must check
		/// the result for null, since a missing name produces no exception here.
		/// </summary>
		public static Brush GetBrush(string name)
		{
			// This guard is needed because Dictionary.ContainsKey throws ArgumentNullException for
			// a null key. With it, a null name gives the same null result as an unknown one.
			if (name == null)
				return null;
			// ContainsKey is tested before the indexer because the indexer throws
			// KeyNotFoundException for a missing key. Together, the two calls turn a miss into a
			// null return instead of an exception.
			if (_brushes.ContainsKey(name))
				return _brushes[name];

			// Reached for any non-null name that is not one of the registered keys, including a
			// valid name written with different case or spacing.
			return null;
		}

		/// <summary>
		/// Each colour property is get-only and returns its field unchanged, so repeated reads give
		/// the same object and callers cannot replace the brush through the property. The first
		/// read of any property runs the static constructor, which builds all 140 brushes at once,
		/// not just the one asked for.
		/// </summary>
		public static Brush AliceBlue
		{
			get { return _brushAliceBlue; }
		}
		public static Brush AntiqueWhite
		{
			get { return _brushAntiqueWhite; }
		}
		public static Brush Aqua
		{
			get { return _brushAqua; }
		}
		public static Brush Aquamarine
		{
			get { return _brushAquamarine; }
		}
		public static Brush Azure
		{
			get { return _brushAzure; }
		}
		public static Brush Beige
		{
			get { return _brushBeige; }
		}
		public static Brush Bisque
		{
			get { return _brushBisque; }
		}
		/// <summary>
		/// If the static constructor failed, reading Black or any other property throws
		/// TypeInitializationException rather than returning null.
		/// </summary>
		public static Brush Black
		{
			get { return _brushBlack; }
		}
		public static Brush BlanchedAlmond
		{
			get { return _brushBlanchedAlmond; }
		}
		public static Brush Blue
		{
			get { return _brushBlue; }
		}
		public static Brush BlueViolet
		{
			get { return _brushBlueViolet; }
		}
		public static Brush Brown
		{
			get { return _brushBrown; }
		}
		public static Brush BurlyWood
		{
			get { return _brushBurlyWood; }
		}
		public static Brush CadetBlue
		{
			get { return _brushCadetBlue; }
		}
		public static Brush Chartreuse
		{
			get { return _brushChartreuse; }
		}
		public static Brush Chocolate
		{
			get { return _brushChocolate; }
		}
		public static Brush Coral
		{
			get { return _brushCoral; }
		}
		public static Brush CornflowerBlue
		{
			get { return _brushCornflowerBlue; }
		}
		public static Brush Cornsilk
		{
			get { return _brushCornsilk; }
		}
		public static Brush Crimson
		{
			get { return _brushCrimson; }
		}
		public static Brush Cyan
		{
			get { return _brushCyan; }
		}
		public static Brush DarkBlue
		{
			get { return _brushDarkBlue; }
		}
		public static Brush DarkCyan
		{
			get { return _brushDarkCyan; }
		}
		public static Brush DarkGoldenrod
		{
			get { return _brushDarkGoldenrod; }
		}
		public static Brush DarkGray
		{
			get { return _brushDarkGray; }
		}
		public static Brush DarkGreen
		{
			get { return _brushDarkGreen; }
		}
		public static Brush DarkKhaki
		{
			get { return _brushDarkKhaki; }
		}
		public static Brush DarkMagenta
		{
			get { return _brushDarkMagenta; }
		}
		public static Brush DarkOliveGreen
		{
			get { return _brushDarkOliveGreen; }
		}
		public static Brush DarkOrange
		{
			get { return _brushDarkOrange; }
		}
		public static Brush DarkOrchid
		{
			get { return _brushDarkOrchid; }
		}
		public static Brush DarkRed
		{
			get { return _brushDarkRed; }
		}
		public static Brush DarkSalmon
		{
			get { return _brushDarkSalmon; }
		}
		public static Brush DarkSeaGreen
		{
			get { return _brushDarkSeaGreen; }
		}
		public static Brush DarkSlateBlue
		{
			get { return _brushDarkSlateBlue; }
		}
		public static Brush DarkSlateGray
		{
			get { return _brushDarkSlateGray; }
		}
		public static Brush DarkTurquoise
		{
			get { return _brushDarkTurquoise; }
		}
		public static Brush DarkViolet
		{
			get { return _brushDarkViolet; }
		}
		public static Brush DeepPink
		{
			get { return _brushDeepPink; }
		}
		public static Brush DeepSkyBlue
		{
			get { return _brushDeepSkyBlue; }
		}
		public static Brush DimGray
		{
			get { return _brushDimGray; }
		}
		public static Brush DodgerBlue
		{
			get { return _brushDodgerBlue; }
		}
		public static Brush Firebrick
		{
			get { return _brushFirebrick; }
		}
		public static Brush FloralWhite
		{
			get { return _brushFloralWhite; }
		}
		/// <summary>
		/// The properties and GetBrush are two views of the same objects, so code may mix them
		/// freely: Brushes.ForestGreen and GetBrush("ForestGreen") are the same reference.
		/// </summary>
		public static Brush ForestGreen
		{
			get { return _brushForestGreen; }
		}
		public static Brush Fuchsia
		{
			get { return _brushFuchsia; }
		}
		public static Brush Gainsboro
		{
			get { return _brushGainsboro; }
		}
		public static Brush GhostWhite
		{
			get { return _brushGhostWhite; }
		}
		public static Brush Gold
		{
			get { return _brushGold; }
		}
		public static Brush Goldenrod
		{
			get { return _brushGoldenrod; }
		}
		public static Brush Gray
		{
			get { return _brushGray; }
		}
		public static Brush Green
		{
			get { return _brushGreen; }
		}
		public static Brush GreenYellow
		{
			get { return _brushGreenYellow; }
		}
		public static Brush Honeydew
		{
			get { return _brushHoneydew; }
		}
		public static Brush HotPink
		{
			get { return _brushHotPink; }
		}
		public static Brush IndianRed
		{
			get { return _brushIndianRed; }
		}
		public static Brush Indigo
		{
			get { return _brushIndigo; }
		}
		public static Brush Ivory
		{
			get { return _brushIvory; }
		}
		public static Brush Khaki
		{
			get { return _brushKhaki; }
		}
		public static Brush Lavender
		{
			get { return _brushLavender; }
		}
		public static Brush LavenderBlush
		{
			get { return _brushLavenderBlush; }
		}
		public static Brush LawnGreen
		{
			get { return _brushLawnGreen; }
		}
		public static Brush LemonChiffon
		{
			get { return _brushLemonChiffon; }
		}
		public static Brush LightBlue
		{
			get { return _brushLightBlue; }
		}
		public static Brush LightCoral
		{
			get { return _brushLightCoral; }
		}
		public static Brush LightCyan
		{
			get { return _brushLightCyan; }
		}
		/// <summary>
		/// The property name, the field suffix and the dictionary key all spell this colour the
		/// same way. Renaming only one of them would leave the property and the string lookup
		/// answering to different names.
		/// </summary>
		public static Brush LightGoldenrodYellow
		{
			get { return _brushLightGoldenrodYellow; }
		}
		public static Brush LightGray
		{
			get { return _brushLightGray; }
		}
		public static Brush LightGreen
		{
			get { return _brushLightGreen; }
		}
		public static Brush LightPink
		{
			get { return _brushLightPink; }
		}
		public static Brush LightSalmon
		{
			get { return _brushLightSalmon; }
		}
		public static Brush LightSeaGreen
		{
			get { return _brushLightSeaGreen; }
		}
		public static Brush LightSkyBlue
		{
			get { return _brushLightSkyBlue; }
		}
		public static Brush LightSlateGray
		{
			get { return _brushLightSlateGray; }
		}
		public static Brush LightSteelBlue
		{
			get { return _brushLightSteelBlue; }
		}
		public static Brush LightYellow
		{
			get { return _brushLightYellow; }
		}
		public static Brush Lime
		{
			get { return _brushLime; }
		}
		public static Brush LimeGreen
		{
			get { return _brushLimeGreen; }
		}
		public static Brush Linen
		{
			get { return _brushLinen; }
		}
		public static Brush Magenta
		{
			get { return _brushMagenta; }
		}
		public static Brush Maroon
		{
			get { return _brushMaroon; }
		}
		public static Brush MediumAquamarine
		{
			get { return _brushMediumAquamarine; }
		}
		public static Brush MediumBlue
		{
			get { return _brushMediumBlue; }
		}
		public static Brush MediumOrchid
		{
			get { return _brushMediumOrchid; }
		}
		public static Brush MediumPurple
		{
			get { return _brushMediumPurple; }
		}
		public static Brush MediumSeaGreen
		{
			get { return _brushMediumSeaGreen; }
		}
		public static Brush MediumSlateBlue
		{
			get { return _brushMediumSlateBlue; }
		}
		public static Brush MediumSpringGreen
		{
			get { return _brushMediumSpringGreen; }
		}
		public static Brush MediumTurquoise
		{
			get { return _brushMediumTurquoise; }
		}
		public static Brush MediumVioletRed
		{
			get { return _brushMediumVioletRed; }
		}
		public static Brush MidnightBlue
		{
			get { return _brushMidnightBlue; }
		}
		public static Brush MintCream
		{
			get { return _brushMintCream; }
		}
		public static Brush MistyRose
		{
			get { return _brushMistyRose; }
		}
		public static Brush Moccasin
		{
			get { return _brushMoccasin; }
		}
		public static Brush NavajoWhite
		{
			get { return _brushNavajoWhite; }
		}
		/// <summary>
		/// No property here creates a brush. Each one only reads a field, so calling it in a tight
		/// loop allocates nothing and always yields the instance made during type initialisation.
		/// </summary>
		public static Brush Navy
		{
			get { return _brushNavy; }
		}
		public static Brush OldLace
		{
			get { return _brushOldLace; }
		}
		public static Brush Olive
		{
			get { return _brushOlive; }
		}
		public static Brush OliveDrab
		{
			get { return _brushOliveDrab; }
		}
		public static Brush Orange
		{
			get { return _brushOrange; }
		}
		public static Brush OrangeRed
		{
			get { return _brushOrangeRed; }
		}
		public static Brush Orchid
		{
			get { return _brushOrchid; }
		}
		public static Brush PaleGoldenrod
		{
			get { return _brushPaleGoldenrod; }
		}
		public static Brush PaleGreen
		{
			get { return _brushPaleGreen; }
		}
		public static Brush PaleTurquoise
		{
			get { return _brushPaleTurquoise; }
		}
		public static Brush PaleVioletRed
		{
			get { return _brushPaleVioletRed; }
		}
		public static Brush PapayaWhip
		{
			get { return _brushPapayaWhip; }
		}
		public static Brush PeachPuff
		{
			get { return _brushPeachPuff; }
		}
		public static Brush Peru
		{
			get { return _brushPeru; }
		}
		public static Brush Pink
		{
			get { return _brushPink; }
		}
		public static Brush Plum
		{
			get { return _brushPlum; }
		}
		public static Brush PowderBlue
		{
			get { return _brushPowderBlue; }
		}
		public static Brush Purple
		{
			get { return _brushPurple; }
		}
		/// <summary>
		/// Every caller shares this instance. Any state change made through the returned object, if
		/// Brush permits one, is therefore seen by all other users of Red and of GetBrush("Red").
		/// </summary>
		public static Brush Red
		{
			get { return _brushRed; }
		}
		public static Brush RosyBrown
		{
			get { return _brushRosyBrown; }
		}
		public static Brush RoyalBlue
		{
			get { return _brushRoyalBlue; }
		}
		public static Brush SaddleBrown
		{
			get { return _brushSaddleBrown; }
		}
		public static Brush Salmon
		{
			get { return _brushSalmon; }
		}
		public static Brush SandyBrown
		{
			get { return _brushSandyBrown; }
		}
		public static Brush SeaGreen
		{
			get { return _brushSeaGreen; }
		}
		public static Brush SeaShell
		{
			get { return _brushSeaShell; }
		}
		public static Brush Sienna
		{
			get { return _brushSienna; }
		}
		public static Brush Silver
		{
			get { return _brushSilver; }
		}
		public static Brush SkyBlue
		{
			get { return _brushSkyBlue; }
		}
		public static Brush SlateBlue
		{
			get { return _brushSlateBlue; }
		}
		public static Brush SlateGray
		{
			get { return _brushSlateGray; }
		}
		public static Brush Snow
		{
			get { return _brushSnow; }
		}
		public static Brush SpringGreen
		{
			get { return _brushSpringGreen; }
		}
		public static Brush SteelBlue
		{
			get { return _brushSteelBlue; }
		}
		/// <summary>
		/// Short names such as Tan and Teal are matched as whole keys like every other name. A
		/// longer name that merely begins with them, or a name with trailing spaces, is not found
		/// by GetBrush.
		/// </summary>
		public static Brush Tan
		{
			get { return _brushTan; }
		}
		public static Brush Teal
		{
			get { return _brushTeal; }
		}
		public static Brush Thistle
		{
			get { return _brushThistle; }
		}
		public static Brush Tomato
		{
			get { return _brushTomato; }
		}
		public static Brush Turquoise
		{
			get { return _brushTurquoise; }
		}
		public static Brush Violet
		{
			get { return _brushViolet; }
		}
		public static Brush Wheat
		{
			get { return _brushWheat; }
		}
		public static Brush White
		{
			get { return _brushWhite; }
		}
		public static Brush WhiteSmoke
		{
			get { return _brushWhiteSmoke; }
		}
		public static Brush Yellow
		{
			get { return _brushYellow; }
		}
		/// <summary>
		/// This is the last property in the alphabetical run. A new colour property belongs in this
		/// sequence and must return a field that the static constructor both assigns and registers.
		/// If the field were never assigned, the property would return null and GetBrush would not
		/// find the name.
		/// </summary>
		public static Brush YellowGreen
		{
			get { return _brushYellowGreen; }
		}
	}
}
