/*
 * Describes an immutable line style: color, width, dash style, end caps, joins and miter limit.
 * Every shorter constructor forwards to the full one, filling in width 1, solid dashes, flat caps,
 * miter joins and a miter limit of 10, so validation happens in one place. ToString and Parse
 * share a positional comma-separated form that leaves out trailing fields still holding those
 * defaults. Equality and hashing compare all six fields by value.
 */
using System;
using System.Drawing;

using Obmevel.Utils;

namespace Obmevel.Graphics
{
  /// <summary>
  /// Представляет перо.
  /// </summary>
  public class Pen
  {
    #region Private

    private Color _color;
    private float _width;
    private DashStyle _style;
    private LineCap _cap;
    private LineJoin _join;
    private float _miterLimit;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="color">Цвет</param>
    public Pen(Color color)
      : this(color, 1f, DashStyle.Solid, LineCap.Flat, LineJoin.Miter, 10f) { }

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="color">Цвет</param>
    /// <param name="width">Ширина</param>
    public Pen(Color color, float width)
      : this(color, width, DashStyle.Solid, LineCap.Flat, LineJoin.Miter, 10f) { }

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="color">Цвет</param>
    /// <param name="style">Стиль штриховки</param>
    public Pen(Color color, DashStyle style)
      : this(color, 1f, style, LineCap.Flat, LineJoin.Miter, 10f) { }

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="color">Цвет</param>
    /// <param name="width">Ширина</param>
    /// <param name="style">Стиль штриховки</param>
    public Pen(Color color, float width, DashStyle style)
      : this(color, width, style, LineCap.Flat, LineJoin.Miter, 10f) { }

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="color">Цвет</param>
    /// <param name="width">Ширина</param>
    /// <param name="style">Стиль штриховки</param>
    /// <param name="cap">Способ отображения концов линии</param>
    /// <param name="join">Способ стыковки сегментов линии</param>
    /// <param name="miterLimit">Лимит для точного репинга</param>
    public Pen(Color color, float width, DashStyle style,
      LineCap cap, LineJoin join, float miterLimit)
    {
      // Rejects a null color, a width of zero or less, and a miter limit below 1, throwing before
      // any field is set.
      if (color == null)
        throw new System.ArgumentNullException("color");
      if (width <= 0)
        throw new System.ArgumentOutOfRangeException("width", "(0.0, ...]");
      if (miterLimit < 1)
        throw new System.ArgumentOutOfRangeException("miterLimit", "[1.0, ...]");

      _color = color;
      _width = width;
      _style = style;
      _cap = cap;
      _join = join;
      _miterLimit = miterLimit;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Цвет.
    /// </summary>
    public Color Color
    {
      get { return _color; }
    }

    /// <summary>
    /// Ширина.
    /// </summary>
    public float Width
    {
      get { return _width; }
    }

    /// <summary>
    /// Стиль штриховки линии.
    /// </summary>
    public DashStyle Style
    {
      get { return _style; }
    }

    /// <summary>
    /// Метод отрисовки концов линии.
    /// </summary>
    public LineCap Cap
    {
      get { return _cap; }
    }

    /// <summary>
    /// Метод присоединения контуров.
    /// </summary>
    public LineJoin Join
    {
      get { return _join; }
    }

    /// <summary>
    /// Точность репинга в точках.
    /// </summary>
    public float MiterLimit
    {
      get { return _miterLimit; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Служит хэш-функцией для данного типа.
    /// </summary>
    /// <returns>Хэш-код</returns>
    public override int GetHashCode()
    {
      // Combines the same six fields that Equals compares, so equal pens always get the same hash.
      return _color.GetHashCode() ^
        _width.GetHashCode() ^
        _style.GetHashCode() ^
        _cap.GetHashCode() ^
        _join.GetHashCode() ^
        _miterLimit.GetHashCode();
    }

    /// <summary>
    /// Возвращает признак, указывающий, равен ли заданный объект текущему объекту.
    /// </summary>
    /// <param name="obj">Объект для сравнения с текущим объектом</param>
    /// <returns>
    /// Значение <c>true</c>, если указанный объект равен текущему объекту, в противном случае — <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // The same reference skips the field comparison; any object that is not a Pen is unequal.
      if (obj == this)
        return true;

      if (obj is Pen)
      {
        Pen pen = (Pen)obj;
        if (_color.Equals(pen.Color) &&
          _width == pen.Width &&
          _style == pen.Style &&
          _cap == pen.Cap &&
          _join == pen.Join &&
          _miterLimit == pen.MiterLimit)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Возвращает строковое представление данного экземпляра.
    /// </summary>
    /// <returns>Строковое представление значения этого экземпляра.</returns>
    public override string ToString()
    {
      // n ends as the position of the last field that differs from its default, counting color as
      // 1. All fields up to it are written, defaults included, so Parse can read them by position.
      // For example, a pen changed only in its join gives n = 5 and prints color, width, style,
      // cap and join, but no miter limit.
      int n = 1;
      if (_width != 1f) n = 2;
      if (_style != DashStyle.Solid) n = 3;
      if (_cap != LineCap.Flat) n = 4;
      if (_join != LineJoin.Miter) n = 5;
      if (_miterLimit != 10f) n = 6;
      
      CharBuffer buffer = new CharBuffer();
      buffer.Add(_color.ToString());

      if (n > 1)
      {
        buffer.Add(", ");
        buffer.Add(Converter.ToString(_width, 3));
      }
      
      if (n > 2)
      {
        buffer.Add(", ");
        buffer.Add(_style.ToString());
      }

      if (n > 3)
      {
        buffer.Add(", ");
        buffer.Add(_cap.ToString());
      }

      if (n > 4)
      {
        buffer.Add(", ");
        buffer.Add(_join.ToString());
      }
      
      if (n > 5)
      {
        buffer.Add(", ");
        buffer.Add(Converter.ToString(_miterLimit, 3));
      }
      
      return buffer.ToString();
    }

    /// <summary>
    /// Преобразует строковое представление в экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/>
    /// </summary>
    /// <param name="value">Строка со значениями</param>
    /// <returns>Новый экземпляр класса <see cref="T:Obmevel.Graphics.Pen"/></returns>
    public static Pen Parse(string value)
    {
      if (value == null)
        throw new System.ArgumentNullException("value");

      // Fields are read by position. Fewer fields leave the rest at the constructor defaults, and
      // fields past the sixth are ignored.
      string[] args = Converter.Split(value);
      Color color = Color.Parse(args[0]);
      int n = args.Length;
      
      if (n == 1)
        return new Pen(color);
      
      float width = Converter.ToPoints(args[1]);
      if (n == 2)
        return new Pen(color, width);
      
      // Enum.Parse throws ArgumentException for a name that is not a member.
      DashStyle style = (DashStyle)Enum.Parse(typeof(DashStyle), args[2]);
      if (n == 3)
        return new Pen(color, width, style);
      // With four fields, the join stays miter and the limit stays 10.
      LineCap cap = (LineCap)Enum.Parse(typeof(LineCap), args[3]);
      if (n == 4)
        return new Pen(color, width, style, cap, LineJoin.Miter, 10f);

      LineJoin join = (LineJoin)Enum.Parse(typeof(LineJoin), args[4]);
      if (n == 5)
        return new Pen(color, width, style, cap, join, 10f);
      else
      {
        // With six or more fields, the miter limit is read as a plain number using the shared
        // number format, not converted as a length. The constructor still enforces its lower bound
        // of 1.
        float miterLimit = Convert.ToSingle(args[5], Converter.NumberFormatInfo);
        return new Pen(color, width, style, cap, join , miterLimit);
      }
    }

    #endregion
  }
}
