/*
 * Decides whether to handle a message; the message argument defaults to null.
 */
namespace Zaltarex.UI {
  public interface IMessagesFilter {
    bool ShouldHandleMessage(object message = null);
  }
}
