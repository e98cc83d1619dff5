/*
 * Five popup placement options: Top, Bottom, Left, Right, Center; Top is 0.
 */
namespace Zaltarex.Social {

  public enum GooglePlayPopupGravity {
    Top,
    Bottom,
    Left,
    Right,
    Center
  }

}
