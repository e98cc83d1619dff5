/*
 * Model returning a string picked by an index that defaults to 0.
 */
namespace Zaltarex.UI {
  public interface ITextModel : IModel {
    string GetText(int index = 0);
  }
}
