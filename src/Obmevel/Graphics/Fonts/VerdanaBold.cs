/*
 * Creates a Font of the given size from the stream of a single Resource, which the static
 * constructor builds once and all instances share.
 */
namespace Obmevel.Graphics.Fonts
{
  public partial class VerdanaBold : Font, IResource
  {
      private static Resource _resource;
    #region Constructor

    static VerdanaBold()
    {
      _resource = new Resource();
    }

    public VerdanaBold( float size )
      : base( _resource.Stream, size )
    {
    }
    #endregion

    #region IResource Members

    public string ResourceName
    {
      get{ return "VerdanaBold"; }
    }
    #endregion
  }
}
