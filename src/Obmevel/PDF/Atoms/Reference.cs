/*
 * Writes an indirect reference to another PDF object as its id followed by " 0 R", so the
 * generation number is always zero.
 */
using Obmevel.PDF;

namespace Obmevel.PDF.Atoms
{
  internal class Reference : IAtom
  {
    #region Private

    private IObject _value;

    #endregion

    #region Constructors

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="T:Obmevel.PDF.Atoms.Reference"/>
    /// </summary>
    /// <param name="value">Значение</param>
    public Reference(IObject value)
    {
      _value = value;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Записывает атом в поток.
    /// </summary>
    /// <param name="writer">Писатель</param>
    public void Write(Writer writer)
    {
      // The id is read at write time, so the target must have its id by then.
      writer.Write(_value.Id);
      writer.Write(" 0 R");
    }

    #endregion
  }
}
