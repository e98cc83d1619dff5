/*
 * Delegate for callbacks that receive a message typed only as object.
 */
namespace Zaltarex.Messages {
  public delegate void OnMessageCallback(object message);
}
