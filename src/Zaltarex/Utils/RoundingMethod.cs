/*
 * Rounding modes: Ceil rounds up, Round to nearest, Floor down; Ceil is 0.
 */
namespace Zaltarex.Utils {
  public enum RoundingMethod {
    Ceil,
    Round,
    Floor
 }
}
