namespace Obmevel.Report.Section
{
  /// <summary>
  /// The positioned layer at the bottom of each page: a header's layer in every respect but its place,
  /// which the section decides.
  /// </summary>
  internal class Footer : Header, IFooter
  {
    public Footer( Report report ) : base( report )
    {
    }
  }
}
