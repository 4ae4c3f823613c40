/*
 * Lays report elements out across a row of columns, filling them in order. When an element does
 * not fit, the rest of it spills into the next column, and a later call resumes where the last one
 * stopped. The public Measure wraps the private one, which builds an overall composition holding
 * one child composition per column. For a default height it repeats trial layouts at shrinking and
 * then growing heights to balance the columns. Between trials it rolls state back through Restore,
 * Reset and Discard. The _marker field carries progress across calls, and KeepWithNext chains and
 * KeepSolid limit where a break may fall.
 */
using System;
using System.Collections.Generic;
using Obmevel.Graphics;
using Obmevel.Report.Grid;
using Obmevel.Report.List;
using Obmevel.Report.Tree;
using Obmevel.Report.Projection;
using Obmevel.Report.Text;
using Obmevel.Report.Section;
using Obmevel.Report.Shapes;

namespace Obmevel.Report.Flow
{
  internal class Flow : Element, IFlow, IChain
  {
    #region Constructors

    /// <summary>
    /// Starts with default width and height, no columns and no content; a flow without columns
    /// measures as All and adds no area.
    /// </summary>
    public Flow( Report report ) : base( report )
    {
      _width = new Width();
      _height = new Height();
      _spacings = new Spacings();
      _columns = new ColumnCollection();
      _content = new ElementCollection();
    }

    /// <summary>
    /// A location places the flow at a fixed offset and angle instead of below earlier content, and
    /// its Measure then leaves the parent's active height unchanged.
    /// </summary>
    public Flow( Report report, Location location )
      : this( report )
    {
      _location = location;
    }
    #endregion

    #region Properties

    #region IFlow Members

    public Location Location
    {
      get{ return _location; }
    }

    /// <summary>
    /// Width, Height and Spacings reject null so Measure can always switch on their Type.
    /// </summary>
    public Width Width
    {
      get{ return _width; }
      set
      {
        if( value == null )
          throw new ArgumentNullException();
        _width = value;
      }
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

    public Spacings Spacings
    {
      get{ return _spacings; }
      set
      {
        if( value == null )
          throw new ArgumentNullException();
        _spacings = value;
      }
    }

    public ColumnCollection Columns
    {
      get{ return _columns; }
    }

    public ElementCollection Content
    {
      get{ return _content; }
    }

    public bool KeepSolid
    {
      get{ return _keepSolid; }
      set{ _keepSolid = value; }
    }
    #endregion

    #region IChain Members

    public bool KeepWithNext
    {
      get{ return _keepWithNext; }
      set{ _keepWithNext = value; }
    }
    #endregion
    #endregion

    #region Public Methods

    #region IFlow Members

    /// <summary>
    /// Columns receive content in the order they are added.
    /// </summary>
    public IColumn AddColumn()
    {
      Column column = new Column( _report, this );
      _columns.Add( column );
      return column;
    }
    #endregion

    #region ISection Members

    public IText AddText()
    {
      Text.Text text = new Text.Text( _report );
      _content.Add( text );
      return text;
    }

    public IImage AddImage( Obmevel.Graphics.Image image )
    {
      if( image == null )
        throw new ArgumentNullException( "image" );

      Image ext_image = new Image( _report, image );
      _content.Add( ext_image );
      return ext_image;
    }

    public IMetafile AddMetafile( Obmevel.Graphics.Metafile metafile )
    {
      if( metafile == null )
        throw new ArgumentNullException( "metafile" );

      Metafile ext_metafile = new Metafile( _report, metafile );
      _content.Add( ext_metafile );
      return ext_metafile;
    }

    public IFrame AddFrame( string factoryId, string extensionId )
    {
      if( factoryId == null )
        throw new ArgumentNullException( "factoryId" );
      if( extensionId == null )
        throw new ArgumentNullException( "extensionId" );

      // The report resolves the factory by id, and the factory creates the extension that the new
      // Frame wraps.
      IExtensionFactory factory = _report.GetExtensionFactory( factoryId );
      IExtension extension = factory.CreateExtension( extensionId );

      Frame frame = new Frame( _report, extension );
      _content.Add( frame );
      return frame;
    }

    public IGroup AddGroup()
    {
      Group group = new Group( _report );
      _content.Add( group );
      return group;
    }

    public IGrid AddGrid()
    {
      Grid.Grid grid = new Grid.Grid( _report );
      _content.Add( grid );
      return grid;
    }

    public IList AddList()
    {
      List.List list = new List.List( _report );
      _content.Add( list );
      return list;
    }

    public ITree AddTree()
    {
      Tree.Tree tree = new Tree.Tree( _report );
      _content.Add( tree );
      return tree;
    }

    public IFlow AddFlow()
    {
      Flow flow = new Flow( _report );
      _content.Add( flow );
      return flow;
    }

    public ISite AddSite()
    {
      Site site = new Site( _report );
      _content.Add( site );
      return site;
    }

    public ICanvas AddCanvas()
    {
      Canvas canvas = new Canvas( _report );
      _content.Add( canvas );
      return canvas;
    }

    public IPageNumber AddPageNumber()
    {
      PageNumber page = new PageNumber( _report );
      _content.Add( page );
      return page;
    }

    public IPageReference AddPageReference( string reference )
    {
      if( reference == null )
        throw new ArgumentNullException( "reference" );

      PageReference page = new PageReference( _report, reference );
      _content.Add( page );
      return page;
    }

    /// <summary>
    /// Breaks are never measured: Measure treats them as partial results that end the current
    /// column, and a page break also ends the whole pass.
    /// </summary>
    public void AddPageBreak()
    {
      _content.Add( new PageBreak( _report ) );
    }

    public void AddColumnBreak()
    {
      _content.Add( new ColumnBreak( _report ) );
    }
    #endregion

    /// <summary>
    /// Does nothing when the content is empty.
    /// </summary>
    public void RemoveLastElement()
    {
      if(_content.Count > 0)
        _content.RemoveAt(_content.Count-1);
    }
    #endregion

    #region Protected Methods

    /// <summary>
    /// Runs the layout into a throwaway composition so trial layouts can be repeated; only the
    /// final overall composition is moved into the real parent.
    /// </summary>
    public override MeasureResult Measure( Composition composition, IGraphics graphics )
    {
      if( _columns.Count == 0 )
        return MeasureResult.All;

      // Spans the parent's scene and its remaining height; the private Measure adds the overall
      // composition as this composition's first child.
      Composition virtual_composition = new Composition( false );
      virtual_composition.Parent = composition;
      virtual_composition.Left = composition.Scene.Left;
      virtual_composition.Top = composition.Scene.Top;
      virtual_composition.Width = composition.Scene.Width;
      virtual_composition.Height = composition.ResidualHeight;
      virtual_composition.ResetScene();

      // Marker at entry; each trial restarts from this element.
      int marker = _marker;
      MeasureResult status = MeasureResult.All;

      if( _height.Type == HeightType.Default )
      {
        // The first pass saves the marker element's state so each later trial can Restore it.
        status = Measure( virtual_composition, graphics, true );

        if( status != MeasureResult.All )
        {
          if( status == MeasureResult.None )
            return MeasureResult.None;

          // Content ran over, so no trial follows and the saved state is dropped.
          if( marker < _content.Count )
            _content[ marker ].Discard();
        }
        else
        {
          // Initial slack is the part of the residual height the first pass left unused; for
          // example, a residual of 500 and a measured height of 300 give 200.
          float redundant_height = Math.Max( composition.ResidualHeight
            - ( (Composition)( virtual_composition.Content[ 0 ] ) ).Height, 0.0F );

          // Shrinks the available height in 50-unit steps while everything still fits, pushing
          // content into later columns. In the example, trials run at heights 250, 200, 150 and so
          // on, until one returns less than All or the slack reaches the residual height.
          while( status == MeasureResult.All && redundant_height < composition.ResidualHeight )
          {
            redundant_height += 50.0F;

            // Each trial restarts: the marker is put back, the marker element returns to its saved
            // state, and every later element is reset.
            _marker = marker;
            if( marker < _content.Count )
              _content[ marker ].Restore();
            for( int j = marker + 1; j < _content.Count; j++ )
              _content[ j ].Reset();

            virtual_composition = new Composition( false );
            virtual_composition.Parent = composition;
            virtual_composition.Left = composition.Scene.Left;
            virtual_composition.Top = composition.Scene.Top;
            virtual_composition.Width = composition.Scene.Width;
            virtual_composition.Height = composition.ResidualHeight - redundant_height;
            virtual_composition.ResetScene();

            status = Measure( virtual_composition, graphics, false );
          }

          // Then grows back in 5-unit steps until everything fits again; if 150 failed, heights
          // 155, 160 and so on are tried.
          while( status != MeasureResult.All )
          {
            redundant_height -= 5.0F;

            _marker = marker;
            if( marker < _content.Count )
              _content[ marker ].Restore();
            for( int j = marker + 1; j < _content.Count; j++ )
              _content[ j ].Reset();

            virtual_composition = new Composition( false );
            virtual_composition.Parent = composition;
            virtual_composition.Left = composition.Scene.Left;
            virtual_composition.Top = composition.Scene.Top;
            virtual_composition.Width = composition.Scene.Width;
            virtual_composition.Height = composition.ResidualHeight - redundant_height;
            virtual_composition.ResetScene();

            status = Measure( virtual_composition, graphics, false );
          }

          if( marker < _content.Count )
            _content[ marker ].Discard();
        }
      }
      else
      {
        // Fixed or relative height: one measurement, with nothing saved.
        status = Measure( virtual_composition, graphics, false );
        if( status == MeasureResult.None )
          return MeasureResult.None;
      }

      // Unwraps the overall composition from the virtual one and reparents it into the real
      // composition.
      virtual_composition = (Composition)( virtual_composition.Content[ 0 ] );
      virtual_composition.Parent = composition;
      composition.Content.Add( virtual_composition );

      // The private Measure advanced only the virtual composition, so the real parent is advanced
      // here.
      if( _location == null )
        composition.ActiveHeight += virtual_composition.Height + _spacings.Top + _spacings.Bottom;

      return status;
    }

    /// <summary>
    /// Does one layout pass from _marker into the columns. It adds the overall composition and
    /// moves _marker to the first element not fully placed. It returns None when nothing fits, Some
    /// when elements remain, and All otherwise.
    /// </summary>
    private MeasureResult Measure( Composition composition, IGraphics graphics, bool save )
    {
      if( _columns.Count == 0 )
        return MeasureResult.All;

      #region Measure overall area

      // Relative example: a scene width of 500 with left and right spacings of 10 and a value of
      // 50 gives (500 - 20) * 50 / 100 = 240.
      float overall_width = 0.0F;
      switch( _width.Type )
      {
        case WidthType.Default:
          overall_width = composition.Scene.Width - _spacings.Left - _spacings.Right;
          break;

        case WidthType.Direct:
          overall_width = ( (DirectWidth)_width ).Value;
          break;

        case WidthType.Relative:
          overall_width = ( composition.Scene.Width - _spacings.Left - _spacings.Right )
            * ( (RelativeWidth)_width ).Value / 100.0F;
          break;
      }

      if( overall_width < 0.0F )
        overall_width = 0.0F;

      float overall_height = composition.ResidualHeight - _spacings.Top - _spacings.Bottom;
      if( overall_height < 0.0F )
        overall_height = 0.0F;

      Composition overall_composition = new Composition( false );
      overall_composition.Parent = composition;
      overall_composition.Left = composition.Scene.Left;
      overall_composition.Top = composition.Scene.Top;
      overall_composition.Width = overall_width;
      overall_composition.Height = overall_height;
      overall_composition.Spacings = _spacings;

      // A located flow is offset by its location and rotated; otherwise it goes below the content
      // already placed, after its left and top spacings.
      if( _location != null )
      {
        overall_composition.Left += _location.Left;
        overall_composition.Top += _location.Top;
        overall_composition.Angle = _location.Angle;
      }
      else
      {
        overall_composition.Left += _spacings.Left;
        overall_composition.Top += composition.ActiveHeight + _spacings.Top;
      }

      overall_composition.ResetScene();
      #endregion

      #region Measure active width

      // Default columns weigh 100, relative columns add their value to the weight, and direct
      // columns add to the fixed width.
      float fixed_width = 0.0F;
      float relative_weight = 0.0F;
      foreach( Column column in _columns )
      {
        switch( column.Width.Type )
        {
          case WidthType.Default:
            relative_weight += 100.0F;
            break;

          case WidthType.Direct:
            fixed_width += ( (DirectWidth)column.Width ).Value;
            break;

          case WidthType.Relative:
            relative_weight += ( (RelativeWidth)column.Width ).Value;
            break;
        }
      }

      // Width left after fixed columns is shared by weight. Example: scene 400 with a direct
      // column of 100, a default column and a relative column of 50 gives fixed 100, weight 150
      // and active 300. The default column gets 200 and the relative one 100, each less its own
      // spacings.
      float active_width = overall_composition.Scene.Width - fixed_width;
      if( active_width < 0.0F )
        active_width = 0.0F;
      foreach( Column column in _columns )
      {
        switch( column.Width.Type )
        {
          case WidthType.Default:
            // When the weight is zero, ActiveWidth is not assigned here.
            if( relative_weight > 0.0F )
              column.ActiveWidth = 100.0F * active_width / relative_weight
                - column.Spacings.Left - column.Spacings.Right;
            break;

          case WidthType.Direct:
            column.ActiveWidth = ( (DirectWidth)column.Width ).Value;
            break;

          case WidthType.Relative:
            if( relative_weight > 0.0F )
              column.ActiveWidth = ( (RelativeWidth)column.Width ).Value * active_width / relative_weight 
                - column.Spacings.Left - column.Spacings.Right;
            break;
        }
      }
      #endregion

      #region Build columns

      int index = 0;
      int count = _columns.Count;
      Column column0 = _columns[ index ];
      Composition column_composition = AddColumn( overall_composition, column0 );

      int i = _marker;
      int end = _content.Count;

      // Start of a run of KeepWithNext elements, plus a column mark taken before it, so the run
      // can be moved to the next column as a whole.
      int chain_begin = -1;
      Composition.Marker chain_marker = null;

      // Only the marker element is saved, because trials reset every later element to its start.
      if( save && i < end )
        _content[ i ].Save();

      while( i < end )
      {
        Element element = _content[ i ];

        if( ( element is IChain ) && ( (IChain)element ).KeepWithNext
          && chain_begin == -1 )
        {
          chain_begin = i;
          chain_marker = Composition.Mark( column_composition );
        }

        bool page_breaked = false;
        if( element is PageBreak )
          page_breaked = true;

        bool column_breaked = false;
        if( element is ColumnBreak )
          column_breaked = true;

        MeasureResult status;
        // A break consumes no space and reports Some, which ends the current column.
        if( page_breaked || column_breaked )
          status = MeasureResult.Some;
        else
          status = element.Measure( column_composition, graphics );

        if( status != MeasureResult.All )
        {
          // With KeepSolid, a page break or an overflow in the last column means the flow does not
          // fit here. Everything touched in this pass is reset, and None hands the whole flow on.
          if( _keepSolid )
          {
            if( page_breaked || index == count - 1 )
            {
              for( int j = _marker; j <= i; j++)
                _content[ j ].Reset();
              return MeasureResult.None;
            }
          }

          // Nothing fit from the very first element, so the result is None rather than an empty
          // flow.
          if( i == _marker && status == MeasureResult.None )
            return MeasureResult.None;

          // The chain moves as a whole when the overflowing element is itself KeepWithNext or
          // placed nothing. Its members are reset, the column is rolled back to the mark, and the
          // loop resumes from the chain start in the next column. A chain starting at the marker
          // has nothing before it, so the result is None.
          if( chain_begin >= 0 )
          {
            if( ( ( element is IChain ) && ( (IChain)element ).KeepWithNext )
              || status == MeasureResult.None )
            {
              for( int j = chain_begin; j <= i; j++ )
                _content[ j ].Reset();

              i = chain_begin;

              if( i == _marker )
                return MeasureResult.None;

              chain_begin = -1;
              Composition.Rollback( column_composition, chain_marker );
            }
          }

          // Moves to the next column, shifting the scene right by the finished column's width and
          // spacings.
          index++;
          if( index < count )
          {
            overall_composition.Scene.Left += column0.ActiveWidth
            + column0.Spacings.Left + column0.Spacings.Right;

            column0 = _columns[ index ];
            column_composition = AddColumn( overall_composition, column0 );
          }

          // Break markers are consumed here; an element that returned Some is not, so it continues
          // in the next column from its partial state.
          if( page_breaked || column_breaked )
            i++;

          if( page_breaked )
            break;

          if( index == count )
            break;
        }
        else
          i++;

        // A non-KeepWithNext element closes the chain, so a chain covers consecutive KeepWithNext
        // elements plus the one after them.
        if( !( element is IChain ) || !( (IChain)element ).KeepWithNext )
          chain_begin = -1;
      }

      // Adds areas for the columns the content did not reach.
      index++;
      for( ; index < count; index++ )
      {
        overall_composition.Scene.Left += column0.ActiveWidth
          + column0.Spacings.Left + column0.Spacings.Right;

        column0 = _columns[ index ];
        column_composition = AddColumn( overall_composition, column0 );
      }
      #endregion

      // Shrinks each column to its used height; the tallest column, including its spacings, sets
      // the content height.
      float redundant_height = 0.0F;
      foreach( Area area in overall_composition.Content )
      {
        if( area is Composition )
          area.Height -= ( (Composition)area ).ResidualHeight;

        float area_height = area.Height + area.Spacings.Top + area.Spacings.Bottom;
        if( redundant_height < area_height )
          redundant_height = area_height;
      }
      overall_composition.ActiveHeight += redundant_height;

      if( overall_composition.ResidualHeight > 0.0F )
        overall_composition.Height -= overall_composition.ResidualHeight;

      // Required height is the trimmed height by default, the value itself for a direct height, or
      // a percentage of the available height for a relative one.
      switch( _height.Type )
      {
        case HeightType.Default:
          overall_height = overall_composition.Height;
          break;

        case HeightType.Direct:
          overall_height = ( (DirectHeight)_height ).Value;
          break;

        case HeightType.Relative:
          overall_height = ( composition.ResidualHeight - _spacings.Top - _spacings.Bottom ) 
            * ( (RelativeHeight)_height ).Value / 100.0F;
          break;
      }

      // A flow in the normal sequence must fit in the remaining height; if it does not, the pass
      // is undone and None is returned.
      if( _location == null && overall_height > composition.ResidualHeight - _spacings.Top - _spacings.Bottom )
      {
        for( int j = _marker; j <= i && j < end; j++ )
          _content[ j ].Reset();
        return MeasureResult.None;
      }

      // The required height is only a minimum.
      if( overall_composition.Height < overall_height )
        overall_composition.Height = overall_height;

      overall_composition.ResetScene();

      // Stretches every column to the full flow height less its own spacings, then aligns its
      // content; index counts only compositions, which are the column areas in column order.
      redundant_height = overall_composition.Height;
      index = 0;
      foreach( Area area in overall_composition.Content )
      {
        area.Height = redundant_height - area.Spacings.Top - area.Spacings.Bottom;

        if( area is Composition )
        {
          area.ResetScene();

          Column column = _columns[ index ];
          Composition.Align( (Composition)area, column.Alignment.Horizontal );
          Composition.Align( (Composition)area, column.Alignment.Vertical );

          index++;
        }
      }

      composition.Content.Add( overall_composition );

      // Only the first pass sets _area.
      if( _area == null )
        _area = overall_composition;

      if( _location == null )
        composition.ActiveHeight += overall_composition.Height + _spacings.Top + _spacings.Bottom;

      // The next call resumes from the first element not completely placed.
      _marker = i;

      if( i < end )
        return MeasureResult.Some;

      return MeasureResult.All;
    }

    /// <summary>
    /// Makes a column area at the scene's left plus the column's left spacing, below the placed
    /// content. It is as tall as the remaining height, takes the column's borders, paddings and
    /// background, and is appended to the composition.
    /// </summary>
    private static Composition AddColumn( Composition composition, Column column )
    {
      Composition column_composition = new Composition();
      column_composition.Parent = composition;
      column_composition.Left = composition.Scene.Left + column.Spacings.Left;
      column_composition.Top = composition.Scene.Top + composition.ActiveHeight;
      column_composition.Width = column.ActiveWidth;
      column_composition.Height = composition.ResidualHeight;
      column_composition.Borders = column.Borders;
      column_composition.Paddings = column.Paddings;
      column_composition.Background = column.Background;
      column_composition.ResetScene();
      composition.Content.Add( column_composition );
      return column_composition;
    }

    /// <summary>
    /// Save and Restore pass to every content element and also keep and bring back the marker;
    /// Discard only passes through.
    /// </summary>
    public override void Save()
    {
      foreach( Element element in _content )
        element.Save();
      _savedMarker = _marker;
      base.Save();
    }

    public override void Restore()
    {
      foreach( Element element in _content )
        element.Restore();
      _marker = _savedMarker;
      base.Restore();
    }

    public override void Discard()
    {
      foreach( Element element in _content )
        element.Discard();
      base.Discard();
    }

    /// <summary>
    /// Resets columns and content, and the next layout starts from the first element.
    /// </summary>
    public override void Reset()
    {
      foreach(Column column in _columns)
        column.Reset();
      foreach( Element element in _content )
        element.Reset();
      _marker = 0;
      base.Reset();
    }

    /// <summary>
    /// Visits the flow, then its columns, then its content, and closes with Exit.
    /// </summary>
    public override void Process( Visitor visitor )
    {
      visitor.Process( this );
      foreach(Column column in _columns)
        column.Process( visitor );
      foreach( Element element in _content )
        element.Process( visitor );
      visitor.Exit( this );
    }
    #endregion

    #region Fields

    private Location _location;
    private Width _width;
    private Height _height;
    private Spacings _spacings;
    private ColumnCollection _columns;

    private ElementCollection _content;

    private bool _keepSolid;
    private bool _keepWithNext;

    /// <summary>
    /// Index in Content of the first element not yet fully laid out; Measure reads and advances it.
    /// </summary>
    private int _marker;
    private int _savedMarker;
    #endregion
  }
}
