/*
 * Three animation stages for comics: NotStarted is 0, Started 1, Done 2.
 */
namespace Zaltarex.Engagement.Comics {
  public enum ComicsAnimationState {
    NotStarted,
    Started,
    Done
  }
}
