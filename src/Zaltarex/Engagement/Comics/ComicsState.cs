/*
 * Load and playback states for comics; NotLoaded is 0, so it is the default.
 */
namespace Zaltarex.Engagement.Comics {
  public enum ComicsState {
    NotLoaded,
    Loading,
    Loaded,
    FailedToLoad,
    Playing
  }
}
