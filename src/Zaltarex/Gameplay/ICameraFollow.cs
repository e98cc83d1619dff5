/*
 * Camera follow contract: set a new target Transform, or jump straight to it.
 */
using UnityEngine;

namespace Zaltarex.Gameplay {
  public interface ICameraFollow {
    void SetTarget(Transform newTarget);

    void JumpToTarget(Transform newTarget);
  }
}
