/*
 * Model returning a float progress value by index, which defaults to 0.
 */
namespace Zaltarex.UI {
  public interface IProgressModel : IModel {
    float GetProgress(int index = 0);
  }
}
