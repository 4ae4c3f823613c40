/*
 * Wraps one Pen for drawing a report border; the parameterless constructor leaves it unset, and
 * the property can replace it later.
 */
using Obmevel.Graphics;

namespace Obmevel.Report
{
  public class Border
  {
    #region Public Constructors

    public Border()
    {
    }

    public Border( Pen pen )
    {
      _pen = pen;
    }
    #endregion

    #region Public Properties

    public Pen Pen
    {
      get{ return _pen; }
      set{ _pen = value; }
    }
    #endregion

    #region Fields

    private Pen _pen;
    #endregion
  }
}
