/*
 * Holds the PDF-specific export settings: document information, encryption, viewer options and the
 * color space used for written colors. The first three objects are created once in the constructor
 * and exposed read-only, so they are changed through their own members. Only the color space can
 * be replaced.
 */

namespace Obmevel.Report.Preferences.PDF
{
  /// <summary>
  /// Представляет специализированные настройки для PDF-документа.
  /// </summary>
  internal class Preferences : IPreferences
  {
    #region Private

    /// <summary>
    /// Set in the constructor and never reassigned, since no property setter exists.
    /// </summary>
    private IInfo _info;

    private IEncryptor _encryptor;

    private IViewer _viewer;

    private ColorSpace _colorSpace;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Preferences"/>
    /// </summary>
    /// <remarks>
    /// <para>Статья внутреннего описания сведений о документе.</para>
    /// <para>Статья шифрования записи данных в документ.</para>
    /// <para>Статья описания аспектов визуализации документа.</para>
    /// <para>Статья выбора цветового пространства для записи цветовых значений.</para>
    /// </remarks>
    public Preferences()
    {
      _info = new Info();

      _encryptor = new Encryptor();

      _viewer = new Viewer();

      // Colors are written as RGB unless ColorSpace is changed.
      _colorSpace = ColorSpace.RGB;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Данные о документе.
    /// </summary>
    public IInfo Info
    {
      get { return _info; }
    }

    /// <summary>
    /// Настройки шифрования.
    /// </summary>
    public IEncryptor Encryptor
    {
      get { return _encryptor; }
    }

    /// <summary>
    /// Настройки визуализации.
    /// </summary>
    public IViewer Viewer
    {
      get { return _viewer; }
    }

    /// <summary>
    /// Цветовое пространство.
    /// </summary>
    public ColorSpace ColorSpace
    {
      get { return _colorSpace; }
      set { _colorSpace = value; }
    }

    #endregion
  }
}
