/*
 * A plain list of tree nodes that adds nothing to List<Node> beyond a parameterless constructor.
 */
using System.Collections.Generic;

namespace Obmevel.Report.Tree
{
  /// <summary>
  /// Представляет совокупность дочерних узлов.
  /// <para>Содержит методы для добавления, удаления и изменения объектов того же типа.</para>
  /// <para>Этот класс не наследуется.</para>
  /// </summary>
  internal class NodeCollection : List<Node>
  {
    public NodeCollection() { }
  }
}
