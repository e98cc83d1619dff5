namespace Zaltarex.Messages
{
    /// <summary>Sent when the count of skills that can be upgraded changes, or the badge is cleared.</summary>
    public class SkillAvailabilityChangedMessage
    {
        public static readonly SkillAvailabilityChangedMessage instance = new SkillAvailabilityChangedMessage();
    }
}
