/*
 * Builds a fixed table of named colours as shared static Color objects and maps between each name
 * and its object in both directions. Private static field initializers create every colour once.
 * Read-only properties expose those fields, and the static constructor registers the same objects
 * in one dictionary keyed by name and one keyed by Color. GetColor and GetName only read those
 * dictionaries, which nothing writes after the static constructor finishes. Both return null
 * rather than throwing when the input is null or unknown.
 */
using System.Collections.Generic;

namespace Obmevel.Graphics
{
  /// <summary>
  /// There is one shared table per application domain. Every property and both lookups return
  /// references to the objects held in the static fields and never create new ones. Adding a colour
  /// touches four places: a property, a backing field, an entry in _colors, and an entry in _names
  /// unless its constructor arguments equal those of a colour already registered there.
  /// </summary>
  public static class Colors
  {
    /// <summary>
    /// Name-to-colour table, written only by the static constructor. It uses the default string
    /// comparer, which is ordinal and case-sensitive, so a lookup must match the property name's
    /// spelling exactly. The initial capacity of 250 is larger than the 140 entries added, so the
    /// table never has to grow while it is being filled.
    /// </summary>
    private static Dictionary<string, Color> _colors = new Dictionary<string, Color>(250);
    /// <summary>
    /// Colour-to-name table, the reverse of _colors, also written only by the static constructor.
    /// Keys are matched through Color's own Equals and GetHashCode. So whether a Color built
    /// elsewhere with the same four arguments is found depends on how Color defines equality. It
    /// gets 138 entries, two fewer than _colors, because Aqua and Fuchsia are never added to it.
    /// </summary>
    private static Dictionary<Color, string> _names = new Dictionary<Color, string>(250);

    /// <summary>
    /// Returns the shared instance stored under the exact name, or null when the name is null or is
    /// not a key. It never throws for bad input and never builds a new Color. A caller that must
    /// tell an unknown name apart from a real colour has to test the result for null.
    /// </summary>
    public static Color GetColor(string name)
    {
      // Dictionary.ContainsKey throws ArgumentNullException for a null key, so this guard is what
      // turns a null name into a null result instead of an exception.
      if (name == null) return null;
      // The two-step form yields null on a miss, where the indexer alone would throw
      // KeyNotFoundException. For example, "Red" returns the same object as the Red property.
      // "red", " Red" and "Grey" all return null, because matching is ordinal, no whitespace is
      // trimmed, and only the Gray spelling is registered.
      return _colors.ContainsKey(name) ? _colors[name] : null;
    }

    /// <summary>
    /// Returns the name registered for a colour, or null when the colour is null or has no key in
    /// _names. Two pairs share constructor arguments, Aqua with Cyan and Fuchsia with Magenta, and
    /// only Cyan and Magenta were registered. So the answer for Aqua or Fuchsia rests on Color's
    /// equality: value matching gives the partner's name, and reference matching gives null.
    /// </summary>
    public static string GetName(Color color)
    {
      // Dictionary rejects a null key with ArgumentNullException even in ContainsKey, so null has
      // to be handled before the lookup.
      if (color == null) return null;
      // Follows the same miss-to-null pattern as GetColor. Passing Colors.Red returns "Red"
      // whatever Color's equality is, because that exact object was added as a key. A colour equal
      // to no key returns null rather than a nearest match.
      return _names.ContainsKey(color) ? _names[color] : null;
    }

    /// <summary>
    /// Each property returns its backing field directly, so repeated reads, GetColor and GetName
    /// all hand out one object per colour. Each property name is also the string used as that
    /// colour's key in _colors. So GetColor("AliceBlue") and AliceBlue give the same reference.
    /// </summary>
    public static Color AliceBlue { get { return _colorAliceBlue; } }
    public static Color AntiqueWhite { get { return _colorAntiqueWhite; } }
    /// <summary>
    /// Aqua and Cyan are backed by two separate objects built with identical arguments, so they
    /// compare equal only if Color's equality compares values.
    /// </summary>
    public static Color Aqua { get { return _colorAqua; } }
    public static Color Aquamarine { get { return _colorAquamarine; } }
    public static Color Azure { get { return _colorAzure; } }
    public static Color Beige { get { return _colorBeige; } }
    public static Color Bisque { get { return _colorBisque; } }
    public static Color Black { get { return _colorBlack; } }
    public static Color BlanchedAlmond { get { return _colorBlanchedAlmond; } }
    public static Color Blue { get { return _colorBlue; } }
    public static Color BlueViolet { get { return _colorBlueViolet; } }
    public static Color Brown { get { return _colorBrown; } }
    public static Color BurlyWood { get { return _colorBurlyWood; } }
    public static Color CadetBlue { get { return _colorCadetBlue; } }
    public static Color Chartreuse { get { return _colorChartreuse; } }
    public static Color Chocolate { get { return _colorChocolate; } }
    public static Color Coral { get { return _colorCoral; } }
    public static Color CornflowerBlue { get { return _colorCornflowerBlue; } }
    public static Color Cornsilk { get { return _colorCornsilk; } }
    public static Color Crimson { get { return _colorCrimson; } }
    public static Color Cyan { get { return _colorCyan; } }
    public static Color DarkBlue { get { return _colorDarkBlue; } }
    public static Color DarkCyan { get { return _colorDarkCyan; } }
    public static Color DarkGoldenrod { get { return _colorDarkGoldenrod; } }
    public static Color DarkGray { get { return _colorDarkGray; } }
    public static Color DarkGreen { get { return _colorDarkGreen; } }
    public static Color DarkKhaki { get { return _colorDarkKhaki; } }
    public static Color DarkMagenta { get { return _colorDarkMagenta; } }
    public static Color DarkOliveGreen { get { return _colorDarkOliveGreen; } }
    public static Color DarkOrange { get { return _colorDarkOrange; } }
    public static Color DarkOrchid { get { return _colorDarkOrchid; } }
    public static Color DarkRed { get { return _colorDarkRed; } }
    public static Color DarkSalmon { get { return _colorDarkSalmon; } }
    public static Color DarkSeaGreen { get { return _colorDarkSeaGreen; } }
    public static Color DarkSlateBlue { get { return _colorDarkSlateBlue; } }
    public static Color DarkSlateGray { get { return _colorDarkSlateGray; } }
    public static Color DarkTurquoise { get { return _colorDarkTurquoise; } }
    public static Color DarkViolet { get { return _colorDarkViolet; } }
    public static Color DeepPink { get { return _colorDeepPink; } }
    public static Color DeepSkyBlue { get { return _colorDeepSkyBlue; } }
    public static Color DimGray { get { return _colorDimGray; } }
    public static Color DodgerBlue { get { return _colorDodgerBlue; } }
    public static Color Firebrick { get { return _colorFirebrick; } }
    public static Color FloralWhite { get { return _colorFloralWhite; } }
    public static Color ForestGreen { get { return _colorForestGreen; } }
    /// <summary>
    /// Fuchsia and Magenta are the second such pair: distinct objects with identical constructor
    /// arguments, of which only Magenta's has an entry in _names.
    /// </summary>
    public static Color Fuchsia { get { return _colorFuchsia; } }
    public static Color Gainsboro { get { return _colorGainsboro; } }
    public static Color GhostWhite { get { return _colorGhostWhite; } }
    public static Color Gold { get { return _colorGold; } }
    public static Color Goldenrod { get { return _colorGoldenrod; } }
    /// <summary>
    /// Every grey uses this spelling, including DarkGray, DimGray, LightGray, SlateGray,
    /// LightSlateGray and DarkSlateGray, so a name lookup written with "Grey" returns null.
    /// </summary>
    public static Color Gray { get { return _colorGray; } }
    public static Color Green { get { return _colorGreen; } }
    public static Color GreenYellow { get { return _colorGreenYellow; } }
    public static Color Honeydew { get { return _colorHoneydew; } }
    public static Color HotPink { get { return _colorHotPink; } }
    public static Color IndianRed { get { return _colorIndianRed; } }
    public static Color Indigo { get { return _colorIndigo; } }
    public static Color Ivory { get { return _colorIvory; } }
    public static Color Khaki { get { return _colorKhaki; } }
    public static Color Lavender { get { return _colorLavender; } }
    public static Color LavenderBlush { get { return _colorLavenderBlush; } }
    public static Color LawnGreen { get { return _colorLawnGreen; } }
    public static Color LemonChiffon { get { return _colorLemonChiffon; } }
    public static Color LightBlue { get { return _colorLightBlue; } }
    public static Color LightCoral { get { return _colorLightCoral; } }
    public static Color LightCyan { get { return _colorLightCyan; } }
    public static Color LightGoldenrodYellow { get { return _colorLightGoldenrodYellow; } }
    public static Color LightGray { get { return _colorLightGray; } }
    public static Color LightGreen { get { return _colorLightGreen; } }
    public static Color LightPink { get { return _colorLightPink; } }
    public static Color LightSalmon { get { return _colorLightSalmon; } }
    public static Color LightSeaGreen { get { return _colorLightSeaGreen; } }
    public static Color LightSkyBlue { get { return _colorLightSkyBlue; } }
    public static Color LightSlateGray { get { return _colorLightSlateGray; } }
    public static Color LightSteelBlue { get { return _colorLightSteelBlue; } }
    public static Color LightYellow { get { return _colorLightYellow; } }
    public static Color Lime { get { return _colorLime; } }
    public static Color LimeGreen { get { return _colorLimeGreen; } }
    public static Color Linen { get { return _colorLinen; } }
    public static Color Magenta { get { return _colorMagenta; } }
    public static Color Maroon { get { return _colorMaroon; } }
    public static Color MediumAquamarine { get { return _colorMediumAquamarine; } }
    public static Color MediumBlue { get { return _colorMediumBlue; } }
    public static Color MediumOrchid { get { return _colorMediumOrchid; } }
    public static Color MediumPurple { get { return _colorMediumPurple; } }
    public static Color MediumSeaGreen { get { return _colorMediumSeaGreen; } }
    public static Color MediumSlateBlue { get { return _colorMediumSlateBlue; } }
    public static Color MediumSpringGreen { get { return _colorMediumSpringGreen; } }
    public static Color MediumTurquoise { get { return _colorMediumTurquoise; } }
    public static Color MediumVioletRed { get { return _colorMediumVioletRed; } }
    public static Color MidnightBlue { get { return _colorMidnightBlue; } }
    public static Color MintCream { get { return _colorMintCream; } }
    public static Color MistyRose { get { return _colorMistyRose; } }
    public static Color Moccasin { get { return _colorMoccasin; } }
    public static Color NavajoWhite { get { return _colorNavajoWhite; } }
    public static Color Navy { get { return _colorNavy; } }
    public static Color OldLace { get { return _colorOldLace; } }
    public static Color Olive { get { return _colorOlive; } }
    public static Color OliveDrab { get { return _colorOliveDrab; } }
    public static Color Orange { get { return _colorOrange; } }
    public static Color OrangeRed { get { return _colorOrangeRed; } }
    public static Color Orchid { get { return _colorOrchid; } }
    public static Color PaleGoldenrod { get { return _colorPaleGoldenrod; } }
    public static Color PaleGreen { get { return _colorPaleGreen; } }
    public static Color PaleTurquoise { get { return _colorPaleTurquoise; } }
    public static Color PaleVioletRed { get { return _colorPaleVioletRed; } }
    public static Color PapayaWhip { get { return _colorPapayaWhip; } }
    public static Color PeachPuff { get { return _colorPeachPuff; } }
    public static Color Peru { get { return _colorPeru; } }
    public static Color Pink { get { return _colorPink; } }
    public static Color Plum { get { return _colorPlum; } }
    public static Color PowderBlue { get { return _colorPowderBlue; } }
    public static Color Purple { get { return _colorPurple; } }
    public static Color Red { get { return _colorRed; } }
    public static Color RosyBrown { get { return _colorRosyBrown; } }
    public static Color RoyalBlue { get { return _colorRoyalBlue; } }
    public static Color SaddleBrown { get { return _colorSaddleBrown; } }
    public static Color Salmon { get { return _colorSalmon; } }
    public static Color SandyBrown { get { return _colorSandyBrown; } }
    public static Color SeaGreen { get { return _colorSeaGreen; } }
    public static Color SeaShell { get { return _colorSeaShell; } }
    public static Color Sienna { get { return _colorSienna; } }
    public static Color Silver { get { return _colorSilver; } }
    public static Color SkyBlue { get { return _colorSkyBlue; } }
    public static Color SlateBlue { get { return _colorSlateBlue; } }
    public static Color SlateGray { get { return _colorSlateGray; } }
    public static Color Snow { get { return _colorSnow; } }
    public static Color SpringGreen { get { return _colorSpringGreen; } }
    public static Color SteelBlue { get { return _colorSteelBlue; } }
    public static Color Tan { get { return _colorTan; } }
    public static Color Teal { get { return _colorTeal; } }
    public static Color Thistle { get { return _colorThistle; } }
    public static Color Tomato { get { return _colorTomato; } }
    public static Color Turquoise { get { return _colorTurquoise; } }
    public static Color Violet { get { return _colorViolet; } }
    public static Color Wheat { get { return _colorWheat; } }
    public static Color White { get { return _colorWhite; } }
    public static Color WhiteSmoke { get { return _colorWhiteSmoke; } }
    public static Color Yellow { get { return _colorYellow; } }
    public static Color YellowGreen { get { return _colorYellowGreen; } }

    /// <summary>
    /// Static field initializers run in textual order, and all of them run before the static
    /// constructor body. So every colour field already holds its object when the constructor adds
    /// it to the dictionaries. A field that was still null there would make Dictionary.Add throw
    /// ArgumentNullException. Every entry passes four numbers between 0 and 255 to Color's
    /// constructor, with 255 as the first.
    /// </summary>
    private static Color _colorAliceBlue = new Color(255, 240, 248, 255);
    private static Color _colorAntiqueWhite = new Color(255, 250, 235, 215);
    /// <summary>
    /// Same four arguments as _colorCyan, but a separate object created by its own new expression.
    /// </summary>
    private static Color _colorAqua = new Color(255, 0, 255, 255);
    private static Color _colorAquamarine = new Color(255, 127, 255, 212);
    private static Color _colorAzure = new Color(255, 240, 255, 255);
    private static Color _colorBeige = new Color(255, 245, 245, 220);
    private static Color _colorBisque = new Color(255, 255, 228, 196);
    private static Color _colorBlack = new Color(255, 0, 0, 0);
    private static Color _colorBlanchedAlmond = new Color(255, 255, 235, 205);
    private static Color _colorBlue = new Color(255, 0, 0, 255);
    private static Color _colorBlueViolet = new Color(255, 138, 43, 226);
    private static Color _colorBrown = new Color(255, 165, 42, 42);
    private static Color _colorBurlyWood = new Color(255, 222, 184, 135);
    private static Color _colorCadetBlue = new Color(255, 95, 158, 160);
    private static Color _colorChartreuse = new Color(255, 127, 255, 0);
    private static Color _colorChocolate = new Color(255, 210, 105, 30);
    private static Color _colorCoral = new Color(255, 255, 127, 80);
    private static Color _colorCornflowerBlue = new Color(255, 100, 149, 237);
    private static Color _colorCornsilk = new Color(255, 255, 248, 220);
    private static Color _colorCrimson = new Color(255, 220, 20, 60);
    /// <summary>
    /// Shares its arguments with _colorAqua; of the two objects, only this one is a key in _names.
    /// </summary>
    private static Color _colorCyan = new Color(255, 0, 255, 255);
    private static Color _colorDarkBlue = new Color(255, 0, 0, 139);
    private static Color _colorDarkCyan = new Color(255, 0, 139, 139);
    private static Color _colorDarkGoldenrod = new Color(255, 184, 134, 11);
    private static Color _colorDarkGray = new Color(255, 169, 169, 169);
    private static Color _colorDarkGreen = new Color(255, 0, 100, 0);
    private static Color _colorDarkKhaki = new Color(255, 189, 183, 107);
    private static Color _colorDarkMagenta = new Color(255, 139, 0, 139);
    private static Color _colorDarkOliveGreen = new Color(255, 85, 107, 47);
    private static Color _colorDarkOrange = new Color(255, 255, 140, 0);
    private static Color _colorDarkOrchid = new Color(255, 153, 50, 204);
    private static Color _colorDarkRed = new Color(255, 139, 0, 0);
    private static Color _colorDarkSalmon = new Color(255, 233, 150, 122);
    private static Color _colorDarkSeaGreen = new Color(255, 143, 188, 143);
    private static Color _colorDarkSlateBlue = new Color(255, 72, 61, 139);
    private static Color _colorDarkSlateGray = new Color(255, 47, 79, 79);
    private static Color _colorDarkTurquoise = new Color(255, 0, 206, 209);
    private static Color _colorDarkViolet = new Color(255, 148, 0, 211);
    private static Color _colorDeepPink = new Color(255, 255, 20, 147);
    private static Color _colorDeepSkyBlue = new Color(255, 0, 191, 255);
    private static Color _colorDimGray = new Color(255, 105, 105, 105);
    private static Color _colorDodgerBlue = new Color(255, 30, 144, 255);
    private static Color _colorFirebrick = new Color(255, 178, 34, 34);
    private static Color _colorFloralWhite = new Color(255, 255, 250, 240);
    private static Color _colorForestGreen = new Color(255, 34, 139, 34);
    /// <summary>
    /// Same four arguments as _colorMagenta; of the pair, only Magenta's object is registered in
    /// _names.
    /// </summary>
    private static Color _colorFuchsia = new Color(255, 255, 0, 255);
    private static Color _colorGainsboro = new Color(255, 220, 220, 220);
    private static Color _colorGhostWhite = new Color(255, 248, 248, 255);
    private static Color _colorGold = new Color(255, 255, 215, 0);
    private static Color _colorGoldenrod = new Color(255, 218, 165, 32);
    private static Color _colorGray = new Color(255, 128, 128, 128);
    private static Color _colorGreen = new Color(255, 0, 128, 0);
    private static Color _colorGreenYellow = new Color(255, 173, 255, 47);
    private static Color _colorHoneydew = new Color(255, 240, 255, 240);
    private static Color _colorHotPink = new Color(255, 255, 105, 180);
    private static Color _colorIndianRed = new Color(255, 205, 92, 92);
    private static Color _colorIndigo = new Color(255, 75, 0, 130);
    private static Color _colorIvory = new Color(255, 255, 255, 240);
    private static Color _colorKhaki = new Color(255, 240, 230, 140);
    private static Color _colorLavender = new Color(255, 230, 230, 250);
    private static Color _colorLavenderBlush = new Color(255, 255, 240, 245);
    private static Color _colorLawnGreen = new Color(255, 124, 252, 0);
    private static Color _colorLemonChiffon = new Color(255, 255, 250, 205);
    private static Color _colorLightBlue = new Color(255, 173, 216, 230);
    private static Color _colorLightCoral = new Color(255, 240, 128, 128);
    private static Color _colorLightCyan = new Color(255, 224, 255, 255);
    private static Color _colorLightGoldenrodYellow = new Color(255, 250, 250, 210);
    private static Color _colorLightGray = new Color(255, 211, 211, 211);
    private static Color _colorLightGreen = new Color(255, 144, 238, 144);
    private static Color _colorLightPink = new Color(255, 255, 182, 193);
    private static Color _colorLightSalmon = new Color(255, 255, 160, 122);
    private static Color _colorLightSeaGreen = new Color(255, 32, 178, 170);
    private static Color _colorLightSkyBlue = new Color(255, 135, 206, 250);
    private static Color _colorLightSlateGray = new Color(255, 119, 136, 153);
    private static Color _colorLightSteelBlue = new Color(255, 176, 196, 222);
    private static Color _colorLightYellow = new Color(255, 255, 255, 224);
    private static Color _colorLime = new Color(255, 0, 255, 0);
    private static Color _colorLimeGreen = new Color(255, 50, 205, 50);
    private static Color _colorLinen = new Color(255, 250, 240, 230);
    private static Color _colorMagenta = new Color(255, 255, 0, 255);
    private static Color _colorMaroon = new Color(255, 128, 0, 0);
    private static Color _colorMediumAquamarine = new Color(255, 102, 205, 170);
    private static Color _colorMediumBlue = new Color(255, 0, 0, 205);
    private static Color _colorMediumOrchid = new Color(255, 186, 85, 211);
    private static Color _colorMediumPurple = new Color(255, 147, 112, 219);
    private static Color _colorMediumSeaGreen = new Color(255, 60, 179, 113);
    private static Color _colorMediumSlateBlue = new Color(255, 123, 104, 238);
    private static Color _colorMediumSpringGreen = new Color(255, 0, 250, 154);
    private static Color _colorMediumTurquoise = new Color(255, 72, 209, 204);
    private static Color _colorMediumVioletRed = new Color(255, 199, 21, 133);
    private static Color _colorMidnightBlue = new Color(255, 25, 25, 112);
    private static Color _colorMintCream = new Color(255, 245, 255, 250);
    private static Color _colorMistyRose = new Color(255, 255, 228, 225);
    private static Color _colorMoccasin = new Color(255, 255, 228, 181);
    private static Color _colorNavajoWhite = new Color(255, 255, 222, 173);
    private static Color _colorNavy = new Color(255, 0, 0, 128);
    private static Color _colorOldLace = new Color(255, 253, 245, 230);
    private static Color _colorOlive = new Color(255, 128, 128, 0);
    private static Color _colorOliveDrab = new Color(255, 107, 142, 35);
    private static Color _colorOrange = new Color(255, 255, 165, 0);
    private static Color _colorOrangeRed = new Color(255, 255, 69, 0);
    private static Color _colorOrchid = new Color(255, 218, 112, 214);
    private static Color _colorPaleGoldenrod = new Color(255, 238, 232, 170);
    private static Color _colorPaleGreen = new Color(255, 152, 251, 152);
    private static Color _colorPaleTurquoise = new Color(255, 175, 238, 238);
    private static Color _colorPaleVioletRed = new Color(255, 219, 112, 147);
    private static Color _colorPapayaWhip = new Color(255, 255, 239, 213);
    private static Color _colorPeachPuff = new Color(255, 255, 218, 185);
    private static Color _colorPeru = new Color(255, 205, 133, 63);
    private static Color _colorPink = new Color(255, 255, 192, 203);
    private static Color _colorPlum = new Color(255, 221, 160, 221);
    private static Color _colorPowderBlue = new Color(255, 176, 224, 230);
    private static Color _colorPurple = new Color(255, 128, 0, 128);
    private static Color _colorRed = new Color(255, 255, 0, 0);
    private static Color _colorRosyBrown = new Color(255, 188, 143, 143);
    private static Color _colorRoyalBlue = new Color(255, 65, 105, 225);
    private static Color _colorSaddleBrown = new Color(255, 139, 69, 19);
    private static Color _colorSalmon = new Color(255, 250, 128, 114);
    private static Color _colorSandyBrown = new Color(255, 244, 164, 96);
    private static Color _colorSeaGreen = new Color(255, 46, 139, 87);
    private static Color _colorSeaShell = new Color(255, 255, 245, 238);
    private static Color _colorSienna = new Color(255, 160, 82, 45);
    private static Color _colorSilver = new Color(255, 192, 192, 192);
    private static Color _colorSkyBlue = new Color(255, 135, 206, 235);
    private static Color _colorSlateBlue = new Color(255, 106, 90, 205);
    private static Color _colorSlateGray = new Color(255, 112, 128, 144);
    private static Color _colorSnow = new Color(255, 255, 250, 250);
    private static Color _colorSpringGreen = new Color(255, 0, 255, 127);
    private static Color _colorSteelBlue = new Color(255, 70, 130, 180);
    private static Color _colorTan = new Color(255, 210, 180, 140);
    private static Color _colorTeal = new Color(255, 0, 128, 128);
    private static Color _colorThistle = new Color(255, 216, 191, 216);
    private static Color _colorTomato = new Color(255, 255, 99, 71);
    private static Color _colorTurquoise = new Color(255, 64, 224, 208);
    private static Color _colorViolet = new Color(255, 238, 130, 238);
    private static Color _colorWheat = new Color(255, 245, 222, 179);
    private static Color _colorWhite = new Color(255, 255, 255, 255);
    private static Color _colorWhiteSmoke = new Color(255, 245, 245, 245);
    private static Color _colorYellow = new Color(255, 255, 255, 0);
    /// <summary>
    /// Last of the 140 fields. A colour field added anywhere in the class is still initialized
    /// before the static constructor runs, because all field initializers come before the
    /// constructor body whatever their position.
    /// </summary>
    private static Color _colorYellowGreen = new Color(255, 154, 205, 50);

    /// <summary>
    /// Runs once per application domain, before the first access to any member, and the runtime
    /// serializes type initialization. So both tables are complete before any GetColor or GetName
    /// call reads them. If any Add here threw, the type would fail to initialize, and every later
    /// use of Colors would raise TypeInitializationException.
    /// </summary>
    static Colors()
    {
      // Keys are the property names, spelled exactly. Dictionary.Add throws ArgumentException on a
      // repeated string, so each name may appear only once in this block.
      _colors.Add("AliceBlue", _colorAliceBlue);
      _colors.Add("AntiqueWhite", _colorAntiqueWhite);
      // Aqua and Cyan both get name entries. Their keys are different strings, so the shared
      // arguments cause no clash here, and GetColor returns a distinct object for each name.
      _colors.Add("Aqua", _colorAqua);
      _colors.Add("Aquamarine", _colorAquamarine);
      _colors.Add("Azure", _colorAzure);
      _colors.Add("Beige", _colorBeige);
      _colors.Add("Bisque", _colorBisque);
      _colors.Add("Black", _colorBlack);
      _colors.Add("BlanchedAlmond", _colorBlanchedAlmond);
      _colors.Add("Blue", _colorBlue);
      _colors.Add("BlueViolet", _colorBlueViolet);
      _colors.Add("Brown", _colorBrown);
      _colors.Add("BurlyWood", _colorBurlyWood);
      _colors.Add("CadetBlue", _colorCadetBlue);
      _colors.Add("Chartreuse", _colorChartreuse);
      _colors.Add("Chocolate", _colorChocolate);
      _colors.Add("Coral", _colorCoral);
      _colors.Add("CornflowerBlue", _colorCornflowerBlue);
      _colors.Add("Cornsilk", _colorCornsilk);
      _colors.Add("Crimson", _colorCrimson);
      _colors.Add("Cyan", _colorCyan);
      _colors.Add("DarkBlue", _colorDarkBlue);
      _colors.Add("DarkCyan", _colorDarkCyan);
      _colors.Add("DarkGoldenrod", _colorDarkGoldenrod);
      _colors.Add("DarkGray", _colorDarkGray);
      _colors.Add("DarkGreen", _colorDarkGreen);
      _colors.Add("DarkKhaki", _colorDarkKhaki);
      _colors.Add("DarkMagenta", _colorDarkMagenta);
      _colors.Add("DarkOliveGreen", _colorDarkOliveGreen);
      _colors.Add("DarkOrange", _colorDarkOrange);
      _colors.Add("DarkOrchid", _colorDarkOrchid);
      _colors.Add("DarkRed", _colorDarkRed);
      _colors.Add("DarkSalmon", _colorDarkSalmon);
      _colors.Add("DarkSeaGreen", _colorDarkSeaGreen);
      _colors.Add("DarkSlateBlue", _colorDarkSlateBlue);
      _colors.Add("DarkSlateGray", _colorDarkSlateGray);
      _colors.Add("DarkTurquoise", _colorDarkTurquoise);
      _colors.Add("DarkViolet", _colorDarkViolet);
      _colors.Add("DeepPink", _colorDeepPink);
      _colors.Add("DeepSkyBlue", _colorDeepSkyBlue);
      _colors.Add("DimGray", _colorDimGray);
      _colors.Add("DodgerBlue", _colorDodgerBlue);
      _colors.Add("Firebrick", _colorFirebrick);
      _colors.Add("FloralWhite", _colorFloralWhite);
      _colors.Add("ForestGreen", _colorForestGreen);
      // Fuchsia is registered by name here even though it has no reverse entry in _names.
      _colors.Add("Fuchsia", _colorFuchsia);
      _colors.Add("Gainsboro", _colorGainsboro);
      _colors.Add("GhostWhite", _colorGhostWhite);
      _colors.Add("Gold", _colorGold);
      _colors.Add("Goldenrod", _colorGoldenrod);
      // Only the "Gray" key exists for this colour; there is no "Grey" alias in the table.
      _colors.Add("Gray", _colorGray);
      _colors.Add("Green", _colorGreen);
      _colors.Add("GreenYellow", _colorGreenYellow);
      _colors.Add("Honeydew", _colorHoneydew);
      _colors.Add("HotPink", _colorHotPink);
      _colors.Add("IndianRed", _colorIndianRed);
      _colors.Add("Indigo", _colorIndigo);
      _colors.Add("Ivory", _colorIvory);
      _colors.Add("Khaki", _colorKhaki);
      _colors.Add("Lavender", _colorLavender);
      _colors.Add("LavenderBlush", _colorLavenderBlush);
      _colors.Add("LawnGreen", _colorLawnGreen);
      _colors.Add("LemonChiffon", _colorLemonChiffon);
      _colors.Add("LightBlue", _colorLightBlue);
      _colors.Add("LightCoral", _colorLightCoral);
      _colors.Add("LightCyan", _colorLightCyan);
      _colors.Add("LightGoldenrodYellow", _colorLightGoldenrodYellow);
      _colors.Add("LightGray", _colorLightGray);
      _colors.Add("LightGreen", _colorLightGreen);
      _colors.Add("LightPink", _colorLightPink);
      _colors.Add("LightSalmon", _colorLightSalmon);
      _colors.Add("LightSeaGreen", _colorLightSeaGreen);
      _colors.Add("LightSkyBlue", _colorLightSkyBlue);
      _colors.Add("LightSlateGray", _colorLightSlateGray);
      _colors.Add("LightSteelBlue", _colorLightSteelBlue);
      _colors.Add("LightYellow", _colorLightYellow);
      _colors.Add("Lime", _colorLime);
      _colors.Add("LimeGreen", _colorLimeGreen);
      _colors.Add("Linen", _colorLinen);
      _colors.Add("Magenta", _colorMagenta);
      _colors.Add("Maroon", _colorMaroon);
      _colors.Add("MediumAquamarine", _colorMediumAquamarine);
      _colors.Add("MediumBlue", _colorMediumBlue);
      _colors.Add("MediumOrchid", _colorMediumOrchid);
      _colors.Add("MediumPurple", _colorMediumPurple);
      _colors.Add("MediumSeaGreen", _colorMediumSeaGreen);
      _colors.Add("MediumSlateBlue", _colorMediumSlateBlue);
      _colors.Add("MediumSpringGreen", _colorMediumSpringGreen);
      _colors.Add("MediumTurquoise", _colorMediumTurquoise);
      _colors.Add("MediumVioletRed", _colorMediumVioletRed);
      _colors.Add("MidnightBlue", _colorMidnightBlue);
      _colors.Add("MintCream", _colorMintCream);
      _colors.Add("MistyRose", _colorMistyRose);
      _colors.Add("Moccasin", _colorMoccasin);
      _colors.Add("NavajoWhite", _colorNavajoWhite);
      _colors.Add("Navy", _colorNavy);
      _colors.Add("OldLace", _colorOldLace);
      _colors.Add("Olive", _colorOlive);
      _colors.Add("OliveDrab", _colorOliveDrab);
      _colors.Add("Orange", _colorOrange);
      _colors.Add("OrangeRed", _colorOrangeRed);
      _colors.Add("Orchid", _colorOrchid);
      _colors.Add("PaleGoldenrod", _colorPaleGoldenrod);
      _colors.Add("PaleGreen", _colorPaleGreen);
      _colors.Add("PaleTurquoise", _colorPaleTurquoise);
      _colors.Add("PaleVioletRed", _colorPaleVioletRed);
      _colors.Add("PapayaWhip", _colorPapayaWhip);
      _colors.Add("PeachPuff", _colorPeachPuff);
      _colors.Add("Peru", _colorPeru);
      _colors.Add("Pink", _colorPink);
      _colors.Add("Plum", _colorPlum);
      _colors.Add("PowderBlue", _colorPowderBlue);
      _colors.Add("Purple", _colorPurple);
      _colors.Add("Red", _colorRed);
      _colors.Add("RosyBrown", _colorRosyBrown);
      _colors.Add("RoyalBlue", _colorRoyalBlue);
      _colors.Add("SaddleBrown", _colorSaddleBrown);
      _colors.Add("Salmon", _colorSalmon);
      _colors.Add("SandyBrown", _colorSandyBrown);
      _colors.Add("SeaGreen", _colorSeaGreen);
      _colors.Add("SeaShell", _colorSeaShell);
      _colors.Add("Sienna", _colorSienna);
      _colors.Add("Silver", _colorSilver);
      _colors.Add("SkyBlue", _colorSkyBlue);
      _colors.Add("SlateBlue", _colorSlateBlue);
      _colors.Add("SlateGray", _colorSlateGray);
      _colors.Add("Snow", _colorSnow);
      _colors.Add("SpringGreen", _colorSpringGreen);
      _colors.Add("SteelBlue", _colorSteelBlue);
      _colors.Add("Tan", _colorTan);
      _colors.Add("Teal", _colorTeal);
      _colors.Add("Thistle", _colorThistle);
      _colors.Add("Tomato", _colorTomato);
      _colors.Add("Turquoise", _colorTurquoise);
      _colors.Add("Violet", _colorViolet);
      _colors.Add("Wheat", _colorWheat);
      _colors.Add("White", _colorWhite);
      _colors.Add("WhiteSmoke", _colorWhiteSmoke);
      _colors.Add("Yellow", _colorYellow);
      // After this line _colors holds 140 entries, one for each property.
      _colors.Add("YellowGreen", _colorYellowGreen);

      // The reverse table takes the same objects as keys. Dictionary.Add throws ArgumentException
      // when a key equal under Color's Equals is added again. So this block registers only one
      // object from each pair that shares constructor arguments.
      _names.Add(_colorAliceBlue, "AliceBlue");
      _names.Add(_colorAntiqueWhite, "AntiqueWhite");
      // Aqua is left out between AntiqueWhite and Aquamarine. That way its arguments are not added
      // a second time when Cyan's entry follows, which would throw if Color compares by value.
      _names.Add(_colorAquamarine, "Aquamarine");
      _names.Add(_colorAzure, "Azure");
      _names.Add(_colorBeige, "Beige");
      _names.Add(_colorBisque, "Bisque");
      _names.Add(_colorBlack, "Black");
      _names.Add(_colorBlanchedAlmond, "BlanchedAlmond");
      _names.Add(_colorBlue, "Blue");
      _names.Add(_colorBlueViolet, "BlueViolet");
      _names.Add(_colorBrown, "Brown");
      _names.Add(_colorBurlyWood, "BurlyWood");
      _names.Add(_colorCadetBlue, "CadetBlue");
      _names.Add(_colorChartreuse, "Chartreuse");
      _names.Add(_colorChocolate, "Chocolate");
      _names.Add(_colorCoral, "Coral");
      _names.Add(_colorCornflowerBlue, "CornflowerBlue");
      _names.Add(_colorCornsilk, "Cornsilk");
      _names.Add(_colorCrimson, "Crimson");
      // Sole key for the arguments shared with Aqua, so GetName(Colors.Cyan) returns "Cyan", and a
      // value-equal Aqua would map here as well.
      _names.Add(_colorCyan, "Cyan");
      _names.Add(_colorDarkBlue, "DarkBlue");
      _names.Add(_colorDarkCyan, "DarkCyan");
      _names.Add(_colorDarkGoldenrod, "DarkGoldenrod");
      _names.Add(_colorDarkGray, "DarkGray");
      _names.Add(_colorDarkGreen, "DarkGreen");
      _names.Add(_colorDarkKhaki, "DarkKhaki");
      _names.Add(_colorDarkMagenta, "DarkMagenta");
      _names.Add(_colorDarkOliveGreen, "DarkOliveGreen");
      _names.Add(_colorDarkOrange, "DarkOrange");
      _names.Add(_colorDarkOrchid, "DarkOrchid");
      _names.Add(_colorDarkRed, "DarkRed");
      _names.Add(_colorDarkSalmon, "DarkSalmon");
      _names.Add(_colorDarkSeaGreen, "DarkSeaGreen");
      _names.Add(_colorDarkSlateBlue, "DarkSlateBlue");
      _names.Add(_colorDarkSlateGray, "DarkSlateGray");
      _names.Add(_colorDarkTurquoise, "DarkTurquoise");
      _names.Add(_colorDarkViolet, "DarkViolet");
      _names.Add(_colorDeepPink, "DeepPink");
      _names.Add(_colorDeepSkyBlue, "DeepSkyBlue");
      _names.Add(_colorDimGray, "DimGray");
      _names.Add(_colorDodgerBlue, "DodgerBlue");
      _names.Add(_colorFirebrick, "Firebrick");
      _names.Add(_colorFloralWhite, "FloralWhite");
      _names.Add(_colorForestGreen, "ForestGreen");
      // Fuchsia is left out between ForestGreen and Gainsboro for the same reason as Aqua; its
      // arguments appear again in the Magenta entry.
      _names.Add(_colorGainsboro, "Gainsboro");
      _names.Add(_colorGhostWhite, "GhostWhite");
      _names.Add(_colorGold, "Gold");
      _names.Add(_colorGoldenrod, "Goldenrod");
      _names.Add(_colorGray, "Gray");
      _names.Add(_colorGreen, "Green");
      _names.Add(_colorGreenYellow, "GreenYellow");
      _names.Add(_colorHoneydew, "Honeydew");
      _names.Add(_colorHotPink, "HotPink");
      _names.Add(_colorIndianRed, "IndianRed");
      _names.Add(_colorIndigo, "Indigo");
      _names.Add(_colorIvory, "Ivory");
      _names.Add(_colorKhaki, "Khaki");
      _names.Add(_colorLavender, "Lavender");
      _names.Add(_colorLavenderBlush, "LavenderBlush");
      _names.Add(_colorLawnGreen, "LawnGreen");
      _names.Add(_colorLemonChiffon, "LemonChiffon");
      _names.Add(_colorLightBlue, "LightBlue");
      _names.Add(_colorLightCoral, "LightCoral");
      _names.Add(_colorLightCyan, "LightCyan");
      _names.Add(_colorLightGoldenrodYellow, "LightGoldenrodYellow");
      _names.Add(_colorLightGray, "LightGray");
      _names.Add(_colorLightGreen, "LightGreen");
      _names.Add(_colorLightPink, "LightPink");
      _names.Add(_colorLightSalmon, "LightSalmon");
      _names.Add(_colorLightSeaGreen, "LightSeaGreen");
      _names.Add(_colorLightSkyBlue, "LightSkyBlue");
      _names.Add(_colorLightSlateGray, "LightSlateGray");
      _names.Add(_colorLightSteelBlue, "LightSteelBlue");
      _names.Add(_colorLightYellow, "LightYellow");
      _names.Add(_colorLime, "Lime");
      _names.Add(_colorLimeGreen, "LimeGreen");
      _names.Add(_colorLinen, "Linen");
      // Sole reverse entry for the arguments shared by Fuchsia and Magenta, so a value-equal
      // lookup for either returns "Magenta".
      _names.Add(_colorMagenta, "Magenta");
      _names.Add(_colorMaroon, "Maroon");
      _names.Add(_colorMediumAquamarine, "MediumAquamarine");
      _names.Add(_colorMediumBlue, "MediumBlue");
      _names.Add(_colorMediumOrchid, "MediumOrchid");
      _names.Add(_colorMediumPurple, "MediumPurple");
      _names.Add(_colorMediumSeaGreen, "MediumSeaGreen");
      _names.Add(_colorMediumSlateBlue, "MediumSlateBlue");
      _names.Add(_colorMediumSpringGreen, "MediumSpringGreen");
      _names.Add(_colorMediumTurquoise, "MediumTurquoise");
      _names.Add(_colorMediumVioletRed, "MediumVioletRed");
      _names.Add(_colorMidnightBlue, "MidnightBlue");
      _names.Add(_colorMintCream, "MintCream");
      _names.Add(_colorMistyRose, "MistyRose");
      _names.Add(_colorMoccasin, "Moccasin");
      _names.Add(_colorNavajoWhite, "NavajoWhite");
      _names.Add(_colorNavy, "Navy");
      _names.Add(_colorOldLace, "OldLace");
      _names.Add(_colorOlive, "Olive");
      _names.Add(_colorOliveDrab, "OliveDrab");
      _names.Add(_colorOrange, "Orange");
      _names.Add(_colorOrangeRed, "OrangeRed");
      _names.Add(_colorOrchid, "Orchid");
      _names.Add(_colorPaleGoldenrod, "PaleGoldenrod");
      _names.Add(_colorPaleGreen, "PaleGreen");
      _names.Add(_colorPaleTurquoise, "PaleTurquoise");
      _names.Add(_colorPaleVioletRed, "PaleVioletRed");
      _names.Add(_colorPapayaWhip, "PapayaWhip");
      _names.Add(_colorPeachPuff, "PeachPuff");
      _names.Add(_colorPeru, "Peru");
      _names.Add(_colorPink, "Pink");
      _names.Add(_colorPlum, "Plum");
      _names.Add(_colorPowderBlue, "PowderBlue");
      _names.Add(_colorPurple, "Purple");
      _names.Add(_colorRed, "Red");
      _names.Add(_colorRosyBrown, "RosyBrown");
      _names.Add(_colorRoyalBlue, "RoyalBlue");
      _names.Add(_colorSaddleBrown, "SaddleBrown");
      _names.Add(_colorSalmon, "Salmon");
      _names.Add(_colorSandyBrown, "SandyBrown");
      _names.Add(_colorSeaGreen, "SeaGreen");
      _names.Add(_colorSeaShell, "SeaShell");
      _names.Add(_colorSienna, "Sienna");
      _names.Add(_colorSilver, "Silver");
      _names.Add(_colorSkyBlue, "SkyBlue");
      _names.Add(_colorSlateBlue, "SlateBlue");
      _names.Add(_colorSlateGray, "SlateGray");
      _names.Add(_colorSnow, "Snow");
      _names.Add(_colorSpringGreen, "SpringGreen");
      _names.Add(_colorSteelBlue, "SteelBlue");
      _names.Add(_colorTan, "Tan");
      _names.Add(_colorTeal, "Teal");
      _names.Add(_colorThistle, "Thistle");
      _names.Add(_colorTomato, "Tomato");
      _names.Add(_colorTurquoise, "Turquoise");
      _names.Add(_colorViolet, "Violet");
      _names.Add(_colorWheat, "Wheat");
      _names.Add(_colorWhite, "White");
      _names.Add(_colorWhiteSmoke, "WhiteSmoke");
      _names.Add(_colorYellow, "Yellow");
      // Leaves _names with 138 keys. Name to colour to name returns the starting name for every
      // entry except Aqua and Fuchsia, which come back as the partner's name or null.
      _names.Add(_colorYellowGreen, "YellowGreen");
    }
  }
}
