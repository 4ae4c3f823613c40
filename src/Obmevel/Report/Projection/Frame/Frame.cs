/*
 * A container whose drawing is left entirely to an extension: Draw passes the scene rectangle,
 * shifted into view coordinates, to OnDraw. Nothing is drawn when the area has no size or no
 * extension is set.
 */
using System.Drawing;

using Obmevel.Graphics;

namespace Obmevel.Report.Projection.Frame
{
  /// <summary>
  /// Представляет расширенный контейнер.
  /// </summary>
  internal class Frame : Area
  {
    #region Private

    private IExtension _extension;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.Report.Projection.Frame.Frame"/>
    /// </summary>
    /// <param name="extension">Расширение</param>
    public Frame(IExtension extension)
    {
      _extension = extension;
    }

    #endregion

    public override void Draw(Obmevel.Graphics.IGraphics graphics)
    {
      if (_width <= 0 || _height <= 0)
        return;

      Obmevel.Graphics.Point c = ClientToView(0, 0);

      float x0 = c.X + _scene.Left;
      float y0 = c.Y + _scene.Top;
      float w = _scene.Width;
      float h = _scene.Height;

      if (_extension != null)
        _extension.OnDraw(graphics, x0, y0, w, h);
    }
  }
}
