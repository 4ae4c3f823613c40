/*
 * Abstract base for elements whose content sits at absolute positions. Each section Add method
 * builds an element with a Location from left, top and an angle, appends it to Content and returns
 * it through its interface. Overloads without an angle pass 0. Shapes returns the panel itself, so
 * shapes and other elements share one content list. Reset reaches every child before the base
 * reset.
 */
using System;
using Obmevel.Report.Flow;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Tree;
using Obmevel.Report.Projection;
using Obmevel.Report.Text;
using Obmevel.Report.Section;
using Obmevel.Report.Shapes;

namespace Obmevel.Report
{
  internal abstract class Panel : Element, IShapes
  {
    #region Constructors

    public Panel( Report report )
      : base( report )
    {
      // Children are kept in the order they are added.
      _content = new ElementCollection();
    }
    #endregion

    #region Properties

    public ElementCollection Content
    {
      get{ return _content; }
    }

    #region ISection Members

    /// <summary>
    /// Returns this panel, so shapes land in the same Content as the other elements.
    /// </summary>
    public IShapes Shapes
    {
      get{ return this; }
    }
    #endregion
    #endregion

    #region Public Methods

    #region IShapes Members

    /// <summary>
    /// Shape adders take no position, unlike the section adders below, which all pass a Location.
    /// </summary>
    public ILabel AddLabel()
    {
      Label label = new Label( _report );
      _content.Add( label );
      return label;
    }

    public ILine AddLine()
    {
      Shapes.Line line = new Shapes.Line( _report );
      _content.Add( line );
      return line;
    }

    public IPolyline AddPolyline()
    {
      Polyline polyline = new Polyline( _report );
      _content.Add( polyline );
      return polyline;
    }

    public IPolygon AddPolygon()
    {
      Polygon polygon = new Polygon( _report );
      _content.Add( polygon );
      return polygon;
    }

    public IRectangle AddRectangle()
    {
      Rectangle rectangle = new Rectangle( _report );
      _content.Add( rectangle );
      return rectangle;
    }

    public IEllipse AddEllipse()
    {
      Ellipse ellipse = new Ellipse( _report );
      _content.Add( ellipse );
      return ellipse;
    }

    public IArc AddArc()
    {
      Arc arc = new Arc( _report );
      _content.Add( arc );
      return arc;
    }

    public IPie AddPie()
    {
      Pie pie = new Pie( _report );
      _content.Add( pie );
      return pie;
    }

    public IPath AddPath()
    {
      Path path = new Path( _report );
      _content.Add( path );
      return path;
    }
    #endregion

    #region ISection Members

    #region Text Members

    /// <summary>
    /// Passes angle 0, so the text is placed unrotated.
    /// </summary>
    public IText AddText( float left, float top )
    {
      return AddText( left, top, 0.0F );
    }

    /// <summary>
    /// The Location puts the text at left and top, turned by angle.
    /// </summary>
    public IText AddText( float left, float top, float angle )
    {
      Text.Text text = new Text.Text( _report,
        new Location( left, top, angle ) );
      _content.Add( text );
      return text;
    }
    #endregion

    #region Image Members

    public IImage AddImage( Obmevel.Graphics.Image image, float left, float top )
    {
      return AddImage( image, left, top, 0.0F );
    }

    public IImage AddImage( Obmevel.Graphics.Image image, float left, float top, float angle )
    {
      // A null image is rejected before any element is created or added.
      if( image == null )
        throw new ArgumentNullException( "image" );

      Image ext_image = new Image( _report, image, new Location( left, top, angle ) );
      _content.Add( ext_image );
      return ext_image;
    }
    #endregion

    #region Metafile Members

    public IMetafile AddMetafile( Obmevel.Graphics.Metafile metafile, float left, float top )
    {
      return AddMetafile( metafile, left, top, 0.0F );
    }

    public IMetafile AddMetafile( Obmevel.Graphics.Metafile metafile, float left, float top, float angle )
    {
      // A null metafile is rejected before any element is created or added.
      if( metafile == null )
        throw new ArgumentNullException( "metafile" );

      Metafile ext_metafile = new Metafile( _report, metafile, new Location( left, top, angle ) );
      _content.Add( ext_metafile );
      return ext_metafile;
    }
    #endregion

    #region Frame Members

    public IFrame AddFrame( string factoryId, string extensionId, float left, float top )
    {
      return AddFrame( factoryId, extensionId, left, top, 0.0F );
    }

    /// <summary>
    /// Both ids are checked for null first. The report then resolves the factory, which creates the
    /// extension the new Frame wraps at the given location.
    /// </summary>
    public IFrame AddFrame( string factoryId, string extensionId, float left, float top, float angle )
    {
      if( factoryId == null )
        throw new ArgumentNullException( "factoryId" );
      if( extensionId == null )
        throw new ArgumentNullException( "extensionId" );

      IExtensionFactory factory = _report.GetExtensionFactory( factoryId );
      IExtension extension = factory.CreateExtension( extensionId );

      Frame frame = new Frame( _report, extension, new Location( left, top, angle ) );
      _content.Add( frame );
      return frame;
    }
    #endregion

    #region Group Members

    public IGroup AddGroup( float left, float top )
    {
      return AddGroup( left, top, 0.0F );
    }

    public IGroup AddGroup( float left, float top, float angle )
    {
      Group group = new Group( _report, new Location( left, top, angle ) );
      _content.Add( group );
      return group;
    }
    #endregion

    #region Grid Members

    public IGrid AddGrid( float left, float top )
    {
      return AddGrid( left, top, 0.0F );
    }

    public IGrid AddGrid( float left, float top, float angle )
    {
      Grid.Grid grid = new Grid.Grid( _report, new Location( left, top, angle ) );
      _content.Add( grid );
      return grid;
    }
    #endregion

    #region List Members

    public IList AddList( float left, float top )
    {
      return AddList( left, top, 0.0F );
    }

    public IList AddList( float left, float top, float angle )
    {
      List.List list = new List.List( _report, new Location( left, top, angle ) );
      _content.Add( list );
      return list;
    }
    #endregion

    #region Tree Members

    public ITree AddTree( float left, float top )
    {
      return AddTree( left, top, 0.0F);
    }

    public ITree AddTree( float left, float top, float angle )
    {
      Tree.Tree tree = new Tree.Tree( _report, new Location( left, top, angle ) );
      _content.Add( tree );
      return tree;
    }
    #endregion

    #region Flow Members

    public IFlow AddFlow( float left, float top )
    {
      return AddFlow( left, top, 0.0F );
    }

    public IFlow AddFlow( float left, float top, float angle )
    {
      // With a Location, the nested flow is measured at that offset and leaves the parent's active
      // height unchanged.
      Flow.Flow flow = new Flow.Flow( _report, new Location( left, top, angle ) );
      _content.Add( flow );
      return flow;
    }
    #endregion

    #region Site Members

    public ISite AddSite( float left, float top )
    {
      return AddSite( left, top, 0.0F );
    }

    public ISite AddSite( float left, float top, float angle )
    {
      Site site = new Site( _report, new Location( left, top, angle ) );
      _content.Add( site );
      return site;
    }
    #endregion

    #region Canvas Members

    public ICanvas AddCanvas( float left, float top )
    {
      return AddCanvas( left, top, 0.0F );
    }

    public ICanvas AddCanvas( float left, float top, float angle )
    {
      Canvas canvas = new Canvas( _report, new Location( left, top, angle ) );
      _content.Add( canvas );
      return canvas;
    }
    #endregion

    #region PageNumber Members

    public IPageNumber AddPageNumber( float left, float top )
    {
      return AddPageNumber( left, top, 0.0F );
    }

    public IPageNumber AddPageNumber( float left, float top, float angle )
    {
      PageNumber page = new PageNumber( _report, new Location( left, top, angle ) );
      _content.Add( page );
      return page;
    }
    #endregion

    #region PageReference Members

    public IPageReference AddPageReference( string reference, float left, float top )
    {
      return AddPageReference( reference, left, top, 0.0F );
    }

    public IPageReference AddPageReference( string reference, float left, float top, float angle )
    {
      // A null reference string is rejected before the element is created.
      if( reference == null )
        throw new ArgumentNullException( "reference" );

      PageReference page = new PageReference( _report, reference, new Location( left, top, angle ) );
      _content.Add( page );
      return page;
    }
    #endregion
    #endregion

    /// <summary>
    /// Resets every child before the base element.
    /// </summary>
    public override void Reset()
    {
      foreach( Element element in _content )
        element.Reset();
      base.Reset();
    }
    #endregion

    #region Fields

    /// <summary>
    /// Protected so derived panels can measure and visit the children directly.
    /// </summary>
    protected ElementCollection _content;
    #endregion
  }
}
