/*
 * View contract with a one-time setup step and a Draw that takes a message object.
 */
namespace Zaltarex.UI {
  public interface IUIView {
    void OneTimeInitialization();

    void Draw(object message);
  }
}
