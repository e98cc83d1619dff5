/*
 * Decides whether to draw, given an optional message that defaults to null.
 */
namespace Zaltarex.UI {
  public interface IShouldDraw {
    bool ShouldDraw(object message = null);
  }
}
