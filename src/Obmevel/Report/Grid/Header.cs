/*
 * Measures a table header as one block. Its rows are laid out in a child composition placed below
 * what the parent already holds. If any row or spanned cell does not fit, every row measured so
 * far is reset and nothing is placed. On success, the header's height is the lowest cell bottom,
 * all cells are stretched to that height and aligned, and the block is appended to the parent.
 * Save, Restore, Discard and Reset pass down to the rows before the element itself.
 */
namespace Obmevel.Report.Grid
{
  /// <summary>
  /// Представляет шапку таблицы.
  /// <para>Этот класс не наследуется.</para>
  /// </summary>
  internal class Header : Element, IHeader
  {
    #region Private

    private Grid _grid;

    private bool _repeat;

    private RowCollection _rows;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Report.Grid.Header"/>
    /// </summary>
    /// <param name="report">Отчет</param>
    /// <param name="grid">Таблица</param>
    public Header(Report report, Grid grid)
      :
      base(report)
    {
      _grid = grid;
      // The header repeats on every page unless Repeat is cleared.
      _repeat = true;
      _rows = new RowCollection();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Таблица, к которой относится шапка.
    /// </summary>
    public Grid Grid
    {
      get { return _grid; }
    }

    /// <summary>
    /// Значение, определяющее следует ли повторять шапку от страницы к странице.
    /// <para>По умолчанию true.</para>
    /// </summary>
    public bool Repeat
    {
      get { return _repeat; }
      set { _repeat = value; }
    }

    /// <summary>
    /// Строки шапки.
    /// </summary>
    public RowCollection Rows
    {
      get { return _rows; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Добавляет и возвращает новую строку в шапке таблицы.
    /// </summary>
    /// <returns>Новая строка</returns>
    public IRow AddRow()
    {
      // New rows share the header's report and grid, so their cells follow the grid's columns.
      Row row = new Row(_report, _grid);
      _rows.Add(row);
      return row;
    }

    /// <summary>
    /// Измеряет размер шапки таблицы.
    /// <para>Шапка таблицы не имеет фиксированных размеров. Компоновка выполняется в рамках
    /// заданной области композиции. Если выделенной для измерения области не достаточно,
    /// <c>None</c> возвращается из данного метода.</para>
    /// </summary>
    /// <param name="composition">Область композиции</param>
    /// <param name="graphics">Графика</param>
    /// <returns>Признак, указывающий, что измерена только часть шапки или нет</returns>
    public override MeasureResult Measure(Projection.Composition composition,
      Graphics.IGraphics graphics)
    {
      // The child area starts at the parent's first free line, spans the parent's scene width, and
      // may use at most the parent's remaining height.
      Projection.Composition c = new Projection.Composition();
      c.Parent = composition;
      c.Left = composition.Scene.Left;
      c.Top = composition.Scene.Top + composition.ActiveHeight;
      c.Width = composition.Scene.Width;
      c.Height = composition.ResidualHeight;
      c.ResetScene();

      // One span entry per grid column carries cell spans from one row to the next.
      SpanManager manager = new SpanManager();
      {
        // создать управляющие элементы горизонтальных отрезков

        int i = 0;
        int n = _grid.Columns.Count;
        while (i < n)
        {
          manager.Add(new SpanManager.Entry());
          i++;
        }
      }

      bool first = true;
      int j = 0;
      int m = _rows.Count;
      Row row = null;
      while (j < m)
      {
        row = _rows[j];
        MeasureResult result = row.Measure(c, graphics, manager, first);

        if (result != MeasureResult.All) // строка шапки не вошла в отведенную область целиком
        {
          // The header is all-or-nothing and is never split: the partly measured rows are undone
          // and the caller gets None.
          for (int k = 0; k <= j; k++)
            _rows[k].Reset();
          return MeasureResult.None;
        }

        // пройтись по всем отрезкам и выявить есть ли такие, которые не были измерены
        foreach (SpanManager.Entry entry in manager)
        {
          // An entry with SkipCounter at 1 whose cell is still unmeasured also counts as not
          // fitting.
          if (entry.SkipCounter == 1 && entry.Cell != null && !entry.Cell.Measured)
          {
            for (int k = 0; k <= j; k++)
              _rows[k].Reset();
            return MeasureResult.None;
          }
        }
        
        // Moves every column entry on to the next row before that row is measured.
        manager.Next();
        j++;
        first = false;
      }


      // вычислить фактическую высоту шапки таблицы
      float height = c.TopOffset + c.Top + c.Scene.Top + c.ActiveHeight;

      // The header bottom becomes the lowest cell bottom. At this point row is the last header
      // row, so its bottom spacing is added to each cell.
      foreach (SpanManager.Entry entry in manager)
      {
        Cell cell = entry.Cell;
        Projection.Area area = entry.Area;
        
        if (cell != null && area != null)
        {
          float h = area.TopOffset + area.Top + area.Height + row.Spacings.Bottom;
          if (height < h) height = h;
        }
      }

      c.ActiveHeight = height - c.TopOffset - c.Top - c.Scene.Top;


      // Shrinks the child area to the height actually used.
      if (c.ResidualHeight > 0)
        c.Height -= c.ResidualHeight;
      c.ResetScene();


      // выровнять содержимое ячеек шапки
      height = c.TopOffset + c.Top + c.Scene.Top + c.Scene.Height;
      // Second pass: each cell area is stretched to the header's bottom so all cells end on one
      // line, then its content is aligned both ways.
      foreach (SpanManager.Entry entry in manager)
      {
        Cell cell = entry.Cell;
        Projection.Area area = entry.Area;

        if (cell != null && area != null)
        {
          area.Height = height - area.TopOffset - area.Top - row.Spacings.Bottom;

          if (area is Projection.Composition)
          {
            area.ResetScene();
            Projection.Composition.Align((Projection.Composition)area, cell.Alignment.Horizontal);
            Projection.Composition.Align((Projection.Composition)area, cell.Alignment.Vertical);
          }
        }
      }

      composition.Content.Add(c);
      // Only the first placed area is kept; later calls leave it unchanged.
      if (_area == null) _area = c;
      composition.ActiveHeight += c.Height;

      return MeasureResult.All;
    }

    public override void Save()
    {
      foreach (Row row in _rows)
        row.Save();
      base.Save();
    }

    public override void Restore()
    {
      foreach (Row row in _rows)
        row.Restore();
      base.Restore();
    }

    public override void Discard()
    {
      foreach (Row row in _rows)
        row.Discard();
      base.Discard();
    }

    public override void Reset()
    {
      foreach (Row row in _rows)
        row.Reset();
      base.Reset();
    }

    public override void Process(Visitor visitor)
    {
      // The visitor sees the header before its rows and is told afterwards that they are done.
      visitor.Process(this);

      foreach (Row row in _rows)
        row.Process(visitor);

      visitor.Exit(this);
    }

    #endregion
  }
}
