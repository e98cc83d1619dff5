/*
 * Draw contract: a should-draw check, a draw returning bool, and an after-children hook.
 */
using UnityEngine;

namespace Zaltarex.UI {
  public interface IDrawable {
    bool ShouldDraw();

    bool OnDraw();

    void AfterDrawnChildren();
  }
}
