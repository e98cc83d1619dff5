/*
 * Initializes a UI script from a dictionary of string parameters keyed by name.
 */
using System.Collections.Generic;

namespace Zaltarex.UI {
  public interface IUIScript {
    void Init(Dictionary<string, string> parameters);
  }
}
