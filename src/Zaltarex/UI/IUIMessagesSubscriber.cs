/*
 * Lets an implementer register for refresh and hide messages on a UIController.
 */
namespace Zaltarex.UI {
  public interface IUIMessagesSubscriber {
    void SubscribeToRefreshMessages(UIController controller);

    void SubscribeToHideMessages(UIController controller);
  }
}
