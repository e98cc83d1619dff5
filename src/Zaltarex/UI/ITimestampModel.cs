/*
 * Returns a double timestamp by index; unlike its sibling models, it does not extend IModel.
 */
namespace Zaltarex.UI {
  public interface ITimestampModel {
    double GetTimestamp(int index = 0);
  }
}
