/*
 * Supplies a 2D position through a single GetPosition call.
 */
using UnityEngine;

namespace Zaltarex.Gameplay {
  public interface IPositionFetcher {
    Vector2 GetPosition();
  }
}
