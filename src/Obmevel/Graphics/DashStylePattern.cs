/*
 * Maps a pen's dash style to an array of alternating dash and gap lengths. Solid is empty, meaning
 * an unbroken line, and any style not listed falls back to it.
 */
namespace Obmevel.Graphics
{
  internal static class DashStylePattern
  {
    #region Public

    /// <summary>
    /// GetPattern returns these shared arrays themselves, so changing an element alters the pattern
    /// for every later caller.
    /// </summary>
    public static float[] Solid = new float[] { };
    public static float[] Dash = new float[] { 10, 4 };
    public static float[] DashDot = new float[] { 10, 4, 1, 4 };
    public static float[] DashDotDot = new float[] { 10, 4, 1, 2, 1, 4 };
    public static float[] Dot = new float[] { 1, 2 };

    #endregion

    #region Methods

    public static float[] GetPattern(Pen pen)
    {
      switch (pen.Style)
      {
        case DashStyle.Solid: return Solid;
        case DashStyle.Dash: return Dash;
        case DashStyle.DashDot: return DashDot;
        case DashStyle.DashDotDot: return DashDotDot;
        case DashStyle.Dot: return Dot;
      }
      
      return Solid;
    }

    #endregion
  }
}
