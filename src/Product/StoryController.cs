using Zaltarex.Messages;

namespace Product
{
    /// <summary>Plays the story scenes; the game's UI hides while one plays.</summary>
    public static class StoryController
    {
        public static bool IsPlaying { get; private set; }

        public static void StartStory()
        {
            IsPlaying = true;
        }

        public static void EndStory()
        {
            IsPlaying = false;
            GlobalMessagesHub.Instance.Dispatch(new StoryOverMessage());
        }
    }
}
