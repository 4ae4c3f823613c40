/*
 * Creates a Font of the given size from the stream of one Resource, which the static constructor
 * builds once and every instance shares.
 */
namespace Obmevel.Graphics.Fonts
{
  public partial class Verdana : Font, IResource
  {
      private static Resource _resource;
    #region Constructor

    static Verdana()
    {
      _resource = new Resource();
    }

    public Verdana( float size )
      : base( _resource.Stream, size )
    {
    }
    #endregion

    #region IResource Members

    public string ResourceName
    {
      get{ return "Verdana"; }
    }
    #endregion
  }
}
