/*
 * Exposes the current base sorting order and a method to set it.
 */
using UnityEngine;

namespace Zaltarex.Gameplay {
  public interface ISortingOrderSetter {
    int CurrentBaseOrder { get; }

    void SetOrder(int sortingOrder);
  }
}
