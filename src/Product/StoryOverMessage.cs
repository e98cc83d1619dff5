namespace Product
{
    /// <summary>Sent when a story scene ends.</summary>
    public class StoryOverMessage
    {
    }
}
