/*
 * Exposes a named init parameter and its value, both as strings.
 */
namespace Zaltarex.UI {
  public interface IHasInitParameter {
    string InitParameter { get; }
    
    string InitParameterValue { get; }
  }
}
