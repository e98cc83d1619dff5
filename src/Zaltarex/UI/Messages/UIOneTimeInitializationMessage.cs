namespace Zaltarex.UI.Messages
{
    /// <summary>
    /// Asks a UIController to run its one-time initialization, once, before its first draw.
    /// </summary>
    public class UIOneTimeInitializationMessage
    {
        public static readonly UIOneTimeInitializationMessage instance = new UIOneTimeInitializationMessage();
    }
}
