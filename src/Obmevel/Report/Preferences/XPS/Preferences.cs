/*
 * Holds the XPS export settings, which are only a document-information object created once in the
 * constructor and changed through its own members, since the property is read-only.
 */
using Obmevel.Graphics;

namespace Obmevel.Report.Preferences.XPS
{
  internal class Preferences : IPreferences
  {
    #region Constructors

    public Preferences()
    {
      _info = new Info();
    }
    #endregion

    #region Properties

    #region IPreferences Members

    public IInfo Info
    {
      get{ return _info; }
    }
    #endregion
    #endregion

    #region Fields

    private IInfo _info;
    #endregion
  }
}
