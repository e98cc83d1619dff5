/*
 * Model returning a whole number of seconds by index, which defaults to 0.
 */
namespace Zaltarex.UI {
  public interface ITimeInSecondsModel : IModel {
    int GetTimeInSeconds(int index = 0);
  }
}
