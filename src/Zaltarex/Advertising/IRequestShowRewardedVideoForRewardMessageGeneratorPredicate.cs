using Zaltarex.Messages;

namespace Zaltarex.Advertising
{
    /// <summary>Marks the assets that request a rewarded video for a reward.</summary>
    public interface IRequestShowRewardedVideoForRewardMessageGeneratorPredicate : IMessagePredicate, IMessageGenerator
    {
    }
}
