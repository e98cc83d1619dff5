/*
 * Base component for message generators limited to rewarded-video request types, with a placement
 * that is set in the Unity inspector.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Zaltarex.Advertising
{
    public abstract class RequestShowRewardedVideoForRewardMessageComponent<T> : MessageGeneratorComponent<T>
        where T : RequestShowRewardedVideoForRewardMessage
    {
        [SerializeField]
        protected AdsConfig.RewardedVideoPlacement placement;
    }
}
