/*
 * Model returning a Sprite picked by an index that defaults to 0.
 */
using UnityEngine;

namespace Zaltarex.UI {
  public interface ISpriteModel : IModel {
    Sprite GetSprite(int index = 0);
  }
}
