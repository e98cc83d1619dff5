/*
 * Model returning a Color picked by an index that defaults to 0.
 */
using UnityEngine;

namespace Zaltarex.UI {
  public interface IColorModel : IModel {
    Color GetColor(int index = 0);
  }
}
