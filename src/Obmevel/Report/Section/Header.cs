/*
 * Lays out a header panel. Its content is measured into a very tall composition, which is then
 * sized to the bounds of what was placed and raised to any direct or relative minimum height. The
 * content is shifted by the bounds origin, and the result is always All, so a header is never
 * split.
 */
using System;
using Obmevel.Graphics;
using Obmevel.Report.Projection;

namespace Obmevel.Report.Section
{
  internal class Header : Panel, IHeader
  {
    #region Constructors

    public Header( Report report ) : base( report )
    {
      // Repeat is on unless changed; this class only stores it.
      _repeat = true;
      _height = new Height();
    }
    #endregion

    #region Properties

    #region IHeader Members

    public bool Repeat
    {
      get{ return _repeat; }
      set{ _repeat = value; }
    }

    public Height Height
    {
      get{ return _height; }
      set
      {
        if( value == null )
          throw new ArgumentNullException();
        _height = value;
      }
    }
    #endregion
    #endregion

    #region Protected Methods

    public override MeasureResult Measure( Composition composition, IGraphics graphics )
    {
      // Measure active width and overall height
      Composition overall_composition = new Composition();
      overall_composition.Parent = composition;
      overall_composition.Left = composition.Scene.Left;
      overall_composition.Top = composition.Scene.Top + composition.ActiveHeight;
      overall_composition.Width = composition.Scene.Width;
      // The 65535 height leaves the content effectively unlimited room to be measured in.
      overall_composition.Height = 65535.0F;
      overall_composition.ResetScene();

      foreach( Element element in _content )
        element.Measure( overall_composition, graphics );

      // Resize compositon in relative to inside areas
      Rectangle bounds = new Rectangle( 0.0F, 0.0F, 0.0F, 0.0F );
      for( int index = 0,
        count = overall_composition.Content.Count; index < count; index++ )
      {
        // Accumulates the union of the bounds of every placed area.
        bounds = overall_composition.Content[ index ].GetBounds( graphics )
          .Union( bounds.X, bounds.Y, bounds.Width, bounds.Height );
      }

      // The used height is the bounds height, and the composition is trimmed to it.
      overall_composition.ActiveHeight = bounds.Height;
      if( overall_composition.ResidualHeight > 0.0F )
        overall_composition.Height -= overall_composition.ResidualHeight;
      overall_composition.ResetScene();

      // Resize composition in relative to specified height
      float overall_height = overall_composition.Height;
      switch( _height.Type )
      {
        case HeightType.Direct:
          overall_height = ( (DirectHeight)_height ).Value;
          break;

        case HeightType.Relative:
          // A percentage of the parent's remaining height; for example, 20 of 500 gives 100.
          overall_height = composition.ResidualHeight
            * ( (RelativeHeight)_height ).Value / 100.0F;
          break;
      }

      // The given height only raises the header; taller content keeps its own size.
      if( overall_composition.Height < overall_height )
        overall_composition.Height = overall_height;
      overall_composition.ResetScene();

      // Offset content
      for( int index = 0, count = overall_composition.Content.Count; index < count; index++ )
      {
        Area area = overall_composition.Content[ index ];
        // Moves the areas so the bounds' top-left corner lands on the composition's origin.
        area.Left -= bounds.X;
        area.Top -= bounds.Y;
      }

      composition.Content.Add( overall_composition );
      _area = overall_composition;

      // A header always advances the parent's active height by its full height.
      composition.ActiveHeight += overall_composition.Height;
      return MeasureResult.All;
    }

    public override void Process( Visitor visitor )
    {
      visitor.Process( this );
      foreach( Element element in _content )
        element.Process( visitor );
      visitor.Exit( this );
    }
    #endregion

    #region Fields

    private bool _repeat;
    private Height _height;
    #endregion
  }
}
