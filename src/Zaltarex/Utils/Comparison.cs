/*
 * Comparison operators with fixed values, from LessThan at 0 to GreaterThanOrEqual at 4.
 */
namespace Zaltarex.Utils {
  public enum Comparison {
    LessThan = 0,
    LessThanOrEqual = 1,
    Equal = 2,
    GreaterThan = 3,
    GreaterThanOrEqual = 4
 }
}
