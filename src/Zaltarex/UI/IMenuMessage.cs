/*
 * Message contract that carries the name of the menu it refers to.
 */
namespace Zaltarex.UI {
  public interface IMenuMessage {
    string MenuName { get; }
  }
}
