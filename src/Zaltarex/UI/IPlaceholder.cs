/*
 * Exposes a prefab instance Transform and a Clear method for the placeholder.
 */
using UnityEngine;

namespace Zaltarex.UI {
  public interface IPlaceholder {
    Transform PrefabInstance { get; }

    void Clear();
  }
}
